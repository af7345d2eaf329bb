/*
 * Records a remark on an amendment, tagged with the version number it refers to, together with our
 * reply and a status that starts as Open. AmendmentRemarkStatus.IsValid accepts only its four
 * exact constants, so null or differently cased input returns false.
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Uwaga do aneksu wraz z naszą odpowiedzią i statusem (<see cref="AmendmentRemarkStatus"/>).
/// </summary>
public class AmendmentRemark
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid AmendmentId { get; set; }
    public AgreementAmendment Amendment { get; set; } = null!;
    public int VersionNo { get; set; }
    public string Author { get; set; } = null!;
    public DateTime? Date { get; set; }
    public string Text { get; set; } = string.Empty;
    public string? AnchorQuote { get; set; }
    public string Status { get; set; } = AmendmentRemarkStatus.Open;
    public string? OurReply { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}

public static class AmendmentRemarkStatus
{
    public const string Open = "Open";
    public const string Accepted = "Accepted";
    public const string Rejected = "Rejected";
    public const string Answered = "Answered";

    public static bool IsValid(string? s) => s is Open or Accepted or Rejected or Answered;
}
