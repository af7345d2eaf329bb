namespace Telrito.Application.DTOs;

/// <summary>Folder w drzewie folderów kontraktu.</summary>
public class FolderNodeDto
{
    public Guid Id { get; set; }
    public string Path { get; set; } = string.Empty;
}

/// <summary>Pliki folderu lub wyszukiwania.</summary>
public class FolderListingDto
{
    public List<ProjectFileDto> Files { get; set; } = [];
}

/// <summary>Metadane jednego pliku projektu.</summary>
public class ProjectFileDto
{
    public Guid Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public long Size { get; set; }
    public DateOnly? DocDate { get; set; }
    public DateTime CreatedAt { get; set; }
    public string? FolderPath { get; set; }
}

/// <summary>Folder do utworzenia.</summary>
public class CreateFolderRequest
{
}

/// <summary>Kierunek pism folderu.</summary>
public class SetDirectionRequest
{
}

/// <summary>Szablon podfolderów do zastosowania.</summary>
public class ApplyTemplateRequest
{
}

/// <summary>Formularz kontraktu.</summary>
public class ProjectFormDto
{
}

/// <summary>Zmiany formularza.</summary>
public class ProjectFormUpdateRequest
{
}

/// <summary>Wpis formularza do dodania lub zmiany.</summary>
public class ProjectFormEntryRequest
{
}

/// <summary>Wynik analizy jednego pliku.</summary>
public class FileAnalysisDto
{
}

/// <summary>Sprawa na liście spraw projektu.</summary>
public class IssueListItemDto
{
}

/// <summary>Wzmianki o jednej sprawie w czasie.</summary>
public class IssueTimelineDto
{
}

/// <summary>Trafienie wyszukiwania pełnotekstowego w projekcie.</summary>
public class FulltextHitDto
{
}
