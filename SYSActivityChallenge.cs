/*
 * Records which countries a challenge activity applies to: InitEx picks them once from nParam1 and
 * GetActivityState returns them.
 */
using System.Collections.Generic;

/// <summary>
/// Challenge limited to some countries, chosen by nParam1.
/// </summary>
public class SYSActivityChallenge :SYSAcivityBase 
{
    /// <summary>
    /// Country ids run from 1 to this count; GetCountryNum returns this constant, not the size of
    /// the list.
    /// </summary>
    private const int Country_Num = 4;
    private List<int> m_nCountry = new List<int>();

    public SYSActivityChallenge()
    {

    }

    /// <summary>
    /// Returns true even when nParam1 matches no case and the list stays empty; repeated calls
    /// append again.
    /// </summary>
    public override bool InitEx(CSVActivity.Item rItem)
    {
        // Value 1 adds every kingdom 1..4, values 2..5 add the single kingdom 1..4; any other value
        // leaves the list empty.
        switch (rItem.nParam1)
        {
            case 1:
                {
                    for (int i = 0; i < Country_Num; ++i )
                    {
                        m_nCountry.Add(i + 1);
                    }
                }
                break;
            case 2:
                {
                    m_nCountry.Add(1);
                }
                break;
            case 3:
                {
                    m_nCountry.Add(2);
                }
                break;
            case 4:
                {
                    m_nCountry.Add(3);
                }
                break;
            case 5:
                {
                    m_nCountry.Add(4);
                }
                break;
        }
        return true;
    }
    
    /// <summary>
    /// Returns the live list, not a copy; an empty list means nParam1 was outside 1..5.
    /// </summary>
    public List<int> GetActivityState()
    {
        return m_nCountry;
    }

    public int GetCountryNum()
    {
        return Country_Num;
    }
}
