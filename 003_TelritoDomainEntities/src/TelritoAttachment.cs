/*
 * Defines a document attached to one card request. It is stored by file name, size, storage path
 * and optional hash. It also carries extraction results (page count, JSON data, confidence,
 * document number, dates, language) and a DocType drawn from DocTypes. A new attachment defaults
 * to type Inne, source AttachmentSources.UserUpload and status AttachmentStatus.Uploaded. DocTypes
 * maps each type key to a Polish label for display.
 */
namespace Telrito.Domain.Entities;

/// <summary>
/// Dokument w ramach danej karty.
/// DocumentId null = dokument wgrany bezpośrednio dla tej karty.
/// </summary>
public class TelritoAttachment
{
    public Guid Id { get; set; }
    /// <summary>
    /// RequestId is required and the Request navigation is non-nullable, so each attachment belongs
    /// to one card. DocumentId and ItemId are optional links.
    /// </summary>
    public Guid RequestId { get; set; }
    public Guid? DocumentId { get; set; }

    public Guid? ItemId { get; set; }
    public string DocType { get; set; } = DocTypes.Inne;

    /// <summary>Kolejność w paczce dowodów.</summary>
    public int SortOrder { get; set; }
    public string Title { get; set; } = string.Empty;
    public string FileName { get; set; } = string.Empty;
    public string? ContentType { get; set; }
    /// <summary>
    /// FileSize is a long, so sizes above int's 2,147,483,647 bytes still fit.
    /// </summary>
    public long FileSize { get; set; }
    public string StoragePath { get; set; } = string.Empty;

    public string? Sha256 { get; set; }
    public int? PageCount { get; set; }
    public string? ExtractedJson { get; set; }
    /// <summary>
    /// No range is enforced on AiConfidence here, and null means no value is set.
    /// </summary>
    public double? AiConfidence { get; set; }
    public string? CrossCheckJson { get; set; }

    public string? DocNumber { get; set; }
    public DateOnly? IssueDate { get; set; }
    public DateOnly? ExpiryDate { get; set; }
    public string? Language { get; set; }

    public string Source { get; set; } = AttachmentSources.UserUpload;
    public string Status { get; set; } = AttachmentStatus.Uploaded;

    public Guid UploadedByUserId { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;

    public TelritoRequest Request { get; set; } = null!;
    public Document? Document { get; set; }
}

/// <summary>Typy dokumentów.</summary>
public static class DocTypes
{
    public const string KartaKatalogowa = "KartaKatalogowa";
    /// <summary>
    /// The stored value "DWU" differs from the member name Dwu. Lookups use the value and are
    /// case-sensitive, so "Dwu" finds no label.
    /// </summary>
    public const string Dwu = "DWU";
    public const string KrajowaDwu = "KrajowaDWU";
    public const string DeklaracjaZgodnosci = "DeklaracjaZgodnosci";
    public const string CertyfikatStalosci = "CertyfikatStalosci";
    /// <summary>
    /// Likewise, the key for CertyfikatZgodnosciZkp is the shorter "CertyfikatZKP".
    /// </summary>
    public const string CertyfikatZgodnosciZkp = "CertyfikatZKP";
    public const string SwiadectwoCnbop = "SwiadectwoCNBOP";
    public const string CertyfikatCnbop = "CertyfikatCNBOP";
    public const string AtestPzh = "AtestPZH";
    /// <summary>Krajowa Ocena Techniczna.</summary>
    public const string Kot = "KOT";
    public const string Eta = "ETA";
    public const string KlasyfikacjaOgniowa = "KlasyfikacjaOgniowa";
    public const string Dtr = "DTR";
    public const string KartaCharakterystyki = "KartaCharakterystyki";
    public const string OswiadczenieProducenta = "OswiadczenieProducenta";
    public const string Rownowaznosc = "Rownowaznosc";
    public const string ZestawienieZgodnosci = "ZestawienieZgodnosci";
    public const string Referencje = "Referencje";
    public const string Probka = "Probka";
    public const string Inne = "Inne";

    /// <summary>
    /// An unknown type comes back unchanged as its own label, so Label("Gwarancja") gives
    /// "Gwarancja". A null argument makes Dictionary.TryGetValue throw ArgumentNullException.
    /// </summary>
    public static string Label(string type) => Labels.TryGetValue(type, out var v) ? v : type;

    /// <summary>
    /// Labels is a mutable Dictionary, so entries added at run time are also returned by Label.
    /// </summary>
    public static readonly Dictionary<string, string> Labels = new()
    {
        [KartaKatalogowa] = "Karta katalogowa",
        [Dwu] = "Deklaracja właściwości użytkowych (DWU)",
        [KrajowaDwu] = "Krajowa deklaracja właściwości użytkowych",
        [DeklaracjaZgodnosci] = "Deklaracja zgodności UE",
        [CertyfikatStalosci] = "Certyfikat stałości właściwości użytkowych",
        [CertyfikatZgodnosciZkp] = "Certyfikat zgodności ZKP",
        [SwiadectwoCnbop] = "Świadectwo dopuszczenia CNBOP-PIB",
        [CertyfikatCnbop] = "Certyfikat zgodności CNBOP",
        [AtestPzh] = "Atest higieniczny PZH",
        [Kot] = "Krajowa Ocena Techniczna",
        [Eta] = "Europejska Ocena Techniczna",
        [KlasyfikacjaOgniowa] = "Klasyfikacja ogniowa",
        [Dtr] = "DTR / instrukcja",
        [KartaCharakterystyki] = "Karta charakterystyki",
        [OswiadczenieProducenta] = "Oświadczenie producenta",
        [Rownowaznosc] = "Zestawienie równoważności",
        [ZestawienieZgodnosci] = "Zestawienie zgodności z wymaganiami",
        [Referencje] = "Referencje",
        [Probka] = "Próbka / wzornik",
        [Inne] = "Inne",
    };
}
