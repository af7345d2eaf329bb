using Telrito.Domain.Entities;

namespace Telrito.Tests;

public class AgreementTests
{
    [Fact]
    public void Agreement_kinds_and_wording_for_each_side()
    {
        Assert.Equal("zamawiający", AgreementSides.OurLabel("Zamawiajacy"));
        // A null side gets the combined genitive wording.
        Assert.Equal("zamawiającego / GW", AgreementSides.TheirGenitive(null));
        Assert.Equal("Zlecenie", NegotiatedKinds.AgreementKind("Zlecenie"));
        // The long kind code is shortened to the stored agreement kind.
        Assert.Equal("Podwykonawcza", NegotiatedKinds.AgreementKind("UmowaPodwykonawcza"));
        // "Zlecenie" counts as a subcontract.
        Assert.True(AgreementKinds.IsSubcontract("Zlecenie"));
        // Any unknown kind is labelled as the main agreement.
        Assert.Equal("umowa główna", AgreementKinds.Label("garbage"));
    }

    [Fact]
    public void Amendment_workflow_labels()
    {
        // An unknown amendment status is shown as "-", and a null side as "my".
        Assert.Equal("-", AmendmentStatus.Label("Bogus"));
        Assert.Equal("podmiana wyrazów", AmendmentOperationKinds.Label("ReplaceWords"));
        Assert.Equal("my", AmendmentSides.Label(null));
        Assert.False(AmendmentRemarkStatus.IsValid(null));
    }

    [Fact]
    public void Agreement_content_is_classified()
    {
        Assert.Equal("Kary umowne", ClauseKinds.Label("Kary"));
        Assert.Equal("Inne", ClauseKinds.Label("x"));
        Assert.Equal("obowiązek obu stron", ObligorParties.Label("Obie"));
        Assert.Equal("-", ObligorParties.Label(null));
        Assert.Equal("Tabela punktów styku", AttachmentKinds.Label("PunktyStyku"));
    }
}
