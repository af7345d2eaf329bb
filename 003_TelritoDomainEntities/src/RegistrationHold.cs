namespace Telrito.Domain.Entities;

/// <summary>Okno czasowe nowych rejestracji: do wskazanego dnia rejestracje są wstrzymane.</summary>
public static class RegistrationHold
{
    /// <summary>Pierwszy dzień (lokalny czas serwera), od którego rejestracje są otwarte.</summary>
    public static readonly DateOnly OpenFrom = new(2026, 9, 24);

    /// <summary>czy w podanym lokalnym momencie rejestracje są jeszcze wstrzymane</summary>
    public static bool IsHeld(DateTime nowLocal) =>
        DateOnly.FromDateTime(nowLocal) < OpenFrom;

    /// <summary>Dzień otwarcia w formacie polskich komunikatów.</summary>
    public static string OpenFromText => OpenFrom.ToString("dd.MM.yyyy") + " r.";

    /// <summary>Krótki nagłówek komunikatu.</summary>
    public static string Headline =>
        "Nowe rejestracje są czasowo wstrzymane. Panel będzie dostępny od " + OpenFromText;

    /// <summary>Pełny komunikat o wstrzymaniu rejestracji.</summary>
    public static string Message =>
        "Przepraszamy. Wdrażamy nową wersję platformy wraz z modernizacją infrastruktury serwerowej. " +
        "Ze względu na duże zainteresowanie Asystentem Kontraktu czasowo wstrzymaliśmy nowe rejestracje, " +
        "tak aby każdy nowy użytkownik od pierwszego dnia pracował na w pełni wydajnym systemie. " +
        "Panel będzie dostępny od " + OpenFromText;
}
