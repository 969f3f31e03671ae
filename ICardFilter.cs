using System.Collections.Generic;

/// <summary>
/// One filter of CardFilterController: drops cards from the guid list in place.
/// </summary>
public interface ICardFilter
{
    void RunFilter(ref List<int> kCardList);
}
