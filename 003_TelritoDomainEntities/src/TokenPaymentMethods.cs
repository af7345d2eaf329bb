namespace Telrito.Domain.Entities;

/// <summary>
/// 代币充值支付方式常量。PaymentMethod 字段保存小写值。
/// </summary>
public static class TokenPaymentMethods
{
    /// <summary>测试通道。</summary>
    public const string Test = "test";
}
