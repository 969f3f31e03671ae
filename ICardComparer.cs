/// <summary>
/// One sort key of CardSorter. Compare returns true when it decides the order of the two cards,
/// and sets bCanSwap when the front card belongs behind the back one.
/// </summary>
public interface ICardComparer
{
    bool Compare(int nFrontGuid, int nBackGuid, ref bool bCanSwap);
}
