using Telrito.Application.DTOs;
using Telrito.Domain.Entities;

namespace Telrito.Tests;

public class DocumentTests
{
    [Fact]
    public void Document_expires_the_day_after_its_expiry_date()
    {
        // The expiry date itself is still valid, and expiry starts the next day; with no expiry
        // date a document never expires.
        var document = new Document { ExpiryDate = new DateOnly(2025, 6, 30) };
        Assert.False(document.IsExpired(new DateOnly(2025, 6, 30)));
        Assert.True(document.IsExpired(new DateOnly(2025, 7, 1)));
        Assert.False(new Document().IsExpired(new DateOnly(2025, 7, 1)));
    }

    [Fact]
    public void Documents_design_files_templates_and_folders_are_classified()
    {
        Assert.False(DocumentTemplateKinds.IsDocx("ProtokolGW"));
        // A null template kind counts as DOCX.
        Assert.True(DocumentTemplateKinds.IsDocx(null));
        Assert.Equal("-", DocumentTemplateKinds.Label(null));
        Assert.Equal("Deklaracja właściwości użytkowych (DWU)", DocTypes.Label("DWU"));
        // An unknown design-file status is echoed back, while null gives "-".
        Assert.Equal("Weird", DesignFileStatus.Label("Weird"));
        Assert.Equal("-", DesignFileStatus.Label(null));
        Assert.False(FolderDirections.IsValid("wewnetrzny"));
    }

    [Fact]
    public void Material_card_completeness()
    {
        // Field keys match only in their exact path form, including "[]" and case.
        Assert.True(CanonicalFields.IsKnown("item[].name"));
        Assert.False(CanonicalFields.IsKnown("Card.number"));
        // Recommended gaps never block generation; any blocker string or blocking gap does.
        var completeness = new CompletenessDto { Recommended = [new GapDto { Key = "x" }] };
        Assert.True(completeness.CanGenerate);
        completeness.Blockers.Add("x");
        Assert.False(completeness.CanGenerate);
        Assert.False(new CompletenessDto { Blocking = [new GapDto { Key = "y" }] }.CanGenerate);
    }

    [Fact]
    public void Supplier_response_rate_and_supply_status()
    {
        // Rate = responses / requests, so 3 / 12 = 0.25; zero requests gives 0.
        Assert.Equal(0.25, new SupplierContact { ResponseCount = 3, RequestCount = 12 }.ResponseRate);
        Assert.Equal(0, new SupplierContact().ResponseRate);
        Assert.False(SupplyStatus.IsOpen("Dostarczone"));
        Assert.Equal("do zamówienia", SupplyStatus.Label(null));
    }
}
