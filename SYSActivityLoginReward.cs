/*
 * Keeps the time description from the activity row's strParam2, set in InitEx.
 */
using UnityEngine;

public class SYSActivityLoginReward : SYSAcivityBase
{
    public string m_strTime = string.Empty;
    public SYSActivityLoginReward()
    {

    }
    public static int MAX_TIME_NUM_COUNT = 12;
    public override bool InitEx(CSVActivity.Item rItem)
    {
        m_strTime = rItem.strParam2;
        return true;
    }
};
