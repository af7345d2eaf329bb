using Telrito.Application.DTOs;

namespace Telrito.Tests;

public class ApplicationDtoTests
{
    [Fact]
    public void Ask_sources_and_modes_are_canonicalised()
    {
        // Source names are trimmed and matched ignoring case, and aliases map to one canonical
        // name; an unknown name gives null.
        Assert.Equal("Pisma", AskSourceNames.Canonical(" poczta "));
        Assert.Equal("Umowa", AskSourceNames.Canonical("umowa"));
        Assert.Null(AskSourceNames.Canonical("xyz"));
        Assert.Equal("PelneWyliczenie", AskModes.Canonical("pelnewyliczenie"));
        Assert.Equal("zapis umowy", AskSourceKinds.Label("clause"));
        Assert.Equal("harmonogram", AskSourceKinds.Label("schedule"));
        Assert.Equal("źródło", AskSourceKinds.Label("xyz"));
    }

    [Fact]
    public void Request_codes_are_normalised_and_validated()
    {
        // "deep" is kept, but "FAST" comes back as "both".
        Assert.Equal("deep", ChatModes.Normalize("deep"));
        Assert.Equal("both", ChatModes.Normalize("FAST"));
        // Mail list filters accept only the lowercase code.
        Assert.True(MailListFilters.IsValid("pisma"));
        Assert.False(MailListFilters.IsValid("Pisma"));
    }

    [Fact]
    public void Result_and_stream_event_factories()
    {
        // Rejected means status 400 and Failed means 500; only Failed carries a copy key for the
        // user-facing text.
        var rejected = ContactFormResult.Rejected("bad");
        Assert.Equal((false, 400, "bad"), (rejected.Ok, rejected.Status, rejected.Error));
        var failed = ContactFormResult.Failed("smtp", "LP:form:error.generic");
        Assert.Equal((500, "LP:form:error.generic"), (failed.Status, failed.CopyKey));
        // Audio keeps the chunk index and passes the base64 payload through unchanged.
        var audio = VoiceStreamEvent.Audio(2, "t", "QUJD");
        Assert.Equal(("audio", 2, "QUJD"), (audio.Type, audio.Index, audio.AudioBase64));
        Assert.Equal("error", VoiceStreamEvent.Fail("x").Type);
        Assert.Equal("text", VoiceStreamEvent.TextDelta("a").Type);
    }
}
