/*
 * Token order states as strings, each value identical to its constant's name.
 */
namespace Telrito.Domain.Entities;

public static class TokenOrderStatus
{
    public const string Pending = "Pending";
    public const string Paid = "Paid";
    public const string Cancelled = "Cancelled";
}
