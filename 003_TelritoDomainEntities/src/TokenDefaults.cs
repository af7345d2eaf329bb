/*
 * Token amounts held as long constants: a welcome grant, a low-balance threshold and a grant
 * ceiling.
 */
namespace Telrito.Domain.Entities;

public static class TokenDefaults
{
    public const long WelcomeGrant = 200000;
    public const long LowBalanceThreshold = 25000;
    public const long MaxGrant = 100_000_000;
}
