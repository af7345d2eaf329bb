using Microsoft.Toolkit.Uwp.Notifications;
using Telrito.Application.DTOs;

namespace Telrito.Desktop;

/// <summary>
/// Windows toasts for new notifications. A click opens the tab named by the "tab" argument,
/// which App reads.
/// </summary>
public static class ToastService
{
    public static void ShowNotifications(NotificationPullDto pull)
    {
        foreach (var n in pull.Reminders.Concat(pull.Feedback).Where(n => n.IsNew))
        {
            var toast = new ToastContentBuilder()
                .AddArgument("tab", "notifications")
                .AddText(n.Title);
            if (!string.IsNullOrWhiteSpace(n.Body)) toast.AddText(n.Body);
            if (!string.IsNullOrEmpty(n.ContractName)) toast.AddAttributionText(n.ContractName);
            toast.Show();
        }
    }
}
