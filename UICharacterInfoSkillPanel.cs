/*
 * Shows up to five commander portraits for the player's troops and keeps them in step with the
 * troop data. Update polls the troop dirty flag each frame and calls RefreshTroop only when the
 * flag changes. RefreshTroop builds the portrait row once, then hides every slot and reveals one
 * per valid commander. Help and portrait-button clicks are wired in Start, and the panel also
 * holds a routine that resets every troop's skill priority to its position.
 */
using UnityEngine;
using System;
using ProtoBuf;
using sanguoprotocol;

public class UICharacterInfoSkillPanel : MonoBehaviour
{
    public GameObject m_kWgtBase;
    public GameObject m_kWgtAttrInfo;
    public GameObject m_kWgtTechInfo;
    public GameObject m_kBtnAutoFight;
    public GameObject m_kBtnHelp;

    private const int ms_nMaxWarrior = 5;
    private UIPortraitByGuid[] m_kWujianItems = new UIPortraitByGuid[ms_nMaxWarrior];

    public GameObject[] m_kBtnWujiang = new GameObject[ms_nMaxWarrior];
    private const int ms_nMaxLevelSelect = 6;

    void Start()
    {
        for (int i = 0; i < ms_nMaxWarrior; i++)
        {
            UIEventListener.Get(m_kBtnWujiang[i]).onClick += OnClickSelect;
        }
        
        UIEventListener.Get(m_kBtnHelp).onClick += OnClickHelp;
    }

    /// <summary>
    /// Portrait slot i sits at x = fStartPos + fOffsetPos * i, which gives -230, -115, 0, 115 and
    /// 230 for the five slots.
    /// </summary>
    float fStartPos = -230f;
    float fOffsetPos = 115f;

    /// <summary>
    /// Starts at -1 so the first Update refreshes, unless the data store also reports -1.
    /// </summary>
    private int m_iTroopsDirtyFlag = -1;
    void Update()
    {
        int iDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Troops);
        if (m_iTroopsDirtyFlag != iDirtyFlag)
        {
            m_iTroopsDirtyFlag = iDirtyFlag;
            RefreshTroop();
        }
    }

    private void RefreshTroop()
    {
        // Portraits are created on the first refresh; checking slot 0 alone is enough because the
        // loop fills all five slots together.
        if (m_kWujianItems[0] == null)
        {
            for (int i = 0; i < ms_nMaxWarrior; i++)
            {
                m_kWujianItems[i] = UICardFactory.GetUIPortraitByGuid();
                UIManager.AddChild(m_kWgtBase, m_kWujianItems[i].gameObject);
                m_kWujianItems[i].gameObject.transform.localPosition = new Vector3(fStartPos + fOffsetPos * i, -140f, -7f);
                m_kWujianItems[i].gameObject.SetActive(false);
            }
        }

        // 先全部隐藏
        for (int i = 0; i < ms_nMaxWarrior; i++)
        {
            m_kWujianItems[i].gameObject.SetActive(false);
        }

        sanguoprotocol.SCDataTroops kTroops = 
            PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops);
        if (kTroops == null)
        {
            return;
        }

        // Valid commanders fill slots from the left in troop order. For example, troops whose
        // guids are g1, invalid and g3 light slots 0 and 1, with g3 in slot 1; a guid the card
        // system cannot resolve is skipped the same way.
        int troopIndex = 0;
        for (int i = 0; i < kTroops.troops.Count; i++)
        {
            if (kTroops.troops[i].commandercardguid == SanguoDef.INVALID_CARD_GUID)
            {
                continue;
            }

            Card kCard = Singleton<SYSCardSystem>.Instance().FindOneCard(kTroops.troops[i].commandercardguid);
            if (kCard == null)
            {
                continue;
            }

            m_kWujianItems[troopIndex].gameObject.SetActive(true);
            m_kWujianItems[troopIndex].SetGuid(kTroops.troops[i].commandercardguid);

            troopIndex++;
        }
    }

    private void OnClickHelp(GameObject go)
    {
        Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_CharInfo);
    }

    /// <summary>
    /// Sets each troop's skill priority to its index plus one, sending one request per troop whose
    /// value differs. For example, troop 2 holding priority 1 gets troopindex 2 and Priority 3,
    /// while troops without a commander are left alone.
    /// </summary>
    private void OnDefaultFight(GameObject go)
    {
        SCDataTroops kTroops = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);
        if (kTroops == null)
        {
            return;
        }

        for (int i = 0; i < kTroops.troops.Count; i++)
        {
            if (kTroops.troops[i].commandercardguid == SanguoDef.INVALID_CARD_GUID)
            {
                continue;
            }


            if (i >= kTroops.troops.Count)
            {
                return;
            }
            int nPriority = kTroops.troops[i].SkillPriority;
            if (nPriority == (i + 1))
            {
                continue;
            }

            CSTroopsSetSkillPriority netMessage = new CSTroopsSetSkillPriority();
            netMessage.troopindex = i;
            netMessage.Priority = i + 1;
            Game.Instance().GetNetMsgSender().Send(netMessage,
                ProtocolType.CS_REQ_SET_SKILL_PRIORITY);
        }
    }

    private void OnClickSelect(GameObject go)
    {

    }

    /// <summary>
    /// Maps levels 1 to 5 to sprite names n1 to n5; zero, negative and higher levels all fall back
    /// to n0.
    /// </summary>
    private string GetSkillLevelSprText(int iLevel)
    {
        switch (iLevel)
        {
            case 1:     return "n1";
            case 2:     return "n2";
            case 3:     return "n3";
            case 4:     return "n4";
            case 5:     return "n5";
            default:    return "n0";
        }
    }
}
