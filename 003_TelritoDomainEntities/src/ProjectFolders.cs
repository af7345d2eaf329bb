/*
 * Models a contract's document store: a tree of ProjectFolder rows, the ProjectFile entries inside
 * them, reusable FolderTemplate layouts, and ProjectForm definitions with their filled
 * ProjectFormEntry copies. Folders link upward through ParentId and carry a Path string. Files
 * point to a folder or to none, keep their storage path and hash, and record soft deletion and
 * analysis results in their own fields. FolderDirections and ProjectFormStatus hold the accepted
 * string codes for Direction and Status.
 */
namespace Telrito.Domain.Entities;

/// <summary>Folder dokumentów projektu pod Kontraktem.</summary>
public class ProjectFolder
{
    /// <summary>
    /// Id has no initialiser, so it stays Guid.Empty until assigned; ProjectForm and
    /// ProjectFormEntry generate theirs with Guid.NewGuid instead.
    /// </summary>
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    public Contract Contract { get; set; } = null!;
    /// <summary>null = folder główny.</summary>
    public Guid? ParentId { get; set; }
    public string Name { get; set; } = string.Empty;
    public int SortOrder { get; set; }
    /// <summary>Ścieżka folderu; root = "/".</summary>
    public string Path { get; set; } = "/";
    /// <summary>Kierunek folderu (FolderDirections).</summary>
    public string Direction { get; set; } = FolderDirections.Wewnetrzny;
    public bool IsFromTemplate { get; set; }
    public string? TemplateKey { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
    public Guid? CreatedByUserId { get; set; }
}

public static class FolderDirections
{
    public const string Wewnetrzny = "Wewnetrzny";
    public const string Zleceniodawca = "Zleceniodawca";
    public const string Podwykonawca = "Podwykonawca";
    /// <summary>
    /// Exact ordinal match on three codes; null, empty and differently cased values are rejected.
    /// </summary>
    public static bool IsValid(string? value) => value == Wewnetrzny || value == Zleceniodawca || value == Podwykonawca;
}

public class ProjectFile
{
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    /// <summary>null = luźny plik pod Kontraktem (poza folderami).</summary>
    public Guid? FolderId { get; set; }
    public ProjectFolder? Folder { get; set; }
    public string Name { get; set; } = string.Empty;
    /// <summary>Relatywna ścieżka pliku w magazynie.</summary>
    public string StoragePath { get; set; } = string.Empty;
    public string? ContentType { get; set; }
    /// <summary>
    /// Size is a long, so values beyond the Int32 range fit.
    /// </summary>
    public long Size { get; set; }
    public string Sha256 { get; set; } = string.Empty;
    /// <summary>
    /// IsDeleted sits on the row next to DeletedAt, DeletedByUserId and DeletedFromPath, which
    /// together describe a deletion that can be reversed while the entity and its StoragePath
    /// remain.
    /// </summary>
    public bool IsDeleted { get; set; }
    public DateTime? DeletedAt { get; set; }
    public Guid? DeletedByUserId { get; set; }
    /// <summary>Ścieżka sprzed usunięcia — do przywrócenia pliku na miejsce.</summary>
    public string? DeletedFromPath { get; set; }
    public Guid UploadedByUserId { get; set; }
    /// <summary>Serializowany wynik analizy; null = nieprzeliczony.</summary>
    public string? AnalysisJson { get; set; }
    /// <summary>Rodzaj dokumentu (np. Pismo, Załącznik) lub null.</summary>
    public string? DocKind { get; set; }
    public DateOnly? DocDate { get; set; }
    public string? TextContent { get; set; }
    public DateTime? AnalyzedAt { get; set; }
    public string? AnalysisError { get; set; }
    /// <summary>Strona, z którą wiąże się treść pliku; null = bez wskazania.</summary>
    public string? PartyName { get; set; }
    public string? PartyRole { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
    /// <summary>
    /// Starts as the literal "None"; the analysis outcome itself is spread over AnalysisJson,
    /// AnalyzedAt and AnalysisError alongside this status.
    /// </summary>
    public string AnalysisStatus { get; set; } = "None";
}

/// <summary>Szablon struktury folderów pod Kontraktem. NodesJson = lista węzłów drzewa.</summary>
public class FolderTemplate
{
    public Guid Id { get; set; }
    public bool IsDefault { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Kind { get; set; } = "Kontrakt";
    /// <summary>
    /// Defaults to the JSON text of an empty array, so a new template has no nodes but still holds
    /// parseable JSON.
    /// </summary>
    public string NodesJson { get; set; } = "[]";
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}

/// <summary>Formularz projektu pod Kontraktem, opcjonalnie oparty na pliku źródłowym.</summary>
public class ProjectForm
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ContractId { get; set; }
    public Contract Contract { get; set; } = null!;
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// AttachmentId and SourceFileId are both optional, and only SourceFileId has a navigation
    /// property, which points to ProjectFile.
    /// </summary>
    public Guid? AttachmentId { get; set; }
    public Guid? SourceFileId { get; set; }
    public ProjectFile? SourceFile { get; set; }
    public string? Origin { get; set; }
    public string? FieldsJson { get; set; }
    public string Status { get; set; } = ProjectFormStatus.Draft;
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
    public Guid? CreatedByUserId { get; set; }
}

public static class ProjectFormStatus
{
    public const string Draft = "Draft";
    public const string Ready = "Ready";
    /// <summary>
    /// Accepts only Draft and Ready, matched exactly; null fails.
    /// </summary>
    public static bool IsValid(string? s) => s == Draft || s == Ready;
}

/// <summary>Wypełniony egzemplarz formularza projektu.</summary>
public class ProjectFormEntry
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid FormId { get; set; }
    public ProjectForm Form { get; set; } = null!;
    /// <summary>
    /// ContractId is stored on the entry itself as well as on its Form, so both carry a contract
    /// reference.
    /// </summary>
    public Guid ContractId { get; set; }
    public int Number { get; set; }
    public string? Title { get; set; }
    public string? ValuesJson { get; set; }
    public Guid? GeneratedFileId { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
    public Guid? CreatedByUserId { get; set; }
}
