/*
 * Holds the fixed vocabulary of material-card fields that completeness rules refer to. It has
 * seven group label constants, the ordered All table of FieldDef entries tagged with those groups,
 * and IsKnown, which checks a key against that table. Keys are dotted paths. Those under item[]
 * and attachment[] are marked Repeatable because they occur once per table row, while the rest
 * occur once per card. Nothing is computed beyond the lookup, so adding a field means adding one
 * entry to All.
 */
namespace Telrito.Domain.Entities;

/// <summary>Słownik kanonicznych pól karty materiałowej dla reguł kompletności.</summary>
public static class CanonicalFields
{
    /// <summary>
    /// Group names are the Polish display labels themselves and are stored in each FieldDef's
    /// Group, so renaming a constant changes the group text of every entry that uses it.
    /// </summary>
    public const string GroupContract = "Kontrakt";
    public const string GroupCard = "Karta";
    public const string GroupMaterial = "Materiał";
    /// <summary>
    /// Only this group and the attachments group hold Repeatable fields.
    /// </summary>
    public const string GroupItems = "Pozycje materiałowe";
    public const string GroupAttachments = "Załączniki";
    public const string GroupCompliance = "Zgodność";
    /// <summary>
    /// The signature fields and the decision fields share this one group.
    /// </summary>
    public const string GroupSignatures = "Podpisy i decyzja";

    /// <summary>
    /// Entries are listed group by group in display order, and each key is unique. Every key
    /// containing "[]" has Repeatable set, so a new row-level field must follow both patterns.
    /// </summary>
    public static readonly FieldDef[] All = new[]
    {
        new FieldDef("contract.name", "Nazwa budowy / kontraktu", GroupContract),
        new FieldDef("contract.no", "Numer umowy", GroupContract),
        new FieldDef("contract.investor", "Inwestor / Zamawiający", GroupContract),
        new FieldDef("contract.contractor", "Wykonawca", GroupContract),
        new FieldDef("contract.engineer", "Inżynier kontraktu / nadzór", GroupContract),
        new FieldDef("contract.address", "Adres budowy", GroupContract),

        new FieldDef("card.number", "Numer karty", GroupCard),
        new FieldDef("card.revision", "Rewizja", GroupCard),
        new FieldDef("card.date", "Data sporządzenia", GroupCard),
        new FieldDef("card.workGroup", "Branża / grupa robót", GroupCard),
        new FieldDef("card.purpose", "Przeznaczenie", GroupCard),
        new FieldDef("card.location", "Miejsce wbudowania", GroupCard),
        new FieldDef("card.quantity", "Ilość", GroupCard),
        new FieldDef("card.drawingRef", "Nr rysunku", GroupCard),
        new FieldDef("card.stwiorbRef", "Pozycja STWiORB", GroupCard),
        new FieldDef("card.boqRef", "Pozycja przedmiaru / kosztorysu", GroupCard),
        new FieldDef("card.aesthetics", "Wpływ na estetykę obiektu", GroupCard),
        new FieldDef("card.samples", "Próbki materiałowe", GroupCard),
        new FieldDef("card.other", "Inne uwagi", GroupCard),

        new FieldDef("material.name", "Nazwa wyrobu", GroupMaterial),
        new FieldDef("material.producer", "Producent", GroupMaterial),
        new FieldDef("material.typeModel", "Typ / model wyrobu", GroupMaterial),
        new FieldDef("material.catalogNo", "Nr katalogowy", GroupMaterial),

        new FieldDef("item[].no", "Lp. pozycji", GroupItems, Repeatable: true),
        new FieldDef("item[].name", "Nazwa wyrobu", GroupItems, Repeatable: true),
        new FieldDef("item[].producer", "Producent", GroupItems, Repeatable: true),
        new FieldDef("item[].typeModel", "Typ / model", GroupItems, Repeatable: true),
        new FieldDef("item[].catalogNo", "Nr katalogowy", GroupItems, Repeatable: true),
        new FieldDef("item[].quantity", "Ilość pozycji", GroupItems, Repeatable: true),
        new FieldDef("item[].unit", "Jednostka", GroupItems, Repeatable: true),
        new FieldDef("item[].notes", "Uwagi do pozycji", GroupItems, Repeatable: true),

        new FieldDef("attachment[].no", "Lp. załącznika", GroupAttachments, Repeatable: true),
        new FieldDef("attachment[].title", "Nazwa załącznika", GroupAttachments, Repeatable: true),
        new FieldDef("attachment[].docType", "Rodzaj dokumentu", GroupAttachments, Repeatable: true),
        new FieldDef("attachment[].pages", "Liczba stron", GroupAttachments, Repeatable: true),

        new FieldDef("compliance.contract", "Zgodny z umową", GroupCompliance),
        new FieldDef("compliance.design", "Zgodny z dokumentacją projektową", GroupCompliance),
        new FieldDef("compliance.stwiorb", "Zgodny ze STWiORB", GroupCompliance),
        new FieldDef("compliance.other", "Zgodny z (inne)", GroupCompliance),

        new FieldDef("signature.contractor.name", "Wykonawca - imię i nazwisko", GroupSignatures),
        new FieldDef("signature.contractor.role", "Wykonawca - funkcja", GroupSignatures),
        new FieldDef("signature.contractor.date", "Wykonawca - data", GroupSignatures),
        new FieldDef("signature.inspector.name", "Nadzór - imię i nazwisko", GroupSignatures),
        new FieldDef("signature.inspector.role", "Nadzór - funkcja", GroupSignatures),
        new FieldDef("signature.inspector.date", "Nadzór - data", GroupSignatures),
        new FieldDef("decision.result", "Decyzja", GroupSignatures),
        new FieldDef("decision.notes", "Uwagi do decyzji", GroupSignatures),
    };

    /// <summary>
    /// Does a linear, case-sensitive ordinal scan over All. "item[].name" is known, but
    /// "item[2].name" and "Contract.Name" are not, so an indexed key must be reduced to its [] form
    /// before the call. A null key matches no entry and returns false.
    /// </summary>
    public static bool IsKnown(string key) => All.Any(f => f.Key == key);

    // Repeatable = pole tabeli powtarzalnej (np. item[].name), występujące
    // osobno dla każdej pozycji materiałowej.
    public sealed record FieldDef(string Key, string Label, string Group, bool Repeatable = false);
}
