/*
 * Declares catalog lookups: the category tree, material matching and candidates (take defaults to
 * 5), producer and variant search, match confirmation and material search (take defaults to 20).
 * Variant search comes in two forms. SearchVariantsAsync is awaited directly. StartVariantSearch
 * starts a background search and returns an id, which is then passed with the same user id to
 * GetVariantSearch and CancelVariantSearch.
 */
using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

public interface ICatalogService
{
    Task<List<CategoryNodeDto>> GetCategoryTreeAsync(CancellationToken ct = default);
    Task<MaterialMatchResultDto> MatchAsync(Guid userId, string query, CancellationToken ct = default);
    Task<List<MaterialMatchDto>> GetCandidatesAsync(Guid userId, string query, int take = 5, CancellationToken ct = default);
    Task<List<ProducerCandidateDto>> FindProducersAsync(Guid userId, string query, CancellationToken ct = default);
    Task<VariantSearchResultDto> SearchVariantsAsync(Guid userId, string query, CancellationToken ct = default);

    /// <summary>Wyszukiwanie wariantów w tle.</summary>
    Guid StartVariantSearch(Guid userId, string query);
    VariantSearchStateDto GetVariantSearch(Guid userId, Guid searchId);
    bool CancelVariantSearch(Guid userId, Guid searchId);
    Task<OpResult> ConfirmMatchAsync(Guid userId, Guid materialId, string query, CancellationToken ct = default);
    Task<List<MaterialDto>> SearchAsync(Guid userId, string query, int take = 20, CancellationToken ct = default);
}
