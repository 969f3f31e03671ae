/*
 * Tracks which full-screen panels are open, switches between them, and also loads a few message
 * boxes and selection lists that sit outside that tracking. Each full-screen panel is a
 * FULLSCREENUI value. ShowUI moves that value to the end of an ordered list that acts as a stack.
 * It then reuses the instance stored in a fixed-size array indexed by the enum value, or loads the
 * prefab whose path Init registered. CloseUI removes the value, destroys the instance and
 * reactivates the new top. ControlMainCamera then turns Camera.main off while the top type is
 * flagged in FULLSCREEN_UI_FROM_MAIN, and back on otherwise. Init must run before any panel is
 * first created, because CreateObj looks up the prefab path in the dictionary Init fills.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every value here is used as an index into arrays of length UI_NONE, so real values must stay
/// below 810. Values count up from zero in declaration order. Only types that have a path added in
/// Init can be created through ShowUI.
/// </summary>
public enum FULLSCREENUI : int {

	UI_MAIN = 0,					// UI_MAIN_Prefabs.
	UI_TUITU,						// UI_TUITU_Prefabs.
	UI_BUZHEN,						// UI_BUZHEN_Prefabs.
	UI_BUDUI,						// UI_BUDUI_Prefabs.
	UI_TECH,						// UI_SOLIDER_TECH_Prefabs.
	UI_LOTTERY_CARD,				// UI_LOTTERY_CARD_Prefabs.
    UI_CARD_BROWSE,					// UI_CARD_BROWSE_Prefabs.
    UI_PICK_FIRST_CARD,				// UI_PICK_FIRST_CARD_Prefabs.
    UI_ADVENTURE,					// UI_ADVENTURE_Prefabs.
    UI_RES_PRODUCE,					// UI_RES_PRODUCE_SYS_Prefabs.
    UI_BOSS_CHALLENGE,				// UI_BOSS_CHALLENGE_Prefabs.
    UI_SHOP,						// UI_SHOP_Prefabs.
    UI_CONVERSATION,				// UI_CONVERSATION_Prefabs.
    UI_Dialog,						// UI_DIALOG_Prefabs.
    UI_CARD_SHOP,					// UI_CARD_SHOP_Prefabs(可为堡垒，也包含其功能).
    UI_CHAR_INFO,					// UI_CHAR_INFO_Prefabs.
    UI_HELP,                        // UI_HELP_Prefabs.
    UI_ACTIVITY_BASE,				// UI_ACTIVITY_BASE_Prefabs.
    UI_ACTIVITY_GOLD_CARD,			// UI_ACTIVITY_GOLD_CARD_Prefabs.
    UI_DEFEAT_GUIDE,                // UI_DEFEAT_GUIDE_Prefabs.
    UI_FRIEND,                      // UI_FRIEND_Prefabs.
    UI_MAIL,                        // UI_MAIL_Prefabs.
    UI_CHAT,                       // UI_CHAT_Prefabs.
    UI_ACTIVITY_PROMPT,             // UI_Activity_Prompt_Prefabs
	UI_ARENA,						// UI_ARENA_Prefabs
    UI_CONFIG,                      // UI_CONFIG_Prefabs.
    UI_REMOTE_PLAYER,               // UI_REMOTEPLAYERINFO_Prefabs.
	UI_CARD_SMRITI,			    	//UI_CARD_SMRITI_Prefabs
    UI_LOTTERY_STONE,               // 抽取天命石
    UI_Activity_YellowBattle,       // 黄巾活动
    UI_Evaluate,                    // 评价请求
    UI_Rebate,                      // 返利提示
    UI_AdvStar,                     // 进阶星星
    UI_FiveStarView,                // 五星武将选择
    UI_Weapon,                      // 神兵一览
    UI_Invite,                      // 邀请码
    UI_RichCard,                    // 锦绣好礼
    UI_Inherit_Set,                 // 继承参数配置
    UI_LotteryWeapon,               // 抽取神兵
    UI_SMarket,                  // 神兵石头
UI_Ranking,										// 排行榜
    UI_Guild_List,                  // 工会列表
    UI_Guild_Info,                  // 工会信息
    UI_Guild_Tech,                  // 工会科技
    UI_Guild_Activity,              // 工会活动
    UI_Guild_Member,                // 工会会员
    UI_Competitor,                  // 争霸赛
    UI_CupTeam,                     // 斗技场组
    UI_CupMessage,                  // 斗技场消息
    UI_CupDetail,                   // 斗技场解面
    UI_WarSituation,                // 战局
    UI_WarMagic,                    // 战术
    UI_Dispatch,                    // 排兵布阵
    UI_Event,                       // 活动广告
    UI_KakaoFriend,                 // Kakao 好友
    UI_KakaoRank,                   // Kakao 排行
    UI_KakaoFlaunt,                 // Kakao 炫耀
    UI_Guild_Scene,                 // 工会战
    UI_Lottery_Mode,                // 抽卡方式（10/魂珠）
    UI_FiveCards,                   // 五星选卡
    UI_Card_Operation,              // 武将进阶（升级，培养，五星）
    UI_Weapon_Operation,            // 武器进阶
    UI_Robot,   					// 机器人设置
    UI_Guild_War,                   // 工会战
    UI_Guild_War_Join,              // 工会战报名
    UI_Guild_War_Compition,         // 工会战
    UI_Guild_War_Battle,            // 工会战战场
    UI_EquipmentUpgrade,			//装备进阶
    UI_Activity_Equipment,			// 装备领取活动
    UI_Activity_Equipment_Finish, 		// 装备领取

    UI_Line,                        // Line 好友
    UI_ACTIVITY_CRGOLD_CARD,        // 持续武将.
    UI_ACTIVITY_CRGOLD_DRAWCARD,    // 持续武将获取武将.
	/// <summary>
	/// Serves two roles: the "no panel" result of GetStackTopUIType, and the length of the pool and
	/// flag arrays. The index guards in the private helpers reject it because they test index &gt;=
	/// UI_NONE.
	/// </summary>
	UI_NONE = 810
};

public class UIManager : Singleton<UIManager>
{
    /// <summary>
    /// Three flags for popups that are loaded outside the stack. Each is set when its popup is
    /// loaded and cleared only when the matching On.../Close... method is called. GetTopUI and
    /// AnyNotFullUIIsOpen read them.
    /// </summary>
    bool m_bIsSelectCardOpen = false;
    bool m_bIsSelectWeaponOpen = false;
    bool m_bIsAskConfirmOpen = false;
    /// <summary>
    /// Public, so other code can also read or reset it directly, unlike the other popup flags.
    /// </summary>
    public bool m_bIsMessageOpen = false;
    /// <summary>
    /// Holds a value only while this manager has disabled Camera.main. ControlMainCamera uses null
    /// to mean "not suppressed", and a held reference as the camera it must turn back on.
    /// </summary>
    Camera _mainCamera = null;
	/// <summary>
	/// Loaded on the first ShowNoticeUI call and reused afterwards. It is kept outside the pool, so
	/// ClearUI does not destroy it.
	/// </summary>
	GameObject m_kNoticeUI = null;    // 公告界面
	
	/// <summary>
	/// Maps each type to its prefab resource path. Init fills it with Dictionary.Add, which throws
	/// ArgumentException on a repeated key, so Init must run only once per instance.
	/// </summary>
	public Dictionary<FULLSCREENUI, string> m_strPrefabName = new Dictionary<FULLSCREENUI, string>();		// 全屏界面的名字
	/// <summary>
	/// The last element is the top. ShowUI removes a type before adding it, so each type appears at
	/// most once.
	/// </summary>
	List<FULLSCREENUI> m_fullScreenUIStack = new List<FULLSCREENUI>();										// 全屏界面的堆栈

	
	/// <summary>
	/// One slot per enum value. A non-null slot means an instance exists, whether visible or hidden
	/// beneath another panel. DestroyObj and ClearUI set slots back to null.
	/// </summary>
	GameObject[] m_kUIObjPool = new GameObject[(int)FULLSCREENUI.UI_NONE];			// 判断ui是否打开

    /// <summary>
    /// Flags the types that, while they are on top of the stack, make ControlMainCamera disable the
    /// main camera. Every type not set in the constructor defaults to false.
    /// </summary>
    private readonly bool[] FULLSCREEN_UI_FROM_MAIN = new bool[(int)FULLSCREENUI.UI_NONE];  // 是否由主场景打开

    /// <summary>
    /// Only fills the camera flags. UI_MAIN stays false, so returning to the main panel re-enables
    /// the camera.
    /// </summary>
    public UIManager()
    {
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_TUITU] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_BUZHEN] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_BUDUI] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_TECH] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_LOTTERY_CARD] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_CARD_BROWSE] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_PICK_FIRST_CARD] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_RES_PRODUCE] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_SHOP] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_CARD_SHOP] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_ACTIVITY_BASE] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_FRIEND] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_ARENA] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_AdvStar] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_FiveStarView] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_Weapon] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_CHAT] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_Competitor] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_CupTeam] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_CupMessage] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_CupDetail] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_CARD_SMRITI] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_BOSS_CHALLENGE] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_KakaoRank] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_KakaoFlaunt] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_Guild_Scene] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_Lottery_Mode] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_FiveCards] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_KakaoRank] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_KakaoFlaunt] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_Card_Operation] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_Weapon_Operation] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_Robot] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_Guild_War_Join] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_Guild_War_Compition] = true;
        FULLSCREEN_UI_FROM_MAIN[(int)FULLSCREENUI.UI_Guild_War_Battle] = true;
    }

    /// <summary>
    /// These are the names Unity gives instantiated copies of the popup prefabs, which is why each
    /// has the "(Clone)" suffix. GetTopUI searches them in this order and returns the first one
    /// found, so the order sets priority when several popups are open at once.
    /// </summary>
    static string[] m_strSpecialUI = 
    {
        "UI_NOTICE_Prefab(Clone)",              // 公告
        "UI_MessageBox_Prefab(Clone)",          // 通用提示框
        "UI_MessageBox_Confirm_Prefab(Clone)",  // 带确定框提示

        "UI_CARD_SELECT_LIST_Prefab(Clone)",   // 武将选择列表

        "UIWeaponListPrefab(Clone)",            // 神兵选择列表
    };

    /// <summary>
    /// Must run before the first ShowUI that has to create an instance. CreateObj indexes this
    /// dictionary directly, and an unregistered type would throw KeyNotFoundException there.
    /// </summary>
    public void Init()
	{
		m_strPrefabName.Add(FULLSCREENUI.UI_MAIN, "UI/UI_MAIN_Prefab");
		m_strPrefabName.Add(FULLSCREENUI.UI_TUITU, "UI/UI_TUITU_Prefab");
		m_strPrefabName.Add(FULLSCREENUI.UI_BUZHEN, "UI/UI_BUZHEN_Prefab");
		m_strPrefabName.Add(FULLSCREENUI.UI_BUDUI, "UI/UI_BUDUI_Prefab");
		m_strPrefabName.Add(FULLSCREENUI.UI_TECH, "UI/UI_TECH_Prefab");
		m_strPrefabName.Add(FULLSCREENUI.UI_LOTTERY_CARD, "UI/UI_CARD_LOTTERY_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_CARD_BROWSE, "UI/UI_CARD_BROWSE_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_PICK_FIRST_CARD, "UI/UI_PICK_FIRST_CARD_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_ADVENTURE, "UI/UI_ADVENTURE_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_RES_PRODUCE, "UI/UI_RES_PRODUCE_SYS_NEW_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_BOSS_CHALLENGE, "UI/UI_Challenge_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_SHOP, "UI/UI_store_Prefab");
		m_strPrefabName.Add(FULLSCREENUI.UI_CONVERSATION, "UI/UI_CONVERSATION_Prefab");
		m_strPrefabName.Add(FULLSCREENUI.UI_Dialog, "UI/UI_DIALOG_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_CARD_SHOP, "UI/UI_CARD_SHOP_Prefab");
		m_strPrefabName.Add(FULLSCREENUI.UI_CHAR_INFO, "UI/UI_CHAR_INFO_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_HELP, "UI/UI_HELP_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_ACTIVITY_BASE, "UI/UI_huodong_Base_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_ACTIVITY_GOLD_CARD, "UI/UI_ACTIVITY_SJK_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_DEFEAT_GUIDE, "UI/UI_DEFEAT_GUIDE_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_FRIEND, "UI/UI_FRIEND_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_MAIL, "UI/UI_Mail_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_CHAT, "UI/UI_Chat_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_ACTIVITY_PROMPT, "UI/UI_ACTIVITY_PROMPT_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_ARENA, "UI/UI_Arena_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_CONFIG, "UI/UI_CONFIG_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_REMOTE_PLAYER, "UI/UI_REMOTEPLAYERINFO_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_CARD_SMRITI, "UI/UI_SMRITI_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_LOTTERY_STONE, "UI/UI_LotteryStone_Prefab");

        m_strPrefabName.Add(FULLSCREENUI.UI_Activity_YellowBattle, "UI/UI_YellowBattle_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Evaluate, "UI/UI_Evaluate_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Rebate, "UI/UI_Rebate_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_AdvStar, "UI/UI_AdvanceStar_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_FiveStarView, "UI/UI_FiveStar_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Weapon, "UI/UI_Weapon_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Invite, "UI/UI_Invite_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_RichCard, "UI/UI_Activity_RichCard_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Inherit_Set, "UI/UI_Inherit_Set_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_LotteryWeapon, "UI/UI_Lottery_Weapon_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_SMarket, "UI/UI_SMarket_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Ranking, "UI/UI_Ranking_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Guild_List, "UI/UI_Guild_List");
        m_strPrefabName.Add(FULLSCREENUI.UI_Guild_Info, "UI/UI_Guild_Info");
        m_strPrefabName.Add(FULLSCREENUI.UI_Guild_Tech, "UI/UI_Guild_Tech");
        m_strPrefabName.Add(FULLSCREENUI.UI_Guild_Activity, "UI/UI_Guild_Activity");
        m_strPrefabName.Add(FULLSCREENUI.UI_Guild_Member, "UI/UI_Guild_Member");
        m_strPrefabName.Add(FULLSCREENUI.UI_Competitor, "UI/UI_Competitor_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_CupTeam, "UI/UI_TeamView_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_WarSituation, "UI/UI_WarSituation_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Dispatch, "UI/UI_Dispatch_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Event, "UI/UI_Event_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_KakaoFriend, "UI/UI_KakaoInvite_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_KakaoRank, "UI/UI_KaKaoRanking_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_KakaoFlaunt, "UI/UI_KAKAOFlaunt_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Guild_Scene, "UI/UI_Guild_Scene");
        m_strPrefabName.Add(FULLSCREENUI.UI_Lottery_Mode, "UI/UI_LOTTERY_MODE_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_FiveCards, "UI/UI_FiveCards_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Card_Operation, "UI/UI_Card_Operation_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Weapon_Operation, "UI/UI_Weapon_Operation_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Robot, "UI/UI_Robot_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Guild_War, "UI/UI_GuildWar_Info_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Guild_War_Join, "UI/UI_Guild_WarJoin_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Guild_War_Compition, "UI/UI_GuildWar_Competition_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Guild_War_Battle, "UI/UI_Guild_War_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_EquipmentUpgrade, "UI/UI_EquipmentUpgrade_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Activity_Equipment, "UI/UI_Activity_Equipment_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Activity_Equipment_Finish, "UI/UI_Activity_Equipment_Finish_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_Line, "UI/UI_LineFriend_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_ACTIVITY_CRGOLD_CARD, "UI/UI_ACTIVITY_CRSJK_Prefab");
        m_strPrefabName.Add(FULLSCREENUI.UI_ACTIVITY_CRGOLD_DRAWCARD, "UI/UI_CRGoldCardLOTTERY_Prefab");
    }
    /// <summary>
    /// 获取栈顶界面对象
    /// </summary>
    /// <returns></returns>
    public GameObject GetStackTopUIObj()
	{
		// An empty stack gives null. So does a top type whose pool slot is empty.
		if(m_fullScreenUIStack.Count == 0)
		{
            return null;
		}

        return GetUIObject(m_fullScreenUIStack[m_fullScreenUIStack.Count - 1]);
	}

    public FULLSCREENUI GetStackTopUIType()
    {
        if(m_fullScreenUIStack.Count == 0)
        {
            // UI_NONE is the empty-stack sentinel; callers such as GetTopUI compare against it.
            return FULLSCREENUI.UI_NONE;
        }

        return m_fullScreenUIStack[m_fullScreenUIStack.Count - 1];
    }

	/// <summary>
	/// 该全屏界面是否打开着
	/// </summary>
	/// <param name="uiType"></param>
	/// <returns></returns>
    public bool IsUIOpen(FULLSCREENUI uiType)
	{
	    // Returns true only if an instance exists and its own active flag is set. A panel hidden
	    // under another by ShowUI returns false here but true from IsUIOpened. activeSelf ignores
	    // the state of parent objects.
	    GameObject go = m_kUIObjPool[(int)uiType];

        if (go != null && go.activeSelf)
		{
			return true;
		}

        return false;
	}

    public bool IsUIOpened(FULLSCREENUI uiType)
    {
        // Returns true whenever an instance exists, active or hidden.
        GameObject go = m_kUIObjPool[(int)uiType];

        if (go != null)
        {
            return true;
        }

        return false;
    }

	/// <summary>
	/// 是否有其他的全屏界面打开着
	/// </summary>
	/// <returns></returns>
	public bool AnyFullSceenUIOpen()
	{
		// UI_MAIN is skipped. Stacked panels that ShowUI has hidden do not count, because only
		// active instances make this return true.
		foreach(FULLSCREENUI eUI in m_fullScreenUIStack)
		{
			if(eUI != FULLSCREENUI.UI_MAIN && m_kUIObjPool[(int)eUI].activeSelf)
			{
				return true;
			}
		}
        return false;
	}

    /// <summary>
    /// 提示等不能打开
    /// </summary>
    /// <returns></returns>
    public bool AnyNotInListScreenOpen()
    {
        // The whitelist of panels that may be open at the same time as the checked action. The
        // loop returns true at the first stack entry that is either missing from this list or in
        // the list but inactive. Example: stack [UI_MAIN, UI_CHAT], both active after ShowChatUI,
        // gives false; stack [UI_MAIN, UI_SHOP] gives true when it reaches UI_SHOP.
        FULLSCREENUI[] FullScreenRegion = 
        {
            FULLSCREENUI.UI_MAIN,
            FULLSCREENUI.UI_Dialog,
            FULLSCREENUI.UI_CONVERSATION,
            FULLSCREENUI.UI_CHAR_INFO,
            FULLSCREENUI.UI_ADVENTURE,

            FULLSCREENUI.UI_CHAT,

            FULLSCREENUI.UI_Event
        };

        foreach(FULLSCREENUI eUI in m_fullScreenUIStack)
        {
            bool bExsit = false;

            for (int i = 0;i < FullScreenRegion.Length; i ++ )
            {
                if (eUI == FullScreenRegion[i] && m_kUIObjPool[(int)eUI].activeSelf)
                {
                    bExsit = true;
                    break;
                }
            }

            if (!bExsit)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 显示全屏界面(掺杂预加载部分)
    /// </summary>
    /// <param name="uiType">UI类型</param>
    /// <param name="bHideFrontUI">是否隐藏前面的UI</param>
    /// <returns></returns>
    public GameObject ShowUI(FULLSCREENUI uiType, bool bHideFrontUI)
	{
		// Hides the current top before the new type is stacked. If the type being shown is already
		// on top, it is hidden here and then reactivated below.
		if(bHideFrontUI && m_fullScreenUIStack.Count > 0)
		{
            GameObject go = GetUIObject(m_fullScreenUIStack[m_fullScreenUIStack.Count-1]);

			// A top panel that carries a UIDispatch component is left visible underneath the new
			// one.
			if(go && go.GetComponent<UIDispatch>() == null)
			    go.SetActive(false);
		}

		//同类型处理
		m_fullScreenUIStack.Remove(uiType);
		m_fullScreenUIStack.Add(uiType);
		// Listeners are told the new type before its instance is activated or created.
		MessageHelper.Broadcast<FULLSCREENUI>(MessageName.MN_CurrentFullscreenUIChanged, uiType);
        
        GameObject uiObj = GetUIObject(uiType);
        
		//根据类型加载
		if(uiObj != null)
        {
			// A reused instance is only reactivated, so it keeps whatever state it had when it was
			// hidden.
			uiObj.SetActive(true);
		}
		else
        {
            // CreateObj loads the registered prefab and stores the result in the pool slot for the
            // type.
            uiObj = CreateObj(uiType);
		}

		// Turns off the first Camera and the first UICamera found on the panel or its children.
		Camera camera = uiObj.GetComponentInChildren<Camera>();
		if(camera != null)
		{
			camera.enabled = false;
		}
		UICamera uiCamera = uiObj.GetComponentInChildren<UICamera>();
		if(uiCamera != null)
		{
			uiCamera.enabled = false;
		}

        return uiObj;
	}

    /// <summary>
    /// Looks only at the top of the stack. With an empty stack, eType is UI_NONE, whose index 810
    /// equals the array length, so the first test fails and the restore branch runs. Example: MAIN
    /// → TUITU disables the camera; closing TUITU leaves MAIN on top, which is not flagged, so the
    /// camera is enabled again.
    /// </summary>
    private void ControlMainCamera()
    {
        FULLSCREENUI eType = FULLSCREENUI.UI_NONE;
        if (m_fullScreenUIStack.Count > 0)
        {
            eType = m_fullScreenUIStack[m_fullScreenUIStack.Count - 1];
        }

        if (FULLSCREEN_UI_FROM_MAIN.Length > (int)eType && FULLSCREEN_UI_FROM_MAIN[(int)eType])
        {
            // Capturing only while no camera is held means consecutive flagged panels keep the
            // same disabled camera.
            if (_mainCamera == null)
            {
                _mainCamera = Camera.main;
                // The reference must be stored before disabling, because Camera.main only returns
                // enabled cameras. Once disabled, this camera could not be found again through
                // Camera.main.
                _mainCamera.enabled = false;
            }
        }
        else if (_mainCamera != null)
        {
            _mainCamera.enabled = true;
            _mainCamera = null;
        }
    }

    /// <summary>
    /// Integer entry point: casts the number to FULLSCREENUI, shows the panel through the
    /// one-argument ShowUI, and returns what ScriptMgr gives back for the resulting object. HideUI
    /// is the matching integer close.
    /// </summary>
    public object ShowScriptUi(int uiType)
    {
		return Singleton<ScriptMgr>.Instance().GetLuaScript(ShowUI((FULLSCREENUI)uiType));
    }

	/// <summary>
	/// 显示全屏界面
	/// </summary>
	/// <param name="uiType"></param>
	/// <returns></returns>
    public GameObject ShowUI(FULLSCREENUI uiType)
	{ 
		// Player name bars are hidden for any panel except the main one. CloseUI shows them again
		// for every type.
		if(UIPlayerNameBarMgr.Instance != null && uiType != FULLSCREENUI.UI_MAIN)
        {
            UIPlayerNameBarMgr.Instance.ShowAll(false);
        }

        // Always hides the previous top. The cameras are then disabled again on the returned
        // object.
        GameObject Obj = ShowUI(uiType,true);
     

        Camera camera2 = Obj.GetComponentInChildren<Camera>();
        if (camera2 != null)
        {
            camera2.enabled = false;
        }
        UICamera uiCamera2 = Obj.GetComponentInChildren<UICamera>();
        if (uiCamera2 != null)
        {
            uiCamera2.enabled = false;
        }

        // Only this overload and CloseUI update the main camera. Callers that use the two-argument
        // ShowUI directly, such as ShowHelpUI, ShowChatUI, ShowDefeatUI and ShowLotteryWeapon,
        // change neither the main camera nor the name bars.
        ControlMainCamera();
        return Obj;
    }

	/// <summary>
	/// 清除全屏界面堆栈
	/// </summary>
	public void ClearUI()
	{
		// Empties the stack and destroys every pooled instance, then fires the clear notification,
		// unloads unused assets and forces a collection. The notice panel, the popup flags and any
		// held main camera live outside the pool and are left as they are.
		m_fullScreenUIStack.Clear();
		for(int i = 0; i < m_kUIObjPool.Length; ++i)
        {
			GameObject.Destroy(m_kUIObjPool[i]);
			m_kUIObjPool[i] = null;
		}
        MessageDispatcher.Instance().FireOnClearUI();
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

	/// <summary>
	/// 关闭全屏界面
	/// </summary>
	/// <param name="uiType"></param>
	/// <param name="bShowFrontUI"></param>
	public void CloseUI(FULLSCREENUI uiType, bool bShowFrontUI)
	{
        // Name bars are shown again whichever type is being closed.
        if ( UIPlayerNameBarMgr.Instance != null )
        {
            UIPlayerNameBarMgr.Instance.ShowAll(true);
        }

		// Removes the type wherever it sits, not only from the top. Closing a middle entry still
		// runs the reactivation below on whatever is on top.
		m_fullScreenUIStack.Remove(uiType);
		// The closed panel is destroyed, not pooled, so the next ShowUI for this type loads the
		// prefab again.
		DestroyObj(uiType);

		FULLSCREENUI bufUI = FULLSCREENUI.UI_NONE;
		//激活下一个全屏界面
		if(m_fullScreenUIStack.Count > 0)
		{
			// When bShowFrontUI is false, a panel underneath that ShowUI hid stays hidden, and no
			// change message is sent.
			if(bShowFrontUI)
			{
				bufUI = m_fullScreenUIStack[m_fullScreenUIStack.Count-1];
				GetUIObject(bufUI).SetActive(true);
				MessageHelper.Broadcast(MessageName.MN_CurrentFullscreenUIChanged, bufUI);
			}
		}

		ControlMainCamera();

        // Runs after every close, so each close also triggers an asset unload and a GC pass.
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

	/// <summary>
	/// 一般用来关闭窗口
	/// </summary>
	/// <param name="uiType"></param>
	public void CloseUI(FULLSCREENUI uiType)
	{
		CloseUI(uiType, true);
    }

    public void HideUI(int uiType)
    {
        CloseUI((FULLSCREENUI)uiType, true);
    }

	/// <summary>
	/// Does nothing for an out-of-range index, a missing instance, or an instance already in the
	/// requested state.
	/// </summary>
	private void SetObjActive(FULLSCREENUI uiType, bool bActive)
	{
		int index = (int)uiType;
		if(index >= (int)FULLSCREENUI.UI_NONE)
		{
			return;
		}
	 
		GameObject go = m_kUIObjPool[index];
		if(go == null)
		{
			return;
		}
		if(go.activeSelf == bActive)     // 是否执行 返回
		{
			return;
		}
		go.SetActive(bActive);
	}

	/// <summary>
	/// The slot is cleared after Destroy, so IsUIOpened reports false from this point. Closing a
	/// type with no instance only logs a warning.
	/// </summary>
	private void DestroyObj(FULLSCREENUI uiType)
	{
		//不清其他的显示信息
		int index = (int)uiType;
		if(index >= (int)FULLSCREENUI.UI_NONE)
		{
			return;
		}

		GameObject go = m_kUIObjPool[index];
		if(go == null)
		{
            Debug.LogWarning("UI: " + uiType + " is null, can not destroy");
			return;
		}
		GameObject.Destroy(go);
		m_kUIObjPool[index] = null;
    }

	/// <summary>
	/// Refuses to overwrite an existing instance: it logs an error and returns null instead of
	/// loading a second copy.
	/// </summary>
	private GameObject CreateObj(FULLSCREENUI uiType)
	{
		//不清其他的显示信息
		int index = (int)uiType;
		if(index >= (int)FULLSCREENUI.UI_NONE)
		{
			return null;
		}

		GameObject go = m_kUIObjPool[index];
		if(go != null)
		{
            Debug.LogError("Obj pool is contain: " + uiType + " can not create again");
			return null;
		}
		m_kUIObjPool[index] = ResourceMgr.LoadUIResources(m_strPrefabName[uiType]);
		return m_kUIObjPool[index];
    }

	/// <summary>
	/// Returns null for out-of-range indices and for empty slots; otherwise returns the pooled
	/// object, active or hidden.
	/// </summary>
	private GameObject GetUIObject(FULLSCREENUI uiType)
	{
		int index = (int)uiType;
		if(index >= (int)FULLSCREENUI.UI_NONE)
		{
			return null;
		}

		GameObject go = m_kUIObjPool[(int)uiType];
		if(go == null)
		{
			return null;
		}
		return go;
	}

	/// <summary>
	/// 显示主界面
	/// </summary>
	/// <returns></returns>
	public GameObject ShowMainUI()
	{
		return ShowUI(FULLSCREENUI.UI_MAIN);
	}

	/// <summary>
	/// 关闭主界面
	/// </summary>
	public void CloseMainUI()
	{
		CloseUI(FULLSCREENUI.UI_MAIN);
	}

	/// <summary>
	/// 显示推图
	/// </summary>
	/// <returns></returns>
	public GameObject ShowTuituUI()
	{
		return ShowUI(FULLSCREENUI.UI_TUITU);
	}

	/// <summary>
	/// 关闭推图
	/// </summary>
	public void CloseTuituUI()
	{
		CloseUI(FULLSCREENUI.UI_TUITU);
    }
	/// <summary>
	/// 显示PVP玩家阵型
	/// </summary>
	/// <returns></returns>
	public GameObject ShowBuzhenPVPUI()
	{
        // The battle type is assigned after ShowUI has already activated the panel. Code in
        // UIBuzhenMain that runs during activation sees the previous value, while later code sees
        // this one. A reused instance keeps its old m_nLevel, since this variant does not set it.
        GameObject Obj = ShowUI(FULLSCREENUI.UI_BUZHEN);
        UIBuzhenMain BuzhenUI = Obj.GetComponent<UIBuzhenMain>();
        BuzhenUI.m_eBattleType = EBattleType.EBT_PVP;

		return Obj;
	}

	/// <summary>
	/// 显示普通关卡玩家阵型
	/// </summary>
	/// <returns></returns>
	public GameObject ShowBuzhenUI( int nSelectedLevel )
	{
		GameObject Obj = ShowUI(FULLSCREENUI.UI_BUZHEN);
		
		UIBuzhenMain BuzhenUI = Obj.GetComponent<UIBuzhenMain>();
		// The PVE, challenge and activity variants differ only in the battle type they set
		// alongside the level.
		BuzhenUI.m_nLevel = nSelectedLevel;
		BuzhenUI.m_eBattleType = EBattleType.EBT_PVE;
		
		return Obj;
	}
	
	/// <summary>
	/// 显示挑战关卡玩家阵型
	/// </summary>
	/// <returns></returns>
	public GameObject ShowChallengeBuzhenUI( int nSelectedLevel )
	{
		GameObject Obj = ShowUI(FULLSCREENUI.UI_BUZHEN);
		
		UIBuzhenMain BuzhenUI = Obj.GetComponent<UIBuzhenMain>();
		BuzhenUI.m_nLevel = nSelectedLevel;
		BuzhenUI.m_eBattleType = EBattleType.EBT_Challenge;
		
		return Obj;
	}
	
	/// <summary>
	/// The battle type comes from the caller, and SetConfigMode is called after it is set.
	/// </summary>
	public GameObject ShowBuzhenSkillConfig( EBattleType eType )
	{
		GameObject Obj = ShowUI(FULLSCREENUI.UI_BUZHEN);
		UIBuzhenMain BuzhenUI = Obj.GetComponent<UIBuzhenMain>();
		BuzhenUI.m_eBattleType = eType;
		BuzhenUI.SetConfigMode();
		return Obj;
	}

	/// <summary>
	/// 显示活动关卡玩家阵型
	/// </summary>
	/// <returns></returns>
	public GameObject ShowBuzhenActivityUI( int nSelectedLevel )
	   {
		GameObject Obj = ShowUI(FULLSCREENUI.UI_BUZHEN);
		
		UIBuzhenMain BuzhenUI = Obj.GetComponent<UIBuzhenMain>();
		BuzhenUI.m_nLevel = nSelectedLevel;
		BuzhenUI.m_eBattleType = EBattleType.EBT_Activity;
		
		return Obj;
	}

    /// <summary>
    /// 显示争霸赛玩家阵型
    /// </summary>
    /// <returns></returns>
    public GameObject ShowBuzhenCompetitor(   )
    {
        GameObject Obj = ShowUI( FULLSCREENUI.UI_BUZHEN );

        UIBuzhenMain BuzhenUI = Obj.GetComponent<UIBuzhenMain>();
        BuzhenUI.m_eBattleType = EBattleType.EBT_Competitor;

        return Obj;
    }

	/// <summary>
	/// 关闭关卡玩家阵型
	/// </summary>
	public void CloseBuzhenUI()
	{
		CloseUI(FULLSCREENUI.UI_BUZHEN);
	}


	/// <summary>
	/// 显示部队界面
	/// </summary>
	/// <returns></returns>
	public GameObject ShowBuduiUI( EBattleType battleType = EBattleType.EBT_None )
	{
		// With no argument, UIBudui.Init receives EBattleType.EBT_None.
		GameObject Obj = ShowUI(FULLSCREENUI.UI_BUDUI);

        Obj.GetComponent<UIBudui>().Init(battleType);

		return Obj;

	}

	/// <summary>
	/// 关闭部队界面
	/// </summary>
	public void CloseBuduiUI()
	{
		CloseUI(FULLSCREENUI.UI_BUDUI);
	}
	
	public GameObject ShowAdvStarUI()
	{
		GameObject Obj = ShowUI(FULLSCREENUI.UI_AdvStar);
		
		return Obj;
	}
	
	/// <summary>
	/// 武将进阶界面
	/// </summary>
	public void CloseAdvStarUI()
	{
		CloseUI(FULLSCREENUI.UI_AdvStar);
	}
	
	public GameObject ShowFiveStarViewUI()
	{
		GameObject Obj = ShowUI(FULLSCREENUI.UI_FiveStarView);
		return Obj;
	}
	
	public void CloseFiveStarViewUI()
	{
		CloseUI(FULLSCREENUI.UI_FiveStarView);
	}
	
	public GameObject ShowWeaponUI()
	{
		GameObject obj = ShowUI(FULLSCREENUI.UI_Weapon);
		return obj;
	}
	
	public void CloseWeaponUI()
	{
		CloseUI(FULLSCREENUI.UI_Weapon);
	}
    
    public GameObject ShowSMarketUI(int iMarketID)
    {
        GameObject obj = ShowUI(FULLSCREENUI.UI_SMarket);
        // The market ID is applied only when ShowUI returned an object.
        if (obj != null)
        {
            obj.gameObject.GetComponent<UISMarket>().SetMarketID(iMarketID);
        }
        return obj;
    }
    
    public void CloseSMarketUI()
    {
        CloseUI(FULLSCREENUI.UI_SMarket);
    }
	
	/// <summary>
	/// 显示兵术界面
	/// </summary>
	/// <returns></returns>
	public GameObject ShowSoldierTechUI()
	{
        GameObject Obj = ShowUI(FULLSCREENUI.UI_TECH);

		return Obj;
	}

	/// <summary>
	/// 关闭兵术界面
	/// </summary>
	public void CloseSoldierTechUI()
	{
		CloseUI(FULLSCREENUI.UI_TECH);
	}

	/// <summary>
	/// 显示卡牌抽卡界面
	/// </summary>
	/// <returns></returns>
	public GameObject ShowLotteryCardUI()
	{
        GameObject Obj = ShowUI(FULLSCREENUI.UI_LOTTERY_CARD);

		return Obj;
	}

	
	/// <summary>
	/// 关闭卡牌抽卡界面
	/// </summary>
	public void CloseLotteryCardUI()
	{
		CloseUI(FULLSCREENUI.UI_LOTTERY_CARD);
	}
    
    /// <summary>
    /// 显示卡牌商店界面
    /// </summary>
    /// <returns></returns>
    public GameObject ShowCardShopUI()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_CARD_SHOP);

        return Obj;
    }


    /// <summary>
    /// 关闭卡牌商店界面
    /// </summary>
    public void CloseCardShopUI()
    {
        CloseUI(FULLSCREENUI.UI_CARD_SHOP);
    }

    /// <summary>
    /// 卡牌展现界面
    /// </summary>
    /// <returns></returns>
    public GameObject ShowCardBrowseUI()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_CARD_BROWSE);

        return Obj;
    }

    /// <summary>
    /// 关闭卡牌显示
    /// </summary>
    public void CloseCardBrowseUI()
    {
        CloseUI(FULLSCREENUI.UI_CARD_BROWSE);
    }

    /// <summary>
    /// 关于选卡的界面.
    /// </summary>
    /// <returns>对应的界面.</returns>
    public GameObject ShowPickFirstCardUI()
    {
        return ShowUI(FULLSCREENUI.UI_PICK_FIRST_CARD);
    }

    /// <summary>
    /// 关闭开始选卡界面.
    /// </summary>
    public void ClosePickFirstCardUI()
    {
        CloseUI(FULLSCREENUI.UI_PICK_FIRST_CARD);
    }

	/// <summary>
	/// 显示奇遇
	/// </summary>
	/// <returns></returns>
	public GameObject ShowAdventureUI()
	{
        return ShowUI(FULLSCREENUI.UI_ADVENTURE);
	}

	/// <summary>
	/// 关闭奇遇界面
	/// </summary>
	public void CloseAdventureUI(sanguoprotocol.SCAdventureResult kResult)
	{
		// The broadcast goes out after the panel has been destroyed and the stack has moved on, so
		// listeners already see the new top.
		CloseUI(FULLSCREENUI.UI_ADVENTURE);
        MessageHelper.Broadcast(MessageName.MN_FinishedAdventure, kResult);
    }

    /// <summary>
    /// 显示活动状态界面.
    /// </summary>
    /// <returns></returns>
    public GameObject ShowEventUI()
    {
        return ShowUI(FULLSCREENUI.UI_Event);
    }

    /// <summary>
    /// 关闭活动界面.
    /// </summary>
    public void CloseEventUI()
    {
        CloseUI(FULLSCREENUI.UI_Event);
    }

	/// <summary>
	/// 显示对话界面
	/// </summary>
	/// <returns></returns>
	public GameObject ShowConversationUI()
	{
        GameObject Obj = ShowUI(FULLSCREENUI.UI_CONVERSATION);
        return Obj;
	}

	/// <summary>
	/// 关闭对话界面
	/// </summary>
	public void CloseConversationUI()
	{
		CloseUI(FULLSCREENUI.UI_CONVERSATION);
	}

	/// <summary>
	/// 显示人物界面
	/// </summary>
	/// <returns></returns>
	public GameObject ShowCharInfoUI()
	{
        GameObject Obj = ShowUI(FULLSCREENUI.UI_CHAR_INFO);

        return Obj;
	}

	/// <summary>
	/// 关闭人物界面
	/// </summary>
	public void CloseCharInfoUI()
	{
		CloseUI(FULLSCREENUI.UI_CHAR_INFO);
    }

    /// <summary>
    /// 显示 配置选项.
    /// </summary>
    /// <returns></returns>
    public GameObject ShowConfigUI()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_CONFIG);

        return Obj;
    }

    /// <summary>
    /// 关闭配置选项.
    /// </summary>
    public void CloseConfigUI()
    {
        CloseUI(FULLSCREENUI.UI_CONFIG);
    }

	/// <summary>
	/// 邀请码
	/// </summary>
	/// <returns></returns>
	public GameObject ShowInviteUI()
	{
		GameObject Obj = ShowUI(FULLSCREENUI.UI_Invite);
		
		return Obj;
	}
	
	public void CloseInviteUI()
	{
		CloseUI(FULLSCREENUI.UI_Invite);
	}
	
	/// <summary>
	/// 显示远程玩家信息
	/// </summary>
	/// <returns></returns>
	public GameObject ShowRemotePlayerUI()
	{
		return ShowUI(FULLSCREENUI.UI_REMOTE_PLAYER);
	}

	/// <summary>
	/// 关闭远程玩家信息
	/// </summary>
	public void CloseRemotePlayerUI()
	{
		CloseUI(FULLSCREENUI.UI_REMOTE_PLAYER);
	}

    /// <summary>
    /// 显示选择武将界面
    /// </summary>
    /// <returns></returns>
    public GameObject ShowSelectCardUI()
    {
        // Loads at most one card list at a time: while the flag is set this returns null. The flag
        // is cleared only by OnCloseSelectCardUI, so whoever closes the list must call it or later
        // calls keep returning null. The list is not stacked or pooled.
        if(m_bIsSelectCardOpen)
        {
            return null;
        }
        
        GameObject pAdventure = ResourceMgr.LoadUIResources("UI/UI_CARD_SELECT_LIST_Prefab");

        m_bIsSelectCardOpen = true;

        return pAdventure;
    }
    /// <summary>
    /// 关闭卡牌选择界面
    /// </summary>
    public void OnCloseSelectCardUI()
    {
        m_bIsSelectCardOpen = false;
    }

    /// <summary>
    /// 显示确定界面.
    /// </summary>
    /// <returns></returns>
    public GameObject ShowConfirmAskUI()
    {
        // Each call loads a new confirm box; there is no single-instance guard as there is for the
        // selection lists. The parameterless overload leaves Init to the caller.
        GameObject Obj = ResourceMgr.LoadUIResources("UI/UI_MessageBox_Confirm_Prefab");
        m_bIsAskConfirmOpen = true;
        return Obj;
    }

    /// <summary>
    /// 显示确定界面.
    /// </summary>
    /// <returns></returns>
    public GameObject ShowConfirmAskUI(string strAskDesc)
    {
        GameObject Obj = ResourceMgr.LoadUIResources("UI/UI_MessageBox_Confirm_Prefab");

        Obj.GetComponent<UIMessageBoxConfirm>().Init(strAskDesc, string.Empty, 1);
        m_bIsAskConfirmOpen = true;
        return Obj;
    }

    public GameObject ShowConfirmAskUI(string strAskDesc, UIMessageBoxConfirm.OnConfirm FuncConfirm, UIMessageBoxConfirm.OnCancel FuncCancel)
    {
        GameObject Obj = ResourceMgr.LoadUIResources("UI/UI_MessageBox_Confirm_Prefab");

        Obj.GetComponent<UIMessageBoxConfirm>().Init(strAskDesc, string.Empty, 1);
        m_bIsAskConfirmOpen = true;

        // The callbacks are subscribed after Init has run on the same component.
        Obj.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += FuncConfirm;
        Obj.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += FuncCancel;

        return Obj;
    }

    public GameObject ShowConfirmAskUI(string strAskDesc, string strBtnText, UIMessageBoxConfirm.OnConfirm FuncConfirm, UIMessageBoxConfirm.OnCancel FuncCancel)
    {
        GameObject Obj = ResourceMgr.LoadUIResources("UI/UI_MessageBox_Confirm_Prefab");

        // Differs from the three-argument overload only in passing strBtnText and 2 to Init, where
        // that overload passes an empty string and 1.
        Obj.GetComponent<UIMessageBoxConfirm>().Init(strAskDesc, strBtnText, 2);
        m_bIsAskConfirmOpen = true;

        Obj.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += FuncConfirm;
        Obj.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += FuncCancel;

        return Obj;
    }

    /// <summary>
    /// 确定界面关闭.
    /// </summary>
    public void OnCloseConfirmAskUI()
    {
        m_bIsAskConfirmOpen = false;
    }

    /// <summary>
    /// 显示消息提示
    /// </summary>
    /// <param name="strMessage"></param>
    /// <returns></returns>
    public GameObject ShowMessageUI(string strMessage)
    {
        // Forwards a null callback and empty extra text to the three-argument overload.
        return ShowMessageUI(strMessage, null, string.Empty);
    }

    public GameObject ShowMessageUI(string strMessage, UIMessageBox.OnExternMsgBtnClick kExterFunc)
    { 
        GameObject pObj = ResourceMgr.LoadUIResources("UI/UI_MessageBox_Prefab");
       
        pObj.GetComponent<UIMessageBox>().Init(strMessage, kExterFunc);
        m_bIsMessageOpen = true;

        return pObj;
    }

    public GameObject ShowMessageUI(string strMessage, UIMessageBox.OnExternMsgBtnClick kExterFunc, string strExternText)
    {
        GameObject pObj = ResourceMgr.LoadUIResources("UI/UI_MessageBox_Prefab");

        pObj.GetComponent<UIMessageBox>().Init(strMessage, kExterFunc, strExternText);
        m_bIsMessageOpen = true;

        return pObj;
    }

    /// <summary>
    /// 消息盒子关闭.
    /// </summary>
    public void OnCloseMessageUI()
    {
        m_bIsMessageOpen = false;
    }

    /// <summary>
    /// 显示战败引导界面.
    /// </summary>
    /// <param name="bFrontUI">显示前面界面.</param>
    /// <returns></returns>
    public GameObject ShowDefeatUI(bool bFrontUI)
    {
        // One flag serves both purposes. It decides whether the current top is hidden now, and it
        // is stored on the guide component as m_bShowFrontUI.
        GameObject Obj = ShowUI(FULLSCREENUI.UI_DEFEAT_GUIDE, bFrontUI);
        Obj.GetComponent<UIDefeatGuide>().m_bShowFrontUI = bFrontUI;

        return Obj;
    }

    /// <summary>
    /// 关闭战败界面.
    /// </summary>
    /// <param name="bFrontUI"></param>
    public void CloseDefeatUI(bool bFrontUI)
    {
        CloseUI(FULLSCREENUI.UI_DEFEAT_GUIDE, bFrontUI);
    }

    /// <summary>
    /// 显示活动开启提示.
    /// </summary>
    public GameObject ShowActivityOpen(int iActivityID)
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_ACTIVITY_PROMPT);
        Obj.GetComponent<UIActivityPrompt>().SetActivity(iActivityID);

        return Obj;
    }

    /// <summary>
    /// 关闭活动开启提示.
    /// </summary>
    public void CloseActivityOpen()
    {
        CloseUI(FULLSCREENUI.UI_ACTIVITY_PROMPT);
    }

    /// <summary>
    /// 显示引导
    /// </summary>
    public GameObject ShowDefeatUI()
    {
        // The current top is read before showing the guide, because afterwards the guide itself is
        // the top. Passing false keeps that earlier panel visible, and its object is handed to the
        // guide.
        GameObject go = GetStackTopUIObj();
        GameObject Obj = ShowDefeatUI(false);
        Obj.GetComponent<UIDefeatGuide>().m_kFrontUI = go;
        return Obj;
    }

	/// <summary>
	/// 显示卡牌回忆
	/// </summary>
	/// <returns></returns>
	public GameObject ShowSmritiUI()
	{
		GameObject Obj = ShowUI(FULLSCREENUI.UI_CARD_SMRITI);
		
		return Obj;
	}
	
	/// <summary>
	/// 关闭卡牌回忆
	/// </summary>
	public void CloseSmritiUI()
	{
		CloseUI(FULLSCREENUI.UI_CARD_SMRITI);
	}

    /// <summary>
    /// 关闭开启引导界面.
    /// </summary>
    public void CloseDefeatUI()
    {
        CloseDefeatUI(false);
    }

    /// <summary>
    /// 显示装备提示界面.
    /// </summary>
    /// <returns></returns>
    public GameObject ShowWeaponTip()
    {
        GameObject pTip = ResourceMgr.LoadUIResources("UI/UI_Weapon_Tip_Prefab");

        return pTip;
    }

    /// <summary>
    /// 显示提示界面.
    /// </summary>
    /// <returns></returns>
    public GameObject ShowTip()
    {
        GameObject pTip = ResourceMgr.LoadUIResources("UI/UI_Tip_Prefab");
        return pTip;
    }

    /// <summary>
    /// Unlike GetTopUI, this does not include m_bIsSelectWeaponOpen.
    /// </summary>
    public bool AnyNotFullUIIsOpen()
    {
        if (m_bIsSelectCardOpen || m_bIsMessageOpen || m_bIsAskConfirmOpen)
        {
            return true;
        }

       return false;
    }

    /// <summary>
    /// 获取UI栈顶.
    /// </summary>
    /// <returns></returns>
    public GameObject GetTopUI()
    {
        // Popups take priority over the stack. If any popup flag is set, the first clone name
        // found in the scene is returned, or null if none is found. Otherwise the stack top is
        // returned, except when the stack is empty or its top is UI_MAIN. Example: [MAIN] returns
        // null; [MAIN, SHOP] returns the shop object.
        GameObject goUi = null;
        // 特殊预设.
        if (m_bIsSelectCardOpen || m_bIsMessageOpen || m_bIsAskConfirmOpen || m_bIsSelectWeaponOpen)
        {
            for (int i = 0; i < m_strSpecialUI.Length; i ++)
            {
                goUi = GameObject.Find(m_strSpecialUI[i]);
                if(goUi != null)
                {
                    return goUi;
                }
            }
        }
        // 全屏UI.
        else
        {
            if(GetStackTopUIType() != FULLSCREENUI.UI_NONE && GetStackTopUIType() != FULLSCREENUI.UI_MAIN)
            {
                goUi = GetStackTopUIObj();
            }
        }

        return goUi;
    }

    /// <summary>
    /// 显示资源生成界面.
    /// </summary>
    public GameObject ShowResProduceUI()
    {
        return ShowUI(FULLSCREENUI.UI_RES_PRODUCE);
    }

    public void CloseResProduceUI()
    {
        CloseUI(FULLSCREENUI.UI_RES_PRODUCE);
    }

    /// <summary>
    /// 显示帮助界面.
    /// </summary>
    public GameObject ShowHelpUI(UIHelp.HelpItem item)
    {
        // Passing false keeps the panel underneath visible, and the help item is delivered after
        // the panel is shown.
        GameObject pHelp = Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_HELP ,false );
        pHelp.GetComponent<UIHelp>().ReceiveHelpItem(item);
        return pHelp;
    }

    /// <summary>
    /// 显示聊天界面.
    /// </summary>
    public GameObject ShowChatUI()
    {
        GameObject pChat = Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_CHAT, false);
        return pChat;
    }

    public void CloseChatUI()
    {
        // Closes with false to match ShowChatUI, which never hid the panel beneath. Nothing
        // underneath is reactivated and no change message is sent.
        CloseUI(FULLSCREENUI.UI_CHAT, false);
    }

    /// <summary>
    /// 进阶礼包.
    /// </summary>
    /// <returns></returns>
    public GameObject ShowRichCardUI()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_RichCard);
        return Obj;
    }
    
    public void CloseRichCardUI()
    {
        CloseUI(FULLSCREENUI.UI_RichCard);
    }

    /// <summary>
    /// 显示武将抽取界面.
    /// </summary>
    /// <returns></returns>
    public GameObject ShowGoldCardUI()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_ACTIVITY_GOLD_CARD);
        return Obj;
    }

    /// <summary>
    /// 关闭武将抽取界面.
    /// </summary>
    public void CloseGoldCardUI()
    {
        CloseUI(FULLSCREENUI.UI_ACTIVITY_GOLD_CARD);
    }

    /// <summary>
    /// 显示限时武将抽取界面.
    /// </summary>
    /// <returns></returns>
    public GameObject ShowCRGoldCardUI()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_ACTIVITY_CRGOLD_CARD);
        return Obj;
    }

    /// <summary>
    /// 关闭限时武将抽取界面.
    /// </summary>
    public void CloseCRGoldCardUI()
    {
        CloseUI(FULLSCREENUI.UI_ACTIVITY_CRGOLD_CARD);
    }

    /// <summary>
    /// 显示限时获得武将抽取界面.
    /// </summary>
    /// <returns></returns>
    public GameObject ShowCRGoldDrawCardUI()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_ACTIVITY_CRGOLD_DRAWCARD);
        return Obj;
    }

    /// <summary>
    /// 关闭限时获得武将抽取界面.
    /// </summary>
    public void CloseCRGoldDrawCardUI()
    {
        CloseUI(FULLSCREENUI.UI_ACTIVITY_CRGOLD_DRAWCARD);
    }

    public GameObject ShowLotteryStoneUI()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_LOTTERY_STONE);
        return Obj;
    }
    
    public void CloseLotteryStoneUI()
    {
        CloseUI(FULLSCREENUI.UI_LOTTERY_STONE);
    }

    public GameObject ShowYellowBattleUI()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_Activity_YellowBattle);
        return Obj;
    }

    public void CloseYellowBattleUI()
    {
        CloseUI(FULLSCREENUI.UI_Activity_YellowBattle);
    }

    public GameObject ShowLotteryWeapon()
    {
        // Opens without hiding the panel beneath, but CloseLotteryWeapon uses the one-argument
        // CloseUI, which reactivates the new top.
        GameObject Obj = ShowUI(FULLSCREENUI.UI_LotteryWeapon, false);
        return Obj;
    }
    
    public void CloseLotteryWeapon()
    {
        CloseUI(FULLSCREENUI.UI_LotteryWeapon);
    }
    
    public GameObject ShowRanking()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_Ranking);
        return Obj;
    }
    
    public void CloseRanking()
    {
        CloseUI(FULLSCREENUI.UI_Ranking);
    }
    
    public GameObject ShowGuildList()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_Guild_List);
        return Obj;
    }
    
    public void CloseGuildList()
    {
        CloseUI(FULLSCREENUI.UI_Guild_List);
    }
    
    public GameObject ShowGuildInfo()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_Guild_Info);
        return Obj;
    }
    
    public void CloseGuildInfo()
    {
        CloseUI(FULLSCREENUI.UI_Guild_Info);
    }
    
    public GameObject ShowGuildTech()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_Guild_Tech);
        return Obj;
    }
    
    public void CloseGuildTech()
    {
        CloseUI(FULLSCREENUI.UI_Guild_Tech);
    }
    
    public GameObject ShowGuildActivity()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_Guild_Activity);
        return Obj;
    }
    
    public void CloseGuildActivity()
    {
        CloseUI(FULLSCREENUI.UI_Guild_Activity);
    }
    
    public GameObject ShowGuildMember()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_Guild_Member);
        return Obj;
    }
    
    public void CloseGuildMember()
    {
        CloseUI(FULLSCREENUI.UI_Guild_Member);
    }

    public GameObject ShowCupTeam()
    {
        // Returns null, without showing anything, when there is no group or no season. The three
        // update calls run only when a group is set and before the season check, so they still run
        // when the season check then returns null.
        if (Singleton<SYSTeamBattleSystem>.Instance().GetGroupID() == -1)
        {
            return null;
        }

        Singleton<SYSTeamBattleSystem>.Instance().UpdateTeamInfo();

        Singleton<SYSTeamBattleSystem>.Instance().UpdateBetsInfo();

        Singleton<SYSTeamBattleSystem>.Instance().UpdateWinnerInfo();

        if (Singleton<SYSTeamBattleSystem>.Instance().GetSeasonid() == -1)
        {
            return null;
        }

        GameObject Obj = ShowUI(FULLSCREENUI.UI_CupTeam);
        return Obj;

    }
    
    public void CloseCupTeam()
    {
        CloseUI(FULLSCREENUI.UI_CupTeam);
    }

    public GameObject ShowWarSitutaion()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_WarSituation);
        return Obj;
    }

    public void CloseWarSitutaion()
    {
        CloseUI(FULLSCREENUI.UI_WarSituation);
    }

    public GameObject ShowDispatch()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_Dispatch);
        return Obj;
    }

    public void CloseDispatch()
    {
        CloseUI(FULLSCREENUI.UI_Dispatch);
    }

    /// <summary>
    /// 显示多语言公告
    /// </summary>
    public void ShowNoticeUI(string strContent)
	{
		// Loaded once and reused for later notices. Unity's overloaded == also treats a destroyed
		// object as null, so a notice panel destroyed elsewhere is loaded again here.
		if(m_kNoticeUI == null)
		{
			m_kNoticeUI = ResourceMgr.LoadUIResources("UI/UI_NOTICE_Prefab");
		}
		m_kNoticeUI.GetComponent<UINotice>().AddTopNotice(strContent);
    }

    public void ShowKakaoFriend()
    {
        ShowUI(FULLSCREENUI.UI_KakaoFriend);
    }

    public void CloseKakaoFriend()
    {
        CloseUI(FULLSCREENUI.UI_KakaoFriend);
    }

    public void ShowKakaoRank()
    {
        ShowUI(FULLSCREENUI.UI_KakaoRank);
    }

    public void CloseKakaoRank()
    {
        CloseUI(FULLSCREENUI.UI_KakaoRank);
    }

    public void ShowKakaoFlaunt(string key,  string message, string tempid, byte[] pic)
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_KakaoFlaunt);

        UIKakaoFlaunt flaunt = Obj.GetComponent<UIKakaoFlaunt>();
        
        // The content is filled only when the panel carries a UIKakaoFlaunt component.
        if(flaunt != null)
        {
            flaunt.Fill(key, message, tempid, pic);
        }
    }

    public void CloseKakaoFlaunt()
    {
        CloseUI(FULLSCREENUI.UI_KakaoFlaunt);
    }

    public GameObject ShowGuildWarBattle()
    {
        return ShowUI(FULLSCREENUI.UI_Guild_War_Battle);
    }

    public void CloseGuildWarBattle()
    {
        CloseUI(FULLSCREENUI.UI_Guild_War_Battle);
    }

    public GameObject ShowLotteryModeUI()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_Lottery_Mode);
        return Obj;
    }

    public void CloseLotteryModeUI()
    {
        CloseUI(FULLSCREENUI.UI_Lottery_Mode);
    }

    public GameObject ShowFiveCardsUI()
    {
        GameObject Obj = ShowUI(FULLSCREENUI.UI_FiveCards);
        return Obj;
    }

    public void CloseFiveCardsUI()
    {
        CloseUI(FULLSCREENUI.UI_FiveCards);
    }

    /// <summary>
    /// Does not instantiate anything: it reparents the object it is given and returns it. The local
    /// position, rotation and scale are reset so the object sits at its parent's origin. Only the
    /// root object's layer is changed, not its children's. A null argument is returned without any
    /// changes.
    /// </summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        if (prefab != null && parent != null)
        {
            Transform t = prefab.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            prefab.layer = parent.layer;
        }
        return prefab;
    }

    public static GameObject GetTitleUI()
    {
        return ResourceMgr.LoadUIResources("UI/UI_TITLE_Prefab");
    }

    /// <summary>
    /// Loads a new title, parents it under go, and applies the title settings when it has a UITitle
    /// component. bTop chooses the depth. Example: bTop true places it at (0, 285.2761, -100);
    /// false places it at (0, 285.2761, -25).
    /// </summary>
    public void AddTitleToPanel(GameObject go, int titleType = 0, bool bTop = false)
    {

        GameObject TitleUI = GetTitleUI();
        float z = 0.0f;
        UITitle title = AddChild(go,TitleUI).GetComponent<UITitle>();

        if (title != null)
        {
            // 设置参数
            title.SetGetCardActive(false);
            title.SetTitleType(titleType);
        }
        if(bTop)
        {
            z = -100.0f;
        }
        else
        {
            z = -25.0f;
        }
        // Set after AddChild, which zeroed the local position, so these coordinates replace that
        // zero.
        TitleUI.transform.localPosition = new Vector3(0.0f, 285.2761f, z);
    }

    public void PauseTilte(bool pause)
    {
        // Finds a single active UITitle in the scene, so only that one is paused even if several
        // exist. Nothing happens when there are none.
        UITitle title = GameObject.FindObjectOfType<UITitle>();

        if (title == null)
        {
            return;
        }

        title.Pause(pause);
    }

    public GameObject ShowSelectWeaponUI()
    {
        // Same single-instance guard as the card list. The flag is cleared only by
        // CloseWeaponSelectUI.
        if (m_bIsSelectWeaponOpen)
        {
            return null;
        }

        GameObject pWeaponList = ResourceMgr.LoadUIResources("UI/UIWeaponListPrefab");
        m_bIsSelectWeaponOpen = true;
        return pWeaponList;
    }

    public void CloseWeaponSelectUI()
    {
        m_bIsSelectWeaponOpen = false;
    }
}
