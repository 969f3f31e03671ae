//manage all war players' name above their head in pvp mode 
using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Per-player name entry. It holds the label object, the last world position, the UI target
/// position the label glides toward, when that target was set, the label's UI size used for overlap
/// tests, and m_bSetPos, which stays false until the label is first placed.
/// </summary>
public class GuildBattleWarriorNameData
{
    public string m_strName = "unknown";
    public UInt32 m_iID = 0;
    public int m_iGroupType = 0;
    public GameObject m_kItem = null;
    public Vector3 m_kPos = Vector3.zero;
    public Vector3 m_kTargetPos = Vector3.zero;
    public float m_fSetTargetTime = 0;
    public bool m_bShow = false;
    public float m_fFactor = 0;
    public float m_fLengh = 0;
    public float m_fHight = 0;
    public int m_iLevel = 0;
    public bool m_bSetPos = false;
};

/// <summary>
/// Keeps one floating name label per player ID, each cloned from the m_kItem template. AddName is
/// called once per ID, SetNameInfo whenever a player's position or visibility changes, and Update
/// glides labels toward their targets. m_kIDList gives a stable iteration order over the dictionary
/// entries.
/// </summary>
public class UIGuildWarPlayerNameManage : MonoBehaviour
{
    public GameObject m_kItem;
    public GameObject m_kPanel;
    public UIRoot m_kRoot;

    /// <summary>
    /// Accumulates frame time so that Update moves labels at most once every 0.01 seconds.
    /// </summary>
    float m_fUpdateTime = 0;

    Dictionary<UInt32, GuildBattleWarriorNameData> m_kNameDict = new Dictionary<UInt32, GuildBattleWarriorNameData>();

    List<UInt32> m_kIDList = new List<UInt32>();

    //true:show all
    bool m_bShowAll = true;

    //iGrouptype:0 red 1blue
    public bool AddName(UInt32 iID,int iGroupType, string strName)
    {
        GuildBattleWarriorNameData kInfo = null;
        if(m_kNameDict.TryGetValue(iID, out kInfo))
        {
            Debug.Log(string.Format(" AddName the same ID:{0} Name:{1}|{2}", iID.ToString(), strName, kInfo.m_strName));
            return false;
        }
        kInfo = new GuildBattleWarriorNameData();
        kInfo.m_iID = iID;
        kInfo.m_iGroupType = iGroupType;
        string strFormat1_red = "[ff0000]";
        string strFormat1_blue = "[7a96ff]";
        string strFormat1_self = "[00ff00]";
        string strFormat1_white = "[ffffff]";
        kInfo.m_strName = strFormat1_red + strName + "[-]";
        if (iGroupType == 1)
        {
            kInfo.m_strName = strFormat1_blue + strName + "[-]";
        }

        //如果我在战勤中，那么己方始终显示白色，敌方就按颜色显示
        if (Singleton<SYSGuildBattleSystem>.Instance().GetJoin())
        {
            int iMyGuildID = (int)Singleton<SYSGuildBattleSystem>.Instance().m_iMyGuildID;
            int iGuildRedID = (int)Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDRed;

            // When my guild is the red guild, group 0 names are white and group 1 names use the
            // red format. Otherwise group 1 names are white and group 0 names use the red format.
            if (iMyGuildID == iGuildRedID)
            {
                kInfo.m_strName = strFormat1_white + strName + "[-]";
                if (iGroupType == 1)
                {
                    kInfo.m_strName = strFormat1_red + strName + "[-]";
                }
            }
            else
            {
                kInfo.m_strName = strFormat1_white + strName + "[-]";
                if (iGroupType == 0)
                {
                    kInfo.m_strName = strFormat1_red + strName + "[-]";
                }
            }
        }

        if (iID == PlayerData.Instance().GetPlayerID())
        {
            kInfo.m_strName = strFormat1_self + strName + "[-]";
        }

        // The clone is parented beside the template and given its scale. It is active only while
        // its text is set and its size is read, and it stays inactive until SetNameInfo shows it.
        GameObject kItem = NGUITools.AddChild(this.m_kItem.transform.parent.gameObject, this.m_kItem);
        kItem.transform.localScale = this.m_kItem.transform.localScale;
        kItem.SetActive(true);
        UILabel kLabel = kItem.gameObject.GetComponentInChildren<UILabel>();
        if(kLabel != null)
        {
            kLabel.text = kInfo.m_strName;
            // If no UILabel is found, the length and height stay 0, so this label takes part in
            // overlap tests as a zero-size box.
            kInfo.m_fLengh = kLabel.relativeSize.x * kLabel.transform.localScale.x;
            kInfo.m_fHight = kLabel.relativeSize.y * kLabel.transform.localScale.y;
        }
        
        kItem.SetActive(false);
        kInfo.m_kItem = kItem;
        kInfo.m_bSetPos = false;
        m_kNameDict.Add(iID,kInfo);
        m_kIDList.Add(iID);
        return true;
    }

    /// <summary>
    /// Unknown IDs are ignored. Activation changes only when the current state differs from bShow,
    /// and showing also requires m_bShowAll.
    /// </summary>
    public void SetNameInfo(UInt32 iID, bool bShow, Vector3 vPos)
    {
        GuildBattleWarriorNameData kInfo = null;
        if(!m_kNameDict.TryGetValue(iID,out kInfo) || kInfo == null || kInfo.m_kItem == null)
        {
            return;
        }
        bool bNoChangeState = true;
        if(kInfo.m_kItem.gameObject.activeSelf != bShow)
        {
            kInfo.m_kItem.SetActive(bShow && m_bShowAll);
            bNoChangeState = false;
        }

        kInfo.m_bShow = bShow;
        // The distance is measured against the previously stored world position before it is
        // overwritten. A jump of more than 100 units forces the label to snap into place further
        // down.
        float fDistance = Vector3.Distance(kInfo.m_kPos,vPos);
        kInfo.m_kPos = vPos;
        // Labels sit 8 world units above the player and are projected into UI space through the
        // UIRoot with the main camera.
        vPos += new Vector3(0,8f,0);
        Vector3 vDest = m_kRoot.TransformToUIPos(Camera.main, vPos);
        // && binds tighter than ||, so this branch runs when the label has just become visible or
        // has never been placed. It snaps straight to the projected point with no overlap
        // avoidance and resets the glide target and timer.
        if (bNoChangeState == false && bShow == true || kInfo.m_bSetPos == false)
        {
            kInfo.m_bSetPos = true;
            vDest = m_kRoot.TransformToUIPos(Camera.main, vPos);
            kInfo.m_kItem.transform.localPosition = vDest;
            kInfo.m_fSetTargetTime = Time.time;
            kInfo.m_kTargetPos = vDest;
            kInfo.m_fFactor = 0;
            return;
        }
        else
        {
            // For a hidden label the world position is still stored, but the label is not moved.
            if(bShow == false)
            {
                return;
            }
        }
        bool bOverlaps = false;
        Vector3 vNewPos = _SetNewPos(vDest, kInfo.m_fLengh, kInfo.m_fHight, iID, out bOverlaps);
        float fPosDelta = Vector3.Distance(vDest, vNewPos);

        //每3秒设置一次新的目标
        if (Mathf.Abs(fPosDelta) > 10 && Time.time - kInfo.m_fSetTargetTime > 3f || (bOverlaps == false || fDistance > 100 ))
        {
            kInfo.m_fSetTargetTime = Time.time;
            kInfo.m_kTargetPos = vNewPos;
            kInfo.m_fFactor = 0;
        }

        // Without overlap, or after a large jump, the label is placed at once. Otherwise Update
        // moves it toward the target step by step.
        if(bOverlaps == false || fDistance > 100)
        {
            kInfo.m_bSetPos = true;
            kInfo.m_kItem.transform.localPosition = vNewPos;
        }
    }

    //move new to avoids
    private Vector3 _SetNewPos(Vector3 vPos, float fLength, float fHight, UInt32 iID, out bool bOverlaps)
    {
        bOverlaps = false;
        for (int i = 0; i < m_kIDList.Count; i++)
        {
            UInt32 iTemp = m_kIDList[i];
            if (iTemp == iID)
            {
                continue;
            }
            GuildBattleWarriorNameData kInfo = null;
            if (!m_kNameDict.TryGetValue(iTemp, out kInfo) || kInfo == null || kInfo.m_kItem == null)
            {
                continue;
            }
            if (kInfo.m_kItem.activeSelf == false)
            {
                continue;
            }
            float fMinX1 = vPos.x - fLength / 2;
            float fMaxX1 = vPos.x + fLength / 2;
            float fMinY1 = vPos.y - fHight / 2;
            float fMaxY1 = vPos.y + fHight / 2;

            Vector3 vCurPos = kInfo.m_kItem.transform.localPosition;

            float fCurPosX = kInfo.m_kTargetPos.x;
            float fCurPosY = kInfo.m_kTargetPos.y;

            float fMinX2 = fCurPosX - kInfo.m_fLengh / 2;
            float fMaxX2 = fCurPosX + kInfo.m_fLengh / 2;
            float fMinY2 = fCurPosY - kInfo.m_fHight / 2;
            float fMaxY2 = fCurPosY + kInfo.m_fHight / 2;

            Rect r1 = new Rect(fMinX1, fMaxY1, fLength, fHight);
            Rect r2 = new Rect(fMinX2, fMaxY2, kInfo.m_fLengh, kInfo.m_fHight);
            float fOldOverlapsMinX = Mathf.Max(fMinX1, fMinX2);
            float fOldOverlapsMaxX = Mathf.Max(fMaxX1, fMaxX2);
            float fOldOverlapsMinY = Mathf.Max(fMinY1, fMinY2);
            float fOldOverlapsMaxY = Mathf.Max(fMaxY1, fMaxY2);

            // Example: vPos.x 0, both lengths 100, other target x 30, equal heights of 20 at the
            // same y. Then fWidth1 is 130 and fWidth2 is -70. Width 130 exceeds height 20, so x
            // moves by -70 * 1.06 to -74.2.
            if (r1.Overlaps(r2) == true)
            {
                bOverlaps = true;
                float fWidth1 = fMaxX2 - fMinX1;
                float fWidth2 = fMinX2 - fMaxX1;
                float fWidth = Mathf.Max(Mathf.Abs(fWidth1), Mathf.Abs(fWidth2));
                float fHight1 = fMaxY2 - fMinY1;
                float fHight2 = fMinY2 - fMaxY1;
                float fMaxHight = Mathf.Max(Mathf.Abs(fHight1), Mathf.Abs(fHight2));
                if (fWidth > fMaxHight)
                {
                    if (Mathf.Abs(fWidth1) < Mathf.Abs(fWidth2))
                    {
                        vPos.x = vPos.x + fWidth1 * 1.06f;
                    }
                    else
                    {
                        vPos.x = vPos.x + fWidth2 * 1.06f;
                    }
                }
                else
                {
                    if (Mathf.Abs(fHight1) < Mathf.Abs(fHight2))
                    {
                        vPos.y = vPos.y + fHight1 * 1.15f;
                    }
                    else
                    {
                        vPos.y = vPos.y + fHight2 * 1.15f;
                    }
                }

            }
        }

        return vPos;
    }


    /// <summary>
    /// Each step moves every label, including inactive ones, at most 1 UI unit toward its target.
    /// That is at most 100 units per second, and the real speed drops with a lower frame rate.
    /// </summary>
    void Update ()
     {
        m_fUpdateTime += Time.deltaTime;
        if (m_fUpdateTime < 0.01f) return;
        m_fUpdateTime = 0;
        for (int i = 0; i < m_kIDList.Count; i++)
        {
            UInt32 iTemp = m_kIDList[i];
            GuildBattleWarriorNameData kInfo = null;
            if (!m_kNameDict.TryGetValue(iTemp, out kInfo) || kInfo == null || kInfo.m_kItem == null)
            {
                continue;
            }
            Vector3 vPos = kInfo.m_kPos + new Vector3(0, 8f, 0);
            if (kInfo.m_kItem.transform.localPosition != kInfo.m_kTargetPos)
            {
                Vector3 kTempPos = Vector3.MoveTowards(kInfo.m_kItem.transform.localPosition, kInfo.m_kTargetPos,1);
                kInfo.m_kItem.transform.localPosition = kTempPos;
            }
        }
    }

    /// <summary>
    /// Re-projects every label from its stored world position, applies overlap avoidance and snaps
    /// there. The target is set to the same point, so Update does not glide the label afterwards.
    /// </summary>
    public void UpdatePos()
    {
        for (int i = 0; i < m_kIDList.Count; i++)
        {
            UInt32 iTemp = m_kIDList[i];
            GuildBattleWarriorNameData kInfo = null;
            if (!m_kNameDict.TryGetValue(iTemp, out kInfo) || kInfo == null || kInfo.m_kItem == null)
            {
                continue;
            }
            Vector3 vPos = kInfo.m_kPos + new Vector3(0, 8f, 0);
            Vector3 vDest = m_kRoot.TransformToUIPos(Camera.main, vPos);
            bool bOverlaps = false;
            kInfo.m_kItem.transform.localPosition = _SetNewPos(vDest, kInfo.m_fLengh, kInfo.m_fHight, iTemp, out bOverlaps);
            kInfo.m_kTargetPos = kInfo.m_kItem.transform.localPosition;
            kInfo.m_fFactor = 1;
            kInfo.m_fSetTargetTime = Time.time;
        }
    }

    /// <summary>
    /// Showing reactivates only labels whose m_bShow is true, while hiding deactivates every active
    /// label.
    /// </summary>
    public void ShowAll(bool bShow)
    {
        m_bShowAll = bShow;

        for(int i = 0; i < m_kIDList.Count; i++)
        {
            UInt32 iTemp = m_kIDList[i];
            GuildBattleWarriorNameData kInfo = null;
            if (!m_kNameDict.TryGetValue(iTemp, out kInfo) || kInfo == null || kInfo.m_kItem == null)
            {
                continue;
            }
            if (bShow == true)
            {
                if(kInfo.m_bShow == true)
                {
                    kInfo.m_kItem.SetActive(true);
                }
            }
            else
            {
                if (kInfo.m_kItem.gameObject.activeSelf == true)
                {
                    kInfo.m_kItem.SetActive(false);
                }
            }
        }

    }
};
