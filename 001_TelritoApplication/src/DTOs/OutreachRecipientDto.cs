/*
 * One recipient: an email with an optional supplier name.
 */
namespace Telrito.Application.DTOs;

public class OutreachRecipientDto
{
    public string Email { get; set; } = string.Empty;
    public string? SupplierName { get; set; }
}
