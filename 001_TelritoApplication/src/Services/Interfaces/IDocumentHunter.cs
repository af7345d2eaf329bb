using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Pobieranie dokumentów wskazanych w karcie i uzupełnianie jej danych.
/// </summary>
public interface IDocumentHunter
{
    /// <summary>Pobranie dokumentów karty.</summary>
    Task<HuntResultDto> HuntAsync(Guid userId, Guid cardId, string[]? docTypeKeys = null, CancellationToken ct = default);

    /// <summary>
    /// Uruchomienie pobierania dokumentów karty w tle.
    /// </summary>
    Task<OpResult> StartAsync(Guid userId, Guid cardId, string[]? docTypeKeys = null, CancellationToken ct = default);
}
