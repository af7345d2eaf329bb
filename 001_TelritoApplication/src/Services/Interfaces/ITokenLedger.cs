using Telrito.Application.DTOs;

namespace Telrito.Application.Services.Interfaces;

/// <summary>
/// Token cuzdanina yazan dar bir sinir.
/// </summary>
public interface ITokenLedger
{
    /// <summary>Kullanicinin cuzdanini okur.</summary>
    Task<TokenWalletDto> GetWalletAsync(Guid userId, CancellationToken ct = default);

    /// <summary>Kontrat ve islemi yapan kullaniciya gore odeyen cuzdani belirler.</summary>
    Task<Guid?> ResolvePayerAsync(Guid? contractId, Guid? performedBy,
        CancellationToken ct = default);

    /// <summary>
    /// Kullanimi cuzdana isler.
    /// </summary>
    Task RecordUsageAsync(AiUsageRecord usage, CancellationToken ct = default);

    /// <summary>Ucretli bakiyeyi artirir (satin alma/hediye).</summary>
    Task<long> CreditAsync(Guid userId, long amount, string kind, string operation,
        string? details = null, Guid? performedBy = null, CancellationToken ct = default);

    /// <summary>Ucretli bakiyeyi mutlak deger olarak belirler.</summary>
    Task<long> SetBalanceAsync(Guid userId, long balance, string? details = null,
        Guid? performedBy = null, CancellationToken ct = default);

    /// <summary>Cuzdan bayraklarini gunceller.</summary>
    Task SetFlagsAsync(Guid userId, bool unlimited, long? lowBalanceThreshold = null,
        Guid? performedBy = null, CancellationToken ct = default);
}
