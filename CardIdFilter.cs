/// <summary>
/// Drops cards by table id, keeping only the listed ids or eliminating them.
/// </summary>
public class CardIdFilter : CardValueFilter
{
    public CardIdFilter(ID_FILTER_TYPE eFilterType)
        : base(eFilterType == ID_FILTER_TYPE.FT_KEEP)
    {
    }

    public void AddId(int nValue)
    {
        AddValue(nValue);
    }

    protected override int ValueOf(Card kCard)
    {
        return kCard.GetCsvId();
    }

    public enum ID_FILTER_TYPE
    {
        FT_KEEP = 0,
        FT_ELIMINATE
    };
}
