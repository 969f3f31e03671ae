/*
 * Sorts a list of card ids in place with a bubble sort whose swap decision comes from a chain of
 * comparers. For each adjacent pair, the comparers are asked in list order and may set the shared
 * swap flag through the ref argument. The first comparer that returns true ends the chain for that
 * pair. AddComparerFront and RemoveFrontComparer put one comparer ahead of the rest and take it
 * off again.
 */
using System.Collections.Generic;

public class CardSorter
{
	private List<ICardComparer> m_kCardCompareList = new List<ICardComparer>();

	public CardSorter()
	{
	}

	public void AddComparer(ICardComparer kComparer)
	{
		this.m_kCardCompareList.Add(kComparer);
	}

	public void AddComparerFront(ICardComparer kComparer)
	{
		this.m_kCardCompareList.Insert(0, kComparer);
	}

	public void RemoveFrontComparer()
	{
		// Throws if no comparer is registered, as List.RemoveAt(0) does on an empty list.
		this.m_kCardCompareList.RemoveAt(0);
	}

	public void AddDecomposeSorter()
	{
		CardCommonComparer cardComparer = new CardCommonComparer(CardCommonComparer.TYPE_SORT_TYPE.TST_SML_IN_FRONT);
		CardQualityComparer kComparer = new CardQualityComparer(CardQualityComparer.QUALITY_SORT_TYPE.QST_SML_IN_FRONT);
		CardAbilityComparer kComparer2 = new CardAbilityComparer(ECardAbility.CA_Zhanli, CardAbilityComparer.ABILITY_SORT_TYPE.ZST_SML_IN_FRONT, 0);
		this.AddComparer(cardComparer);
		this.AddComparer(kComparer);
		this.AddComparer(kComparer2);
	}

	public void Sort(ref List<int> kGuidList)
	{
		// Each pass moves the element that sorts last into index i; with zero or one id no pass
		// runs.
		for (int i = kGuidList.Count - 1; i > 0; i--)
		{
			for (int j = 0; j < i; j++)
			{
				if (this.CompareCard(kGuidList[j], kGuidList[j + 1]))
				{
					int nTempGuid = kGuidList[j];
					kGuidList[j] = kGuidList[j + 1];
					kGuidList[j + 1] = nTempGuid;
				}
			}
		}
	}

	private bool CompareCard(int nFrontGuid, int nBackGuid)
	{
		bool bCanSwap = false;
		using (List<ICardComparer>.Enumerator enumerator = this.m_kCardCompareList.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				ICardComparer current = enumerator.Current;
				if (current.Compare(nFrontGuid, nBackGuid, ref bCanSwap))
				{
					break;
				}
			}
		}
		return bCanSwap;
	}
}
