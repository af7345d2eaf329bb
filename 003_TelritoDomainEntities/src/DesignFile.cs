namespace Telrito.Domain.Entities;

/// <summary>
/// Grupa projektowa — zestaw plików dotyczących tej samej branży (np. Elektryka)
/// w obrębie kontraktu.
/// </summary>
public class DesignGroup
{
    /// <summary>
    /// Id defaults to Guid.Empty and is not generated here, unlike DesignBlockMap.
    /// </summary>
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    public Contract Contract { get; set; } = null!;

    /// <summary>Nazwa grupy, np. "Elektryka".</summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>Opcjonalny opis dowolny.</summary>
    public string? Description { get; set; }

    public int SortOrder { get; set; }

    public Guid CreatedByUserId { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    /// <summary>
    /// Both timestamps are set once at construction. Nothing in this class refreshes UpdatedAt.
    /// </summary>
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}

/// <summary>
/// One uploaded file within a group. ContractId is held directly as well as through Group, and Id
/// is not generated here.
/// </summary>
public class DesignFile
{
    public Guid Id { get; set; }
    public Guid ContractId { get; set; }
    public Guid GroupId { get; set; }
    public DesignGroup Group { get; set; } = null!;

    public string Name { get; set; } = string.Empty;            // oryginalna nazwa pliku
    public string StoragePath { get; set; } = string.Empty;
    public string? ContentType { get; set; }
    public long Size { get; set; }
    /// <summary>
    /// Empty until the hash is set.
    /// </summary>
    public string Sha256 { get; set; } = string.Empty;

    // Status analizy.
    public string Status { get; set; } = DesignFileStatus.Queued;
    /// <summary>
    /// PageCount stays null while the page count is unknown. TextLength defaults to 0.
    /// </summary>
    public int? PageCount { get; set; }
    public int TextLength { get; set; }
    public string? Stage { get; set; }
    public string? Error { get; set; }

    // Pola wyciągnięte przez AI.
    public string? DocKind { get; set; }            // JEDNA z DesignDocKinds
    public string? Trade { get; set; }              // branża, np. "elektryka"
    public string? Title { get; set; }
    public string? Overview { get; set; }
    public Guid UploadedByUserId { get; set; }
    public DateTime? AnalyzedAt { get; set; }

    /// <summary>
    /// Ustrukturyzowany wynik analizy rysunku jako surowy JSON; null = jeszcze nie zbadane.
    /// </summary>
    public string? DrawingJson { get; set; }

    // --- Kosz (jak Document) ---
    public bool IsDeleted { get; set; }
    /// <summary>
    /// Soft delete: the row stays with IsDeleted set, and these record when and by whom.
    /// </summary>
    public DateTime? DeletedAt { get; set; }
    public Guid? DeletedByUserId { get; set; }

    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}

/// <summary>
/// Źródło wpisu mapy bloków: legenda dokumentacji albo ręczna korekta użytkownika.
/// </summary>
public static class DesignBlockMapSources
{
    public const string Legenda = "Legenda", User = "User";
    public static bool IsValid(string? s) => s is Legenda or User;
}

/// <summary>
/// Mapa bloków dokumentacji kontraktu — przypisanie nazwy bloku do jego opisu.
/// </summary>
public class DesignBlockMap
{
    /// <summary>
    /// Generated on construction, unlike DesignGroup and DesignFile.
    /// </summary>
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid ContractId { get; set; }
    public Contract Contract { get; set; } = null!;

    /// <summary>Nazwa bloku, np. „E6".</summary>
    public string BlockName { get; set; } = string.Empty;

    /// <summary>Tytuł bloku albo treść wiersza legendy.</summary>
    public string Label { get; set; } = string.Empty;

    /// <summary>Legenda — wpis z legendy; User — ręczna korekta.</summary>
    public string Source { get; set; } = DesignBlockMapSources.Legenda;

    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}

/// <summary>Status pliku projektowego.</summary>
public static class DesignFileStatus
{
    public const string Queued = "Queued";
    public const string Running = "Running";
    public const string Ready = "Ready";
    public const string TextOnly = "TextOnly";
    public const string Failed = "Failed";
    public const string Unsupported = "Unsupported";

    /// <summary>
    /// Null gives "-". An unknown status is shown as its raw value instead of a label.
    /// </summary>
    public static string Label(string? s) => s is null ? "-" : (Labels.TryGetValue(s, out var l) ? l : s);

    /// <summary>
    /// Keys use the constants, so a renamed status keeps its label.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, string> Labels = new Dictionary<string, string>
    {
        [Queued] = "w kolejce",
        [Running] = "analiza w toku",
        [Ready] = "przeanalizowany",
        [TextOnly] = "tylko tekst (bez AI)",
        [Failed] = "błąd analizy",
        [Unsupported] = "format nieobsługiwany"
    };
}
