namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Transkrypcja głosu: w domu przez subdomenę
/// (ogień kuchenny), poza domem przez portal Authentik (IT-f). Klient nie
/// zapisuje nic ani nie trzyma audio — to zadanie kontrolera/usługi.
/// </summary>
public interface ISpeechClient
{
    /// <summary>
    /// Wyślij nagranie do usługi (model large-v3, język pl z parametrów
    /// usługi) i zwróć tekst. Błąd transportu/usługi rzuca (turnkontroler
    /// mapuje ExternalServiceFailed); brak bazowego adresu / niczego nie
    /// zwróciła = BadRequest „ulica zablokowana". Limit treści zgodny z
    /// portalem (50 MB + nagłówki).
    /// </summary>
    Task<string> TranscribeAsync(Stream audio, string fileName, string? contentType, CancellationToken ct = default);

    /// <summary>Synteza głosu: prośba
    /// wielostrumieniowa → pamięć → JEDEN WAV
    /// (surowy klient MP3 NIEDOSTĘPNY). Ścieżki wyciszenia na zapleczu
    /// (Rozstrzygnięcie 2). Adres niewystawiony/pusty = BadRequest
    /// „ulica zablokowana".
    /// </summary>
    Task<byte[]> SynthesizeAsync(string text, CancellationToken ct = default);

    /// <summary>Jeden bieg kontroli zdrowia usługi mowy (`GET /health`)
    /// — „skutki obok". Odporny, nigdy na
    /// zewnątrz: nieosiągalna = degraded, adres niewystawiony = not_configured.
    /// </summary>
    Task<(bool Ok, string Message)> HealthAsync(CancellationToken ct = default);
}
