namespace Telrito.Application.DTOs;

/// <summary>Wiersz listy użytkowników w panelu administratora.</summary>
public class AdminUserDto
{
}

/// <summary>Wpis dziennika aktywności.</summary>
public class ActivityLogDto
{
}

/// <summary>Postęp kolejki zadań AI.</summary>
public class AiQueueStatsDto
{
}

/// <summary>Ustawienia AI odczytywane i zapisywane przez administratora.</summary>
public class AiSettingsDto
{
}

/// <summary>Wynik testu połączenia z AI.</summary>
public class AiTestResultDto
{
}

/// <summary>Ustawienia SMTP odczytywane i zapisywane przez administratora.</summary>
public class SmtpSettingsDto
{
}

/// <summary>Ustawienia wyszukiwania w REGON odczytywane i zapisywane przez administratora.</summary>
public class RegonSettingsDto
{
}

/// <summary>Ustawienia Brave Search API odczytywane i zapisywane przez administratora.</summary>
public class BraveSettingsDto
{
}

/// <summary>Zmiana dostępu użytkownika.</summary>
public class SaveUserAccessRequest
{
}

/// <summary>Stan próbkowania zużycia zasobów.</summary>
public class ResourceUsageStateDto
{
}

/// <summary>Moduły, z których użytkownik może korzystać.</summary>
public class ModuleAccessDto
{
}
