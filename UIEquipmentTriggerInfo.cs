using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The battle screen's list of traps that went off: which warrior (card id) set it off, the trap's
/// icon and whether the warrior was blue. An entry shows for a few seconds; at most ms_nMaxInfo show.
/// </summary>
public class UIEquipmentTriggerInfo : MonoBehaviour
{
    private const int ms_nMaxInfo = 3;
    private const float ms_fShowTime = 3.0f;

    public class Info
    {
        public int nCSVID;
        public string strIcon;
        public bool bBlue;
        public float fLeft;
    }

    public List<Info> m_lsInfos = new List<Info>();

    public void AddInfo(int nCSVID, string strIcon, bool bBlue)
    {
        Info kInfo = new Info();
        kInfo.nCSVID = nCSVID;
        kInfo.strIcon = strIcon;
        kInfo.bBlue = bBlue;
        kInfo.fLeft = ms_fShowTime;
        m_lsInfos.Add(kInfo);
        if (m_lsInfos.Count > ms_nMaxInfo)
            m_lsInfos.RemoveAt(0);
    }

    void Update()
    {
        foreach (Info kInfo in m_lsInfos)
            kInfo.fLeft -= Time.deltaTime;
        m_lsInfos.RemoveAll(i => i.fLeft <= 0);
    }
}
