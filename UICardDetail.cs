/*
 * Fills a card-detail panel for one card, then stacks its sections vertically according to what
 * each one ended up showing. SetCardData is the entry point. It stores the card and guid, moves
 * every section back to the attribute block's y, and runs the update fillers. Only after that does
 * it call UpdatePosition, which reads each section's visibility and label sizes to push later
 * sections down. When the guid is SYSCardSystem.INVALID_GUID, attributes and passive skills come
 * from CSV tables by card id; otherwise they come from the card and troop systems by guid. Clicks
 * on the skill button or a passive item open a shared tip, filled from the stored card or from
 * that item's skill id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using sanguoprotocol;

public class UICardDetail : MonoBehaviour
{
    /// <summary>
    /// Labels for m_kAttWuli, one per column and indexed by the EAttType values; m_kAttZhili and
    /// m_kAttBingli below use the same column layout.
    /// </summary>
    public UILabel[] m_kAttWuli = new UILabel[MAX_ATTR_TYPE_COUNT];
    public UILabel[] m_kAttZhili = new UILabel[MAX_ATTR_TYPE_COUNT];
    public UILabel[] m_kAttBingli = new UILabel[MAX_ATTR_TYPE_COUNT];
    public GameObject m_kGrid;
    public GameObject m_kAttr;
    public GameObject m_kCooperation;
    public UILabel m_kLabCooperation;
    public UISprite m_kSprCooperationBg; 
    public GameObject m_kWeapon;
    public UIMagicWeapon m_kUIWeapon;
    public UISprite m_kSprWeaponBg; 
    /// <summary>
    /// Icon slots for the card's weapon types; updateWeapon fills them in order and gives up if the
    /// card lists more types than there are slots.
    /// </summary>
    public List<UITexture> m_kWeaponTypeList = new List<UITexture>();
    public GameObject m_kSkill;
    public GameObject m_kSkillSoundBtn;
    public GameObject m_kSkillBtn;
    public UILabel m_kLabSkillName;
    public UILabel m_kLabSkillDetail;
    public UISprite m_kSprSkillBg; 
    public GameObject m_kPassiveSkill;
    public UISprite m_kSprPassiveBg;
    /// <summary>
    /// Passive skill widgets in display order; updatePassiveSkill gives the first N of them the
    /// card's N passive ids, and Start attaches their click handlers once.
    /// </summary>
    public List<UICardPassiveSkillItem> m_kPassiveSkillItemList = new List<UICardPassiveSkillItem>();
    public GameObject m_kAssistSkill;
    public UILabel m_kAssistSkillDesc;
    public UISprite m_kSprAssistBg; 
    public GameObject m_kRecommendCard;
    public UISprite m_kSprRecommendBg;
    /// <summary>
    /// Recommended-card widgets, filled in order by updateRecommendCard.
    /// </summary>
    public List<UICardRecommendItem> kRecoomendCardList = new List<UICardRecommendItem>();
    public GameObject m_kWarriorDesc;
    public UILabel m_kLabelWarriorDesc;
    public UISprite m_kSprWarriorBg;
    /// <summary>
    /// Optional; when assigned, the skill description is fetched by guid and UpdatePosition springs
    /// the panel back to y 0 after layout.
    /// </summary>
    public SpringPanel m_kSpring;

    /// <summary>
    /// Voice clip name taken from the card's CSV row by updateSkill and played by OnPlaySkillSound.
    /// </summary>
    private string m_strSkillSound;
    /// <summary>
    /// Column count of each attribute label array; being static, it is already set when the
    /// instance array initializers above run.
    /// </summary>
    private static int MAX_ATTR_TYPE_COUNT = 5;

    /// <summary>
    /// Column order of the attribute label arrays; the Troop column shows the retinue and coop
    /// bonuses summed together.
    /// </summary>
    private enum EAttType
    {
        EA_Base = 0,
        EA_Tech = 1,
        EA_Troop = 2,
        EA_Stone = 3,
        EA_Weapon = 4
    };

    private Card m_kCard;
    /// <summary>
    /// Guid of the card instance; INVALID_GUID selects the table-only paths in updateAttr and
    /// updatePassiveSkill.
    /// </summary>
    private int m_nGuid = SYSCardSystem.INVALID_GUID;

    /// <summary>
    /// Passive skill ids, filled by the card or troop system on each updatePassiveSkill call and
    /// kept between calls.
    /// </summary>
    private List<int> m_lPassive = new List<int>();

    void Awake()
    {
        // A top-left pivot makes the name label's localPosition its top edge, which UpdatePosition
        // relies on when it places the detail label the name's height plus 10 units below it.
        m_kLabSkillName.pivot = UIWidget.Pivot.TopLeft;
    }


    // Update is called once per frame
    void Update()
    {
    }

    void Start()
    {
        // Handlers are added once here; ShowTips decides the tip content from whichever object was
        // clicked.
        UIEventListener.Get(m_kSkillBtn).onClick += (o) => { ShowTips(o); };
        for (int nIdx = 0; nIdx < m_kPassiveSkillItemList.Count; ++nIdx)
        {
            UIEventListener.Get(m_kPassiveSkillItemList[nIdx].gameObject).onClick += (o) => { ShowTips(o); };
        }
    }

    /// <summary>
    /// Opens the shared tip and fills it. The skill button shows m_kCard's active skill; a passive
    /// item shows that item's skill id, and the first matching item wins. Nothing happens if the UI
    /// manager returns no tip.
    /// </summary>
    void ShowTips(GameObject kGo)
    {
        GameObject kTip = Singleton<UIManager>.Instance().ShowTip();
        if (kTip == null)
            return;

        UITip kUITip = kTip.GetComponent<UITip>();
        if (kGo == m_kSkillBtn)
        {
            kUITip.SetSkill(m_kCard);
        }
        else
        {
            for (int nIdx = 0; nIdx < m_kPassiveSkillItemList.Count; ++nIdx)
            {
                if (kGo == m_kPassiveSkillItemList[nIdx].gameObject)
                {
                    kUITip.SetPassiveSkill(m_kPassiveSkillItemList[nIdx].GetPassiveSkillId());
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Opens the shared tip and parents it under this panel at unit scale, centred at local z -55.
    /// </summary>
    void SetTips(List<string> List)
    {
        GameObject obj = Singleton<UIManager>.Instance().ShowTip();
        if (obj == null)
            return;

        obj.transform.parent = this.gameObject.transform;
        obj.transform.localScale = new Vector3(1, 1, 1);
        obj.transform.localPosition = new Vector3(0, 0, -55);
    }

    /// <summary>
    /// A null card leaves the panel unchanged. The fillers must run before UpdatePosition, since it
    /// measures the text they set and checks which sections they activated.
    /// </summary>
    public void SetCardData(Card kcard, int nGuid = 0)
    {
        if (kcard == null)
            return;

        m_kCard = kcard;
        m_nGuid = nGuid;

        // Scroll content returns to its origin so each new card starts at the top.
        m_kGrid.gameObject.transform.localPosition = new Vector3(0, 0, 0);

        // Every section restarts at the attribute block's y. UpdatePosition only subtracts
        // offsets, so without this reset repeated calls would push the sections further down each
        // time.
        float fY = m_kAttr.transform.localPosition.y;
        m_kCooperation.transform.localPosition = new Vector3(m_kCooperation.transform.localPosition.x, fY, m_kCooperation.transform.localPosition.z);
        m_kWeapon.transform.localPosition = new Vector3(m_kWeapon.transform.localPosition.x, fY, m_kWeapon.transform.localPosition.z);
        m_kSkill.transform.localPosition = new Vector3(m_kSkill.transform.localPosition.x, fY, m_kSkill.transform.localPosition.z);
        m_kPassiveSkill.transform.localPosition = new Vector3(m_kPassiveSkill.transform.localPosition.x, fY, m_kPassiveSkill.transform.localPosition.z);
        m_kAssistSkill.transform.localPosition = new Vector3(m_kAssistSkill.transform.localPosition.x, fY, m_kAssistSkill.transform.localPosition.z);
        m_kRecommendCard.transform.localPosition = new Vector3(m_kRecommendCard.transform.localPosition.x, fY, m_kRecommendCard.transform.localPosition.z);
        m_kWarriorDesc.transform.localPosition = new Vector3(m_kWarriorDesc.transform.localPosition.x, fY, m_kWarriorDesc.transform.localPosition.z);

        updateAttr();
        updateCooperation();
        updateWeapon();
        updateSkill();
        updatePassiveSkill();
        updateAssistSkill();
        updateRecommendCard();
        updateDesc();

        UpdatePosition();
    }

    // 0基础，1科技属性，2兵卡部队属性，3铭刻，4神兵属性；
    private void updateAttr()
    {
        // With no instance, the CSV row's base values fill the Base column and every bonus column
        // shows 0; a missing card or style row returns and leaves the labels as they were.
        if (m_nGuid == SYSCardSystem.INVALID_GUID)
        {
            int nwl = 0;
            int nzl = 0;
            int nbl = 0;

            CSVCard.Item _kitem = CSVCard.Instance().GetItem(m_kCard.GetCsvId());
            if (null == _kitem)
            {
                return;
            }
            CSVCardStyleBonus.Item kitem = CSVCardStyleBonus.Instance().GetItem(_kitem.nStyle);
            if (null == kitem)
            {
                return;
            }

            nwl = _kitem.fForce;
            nzl = _kitem.fIntelligence;
            nbl = _kitem.fTroops;

            m_kAttWuli[(int)EAttType.EA_Base].text = nwl.ToString();
            m_kAttWuli[(int)EAttType.EA_Tech].text = "0";
            m_kAttWuli[(int)EAttType.EA_Troop].text = "0";
            m_kAttWuli[(int)EAttType.EA_Stone].text = "0";
            m_kAttWuli[(int)EAttType.EA_Weapon].text = "0";
            
            m_kAttZhili[(int)EAttType.EA_Base].text = nzl.ToString();
            m_kAttZhili[(int)EAttType.EA_Tech].text = "0";
            m_kAttZhili[(int)EAttType.EA_Troop].text = "0";
            m_kAttZhili[(int)EAttType.EA_Stone].text = "0";
            m_kAttZhili[(int)EAttType.EA_Weapon].text = "0";

            m_kAttBingli[(int)EAttType.EA_Base].text = nbl.ToString();
            m_kAttBingli[(int)EAttType.EA_Tech].text = "0";
            m_kAttBingli[(int)EAttType.EA_Troop].text = "0";
            m_kAttBingli[(int)EAttType.EA_Stone].text = "0";
            m_kAttBingli[(int)EAttType.EA_Weapon].text = "0";
            return;
        }

        // 根据guid获取总属性；
        Dictionary<ECardBonusType, int> kDict = new Dictionary<ECardBonusType, int>();
        int fwl = 0;
        int nTechwl = 0;
        int nTroopwl = 0;
        int nStonewl = 0;
        int nWeaponwl = 0;
        // GetCardAbility returns the total in fwl and fills kDict with a bonus per source, where
        // absent keys count as 0. Base is the total minus all bonuses. For example, a total of 120
        // with tech 10, retinue 5, coop 3, stone 2 and weapon 0 shows Troop 8 and Base 100. A
        // total of 0 shows Base as 0.
        Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Wuli, out fwl, null, ref kDict);
        nTechwl = kDict.ContainsKey(ECardBonusType.CBT_Tech) ? kDict[ECardBonusType.CBT_Tech] : 0;
        nTroopwl = kDict.ContainsKey(ECardBonusType.CBT_Retinue) ? kDict[ECardBonusType.CBT_Retinue] : 0;
        nTroopwl += kDict.ContainsKey(ECardBonusType.CBT_Coop) ? kDict[ECardBonusType.CBT_Coop] : 0;
        nStonewl = kDict.ContainsKey(ECardBonusType.CBT_Stone) ? kDict[ECardBonusType.CBT_Stone] : 0;
        nWeaponwl = kDict.ContainsKey(ECardBonusType.CBT_MagicWeapon) ? kDict[ECardBonusType.CBT_MagicWeapon] : 0;
        m_kAttWuli[(int)EAttType.EA_Base].text = fwl != 0 ? (fwl - (nTechwl + nTroopwl + nStonewl + nWeaponwl)).ToString() : "0";
        m_kAttWuli[(int)EAttType.EA_Tech].text = nTechwl != 0 ? nTechwl.ToString() : "0";
        m_kAttWuli[(int)EAttType.EA_Troop].text = (nTroopwl != 0) ? nTroopwl.ToString() : "0";
        m_kAttWuli[(int)EAttType.EA_Stone].text = nStonewl != 0 ? nStonewl.ToString() : "0";
        m_kAttWuli[(int)EAttType.EA_Weapon].text = nWeaponwl != 0 ? nWeaponwl.ToString() : "0";

        int fzl = 0;
        int nTechzl = 0;
        int nTroopzl = 0;
        int nStonezl = 0;
        int nWeaponzl = 0;
        // Same split for zhili, reusing kDict for this second query.
        Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Zhili, out fzl, null, ref kDict);
        nTechzl = kDict.ContainsKey(ECardBonusType.CBT_Tech) ? kDict[ECardBonusType.CBT_Tech] : 0;
        nTroopzl = kDict.ContainsKey(ECardBonusType.CBT_Retinue) ? kDict[ECardBonusType.CBT_Retinue] : 0;
        nTroopzl += kDict.ContainsKey(ECardBonusType.CBT_Coop) ? kDict[ECardBonusType.CBT_Coop] : 0;
        nStonezl = kDict.ContainsKey(ECardBonusType.CBT_Stone) ? kDict[ECardBonusType.CBT_Stone] : 0;
        nWeaponzl = kDict.ContainsKey(ECardBonusType.CBT_MagicWeapon) ? kDict[ECardBonusType.CBT_MagicWeapon] : 0;
        m_kAttZhili[(int)EAttType.EA_Base].text = fzl != 0 ? (fzl - (nTechzl + nTroopzl + nStonezl + nWeaponzl)).ToString() : "0";
        m_kAttZhili[(int)EAttType.EA_Tech].text = nTechzl != 0 ? nTechzl.ToString() : "0";
        m_kAttZhili[(int)EAttType.EA_Troop].text = (nTroopzl != 0) ? nTroopzl.ToString() : "0";
        m_kAttZhili[(int)EAttType.EA_Stone].text = nStonezl != 0 ? nStonezl.ToString() : "0";
        m_kAttZhili[(int)EAttType.EA_Weapon].text = nWeaponzl != 0 ? nWeaponzl.ToString() : "0";

        int fbl = 0;
        int nTechbl = 0;
        int nTroopbl = 0;
        int nStonebl = 0;
        int nWeaponbl = 0;
        // Same split for bingli, again through the shared kDict.
        Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Bingli, out fbl, null, ref kDict);
        nTechbl = kDict.ContainsKey(ECardBonusType.CBT_Tech) ? kDict[ECardBonusType.CBT_Tech] : 0;
        nTroopbl = kDict.ContainsKey(ECardBonusType.CBT_Retinue) ? kDict[ECardBonusType.CBT_Retinue] : 0;
        nTroopbl += kDict.ContainsKey(ECardBonusType.CBT_Coop) ? kDict[ECardBonusType.CBT_Coop] : 0;
        nStonebl = kDict.ContainsKey(ECardBonusType.CBT_Stone) ? kDict[ECardBonusType.CBT_Stone] : 0;
        nWeaponbl = kDict.ContainsKey(ECardBonusType.CBT_MagicWeapon) ? kDict[ECardBonusType.CBT_MagicWeapon] : 0;
        m_kAttBingli[(int)EAttType.EA_Base].text = fzl != 0 ? (fbl - (nTechbl + nTroopbl + nStonebl + nWeaponbl)).ToString() : "0";
        m_kAttBingli[(int)EAttType.EA_Tech].text = nTechbl != 0 ? nTechbl.ToString() : "0";
        m_kAttBingli[(int)EAttType.EA_Troop].text = (nTroopbl != 0) ? nTroopbl.ToString() : "0";
        m_kAttBingli[(int)EAttType.EA_Stone].text = nStonebl != 0 ? nStonebl.ToString() : "0";
        m_kAttBingli[(int)EAttType.EA_Weapon].text = nWeaponbl != 0 ? nWeaponbl.ToString() : "0";
    }

    /// <summary>
    /// Lists each cooperation bonus on its own line; the section is hidden when the card has none.
    /// </summary>
    private void updateCooperation()
    {
        List<CoopInfo> kColist = m_kCard.GetCoopInfo();
        if (kColist == null || kColist.Count == 0)
        {
            m_kCooperation.SetActive(false);
            return;
        }

        string sStr = string.Empty;
        CSVCard.Item kcardcsv = CSVCard.Instance().GetItem(m_kCard.GetCsvId());
        // A missing card row returns before the text or the section's visibility is touched.
        if (kcardcsv == null)
        {
            Debug.LogWarning("error troop id");
            return;
        }

        for (int nIdx = 0; nIdx < kColist.Count; ++nIdx)
        {
            if (nIdx != 0)
                sStr += "\n";

            List<int> kIdList = new List<int>(); 
            // The cooperating troop's card ids are sorted ascending, so index 0 names the card
            // with the smallest id.
            kIdList = SYSCardSystem.GetCsvIDListByTroopID(kColist[nIdx].nCoopID);
            kIdList.Sort();
            CSVCard.Item kCardScv = CSVCard.Instance().GetItem(kIdList[0]);
            if (kCardScv != null)
            {
                // Japanese text drops the bracketed coop name; other languages prefix it in NGUI
                // colour markup, opened by [FFCC33] and closed by [-].
                if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
                {                    
                    sStr += UTF8String.GetCoopDesc(kCardScv.strName, kColist[nIdx].fCoopBonus);
                }
                else
                {
                    sStr += "[FFCC33]" + string.Format(ConstString.UI_NameWithKuang, kColist[nIdx].strCoopName) + "[-]" + UTF8String.GetCoopDesc(kCardScv.strName, kColist[nIdx].fCoopBonus);
                }
            }
        }

        m_kLabCooperation.text = sStr;
        m_kCooperation.SetActive(true);
    }

    /// <summary>
    /// Shows the card's allowed weapon-type icons and, for a card in a troop, that troop's equipped
    /// magic weapon.
    /// </summary>
    private void updateWeapon()
    {
        // The weapon widget is created on first use and kept under m_kWeapon. It starts hidden on
        // every call, so UpdatePosition can read its visibility even when this method returns
        // early.
        if (m_kUIWeapon == null)
        {
            m_kUIWeapon = SYSMagicWeapon.GetUIWeapon();
            m_kUIWeapon.transform.parent = m_kWeapon.gameObject.transform;
            m_kUIWeapon.transform.localScale = new Vector3(1, 1, 1);
            m_kUIWeapon.transform.localPosition = new Vector3(39, -140, -0.5f);
        }
        m_kUIWeapon.gameObject.SetActive(false);

        CSVCard.Item kcardCsv = CSVCard.Instance().GetItem(m_kCard.GetCsvId());
        if (kcardCsv == null)
            return;
        List<int> kTypeList = new List<int>();
        for (int nIdx = 0; nIdx < kcardCsv.arrWeaponType.Length; ++nIdx)
        {
            // Type values of 0 or above 5 are dropped.
            if (kcardCsv.arrWeaponType[nIdx] == 0 || kcardCsv.arrWeaponType[nIdx] > 5)
                continue;
            kTypeList.Add(kcardCsv.arrWeaponType[nIdx]);
        }
      
        // If there are more types than icon slots, the method returns here, before the icons are
        // reset or the equipped weapon is looked up.
        if (kTypeList.Count > m_kWeaponTypeList.Count)
            return;

        for (int nIdx = 0; nIdx < m_kWeaponTypeList.Count; ++nIdx)
        {
            m_kWeaponTypeList[nIdx].gameObject.SetActive(false);
        }

        for (int nIdx = 0; nIdx < kTypeList.Count; ++nIdx)
        {
            // Slot i receives the icon for type i, loaded with an unlit transparent coloured
            // material.
            RenderUtility.LoadUITexture(m_kWeaponTypeList[nIdx], Singleton<SYSMagicWeapon>.Instance().GetTypeIcon(kTypeList[nIdx]), RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
            m_kWeaponTypeList[nIdx].gameObject.SetActive(true);
        }

        // The troop lookup by m_nGuid decides whether the weapon widget is shown.
        SCDataTroops.OneTroop kOneTroop = SYSBuduiSystem.GetOneTroop(m_nGuid);
        if (kOneTroop != null)
        {
            MagicWeapon kweapon = Singleton<SYSMagicWeapon>.Instance().GetMagicWeapon(kOneTroop.magicweaponguid);
            if (kweapon != null)
            {
                m_kUIWeapon.SetWeapon(kweapon, false);
                m_kUIWeapon.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Fills the active skill's name and description and records its voice clip.
    /// </summary>
    private void updateSkill()
    {
        SYSBattleSystem.CSVSkillItem kItem = Singleton<SYSBattleSystem>.Instance().GetCSVSkill(m_kCard.SkillId());
        if (kItem == null)
        {
            Debug.LogWarning("error skill id");
            return;
        }

        // Assigned with = rather than +=, so repeated SetCardData calls leave a single handler.
        UIEventListener.Get(m_kSkillSoundBtn).onClick = OnPlaySkillSound;

        m_kLabSkillName.text = string.Format(ConstString.UI_CardDetail_SkillDesc, kItem.strName, kItem.fNeedMorale.ToString());
        if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese )
        {
            // Japanese skill names longer than 38 characters switch the label to shrink-to-fit.
            if (m_kLabSkillName.text.Length > 38)
            {
                m_kLabSkillName.shrinkToFit = true;
            }
        }

        CSVCard.Item kCardItem = CSVCard.Instance().GetItem(m_kCard.GetCsvId());
        // Without a spring panel the description is built from the card object; with one it is
        // looked up by guid.
        if (m_kSpring == null)
        {
            m_kLabSkillDetail.text = Singleton<SYSCardSystem>.Instance().GetCardSkillDesc(m_kCard, true);
        }
        else
        {
            m_kLabSkillDetail.text = Singleton<SYSCardSystem>.Instance().GetCardSkillDesc(m_nGuid);
        }        

        // A missing card row keeps the previous voice clip name.
        if (kCardItem == null)
        {
            Debug.LogWarning("error card id of skill");
            return;
        }

        m_strSkillSound = kCardItem.strSkillVoice;
    }

    void OnPlaySkillSound(GameObject kGo)
    {
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_CARD, m_strSkillSound, false, 1f, null);
    }

    /// <summary>
    /// Passive ids come from the troop by guid, or from the card table by csv id. All item widgets
    /// are hidden first. The section is hidden when there are no ids; otherwise item i receives id
    /// i.
    /// </summary>
    private void updatePassiveSkill()
    {
        if (m_nGuid != SYSCardSystem.INVALID_GUID)
        {
            SYSBuduiSystem.GetCardAttrs(m_nGuid, m_lPassive);
        }
        else
        {
            Singleton<SYSCardSystem>.Instance().GetCardAttrs(m_kCard.GetCsvId(), m_lPassive);
        }

        foreach (UICardPassiveSkillItem kSkillItem in m_kPassiveSkillItemList)
        {
            kSkillItem.gameObject.SetActive(false);
        }

        if (m_lPassive.Count == 0)
        {
            m_kPassiveSkill.SetActive(false);
            return;
        }

        m_kPassiveSkill.SetActive(true);

        for (int nIdx = 0; nIdx < m_lPassive.Count; ++nIdx)
        {
            m_kPassiveSkillItemList[nIdx].SetSkillID(m_lPassive[nIdx]);
        }
    }

    /// <summary>
    /// Shows the friend skill's bracketed name and description; an unknown skill id hides the
    /// section.
    /// </summary>
    private void updateAssistSkill()
    {
        SYSBattleSystem.CSVSkillItem kItem = Singleton<SYSBattleSystem>.Instance().GetCSVSkill(m_kCard.FriendSkillId());
        if (kItem == null)
        {
            Debug.LogWarning("error assive skill id");
            m_kAssistSkill.SetActive(false);
            return;
        }
        m_kAssistSkill.SetActive(true);
        m_kAssistSkillDesc.text = "[FFCC33]" + string.Format(ConstString.UI_NameWithKuang, kItem.strName) + "[-]" + kItem.strDesc;
    }

    // update card recommend list

    private void updateRecommendCard()
    {
        // Every CSVCardRecommend row for this card adds up to three ids, each kept only if
        // CheckCard finds it in CSVCard. Ids are appended in row order and duplicates are not
        // removed.
        List<int> kCardIDList = new List<int>();
        int nCardId = m_kCard.GetCsvId();

        foreach (KeyValuePair<int, CSVCardRecommend.Item> kvp in CSVCardRecommend.Instance().m_kItems)
        {
            CSVCardRecommend.Item kItem = kvp.Value;
            if (kItem.nCardId == nCardId)
            {
                if (CheckCard(kItem.nRecommendId1))
                    kCardIDList.Add(kItem.nRecommendId1);
                if (CheckCard(kItem.nRecommendId2))
                    kCardIDList.Add(kItem.nRecommendId2);
                if (CheckCard(kItem.nRecommendId3))
                    kCardIDList.Add(kItem.nRecommendId3);
            }
        }

        // With no valid ids the section is hidden; otherwise all widgets are hidden and the first
        // N receive the N ids.
        if (kCardIDList.Count == 0 )
        {
            m_kRecommendCard.SetActive(false);
            return;
        }

        m_kRecommendCard.SetActive(true);

        for (int nIdx = 0; nIdx < kRecoomendCardList.Count; ++nIdx)
        {
            kRecoomendCardList[nIdx].gameObject.SetActive(false);
        }

        for (int nIdx = 0; nIdx < kCardIDList.Count; ++nIdx)
        {
            kRecoomendCardList[nIdx].SetCardID(kCardIDList[nIdx]);
        }
    }

    /// <summary>
    /// True when CSVCard has a row for nId.
    /// </summary>
    bool CheckCard(int nId)
    {
        CSVCard.Item kCardItem = CSVCard.Instance().GetItem(nId);
        if (kCardItem == null)
        {
            return false;
        }
        return true;
    }

    private void updateDesc()
    {
        m_kLabelWarriorDesc.text = m_kCard.Desc();
    }

    /// <summary>
    /// Stacks the sections top to bottom by lowering their y. Each active section's height is
    /// subtracted from every section below it, and a hidden section adds nothing. All sections
    /// first drop 220 below the attribute block. Most backgrounds are scaled to their section's
    /// height minus 40.
    /// </summary>
    private void UpdatePosition()
    {
        Vector3 vMove = new Vector3(0, 220, 0);
        m_kCooperation.transform.localPosition -= vMove;
        m_kWeapon.transform.localPosition -= vMove;
        m_kSkill.transform.localPosition -= vMove;
        m_kPassiveSkill.transform.localPosition -= vMove;
        m_kAssistSkill.transform.localPosition -= vMove;
        m_kRecommendCard.transform.localPosition -= vMove;
        m_kWarriorDesc.transform.localPosition -= vMove;

        if (m_kCooperation.activeSelf)
        {
            // The height is 85 plus the label's scaled height. A 60-unit label gives 145: the
            // background becomes 105 tall and the six sections below move down 145.
            float fPos = 85 + m_kLabCooperation.relativeSize.y * m_kLabCooperation.transform.localScale.y ;
            Vector3 vMove1 = new Vector3(0, fPos, 0);
            m_kSprCooperationBg.transform.localScale = new Vector3(m_kSprCooperationBg.transform.localScale.x, fPos - 40, -0.5f);
            m_kWeapon.transform.localPosition -= vMove1;
            m_kSkill.transform.localPosition -= vMove1;
            m_kPassiveSkill.transform.localPosition -= vMove1;
            m_kAssistSkill.transform.localPosition -= vMove1;
            m_kRecommendCard.transform.localPosition -= vMove1;
            m_kWarriorDesc.transform.localPosition -= vMove1;
        }

        float fWeapon;
        // A shown weapon widget makes the weapon section 230 tall with a 190 background; otherwise
        // it is 110 tall with a 70 background.
        if (m_kUIWeapon.gameObject.activeSelf)
        {
            fWeapon = 230;
            m_kSprWeaponBg.transform.localScale = new Vector3(m_kSprWeaponBg.transform.localScale.x, 190, -0.5f);
        }
        else
        {
            fWeapon = 110;
            m_kSprWeaponBg.transform.localScale = new Vector3(m_kSprWeaponBg.transform.localScale.x, 70, -0.5f);
        }

        Vector3 vMove2 = new Vector3(0, fWeapon, 0);
        m_kSkill.transform.localPosition -= vMove2;
        m_kPassiveSkill.transform.localPosition -= vMove2;
        m_kAssistSkill.transform.localPosition -= vMove2;
        m_kRecommendCard.transform.localPosition -= vMove2;
        m_kWarriorDesc.transform.localPosition -= vMove2;

        float fHeight = 0;
        float fOffsetY = 10;       
        float fNameHeight;
        {
            // The detail label's top goes 10 units below the name label's bottom.
            Vector2 vNamesize = m_kLabSkillName.relativeSize;
            fNameHeight = vNamesize.y * m_kLabSkillName.transform.localScale.y;
            m_kLabSkillDetail.transform.localPosition = new Vector3(
                m_kLabSkillDetail.transform.localPosition.x,
                m_kLabSkillName.transform.localPosition.y - fNameHeight - fOffsetY,
                m_kLabSkillDetail.transform.localPosition.z
            );
        }

        // Background height is the gap from the background's y to the name's top, plus the name
        // height, 10, the detail height and 15. For example, background y 0, name y -20, name
        // height 30 and detail height 60 give 135, and the sections below move by 135 + 40 = 175.
        Vector3 vPos = m_kSprSkillBg.transform.localPosition;
        float fDetailHeight = vPos.y - m_kLabSkillName.transform.localPosition.y;
        float OFFSET_Y = 15;
        fHeight = fDetailHeight + fNameHeight + fOffsetY + m_kLabSkillDetail.relativeSize.y * m_kLabSkillDetail.transform.localScale.y + OFFSET_Y; 
        m_kSprSkillBg.transform.localScale = new Vector3(m_kSprSkillBg.transform.localScale.x, fHeight, -0.5f);
        Vector3 vMove3 = new Vector3(0, fHeight + 40, 0);
        m_kPassiveSkill.transform.localPosition -= vMove3;
        m_kAssistSkill.transform.localPosition -= vMove3;
        m_kRecommendCard.transform.localPosition -= vMove3;
        m_kWarriorDesc.transform.localPosition -= vMove3;

        if (m_kPassiveSkill.activeSelf)
        {
            // The passive section has a fixed height of 150 with a 110 background.
            float fPassive = 150;
            Vector3 vMove4 = new Vector3(0, fPassive, 0);
            m_kSprPassiveBg.transform.localScale = new Vector3(m_kSprPassiveBg.transform.localScale.x, fPassive - 40, -0.5f);
            m_kAssistSkill.transform.localPosition -= vMove4;
            m_kRecommendCard.transform.localPosition -= vMove4;
            m_kWarriorDesc.transform.localPosition -= vMove4;
        }

        if (m_kAssistSkill.activeSelf)
        {
            // The assist section's height is 80 plus its description's scaled height.
            float fAssist = 80 + m_kAssistSkillDesc.relativeSize.y * m_kAssistSkillDesc.transform.localScale.y ;
            Vector3 vMove5 = new Vector3(0, fAssist, 0);
            m_kSprAssistBg.transform.localScale = new Vector3(m_kSprAssistBg.transform.localScale.x, fAssist - 40, -0.5f);
            m_kRecommendCard.transform.localPosition -= vMove5;
            m_kWarriorDesc.transform.localPosition -= vMove5;
        }

        if (m_kRecommendCard.activeSelf)
        {
            // The recommend section has a fixed height of 220 with a 180 background.
            float fRecommend = 220;
            Vector3 vMove6 = new Vector3(0, fRecommend, 0);
            m_kSprRecommendBg.transform.localScale = new Vector3(m_kSprRecommendBg.transform.localScale.x, fRecommend - 40, -0.5f);
            m_kWarriorDesc.transform.localPosition -= vMove6;
        }

        if (m_kWarriorDesc.activeSelf)
        {
            // The warrior description comes last, so only its background is sized: 60 plus the
            // label height, with no 40 deduction.
            float fWarrior = 60 + m_kLabelWarriorDesc.relativeSize.y * m_kLabelWarriorDesc.transform.localScale.y ;
            m_kSprWarriorBg.transform.localScale = new Vector3(m_kSprWarriorBg.transform.localScale.x, fWarrior, -0.5f);
        }

        if (m_kSpring != null)
        {
            // Springs the scroll panel back to y 0 once the content has been rearranged.
            m_kSpring.target.y = 0;
            m_kSpring.enabled = true;
        }
    }
}
