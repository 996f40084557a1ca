/// <summary>
/// Base of the pay channels of Chinese Android stores.
/// </summary>
public abstract class BaseCnAndroidPay
{
}
