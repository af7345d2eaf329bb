/*
 * Carries one global search: the query text and the list of results returned for it.
 */
using System.Collections.Generic;

namespace Telrito.Application.DTOs;

public class SearchResponseDto
{
    public string Query { get; set; } = string.Empty;
    public List<SearchResultDto> Results { get; set; } = [];
}

/// <summary>Trafienie wyszukiwania globalnego.</summary>
public class SearchResultDto
{
}
