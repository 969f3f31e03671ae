/// <summary>
/// Holds card-wide constants; MAX_CARD_LEVEL fixes the highest card level at 100.
/// </summary>
public static class CardConstants
{
    public const int MAX_CARD_LEVEL = 100;
}
