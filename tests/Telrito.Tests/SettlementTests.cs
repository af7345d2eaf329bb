/*
 * Tests the settlement label fallbacks: an unknown direction gets the cost label, an unrecognised
 * invoice status gets a default, and an unknown protocol status is echoed back. Line input kinds
 * accept only the exact-case constant.
 */
using Telrito.Domain.Entities;

namespace Telrito.Tests;

public class SettlementTests
{
    [Fact]
    public void Settlement_codes_validate_and_label_with_their_fallbacks()
    {
        Assert.Equal("koszt (podwykonawca)", SettlementDirections.Label("Bogus"));
        Assert.Equal("przychód (GW)", SettlementDirections.Label(SettlementDirections.Przychod));
        Assert.Equal("oczekuje", InvoiceStatus.Label("Paid"));
        Assert.Equal("Xyz", ProtocolStatus.Label("Xyz"));
        Assert.False(LineInputKinds.IsValid("pct"));
        Assert.True(LineInputKinds.IsValid(LineInputKinds.Pct));
    }
}
