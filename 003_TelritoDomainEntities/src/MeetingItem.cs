using System;

namespace Telrito.Domain.Entities;

/// <summary>Pozycja notatki ze spotkania — element protokołu: zadanie / fakt / decyzja.</summary>
public class MeetingItem
{
    /// <summary>
    /// Every new item starts with the defaults below, so callers only set what differs from a fresh
    /// open task owned by "My".
    /// </summary>
    public MeetingItem()
    {
        // The key is assigned on construction, so a new item already has an Id before it is stored
        // or linked elsewhere.
        Id = Guid.NewGuid();
        Kind = "Zadanie";
        Text = string.Empty;
        OwnerParty = "My";
        Status = "Otwarte";
        // This is taken from the UTC clock at construction and is never set from local time here.
        CreatedAt = DateTime.UtcNow;
        Bucket = "Other";
        DueKind = "None";
        // Starts at 1, not 0, because creating the item counts as its first mention.
        MentionCount = 1;
    }

    public Guid NoteId { get; set; } //FK do notatki
    /// <summary>
    /// Nullable because NoteId alone can link the item without the note being loaded.
    /// </summary>
    public MeetingNote? Note { get; set; }
    public Guid ContractId { get; set; } //FK do kontraktu
    public int Ordinal { get; set; } //numer w notatce

    public string? Quote { get; set; }
    public bool QuoteVerified { get; set; }

    public Guid? OwnerCompanyId { get; set; }
    public Guid? OwnerSubcontractorId { get; set; }
    public string? OwnerPersonName { get; set; }
    public DateOnly? DueOn { get; set; }
    public Guid? AssigneeUserId { get; set; }
    public Guid? ReminderId { get; set; }
    public DateTime? ClosedAt { get; set; } //UTC
    public Guid? ClosedByUserId { get; set; } //kto zamknął
    public string? ObligorsJson { get; set; }
    public string? ObligeeParty { get; set; }
    public string? ObligeeName { get; set; }
    public string? DueRaw { get; set; }
    public Guid? ProposedAssigneeUserId { get; set; }
    public int PostponedCount { get; set; } //licznik odłożeń
    public DateOnly? LastMentionedOn { get; set; } //ostatnia data wzmianki
    public string? StatusRaw { get; set; }
    public bool ConcernsUsByUser { get; set; }

    public Guid Id { get; set; }
    public string Kind { get; set; } //Co to jest
    public string Text { get; set; } //czynność/temat
    public string OwnerParty { get; set; }
    public string Status { get; set; }
    public DateTime CreatedAt { get; set; } //UTC
    public string Bucket { get; set; } //kubełek (domyślnie Other)
    public string DueKind { get; set; } //typ terminu (None = brak)
    public int MentionCount { get; set; } //ile razy wzmiankowane
}
