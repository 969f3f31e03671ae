/// <summary>
/// Reports whether two float values are out of order for a NORMAL_SORT_TYPE direction. Equal values
/// never swap, and big-in-front swaps when the back value is larger, e.g. 2 then 5.
/// </summary>
public class SortHelper
{
    public static bool CanSortSwap(NORMAL_SORT_TYPE eSort, float fFrontValue, float fBackValue)
    {
        if (fFrontValue == fBackValue)
        {
            return false;
        }

        if ((eSort == NORMAL_SORT_TYPE.NST_BIG_IN_FRONT && fBackValue > fFrontValue) ||
         (eSort == NORMAL_SORT_TYPE.NST_SML_IN_FRONT && fBackValue < fFrontValue))
        {
            return true;
        }

        return false;
    }

}
