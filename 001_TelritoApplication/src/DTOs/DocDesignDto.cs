/*
 * Defines the data shapes for design documentation: groups of uploaded files with per-group
 * counts, per-file analysis status, sections taken from files, chat and search requests and
 * responses, the state of a background job, block map rows, material topics, and request bodies
 * for groups, files and templates. The types hold values only. They link to one another through
 * Guid fields such as GroupId, FileId and SectionId, and by nesting, as when DesignGroupDetailDto
 * pairs one group with its files. Lists start empty and most non-nullable strings start as
 * string.Empty, so the nullable members are the ones a sender may leave out.
 */
using System;
using System.Collections.Generic;

namespace Telrito.Application.DTOs;

// ---- Document groups & files ---------------------------------------------

public class DesignHomeDto
{
    public List<DesignGroupDto> Groups { get; set; } = [];
}

public class DesignGroupDto
{
    public Guid Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public int SortOrder { get; set; }

    public int FileCount { get; set; }
    public int ReadyCount { get; set; }
    public int PendingCount { get; set; }
    public int FailedCount { get; set; }
    public int FactCount { get; set; }
    /// <summary>
    /// DateTime is a value type, so an unset UpdatedAt holds DateTime.MinValue. AnalyzedAt on files
    /// is nullable instead.
    /// </summary>
    public DateTime UpdatedAt { get; set; }
}

public class DesignGroupDetailDto
{
    public DesignGroupDto Group { get; set; } = new();
    public List<DesignFileDto> Files { get; set; } = [];
}

public class DesignFileDto
{
    public Guid Id { get; set; }
    public Guid GroupId { get; set; }
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Size is a long, so sizes beyond the roughly 2 GB range of an int still fit.
    /// </summary>
    public long Size { get; set; }
    public string? ContentType { get; set; }
    /// <summary>
    /// PageCount is nullable, so an unknown count stays distinct from a count of zero.
    /// </summary>
    public int? PageCount { get; set; }

    /// <summary>
    /// Status and StatusLabel are separate strings. Nothing in this type ties one to the other, so
    /// a sender must set both.
    /// </summary>
    public string Status { get; set; } = string.Empty;
    public string StatusLabel { get; set; } = string.Empty;
    public string? Stage { get; set; }
    public string? Error { get; set; }

    public string? DocKind { get; set; }
    public string? DocKindLabel { get; set; }

    public string? Trade { get; set; }

    public string? Title { get; set; }
    public string? Overview { get; set; }

    public int SectionCount { get; set; }
    public int FactCount { get; set; }
    public int UnverifiedFactCount { get; set; }

    public bool HasEmbeddings { get; set; }

    public DateTime CreatedAt { get; set; }
    public DateTime? AnalyzedAt { get; set; }
}

public class DesignSectionDto
{
    public Guid Id { get; set; }
    public Guid FileId { get; set; }
    public string FileName { get; set; } = string.Empty;
    public string Ref { get; set; } = string.Empty;
    public string? Heading { get; set; }
    public string? Summary { get; set; }
    /// <summary>
    /// PageFrom and PageTo are each nullable, so a section can carry one bound, both or neither.
    /// </summary>
    public int? PageFrom { get; set; }
    public int? PageTo { get; set; }
    public string Text { get; set; } = string.Empty;
}

// ---- Chat ------------------------------------------------------------------

public class DesignChatRequest
{
    public string Question { get; set; } = string.Empty;
    /// <summary>
    /// Mode and History may both be omitted. Mode then stays null and History stays an empty list.
    /// </summary>
    public string? Mode { get; set; }
    public List<AskTurnDto> History { get; set; } = [];
}

public class DesignSearchResponse
{
    /// <summary>
    /// Mode starts as "lexical" rather than empty, so a response built without setting it still
    /// names a mode.
    /// </summary>
    public string Mode { get; set; } = "lexical";

    public string? Answer { get; set; }

    public string? FollowUp { get; set; }

    public string? EffectiveQuestion { get; set; }

    public bool FullScan { get; set; }

    public bool Listing { get; set; }

    public Guid? PendingJobId { get; set; }

    public List<DesignFactDto> MatchedFacts { get; set; } = [];
    public List<DesignHitDto> Hits { get; set; } = [];
    public List<string> Suggestions { get; set; } = [];
}

public class DesignRefDto
{
    public Guid SectionId { get; set; }
    public Guid FileId { get; set; }
    public string Ref { get; set; } = string.Empty;
    public string FileLabel { get; set; } = string.Empty;
}

public class DesignHitDto
{
    public Guid SectionId { get; set; }
    public Guid FileId { get; set; }
    public string FileName { get; set; } = string.Empty;
    public string Ref { get; set; } = string.Empty;
    public string? Heading { get; set; }
    public string Text { get; set; } = string.Empty;
    /// <summary>
    /// Score is a double. Nothing in this type fixes its range or the order of Hits.
    /// </summary>
    public double Score { get; set; }
    public int? PageFrom { get; set; }

    public List<DesignFactDto> Facts { get; set; } = [];

    public int MoreFacts { get; set; }
}

// ---- Blocks & the block map -------------------------------------------------

public class DesignBlockMapRowDto
{
    public string BlockName { get; set; } = string.Empty;
    public int Count { get; set; }
    public string? Layer { get; set; }
    public string? Label { get; set; }
    public string? Source { get; set; }
}

public class SaveDesignBlockMapRequest
{
    /// <summary>
    /// Each item carries only a block name and an optional label, a subset of the fields in
    /// DesignBlockMapRowDto.
    /// </summary>
    public List<SaveDesignBlockMapItem> Items { get; set; } = [];
}

public class SaveDesignBlockMapItem
{
    public string BlockName { get; set; } = string.Empty;
    public string? Label { get; set; }
}

public class DesignMaterialsDto
{
    public int FactCount { get; set; }
    public List<DesignMaterialTopicDto> Topics { get; set; } = [];
}

public class DesignMaterialTopicDto
{
    public string Topic { get; set; } = string.Empty;
    public List<DesignFactDto> Quantities { get; set; } = [];
    public List<DesignFactDto> Parameters { get; set; } = [];
}

// ---- Request bodies ---------------------------------------------------------

public class DesignGroupRequest
{
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
}

public class RenameDesignFileRequest
{
    public string Name { get; set; } = string.Empty;
}

public class MoveDesignFileRequest
{
    public Guid GroupId { get; set; }
}

// ---- Templates ---------------------------------------------------------------

public class SaveTemplateRequest
{
    public string Kind { get; set; } = string.Empty;
    public string? Name { get; set; }
    public string? Notes { get; set; }
    public Guid? ContractId { get; set; }
    /// <summary>
    /// IsActive is a bool?, so a request can carry true, false or no value at all. The other
    /// optional fields likewise stay null when left out.
    /// </summary>
    public bool? IsActive { get; set; }
    public string? MappingJson { get; set; }
}

public class TokenizeItemDto
{
    public string Address { get; set; } = string.Empty;
    public string Original { get; set; } = string.Empty;
    public string Token { get; set; } = string.Empty;
    /// <summary>
    /// Accept starts true, so an item built without setting it counts as accepted.
    /// </summary>
    public bool Accept { get; set; } = true;

    public string? Why { get; set; }
}

public class TokenizeApplyRequest
{
    /// <summary>
    /// ItemsRowAddress, Name and Kind are optional. Items starts as an empty list.
    /// </summary>
    public string? ItemsRowAddress { get; set; }
    public string? Name { get; set; }
    public string? Kind { get; set; }
    public List<TokenizeItemDto> Items { get; set; } = [];
}

/// <summary>Stan zadania czatu lub skanowania w tle.</summary>
public class DesignChatJobDto
{
    /// <summary>
    /// Done, Failed and Cancelled are three separate flags. Nothing in this type keeps them
    /// exclusive of one another.
    /// </summary>
    public bool Done { get; set; }
    public bool Failed { get; set; }
    public bool Cancelled { get; set; }
    public string? Stage { get; set; }
    public string? Error { get; set; }
    public string? Answer { get; set; }
    public List<string> Suggestions { get; set; } = [];
}

/// <summary>Fakt odczytany z dokumentacji projektowej.</summary>
public class DesignFactDto
{
}

/// <summary>Znacznik szablonu obsługiwany dla rodzaju pisma.</summary>
public class TokenDefDto
{
}

/// <summary>Proponowane znaczniki dla wgranego dokumentu.</summary>
public class TokenizeProposalDto
{
}
