using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Token cuzdani: kullanicinin kendi cuzdani, hareketleri ve tuketim ozeti; paket
/// listesi, siparisler ve yonetici islemleri.
/// </summary>
public interface ITokenService
{
    /// <summary>
    /// Reads the caller's own wallet; the same read is also on ITokenLedger.
    /// </summary>
    Task<TokenWalletDto> GetWalletAsync(Guid userId, CancellationToken ct = default);

    /// <summary>Kullanicinin kendi token hareketleri.</summary>
    Task<TokenLedgerPageDto> GetLedgerAsync(Guid userId, string? kind = null,
        int skip = 0, int take = 50,
        CancellationToken ct = default);

    /// <summary>Kendi tuketimi ozeti.</summary>
    Task<TokenUsageSummaryDto> GetUsageSummaryAsync(Guid userId, int days = 30,
        CancellationToken ct = default);

    /// <summary>
    /// The package list takes no user id, so every caller sees the same packages.
    /// </summary>
    Task<List<TokenPackageDto>> GetPackagesAsync(CancellationToken ct = default);

    /// <summary>
    /// Lists only this user's own package orders.
    /// </summary>
    Task<List<TokenOrderDto>> GetOrdersAsync(Guid userId, CancellationToken ct = default);

    /// <summary>Paket satin alma girisi.</summary>
    Task<OpResult> BuyAsync(Guid userId, Guid packageId, CancellationToken ct = default);

    /// <summary>Yonetici cuzdan ozeti.</summary>
    Task<List<AdminWalletDto>> GetWalletsAsync(CancellationToken ct = default);

    /// <summary>Yonetici kredi verir.
    /// </summary>
    Task<OpResult> GrantAsync(Guid userId, GrantTokensRequest request, Guid adminId,
        CancellationToken ct = default);

    /// <summary>Yonetici cuzdan bayraklarini ayarlar.</summary>
    Task<OpResult> SetFlagsAsync(Guid userId, SetWalletFlagsRequest request, Guid adminId,
        CancellationToken ct = default);

    /// <summary>Kullanici secilmeden tum hareketler.</summary>
    Task<TokenLedgerPageDto> GetGlobalLedgerAsync(string? kind = null,
        int skip = 0, int take = 100, CancellationToken ct = default);
}
