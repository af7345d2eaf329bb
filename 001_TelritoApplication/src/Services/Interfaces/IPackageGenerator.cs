using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Generator "pakietu robót": wypełnia dokument karty przedmiotu i archiwizuje go z numerem.
/// </summary>
public interface IPackageGenerator
{
    /// <summary>Numer nadaje użytkownik (opcjonalny displayNumber) ALBO sekwencja auto (null).</summary>
    Task<OpResult> GenerateAsync(Guid userId, Guid cardId, string? displayNumber = null, CancellationToken ct = default);
    /// <summary>Propozycja następnego numeru auto, bez rejestracji.</summary>
    Task<NumberSuggestionDto> SuggestNumberAsync(Guid userId, Guid cardId, CancellationToken ct = default);
    /// <summary>
    /// Opens the archived package file of the card.
    /// </summary>
    Task<(Stream Content, string FileName)> OpenPackageAsync(Guid userId, Guid cardId, CancellationToken ct = default);
    /// <summary>Otwiera plik DOCX karty.</summary>
    Task<(Stream Content, string FileName)> OpenCardDocxAsync(Guid userId, Guid cardId, CancellationToken ct = default);
}
