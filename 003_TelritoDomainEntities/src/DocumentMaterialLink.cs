/*
 * Joins one document to one material with a confidence defaulting to 1.0; both navigations are
 * excluded from JSON.
 */
using System.Text.Json.Serialization;

namespace Telrito.Domain.Entities;

public class DocumentMaterialLink
{
    public Guid Id { get; set; }
    public Guid DocumentId { get; set; }
    public Guid MaterialId { get; set; }
    public double Confidence { get; set; } = 1.0;

    [JsonIgnore] public Document Document { get; set; } = null!;
    [JsonIgnore] public Material Material { get; set; } = null!;
}
