/*
 * Folder templates form a recursive tree: each FolderTemplateNode holds its own Children list, so
 * nesting depth is unbounded. A template or save request carries only the root nodes. Children and
 * Nodes start as empty lists.
 */
namespace Telrito.Application.DTOs;

/// <summary>Węzeł drzewa szablonu folderów projektu.</summary>
public class FolderTemplateNode
{
    public string? Key { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Direction { get; set; }
    public List<FolderTemplateNode> Children { get; set; } = new();
}

/// <summary>
/// Szablon struktury folderów projektu.
/// </summary>
public class FolderTemplateDto
{
    public Guid Id { get; set; }
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Declared nullable but initialised to an empty string, so it is null only when explicitly set
    /// that way.
    /// </summary>
    public string? Kind { get; set; } = string.Empty;
    public bool IsDefault { get; set; }
    public DateTime UpdatedAt { get; set; }
    public List<FolderTemplateNode> Nodes { get; set; } = new();
}

/// <summary>Zapis szablonu.</summary>
public class SaveFolderTemplateRequest
{
    public string Name { get; set; } = string.Empty;
    public List<FolderTemplateNode> Nodes { get; set; } = new();
}
