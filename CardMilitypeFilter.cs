/// <summary>
/// Keeps only the cards of the listed military types.
/// </summary>
public class CardMilitypeFilter : CardValueFilter
{
    public CardMilitypeFilter(MILI_FILTER_TYPE eFilterType)
        : base(eFilterType == MILI_FILTER_TYPE.MFT_KEEP)
    {
    }

    public void AddMilitype(int nValue)
    {
        AddValue(nValue);
    }

    protected override int ValueOf(Card kCard)
    {
        return (int)kCard.Militype();
    }

    public enum MILI_FILTER_TYPE
    {
        MFT_KEEP = 0
    };
}
