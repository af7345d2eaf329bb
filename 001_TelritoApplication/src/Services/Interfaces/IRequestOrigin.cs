namespace Telrito.Application.Services.Interfaces;

/// <summary>Adres (origin), z którego przyszło żądanie.</summary>
public interface IRequestOrigin
{
    /// <summary>
    /// Used where links must point back to the caller's address.
    /// </summary>
    string Origin { get; }
}
