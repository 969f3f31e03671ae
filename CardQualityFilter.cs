/// <summary>
/// Drops cards by quality, keeping only the listed qualities or eliminating them.
/// </summary>
public class CardQualityFilter : CardValueFilter
{
    public CardQualityFilter(FILTER_TYPE eFilterType)
        : base(eFilterType == FILTER_TYPE.FT_KEEP)
    {
    }

    public void AddQuality(int nValue)
    {
        AddValue(nValue);
    }

    protected override int ValueOf(Card kCard)
    {
        return kCard.Quality();
    }

    public enum FILTER_TYPE
    {
        FT_KEEP = 0,
        FT_ELIMINATE
    };
}
