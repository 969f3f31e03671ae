/// <summary>
/// Keeps only the cards at one of the listed levels.
/// </summary>
public class CardLevelFilter : CardValueFilter
{
    public CardLevelFilter(Level_FILTER_TYPE eFilterType)
        : base(eFilterType == Level_FILTER_TYPE.AFT_KEEP)
    {
    }

    public void AddLevel(int nValue)
    {
        AddValue(nValue);
    }

    protected override int ValueOf(Card kCard)
    {
        return kCard.GetLevel();
    }

    public enum Level_FILTER_TYPE
    {
        AFT_KEEP = 0
    };
}
