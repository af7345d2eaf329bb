namespace Telrito.Application.DTOs;

/// <summary>Folder in the folder tree of the contract.</summary>
public class FolderNodeDto
{
    public Guid Id { get; set; }
    public string Path { get; set; } = string.Empty;
}

/// <summary>Files of a folder or of a search.</summary>
public class FolderListingDto
{
    public List<ProjectFileDto> Files { get; set; } = [];
}

/// <summary>Metadata of one project file.</summary>
public class ProjectFileDto
{
    public Guid Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public long Size { get; set; }
    public DateOnly? DocDate { get; set; }
    public DateTime CreatedAt { get; set; }
    public string? FolderPath { get; set; }
}

/// <summary>Folder to create.</summary>
public class CreateFolderRequest
{
}

/// <summary>Letter direction of a folder.</summary>
public class SetDirectionRequest
{
}

/// <summary>Subfolder template to apply.</summary>
public class ApplyTemplateRequest
{
}

/// <summary>Form of the contract.</summary>
public class ProjectFormDto
{
}

/// <summary>Changes to a form.</summary>
public class ProjectFormUpdateRequest
{
}

/// <summary>Entry of a form to add or change.</summary>
public class ProjectFormEntryRequest
{
}

/// <summary>Analysis result of one file.</summary>
public class FileAnalysisDto
{
}

/// <summary>Issue on the list of project issues.</summary>
public class IssueListItemDto
{
}

/// <summary>Mentions of one issue over time.</summary>
public class IssueTimelineDto
{
}

/// <summary>Hit of the full-text project search.</summary>
public class FulltextHitDto
{
}
