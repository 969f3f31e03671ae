/*
 * Shows the four retinue slots for one commander's troop on the home screen and opens card
 * selection or card operation screens when a slot is tapped. SetGuid stores the commander guid and
 * draws the slots once. After that, Update redraws whenever the troop data or card system dirty
 * counters change. refreshUI reads the troop whose commander matches the guid, then sets each
 * slot's add icon, portrait, change button, prompt, coop icon and description text. Clicks go
 * through OnChangeRetinue or OnUpgradeCard, which record m_nCurSelectIndex. showCardSelectUI then
 * builds a filtered, sorted card list, and OnCardSelectUIOK sends the chosen guid for the slot
 * recorded in m_nCurSelectIndex.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 首页 部队 随从
/// </summary>

public class UIBuduiSuicong : MonoBehaviour
{
    /// <summary>
    /// Slot index order is fixed across the class: 0 forward, 1 counsellor, 2 assistant, 3 maid.
    /// Every per-slot array, IndexToRole and the troop guid fields read in refreshUI and
    /// OnUpgradeCard follow this order.
    /// </summary>
    const int                       RETINUE_COUNT = 4; // 随从4人
    public GameObject []            m_kAddCardBtn = new GameObject[RETINUE_COUNT];
    /// <summary>
    /// Holds the add-card sprite for each slot. refreshUI switches its spriteName between "add" and
    /// "none", and hides it when the slot has a follower.
    /// </summary>
    public UISprite []              m_sprAddCard = new UIFilledSprite[RETINUE_COUNT];
    /// <summary>
    /// Portraits are created in Awake rather than assigned in the inspector. They are parented
    /// under the matching m_kAddCardBtn, so a portrait sits inside the same clickable object.
    /// </summary>
    UIPortraitByGuid[]              m_kRetinuePortrait = new UIPortraitByGuid[RETINUE_COUNT];
    public GameObject[]             m_kChangeRetinue = new GameObject[RETINUE_COUNT];
    
    /// <summary>
    /// Stays INVALID_GUID until SetGuid receives a guid that resolves to a card. Until then
    /// refreshUI and GetOpen return early, and every slot counts as locked.
    /// </summary>
    int                             m_nCommanderGuid = SYSCardSystem.INVALID_GUID;
    public UIPrompt[]               m_kPrompt = new UIPrompt[RETINUE_COUNT];
    /// <summary>
    /// Set by the click handlers before any selection UI opens. OnCardSelectUIOK later turns it
    /// back into a role, so the last slot clicked decides which role a selection is saved to.
    /// </summary>
    int                             m_nCurSelectIndex;

    public UILabel[]                m_kCoopDesc = new UILabel[RETINUE_COUNT]; // 羁绊效果
    public GameObject[]             m_sprBackground = new GameObject[RETINUE_COUNT]; // 需要高亮的底图
    
    
    public GameObject[]             m_kCoopIcon = new GameObject[RETINUE_COUNT]; // 羁绊icon

    /// <summary>
    /// Last seen value of the troops data dirty counter, captured when the component is
    /// constructed. Update compares it with the current value to detect troop changes.
    /// </summary>
    int                             m_nTroopDirtyflag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Troops);
    /// <summary>
    /// Last seen card system dirty counter. Combined with the troop counter, either one changing
    /// triggers a redraw in Update.
    /// </summary>
    int                             m_nCardDirtyflag = Singleton<SYSCardSystem>.Instance().GetDirtyFlag();

    /// <summary>
    /// Ignores guids that do not resolve to a card, keeping the previous commander and display. A
    /// valid guid is stored and drawn immediately, without waiting for a dirty counter to change.
    /// </summary>
    public  void                    SetGuid(int nCommanderGuid)
    {
        Card kCommander = Singleton<SYSCardSystem>.Instance().FindOneCard(nCommanderGuid);
        if(kCommander == null)
        {
            return;
        }

        m_nCommanderGuid = nCommanderGuid;
        refreshUI();
    }

	// Use this for initialization
	void Awake () 
    {
        // Builds one portrait per slot. Its local z of -1 places it in front of the add button's
        // own graphics.
        for (int i = 0 ; i < RETINUE_COUNT; ++i)
        {
            m_kRetinuePortrait[i] = UICardFactory.GetUIPortraitByGuid();
            UIManager.AddChild(m_kAddCardBtn[i], m_kRetinuePortrait[i].gameObject);
            m_kRetinuePortrait[i].gameObject.transform.localPosition = new Vector3(0,0,-1);
        }
	}

	void Start () 
    {
        for (int i = 0; i < RETINUE_COUNT; ++i)
        {
            // Tapping the add button area, which also holds the portrait, always opens card
            // selection for that slot through OnChangeRetinue. The separate change button goes to
            // OnUpgradeCard instead.
            UIEventListener.Get(m_kAddCardBtn[i]).onClick      += OnChangeRetinue;
            UIEventListener.Get(m_kChangeRetinue[i]).onClick   += OnUpgradeCard;
        }
	}

	void Update () 
    {
        // Redraws only when a counter differs from its cached value, then re-caches both. A change
        // to either troops or cards therefore costs one refresh per change, not one per frame.
        if (m_nTroopDirtyflag != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Troops) || m_nCardDirtyflag != Singleton<SYSCardSystem>.Instance().GetDirtyFlag())
        {
            refreshUI();
            
            m_nTroopDirtyflag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Troops);
            m_nCardDirtyflag = Singleton<SYSCardSystem>.Instance().GetDirtyFlag();
        }
	}

    void refreshUI()
    {
        // Nothing is drawn without a valid commander, so the slots keep whatever they last showed.
        Card kCommander = Singleton<SYSCardSystem>.Instance().FindOneCard(m_nCommanderGuid);
        if(kCommander == null)
        {
            return;
        }

        int nTroopIndex = -1;
        // Scans the first five troops, and the first one whose commander guid matches wins. If
        // none matches, refreshUI returns without touching the slots.
        for (int i = 0; i < 5; ++i)
        {
            if (PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops).troops[i].commandercardguid == m_nCommanderGuid)
            {
                nTroopIndex = i;
                break;
            }
        }

        if (nTroopIndex == -1)
        {
            return;
        }

        bool[]      rfOpen = new bool[RETINUE_COUNT];
        int[]       rfCardGuid = new int[RETINUE_COUNT];
        ETroopRoles[] rfTroopRole = new ETroopRoles[] { ETroopRoles.TR_Forward, ETroopRoles.TR_Counsellor, ETroopRoles.TR_Assistant, ETroopRoles.TR_Maid };

        // Unlock state comes from GetOpen. For example, a commander with quality 4 at level 30
        // gets rfOpen = {true, true, false, false}.
        rfOpen[0]     = GetOpen(ETroopRoles.TR_Forward);
        rfOpen[1]     = GetOpen(ETroopRoles.TR_Counsellor);
        rfOpen[2]     = GetOpen(ETroopRoles.TR_Assistant);
        rfOpen[3]     = GetOpen(ETroopRoles.TR_Maid);
        rfCardGuid[0] = PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops).troops[nTroopIndex].xianfengcardguid;
        rfCardGuid[1] = PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops).troops[nTroopIndex].junshicardguid;
        rfCardGuid[2] = PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops).troops[nTroopIndex].fujiangcardguid;
        rfCardGuid[3] = PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops).troops[nTroopIndex].shinvcardguid;

        for (int i = 0; i < RETINUE_COUNT; ++i)
        { 
            // The add sprite shows "add" and the prompt is set only when the slot is unlocked and
            // empty. Locked slots and filled slots both show "none" with the prompt cleared.
            if(rfOpen[i])
            {
                if (rfCardGuid[i] == SYSCardSystem.INVALID_GUID)
                {
                    m_sprAddCard[i].spriteName = "add";
                    // Prompts are optional per slot, so null entries are skipped rather than
                    // required.
                    if (m_kPrompt[i] != null)
                    {
                        m_kPrompt[i].SetData(true);
                    }
                }
                else
                {
                    m_sprAddCard[i].spriteName = "none";
                    if (m_kPrompt[i] != null)
                    {
                        m_kPrompt[i].SetData(false);
                    }
                }
            }
            else
            {
                m_sprAddCard[i].spriteName = "none";
                if (m_kPrompt[i] != null)
                {
                    m_kPrompt[i].SetData(false);
                }
            }

            // A filled slot shows the portrait and change button and hides the add sprite. An
            // empty slot, locked or not, does the reverse.
            if (rfCardGuid[i] != SYSCardSystem.INVALID_GUID)
            {
				m_kRetinuePortrait[i].gameObject.GetComponent<UIPortrait>().SetKilled(false);
                m_kRetinuePortrait[i].SetGuid(rfCardGuid[i]);
				// Toggling the portrait off and back on makes Unity run its OnDisable and OnEnable
				// again after the new guid is set.
				m_kRetinuePortrait[i].gameObject.SetActive(false);
				m_kRetinuePortrait[i].gameObject.SetActive(true);
                m_kChangeRetinue[i].SetActive(true);
                m_sprAddCard[i].gameObject.SetActive(false);
            }
            else
            {
                m_kRetinuePortrait[i].gameObject.SetActive(false);
                m_sprAddCard[i].gameObject.SetActive(true);
                m_kChangeRetinue[i].SetActive(false);
            }

            bool        bHasFollower    = rfCardGuid[i] != SYSCardSystem.INVALID_GUID;
            ETroopRoles eRole           = rfTroopRole[i];
            string      strFollowerName = string.Empty;
            float       fBenefitValue   = 0.0f;
            bool        bOpen           = rfOpen[i];

            // Name and benefit are only looked up for a follower in an unlocked slot. Otherwise
            // the description is built from an empty name and 0 benefit.
            if (bHasFollower)
            {
                if (bOpen)
                {
                    Card oneFollower = Singleton<SYSCardSystem>.Instance().FindOneCard(rfCardGuid[i]);
                    if (oneFollower != null)
                    {
                        strFollowerName = oneFollower.Name();
                    }

                    // Forward, counsellor and assistant each get the commander's retinue bonus for
                    // the ability tied to that slot. The maid instead uses her own
                    // BattleMoraleBonus.
                    if (eRole == ETroopRoles.TR_Forward)
                    {
                        fBenefitValue = SYSBuduiSystem.RetinueBonus(m_nCommanderGuid, ECardAbility.CA_Wuli);
                    }
                    else if (eRole == ETroopRoles.TR_Counsellor)
                    {
                        fBenefitValue = SYSBuduiSystem.RetinueBonus(m_nCommanderGuid, ECardAbility.CA_Zhili);
                    }
                    else if (eRole == ETroopRoles.TR_Assistant)
                    {
                        fBenefitValue = SYSBuduiSystem.RetinueBonus(m_nCommanderGuid, ECardAbility.CA_Bingli);
                    }
                    else if (eRole == ETroopRoles.TR_Maid)
                    {
                        Card maid = Singleton<SYSCardSystem>.Instance().FindOneCard(rfCardGuid[3]);
                        if (maid != null)
                        {
                            fBenefitValue = maid.BattleMoraleBonus();
                        }
                    }
                }
            }

            // 激活的羁绊判断特效
            bool            bHasCoop    = false;
            // Coop data depends only on the commander, yet it is fetched again for every slot.
            List<CoopInfo>  kCoopList   = kCommander.GetCoopInfo();
            CSVCard.Item    kItem = CSVCard.Instance().GetItem(kCommander.GetCsvId());
            // A missing CSV entry for the commander ends the whole refresh, not just this slot.
            // Slots after this index keep their previous display.
            if (kItem == null)
            {
                return;
            }

            // A coop is active when any of the commander's coop entries has an nCoopID equal to
            // this follower card's TroopID. Empty slots never match.
            foreach (CoopInfo kCoop in kCoopList)
            {
                if (rfCardGuid[i] == SYSCardSystem.INVALID_GUID)
                {
                    continue;
                }

                Card kCard = Singleton<SYSCardSystem>.Instance().FindOneCard(rfCardGuid[i]);
                if (kCard != null && kCoop.nCoopID == kCard.TroopID())
                {
                    bHasCoop = true;
                    break;
                }
            }

            // The coop icon and the extended text appear only for a filled slot with an active
            // coop. Every other case falls to the else branch with the plain description.
            if (rfCardGuid[i] != SYSCardSystem.INVALID_GUID && bHasCoop != false)
            {
                m_kCoopIcon[i].SetActive(true);

                string strAttri = string.Empty;
                // The attribute label is picked by slot index, in the same slot order as the bonus
                // branches below.
                if (i == 0)
                {
                    strAttri = ConstString.Force;
                }
                else if (i == 1)
                {
                    strAttri = ConstString.Intelligence;
                }
                else if (i == 2)
                {
                    strAttri = ConstString.Strength;
                }
                else if (i == 3)
                {
                    strAttri = ConstString.InitialMorale;
                }
                
                double nBonus       = 0L;
                string strBonus     = string.Empty;
                
                if (i == 0)
                {
                    nBonus = Singleton<SYSCardSystem>.Instance().GetCoopBonusByGuid(m_nCommanderGuid, rfCardGuid[i], ECardAbility.CA_Wuli);
                }
                else if (i == 1)
                {
                    nBonus = Singleton<SYSCardSystem>.Instance().GetCoopBonusByGuid(m_nCommanderGuid, rfCardGuid[i], ECardAbility.CA_Zhili);
                }
                else if (i == 2)
                {
                    nBonus = Singleton<SYSCardSystem>.Instance().GetCoopBonusByGuid(m_nCommanderGuid, rfCardGuid[i], ECardAbility.CA_Bingli);
                }
                else if (i == 3)
                {
                    // The maid's coop bonus scales her morale bonus by a coop percent. For
                    // example, a morale bonus of 20 with a percent of 0.5 gives 10.
                    Card maid = Singleton<SYSCardSystem>.Instance().FindOneCard(rfCardGuid[3]);
                    if (maid != null)
                    {
                        float percent = Singleton<SYSCardSystem>.Instance().CoopBonusPercent(m_nCommanderGuid, rfCardGuid[i]);

                        nBonus = maid.BattleMoraleBonus()*percent;
                    }
                }
                        
                // "0.##" keeps at most two decimals and drops trailing zeros. So 10.0 prints as
                // "10" and 3.14159 as "3.14".
                strBonus = string.Format("{0:0.##}", nBonus);
                string strCoopName = Singleton<SYSCardSystem>.Instance().CoopName(m_nCommanderGuid, rfCardGuid[i]);

                // 设置羁绊描述
                m_kCoopDesc[i].text = UTF8String.GetFolloerDescText(bHasFollower, eRole, strFollowerName, fBenefitValue, bOpen);

                // Japanese text leaves out the coop name and appends only the bonus. Other
                // languages put the coop name in red before the bonus in yellow.
                if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
                {
					m_kCoopDesc[i].text = m_kCoopDesc[i].text + "  " + ConstString.Additional + ConstString.Colon + UT_UIHelper.AddColor(strBonus, "[ffdb00]");
                }
                else
                {
                    m_kCoopDesc[i].text = m_kCoopDesc[i].text + UT_UIHelper.AddColor(strCoopName, "[ff3c00]") + "  " + ConstString.Additional + ConstString.Colon + UT_UIHelper.AddColor(strBonus, "[ffdb00]");
                }
            }
            else
            {
                m_kCoopIcon[i].SetActive(false);
                // The plain description without coop details is used for empty slots and for
                // followers without an active coop.
                m_kCoopDesc[i].text = UTF8String.GetFolloerDescText(bHasFollower, eRole, strFollowerName, fBenefitValue, bOpen); 
            }
        }
    }

    void OnUpgradeCard(GameObject kGo)
    {
        // Maps the clicked object back to its slot by comparing it with each change button. Clicks
        // from any other object are ignored.
        int nIndex = -1;
        for (int i = 0; i < RETINUE_COUNT; ++i)
        {
            if (kGo == m_kChangeRetinue[i])
            {
                nIndex = i;
                break;
            }
        }

        if (nIndex == -1)
        {
            return;
        }

        // m_nCurSelectIndex is stored before the unlock check, so a click on a locked slot still
        // updates it.
        m_nCurSelectIndex = nIndex;
        int nIndexToCommander = CommanderGuidToIndex(m_nCommanderGuid);
        if (nIndexToCommander == -1)
        {
            return;
        }

        // Repeats IndexToRole's mapping; any index outside 0–3 leaves TR_None.
        ETroopRoles eRole = ETroopRoles.TR_None;
        if (m_nCurSelectIndex == 0)
        {
            eRole = ETroopRoles.TR_Forward;
        }
        else if (m_nCurSelectIndex == 1)
        {
            eRole = ETroopRoles.TR_Counsellor;
        }
        else if (m_nCurSelectIndex == 2)
        {
            eRole = ETroopRoles.TR_Assistant;
        }
        else if (m_nCurSelectIndex == 3)
        {
            eRole = ETroopRoles.TR_Maid;
        }

        // Locked slots do nothing here. Unlike showCardSelectUI, no notice is shown.
        if (!GetOpen(eRole))
        { 
            // 未开启
            return;
        }

        int[] nCardGuidList = new int[RETINUE_COUNT];
        nCardGuidList[0] = PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops).troops[nIndexToCommander].xianfengcardguid;
        nCardGuidList[1] = PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops).troops[nIndexToCommander].junshicardguid;
        nCardGuidList[2] = PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops).troops[nIndexToCommander].fujiangcardguid;
        nCardGuidList[3] = PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops).troops[nIndexToCommander].shinvcardguid;

        // An empty slot opens card selection. A filled slot opens the full-screen card operation
        // UI for that single follower's guid.
        if (nCardGuidList[m_nCurSelectIndex] == SYSCardSystem.INVALID_GUID)
        {
            showCardSelectUI(eRole);
        }
        else
        {
            GameObject kCardOper = Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_Card_Operation);
            // If the card operation UI or its component is missing, the handler stops quietly.
            if (kCardOper == null) { return; }
            UICardOperation kComponent = kCardOper.GetComponent<UICardOperation>();
            if (kComponent == null) { return; }
            List<int> rfTmp = new List<int>();
            rfTmp.Add(nCardGuidList[m_nCurSelectIndex]);
            kComponent.SetData(rfTmp);
        }
    }

    // 更换随从
    void OnChangeRetinue(GameObject kGo)
    {
        int nIndex = -1;
        for (int i = 0; i < RETINUE_COUNT; ++i)
        {
            if (kGo == m_kAddCardBtn[i])
            {
                nIndex = i;
                break;
            }
        }

        if (nIndex == -1)
        {
            return;
        }

        m_nCurSelectIndex = nIndex;

        showCardSelectUI(IndexToRole(nIndex)); 
    }

    /// <summary>
    /// Converts a slot index into its role, using the class's fixed order. For example, 2 gives
    /// TR_Assistant, and anything outside 0–3 gives TR_None.
    /// </summary>
    static ETroopRoles IndexToRole(int nIndex)
    {
        ETroopRoles eRole;

        if (nIndex == 0)
        {
            eRole = ETroopRoles.TR_Forward;
        }
        else if (nIndex == 1)
        {
            eRole = ETroopRoles.TR_Counsellor;
        }
        else if (nIndex == 2)
        {
            eRole = ETroopRoles.TR_Assistant;
        }
        else if (nIndex == 3)
        {
            eRole = ETroopRoles.TR_Maid;
        }
        else
        {
            eRole = ETroopRoles.TR_None;
        }

        return eRole;
    }

    /// <summary>
    /// Returns the position of the first of the first five troops whose commander guid equals
    /// nGuid, or -1 if none does.
    /// </summary>
    static int CommanderGuidToIndex(int nGuid)
    { 
        int nIndex = -1;
        for (int i = 0; i < 5; ++i)
        {
            sanguoprotocol.SCDataTroops.OneTroop oneTroop = PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops).troops[i];
            if (oneTroop.commandercardguid == nGuid)
            {
                nIndex = i;
                break;
            }
        }

        return nIndex;
    }

    void showCardSelectUI(ETroopRoles eRole)
    {
        // All filters are added to this controller and later handed to the list generator. The
        // selection UI applies them when building its list.
        CardFilterController kFilterController = new CardFilterController();
        // ID相同过滤
        CardIdFilter kIdFilter = new CardIdFilter(CardIdFilter.ID_FILTER_TYPE.FT_ELIMINATE);
        {
            // Returns early if the commander is not in any troop, so no selection UI opens.
            int nIndex = CommanderGuidToIndex(m_nCommanderGuid);
            if (nIndex == -1) { return; }
            sanguoprotocol.SCDataTroops.OneTroop oneTroop = PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops).troops[nIndex];
            int nCommanderCardGuid = oneTroop.commandercardguid;
            int nCardGuidForward = oneTroop.xianfengcardguid;
            int nCardGuidCounsellor = oneTroop.junshicardguid;
            int nCardGuidAssistant = oneTroop.fujiangcardguid;
            int nCardGuidMarid = oneTroop.shinvcardguid;
            
            Card kCommander = Singleton<SYSCardSystem>.Instance().FindOneCard(m_nCommanderGuid);
            if (kCommander != null)
            {
                // For commanders below quality 5, each role needs the same level as in GetOpen:
                // 15, 25, 35 or 45. A shortfall shows a role-specific notice and stops, while
                // quality 5 or above skips the gate.
                if (kCommander.Quality() < 5)
                {
                    if (eRole == ETroopRoles.TR_Forward && kCommander.GetLevel() < 15)
                    {
                        SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.TroopRoleLimit1);
                        return;
                    }
                    else if (eRole == ETroopRoles.TR_Counsellor && kCommander.GetLevel() < 25)
                    {
                        SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.TroopRoleLimit2);
                        return;
                    }
                    else if (eRole == ETroopRoles.TR_Assistant && kCommander.GetLevel() < 35)
                    {
                        SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.TroopRoleLimit3);
                        return;
                    }
                    else if (eRole == ETroopRoles.TR_Maid && kCommander.GetLevel() < 45)
                    {
                        SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.TroopRoleLimit4);
                        return;
                    }
                }
            }
            else
            {
                // Without a commander card, no selection UI opens.
                return; 
            }

            if (nCommanderCardGuid != SYSCardSystem.INVALID_GUID)
            {
                // Removes cards sharing the commander's CSV id, so the same character cannot serve
                // as its own retinue.
                kIdFilter.AddId(kCommander.GetCsvId());
            }

            Card kCardF = Singleton<SYSCardSystem>.Instance().FindOneCard(nCardGuidForward);
            // Cards already in the troop's other slots are eliminated by CSV id. The slot being
            // replaced is left out, so its current occupant's id stays selectable.
            if (kCardF != null && eRole != ETroopRoles.TR_Forward)
            {
                kIdFilter.AddId(kCardF.GetCsvId());
            }

            Card kCardC = Singleton<SYSCardSystem>.Instance().FindOneCard(nCardGuidCounsellor);
            if (kCardC != null && eRole != ETroopRoles.TR_Counsellor)
            {
                kIdFilter.AddId(kCardC.GetCsvId());
            }

            Card kCardA = Singleton<SYSCardSystem>.Instance().FindOneCard(nCardGuidAssistant);
            if (kCardA != null && eRole != ETroopRoles.TR_Assistant)
            {
                kIdFilter.AddId(kCardA.GetCsvId());
            }

            Card kCardM = Singleton<SYSCardSystem>.Instance().FindOneCard(nCardGuidMarid);
            if (kCardM != null && eRole != ETroopRoles.TR_Maid)
            {
                kIdFilter.AddId(kCardM.GetCsvId());
            }
        }

        // A second pass over the same troop builds a troop ID filter in the same pattern. It
        // removes cards whose TroopID matches the commander or any other occupied slot, while the
        // slot being replaced again keeps its own.
        CardTroopIDFilter kTroopFilter = new CardTroopIDFilter(CardTroopIDFilter.TROOP_ID_FILTER_TYPE.TIFT_REMOVE);
        {
            int nIndex = CommanderGuidToIndex(m_nCommanderGuid);
            if (nIndex == -1) { return; }
            sanguoprotocol.SCDataTroops.OneTroop oneTroop = PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops).troops[nIndex];
            int nCommanderCardGuid = oneTroop.commandercardguid;
            int nCardGuidForward = oneTroop.xianfengcardguid;
            int nCardGuidCounsellor = oneTroop.junshicardguid;
            int nCardGuidAssistant = oneTroop.fujiangcardguid;
            int nCardGuidMarid = oneTroop.shinvcardguid;

            Card kCommander = Singleton<SYSCardSystem>.Instance().FindOneCard(m_nCommanderGuid);
            if (nCommanderCardGuid != SYSCardSystem.INVALID_GUID)
            {
                kTroopFilter.AddTroopID(kCommander.TroopID());
            }

            Card kCardF = Singleton<SYSCardSystem>.Instance().FindOneCard(nCardGuidForward);
            if (kCardF != null && eRole != ETroopRoles.TR_Forward)
            {
                kTroopFilter.AddTroopID(kCardF.TroopID());
            }

            Card kCardC = Singleton<SYSCardSystem>.Instance().FindOneCard(nCardGuidCounsellor);
            if (kCardC != null && eRole != ETroopRoles.TR_Counsellor)
            {
                kTroopFilter.AddTroopID(kCardC.TroopID());
            }

            Card kCardA = Singleton<SYSCardSystem>.Instance().FindOneCard(nCardGuidAssistant);
            if (kCardA != null && eRole != ETroopRoles.TR_Assistant)
            {
                kTroopFilter.AddTroopID(kCardA.TroopID());
            }

            Card kCardM = Singleton<SYSCardSystem>.Instance().FindOneCard(nCardGuidMarid);
            if (kCardM != null && eRole != ETroopRoles.TR_Maid)
            {
                kTroopFilter.AddTroopID(kCardM.TroopID());
            }
        }

        // 侍女过滤
        CardGenderFilter kMaidFilter;
        // Only the maid slot restricts the list by gender.
        if (eRole == ETroopRoles.TR_Maid)
        {
            kMaidFilter = new CardGenderFilter();
            kMaidFilter.SetGender((int)E_Gender.EX_Famale);
            kFilterController.AddFilter(kMaidFilter);
        }

        // 状态过滤
        CardUsingFilter kUsingFilter = new CardUsingFilter(CardUsingFilter.USING_FILTER_TYPE.UFT_KEEP, true);
        // Keeps only cards whose using state is free, so cards busy elsewhere are not offered.
        kUsingFilter.AddUsingState(ECardUsingState.CUS_Free);

        // 是否上阵
        CardCommonFilter kCommonFilter = new CardCommonFilter(CardCommonFilter.COMMON_FILTER_TYPE.CFT_KEEP);
        // Keeps only cards whose common flag equals CTF_None.
        kCommonFilter.AddCommon((int)ECardTypeFlag.CTF_None);

        kFilterController.AddFilter(kIdFilter);
        kFilterController.AddFilter(kTroopFilter);
        kFilterController.AddFilter(kCommonFilter);
        kFilterController.AddFilter(kUsingFilter);

        CardSorter kSorter = new CardSorter();
        ESelectSortType eSortType = ESelectSortType.SST_None;
        ECardAbility eA = ECardAbility.CA_None;
        // Candidates are sorted largest first by the ability matching the role: Wuli for forward,
        // Zhili for counsellor, Bingli for assistant and Morale for maid. The comparer is given
        // the commander guid, and TR_None adds no comparer.
        if (eRole == ETroopRoles.TR_Forward)
        {
            eA = ECardAbility.CA_Wuli;
            CardAbilityComparer kComparer = new CardAbilityComparer(eA, CardAbilityComparer.ABILITY_SORT_TYPE.ZST_BIG_IN_FRONT, m_nCommanderGuid  );
            kSorter.AddComparer(kComparer);
        }
        else if (eRole == ETroopRoles.TR_Counsellor)
        {
            eA = ECardAbility.CA_Zhili;
            CardAbilityComparer kComparer = new CardAbilityComparer(eA, CardAbilityComparer.ABILITY_SORT_TYPE.ZST_BIG_IN_FRONT, m_nCommanderGuid );
            kSorter.AddComparer(kComparer);
        }
        else if (eRole == ETroopRoles.TR_Assistant)
        {
            eA = ECardAbility.CA_Bingli;
            CardAbilityComparer kComparer = new CardAbilityComparer(eA, CardAbilityComparer.ABILITY_SORT_TYPE.ZST_BIG_IN_FRONT, m_nCommanderGuid);
            kSorter.AddComparer(kComparer);
        }
        else if (eRole == ETroopRoles.TR_Maid)
        {
            eA = ECardAbility.CA_Morale;
            CardAbilityComparer kComparer = new CardAbilityComparer(eA, CardAbilityComparer.ABILITY_SORT_TYPE.ZST_BIG_IN_FRONT, m_nCommanderGuid);
            kSorter.AddComparer(kComparer);
        }

        CardListGenerator kGenerator = new CardListGenerator();
        kGenerator.SetFitlerController(kFilterController);
        kGenerator.SetSorter(kSorter);


        // If the selection UI fails to open, no handlers are attached.
        GameObject selectUI = Singleton<UIManager>.Instance().ShowSelectCardUI();
        if (selectUI == null) { return; }

        UICardSelect kScript = selectUI.GetComponent<UICardSelect>();
        // Both handlers are added with +=, so each call attaches them again to the returned
        // component.
        kScript.m_eventOnCardSelect += OnCardSelectUIOK;
        kScript.m_eventOnCardSelectCancel += OnCardSelectUICancel;


        UICardSelect.UICardData kdata = new UICardSelect.UICardData();
        // The same ability used for sorting is passed to the selection UI, along with the
        // commander guid.
        kdata.commonderid   = m_nCommanderGuid;
        kdata.eType         = eA;
        kScript.SetCommonderId(kdata);

        // Single selection mode, with eSortType left at SST_None because sorting comes from the
        // ability comparer above.
        kScript.SetParams(kGenerator, ESelectMode.SM_Single, eSortType, true, ConstString.UI_Budui_SuicongDesc);

    }


    void OnCardSelectUIOK(List<int> nCardList)
    {
        // An empty result does nothing. Only the first guid is used, which matches the
        // single-selection mode.
        if (nCardList.Count < 1)
        {
            return;
        }

        int nIndex = CommanderGuidToIndex(m_nCommanderGuid);

        // A first guid of 0 stands for removing the current follower. It is dropped if the
        // commander is in no troop, or if that troop's commander guid is 0.
        if (nCardList[0] == 0)
        {
            // 撤换随从
            if(nIndex == -1 || PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops).troops[nIndex].commandercardguid == 0)
            {
                return;
            }
        }

        // The role comes from the slot recorded when selection was opened. The role and the chosen
        // guid, or 0 to remove, are sent with the troop index.
        ETroopRoles eRole = IndexToRole(m_nCurSelectIndex);
        SYSBuduiSystem.SaveAndSend_TroopsRoleChanged(nIndex, eRole, nCardList[0]);
    }

    /// <summary>
    /// Cancelling changes nothing; no state is reset.
    /// </summary>
    void OnCardSelectUICancel(List<int> nCardList)
    {
        
    }

    /// <summary>
    /// Decides whether a slot's role is unlocked. A missing commander gives false, and quality 5 or
    /// above unlocks every role, TR_None included. Below quality 5, forward needs level 15,
    /// counsellor 25, assistant 35 and maid 45.
    /// </summary>
    bool GetOpen(ETroopRoles eRole)
    {
        Card kCommander = Singleton<SYSCardSystem>.Instance().FindOneCard(m_nCommanderGuid);
        if(kCommander == null)
        {
            return false;
        }

        // 五星解锁随从
        if (kCommander.Quality() < 5)
        {
            if (eRole == ETroopRoles.TR_Forward)
            {
                return kCommander.GetLevel() >= 15;
            }
            else if (eRole == ETroopRoles.TR_Counsellor)
            {
                return kCommander.GetLevel() >= 25;
            }
            else if (eRole == ETroopRoles.TR_Assistant)
            {
                return kCommander.GetLevel() >= 35;
            }
            else if (eRole == ETroopRoles.TR_Maid)
            {
                return kCommander.GetLevel() >= 45;
            }
        }
        else
        {
            return true;
        }
        

        // Reached only for a commander below quality 5 asked about a role other than the four slot
        // roles, such as TR_None.
        return false;
    }
}
