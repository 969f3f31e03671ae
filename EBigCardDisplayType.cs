/// <summary>
/// Two big card display types: DT_Big is 0, DT_Small is 1.
/// </summary>
public enum EBigCardDisplayType
{
    DT_Big = 0,
    DT_Small
}
