namespace Telrito.Application.DTOs;

/// <summary>User row of the admin user list.</summary>
public class AdminUserDto
{
}

/// <summary>Entry of the admin activity log.</summary>
public class ActivityLogDto
{
}

/// <summary>Progress of the AI job queue.</summary>
public class AiQueueStatsDto
{
}

/// <summary>AI settings as read and saved by the admin.</summary>
public class AiSettingsDto
{
}

/// <summary>Result of the AI connection test.</summary>
public class AiTestResultDto
{
}

/// <summary>SMTP settings as read and saved by the admin.</summary>
public class SmtpSettingsDto
{
}

/// <summary>REGON lookup settings as read and saved by the admin.</summary>
public class RegonSettingsDto
{
}

/// <summary>Brave Search API settings as read and saved by the admin.</summary>
public class BraveSettingsDto
{
}

/// <summary>Change of a user's access.</summary>
public class SaveUserAccessRequest
{
}

/// <summary>State of the resource-usage sampling.</summary>
public class ResourceUsageStateDto
{
}

/// <summary>Which modules the user may use.</summary>
public class ModuleAccessDto
{
}
