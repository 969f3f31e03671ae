/// <summary>
/// Drops cards by advanced level, keeping only the listed levels or removing them.
/// </summary>
public class CardAdvLevelFilter : CardValueFilter
{
    public CardAdvLevelFilter(ADV_FILTER_TYPE eFilterType)
        : base(eFilterType == ADV_FILTER_TYPE.AFT_KEEP)
    {
    }

    public void AddAdvLevel(int nValue)
    {
        AddValue(nValue);
    }

    protected override int ValueOf(Card kCard)
    {
        return kCard.GetAdvancedLevel();
    }

    public enum ADV_FILTER_TYPE
    {
        AFT_KEEP = 0,
        AFT_REMOVE
    };
}
