/// <summary>
/// Function open index; FOI_RedeemKey, 25, is its only value.
/// </summary>
public enum FunctionOpenIndex
{
    FOI_RedeemKey = 25,
}
