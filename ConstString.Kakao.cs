/*
 * Exposes UI text as read-only static string properties. Each getter passes one fixed key to the
 * class's Lan method and returns whatever Lan gives back. Control always runs the same way: a
 * caller reads a property such as UI_Arena_King, the getter calls Lan("UI_Arena_King"), and the
 * result goes straight back to the caller with no change, check or caching. The class keeps no
 * state of its own here, so properties can be read in any order and any number of times. In every
 * property the key literal equals the property name character for character.
 */
using UnityEngine;

public static partial class ConstString  {

    /// <summary>
    /// UI_LoginTalk_Content40 through UI_LoginTalk_Content50 are eleven separate properties whose
    /// keys differ only in the trailing number. None of them takes an index, so code that walks the
    /// sequence has to name each one. A Content51 entry would need its own property written in the
    /// same form.
    /// </summary>
    public static string UI_LoginTalk_Content40
    {
        get
        {
            // This call runs afresh on every read and its result is returned as is, with no null
            // or empty check. A caller that stores the string keeps the value from the moment of
            // that read. A caller that reads the property again gets whatever Lan returns at that
            // later moment.
            return Lan("UI_LoginTalk_Content40");
        }
    }
    public static string UI_LoginTalk_Content41
    {
        get
        {
            return Lan("UI_LoginTalk_Content41");
        }
    }
    public static string UI_LoginTalk_Content42
    {
        get
        {
            return Lan("UI_LoginTalk_Content42");
        }
    }
    public static string UI_LoginTalk_Content43
    {
        get
        {
            return Lan("UI_LoginTalk_Content43");
        }
    }
    public static string UI_LoginTalk_Content44
    {
        get
        {
            return Lan("UI_LoginTalk_Content44");
        }
    }
    public static string UI_LoginTalk_Content45
    {
        get
        {
            return Lan("UI_LoginTalk_Content45");
        }
    }
    public static string UI_LoginTalk_Content46
    {
        get
        {
            return Lan("UI_LoginTalk_Content46");
        }
    }
    public static string UI_LoginTalk_Content47
    {
        get
        {
            return Lan("UI_LoginTalk_Content47");
        }
    }
    public static string UI_LoginTalk_Content48
    {
        get
        {
            return Lan("UI_LoginTalk_Content48");
        }
    }
    public static string UI_LoginTalk_Content49
    {
        get
        {
            return Lan("UI_LoginTalk_Content49");
        }
    }
    public static string UI_LoginTalk_Content50
    {
        get
        {
            return Lan("UI_LoginTalk_Content50");
        }
    }
    
    // Agreement
    public static string UI_Agreement_Quit
    {
        // The section notes above groups such as Agreement or Arena only sort the properties for a
        // reader. The getters share no code or data, so moving a property between sections changes
        // nothing at run time.
        get
        {
            return Lan("UI_Agreement_Quit");
        }
    }
    
    // YellowTurbanBattle
    public static string UI_YellowBattle_State
    {
        // UI_YellowBattle_State and UI_GuildYellowBattleTitle further down use different key
        // prefixes, so they reach Lan as unrelated strings. Nothing here links them, and editing
        // one key leaves the other untouched.
        get
        {
            return Lan("UI_YellowBattle_State");
        }
    }
	
	// Arena
	public static string UI_Arena_Competition
	{
		// Reading ConstString.UI_Arena_Competition runs this getter: Lan receives the literal
		// "UI_Arena_Competition" and its return value becomes the property value. The text a
		// caller gets therefore depends entirely on what Lan yields for that key.
		get
		{
			return Lan("UI_Arena_Competition");
		}
	}
	public static string UI_Arena_King
	{
		get
		{
			return Lan("UI_Arena_King");
		}
	}
	public static string UI_Arena_Season
	{
		get
		{
			return Lan("UI_Arena_Season");
		}
	}
	/// <summary>
	/// The key here is "UI_StorConfirm" exactly as spelled, matching the property name. Changing
	/// the spelling in only one of the two places would split the name callers use from the key Lan
	/// receives.
	/// </summary>
	public static string UI_StorConfirm
	{
		get
		{
			return Lan("UI_StorConfirm");
		}
	} 
	    
	    
	// Budui
	public static string UI_Budui_Detail_Tech
	{
		// The three UI_Budui_Detail properties share only a name prefix; each is its own getter
		// with its own literal. No member picks one of them by a tab or index value, so that
		// choice has to be written in the caller.
		get
		{
			return Lan("UI_Budui_Detail_Tech");
		}
	}
	public static string UI_Budui_Detail_Retinue
	{
		get
		{
			return Lan("UI_Budui_Detail_Retinue");
		}
	}
	public static string UI_Budui_Detail_Stone
	{
		get
		{
			return Lan("UI_Budui_Detail_Stone");
		}
	}
    
    /// <summary>
    /// UI_JapanAgreement_OK, UI_JapanAgreement_Cancel and UI_JapanAgreement_Content are ordinary
    /// members with no condition attached. They return Lan's result whenever read, and any limit on
    /// when they are used is left to the caller.
    /// </summary>
    public static string UI_JapanAgreement_OK
    {
        get
        {
            return Lan("UI_JapanAgreement_OK");
        }
    }
    public static string UI_JapanAgreement_Cancel
    {
        get
        {
            return Lan("UI_JapanAgreement_Cancel");
        }
    }
    public static string UI_JapanAgreement_Content
    {
        get
        {
            return Lan("UI_JapanAgreement_Content");
        }
    }
    
    /// <summary>
    /// Getters are used rather than static readonly fields, so no text is fixed when the class is
    /// first touched. A value is produced only at the moment a property is read, and only for that
    /// property.
    /// </summary>
    public static string UI_Tech_Upgrade
    {
        get
        {
            return Lan("UI_Tech_Upgrade");
        }
    }

    //法律
    public static string UI_ShopLaw
    {
        // These are static properties on a static class, so callers reach them as
        // ConstString.UI_ShopLaw without any instance. No setter exists, so a caller can only read
        // the value, never replace it.
        get
        {
            return Lan("UI_ShopLaw");
        }
    }

    //数据迁移
    public static string UI_Inherit_Set_Copy
    {
        // The UI_Inherit_Set group holds eight properties: Copy, SetPassword, ID, Input,
        // InputConfirm, Text, Tip and Title. They are independent reads, so a screen may request
        // any subset in any order without one read affecting another.
        get
        {
            return Lan("UI_Inherit_Set_Copy");
        }
    }
    public static string UI_Inherit_Set_SetPassword
    {
        get
        {
            return Lan("UI_Inherit_Set_SetPassword");
        }
    }
    public static string UI_Inherit_Set_ID
    {
        get
        {
            return Lan("UI_Inherit_Set_ID");
        }
    }
    public static string UI_Inherit_Set_Input
    {
        get
        {
            return Lan("UI_Inherit_Set_Input");
        }
    }
    public static string UI_Inherit_Set_InputConfirm
    {
        get
        {
            return Lan("UI_Inherit_Set_InputConfirm");
        }
    }
    public static string UI_Inherit_Set_Text
    {
        get
        {
            return Lan("UI_Inherit_Set_Text");
        }
    }
    public static string UI_Inherit_Set_Tip
    {
        get
        {
            return Lan("UI_Inherit_Set_Tip");
        }
    }
    public static string UI_Inherit_Set_Title
    {
        get
        {
            return Lan("UI_Inherit_Set_Title");
        }
    }
    /// <summary>
    /// The UI_Inherit_Input group has six properties and reuses endings such as ID, Tip, Text and
    /// Title from the Set group. The middle word keeps the keys distinct, for example
    /// "UI_Inherit_Input_Tip" versus "UI_Inherit_Set_Tip", so the two can return different text.
    /// </summary>
    public static string UI_Inherit_Input_ID
    {
        get
        {
            return Lan("UI_Inherit_Input_ID");
        }
    }
    public static string UI_Inherit_Input_Password
    {
        get
        {
            return Lan("UI_Inherit_Input_Password");
        }
    }
    public static string UI_Inherit_Input_Tip
    {
        get
        {
            return Lan("UI_Inherit_Input_Tip");
        }
    }
    public static string UI_Inherit_Input_Text
    {
        get
        {
            return Lan("UI_Inherit_Input_Text");
        }
    }
    public static string UI_Inherit_Input_Title
    {
        get
        {
            return Lan("UI_Inherit_Input_Title");
        }
    }
    public static string UI_Inherit_Input_OK
    {
        get
        {
            return Lan("UI_Inherit_Input_OK");
        }
    }
    /// <summary>
    /// JoinCount and OurGuildInfo carry no UI_ prefix. The prefix is only part of each literal, so
    /// keys with and without it sit side by side, and no code here adds or strips it.
    /// </summary>
    public static string JoinCount
    {
        get
        {
            return Lan("JoinCount");
        }
    }

    public static string OurGuildInfo
    {
        get
        {
            return Lan("OurGuildInfo");
        }
    }
    public static string UI_GuildYellowBattleTitle
    {
        get
        {
            return Lan("UI_GuildYellowBattleTitle");
        }
    }
    public static string UI_GuildYellowBattleDesc
    {
        get
        {
            return Lan("UI_GuildYellowBattleDesc");
        }
    }
		
		/// <summary>
		/// UI_Dispatch_NotTime and UI_Dispatch_NotOpen are separate keys, so a caller choosing
		/// between them must test its own condition first. Neither getter checks any game state
		/// before returning.
		/// </summary>
		public static string UI_Dispatch_NotTime
		{
			get
			{
				return Lan("UI_Dispatch_NotTime");
			}
		}
		public static string UI_Dispatch_NotOpen
		{
			get
			{
				return Lan("UI_Dispatch_NotOpen");
			}
		}

		public static string UI_Dispatch_Selected
		{
			get
			{
				return Lan("UI_Dispatch_Selected");
			}
		}
		public static string UI_Dispatch_NotSelect
		{
			get
			{
				return Lan("UI_Dispatch_NotSelect");
			}
		}
		public static string UI_Dispatch_CurArea
		{
			get
			{
				return Lan("UI_Dispatch_CurArea");
			}
		}

		public static string UI_Dispatch_TargetArea
		{
			get
			{
				return Lan("UI_Dispatch_TargetArea");
			}
		}
		public static string UI_Dispatch_Auto
		{
			get
			{
				return Lan("UI_Dispatch_Auto");
			}
		}		


    /// <summary>
    /// UI_DispatchRewardTitle, UI_DispatchMapLimit and UI_DispatchNoWarriors have no underscore
    /// after Dispatch, unlike the UI_Dispatch_ group. The two forms are different strings, so
    /// neither can stand in for the other.
    /// </summary>
    public static string UI_DispatchRewardTitle
    {
        get
        {
            return Lan("UI_DispatchRewardTitle");
        }
    }    
    public static string UI_DispatchMapLimit
    {
        get
        {
            return Lan("UI_DispatchMapLimit");
        }
    }
    public static string UI_DispatchNoWarriors
    {
        get
        {
            return Lan("UI_DispatchNoWarriors");
        }
    }

    /// <summary>
    /// UI_Resource_Renown sits between two Dispatch blocks but belongs to neither. Where a property
    /// sits in the class has no effect on which key is passed or on when its value is produced.
    /// </summary>
    public static string UI_Resource_Renown
    {
        get
        {
            return Lan("UI_Resource_Renown");
        }
    }
    
		/// <summary>
		/// UI_Dispatch_QuickMode and UI_Dispatch_AutoMode are two separate keys, and both differ
		/// from UI_Dispatch_Auto above. A caller switching a label between modes reads whichever
		/// property matches its own current mode.
		/// </summary>
		public static string UI_Dispatch_MapNotOpen
		{
			get
			{
				return Lan("UI_Dispatch_MapNotOpen");
			}
		}
		public static string UI_Dispatch_QuickMode
		{
			get
			{
				return Lan("UI_Dispatch_QuickMode");
			}
		}
		public static string UI_Dispatch_AutoMode
		{
			get
			{
				return Lan("UI_Dispatch_AutoMode");
			}
		}
		public static string UI_Dispatch_Leave
		{
			get
			{
				return Lan("UI_Dispatch_Leave");
			}
		}
		public static string UI_Dispatch_Progress
		{
			get
			{
				return Lan("UI_Dispatch_Progress");
			}
		}
		public static string UI_Dispatch_EventRecord
		{
			get
			{
				return Lan("UI_Dispatch_EventRecord");
			}
		}
		public static string UI_Dispatch_EventList
		{
			get
			{
				return Lan("UI_Dispatch_EventList");
			}
		}
		public static string UI_Dispatch_GoEvent
		{
			get
			{
				return Lan("UI_Dispatch_GoEvent");
			}
		}
		public static string UI_Dispatch_EventDesc
		{
			get
			{
				return Lan("UI_Dispatch_EventDesc");
			}
		}
    /// <summary>
    /// CanInvite and CannotInvite are a pair of opposite messages. Picking one is the caller's
    /// decision, since neither getter looks at any invite state.
    /// </summary>
    public static string CanInvite
    {
        get
        {
            return Lan("CanInvite");
        }
    }
    public static string CannotInvite
    {
        get
        {
            return Lan("CannotInvite");
        }
    }
    /// <summary>
    /// Nothing in these getters formats or fills in values. If a caller shows a remaining time or a
    /// cooldown with LeftTime or InviteCDTime, it must combine the number with the returned string
    /// itself.
    /// </summary>
    public static string LeftTime
    {
        get
        {
            return Lan("LeftTime");
        }
    }
    public static string InviteCDTime
    {
        get
        {
            return Lan("InviteCDTime");
        }
    }

    // Robot
    public static string Human
    {
        // Human is a bare one-word key with no prefix. The whole literal "Human" is what Lan
        // receives, so any other use of that same key would get the same result.
        get
        {
            return Lan("Human");
        }
    }

    // Dispatch
    public static string UI_Dispatch_SelectedConfirm
    {
        // UI_Dispatch_SelectedConfirm is declared under its own Dispatch note, apart from
        // UI_Dispatch_Selected. The two literals differ by the Confirm suffix and are passed to
        // Lan independently.
        get
        {
            return Lan("UI_Dispatch_SelectedConfirm");
        }
    }

    public static string UI_Dispatch_NotFinishEventTime
    {
        get
        {
            return Lan("UI_Dispatch_NotFinishEventTime");
        }
    }
    /// <summary>
    /// CardBrowseBtn04 keeps its number inside the key. Only the literal "CardBrowseBtn04" matters
    /// when Lan is called; nothing here derives the number.
    /// </summary>
    public static string CardBrowseBtn04
    {
        get
        {
            return Lan("CardBrowseBtn04");
        }
    }
    public static string UI_Guild_NameDesc
    {
        get
        {
            return Lan("UI_Guild_NameDesc");
        }
    }

    public static string UI_Guild_Create
    {
        get
        {
            return Lan("UI_Guild_Create");
        }
    }
    /// <summary>
    /// UI_Config_Btn01 to UI_Config_Btn06 are six getters with two-digit suffixes, and they are not
    /// gathered into an array. A loop over them has to list the six properties by hand; for
    /// example, index 3 reaches UI_Config_Btn03 only if the caller writes that mapping.
    /// </summary>
    public static string UI_Config_Btn01
    {
        get
        {
            return Lan("UI_Config_Btn01");
        }
    }
    public static string UI_Config_Btn02
    {
        get
        {
            return Lan("UI_Config_Btn02");
        }
    }
    public static string UI_Config_Btn03
    {
        get
        {
            return Lan("UI_Config_Btn03");
        }
    }
    public static string UI_Config_Btn04
    {
        get
        {
            return Lan("UI_Config_Btn04");
        }
    }
    public static string UI_Config_Btn05
    {
        get
        {
            return Lan("UI_Config_Btn05");
        }
    }
    public static string UI_Config_Btn06
    {
        get
        {
            return Lan("UI_Config_Btn06");
        }
    }
    public static string UI_AdvStar_HasChallenge
    {
        get
        {
            return Lan("UI_AdvStar_HasChallenge");
        }
    }
    /// <summary>
    /// The pause and resume entries form two pairs, each with a confirm text and a button text.
    /// Toggling is done by the caller, which reads UI_Battle_PauseBtn or UI_Battle_ResumeBtn as its
    /// own state requires.
    /// </summary>
    public static string UI_Battle_PauseConfirm
    {
        get
        {
            return Lan("UI_Battle_PauseConfirm");
        }
    }
    public static string UI_Battle_ResumeConfirm
    {
        get
        {
            return Lan("UI_Battle_ResumeConfirm");
        }
    }
    public static string UI_Battle_PauseBtn
    {
        get
        {
            return Lan("UI_Battle_PauseBtn");
        }
    }
    public static string UI_Battle_ResumeBtn
    {
        get
        {
            return Lan("UI_Battle_ResumeBtn");
        }
    }
    /// <summary>
    /// UI_Tech_Upgrade above and UI_Tech_reset here differ in casing after the prefix. Each literal
    /// is passed exactly as written, lowercase r included, so a match against a differently cased
    /// key depends only on how Lan compares keys.
    /// </summary>
    public static string UI_Tech_reset
    {
        get
        {
            return Lan("UI_Tech_reset");
        }
    }
    /// <summary>
    /// UI_Tech_Thailand_Desc1 to Desc3 are told apart only by their number. For example, Desc2
    /// always passes "UI_Tech_Thailand_Desc2", since the getter checks no setting before returning.
    /// </summary>
    public static string UI_Tech_Thailand_Desc1
    {
        get
        {
            return Lan("UI_Tech_Thailand_Desc1");
        }
    }
    public static string UI_Tech_Thailand_Desc2
    {
        get
        {
            return Lan("UI_Tech_Thailand_Desc2");
        }
    }
    public static string UI_Tech_Thailand_Desc3
    {
        get
        {
            return Lan("UI_Tech_Thailand_Desc3");
        }
    }
    /// <summary>
    /// The Facebook group has four numbered buttons plus a description and a title. Each getter is
    /// independent, so reading UI_Facebook_Title does not fetch or prepare any of the others.
    /// </summary>
    public static string UI_Facebook_Button1
    {
        get
        {
            return Lan("UI_Facebook_Button1");
        }
    }
    public static string UI_Facebook_Button2
    {
        get
        {
            return Lan("UI_Facebook_Button2");
        }
    }
    public static string UI_Facebook_Button3
    {
        get
        {
            return Lan("UI_Facebook_Button3");
        }
    }
    public static string UI_Facebook_Button4
    {
        get
        {
            return Lan("UI_Facebook_Button4");
        }
    }
    public static string UI_Facebook_Desc
    {
        get
        {
            return Lan("UI_Facebook_Desc");
        }
    }
    public static string UI_Facebook_Title
    {
        get
        {
            return Lan("UI_Facebook_Title");
        }
    }
    
    
    /// <summary>
    /// UI_Additional_Force, Intelligence, Strength and Morale are four parallel keys. A caller that
    /// maps a stat to its label must make that mapping itself, because no member here looks one up
    /// by stat.
    /// </summary>
    public static string UI_Additional_Force
    {
        get
        {
            return Lan("UI_Additional_Force");
        }
    }
    public static string UI_Additional_Intelligence
    {
        get
        {
            return Lan("UI_Additional_Intelligence");
        }
    }
    public static string UI_Additional_Strength
    {
        get
        {
            return Lan("UI_Additional_Strength");
        }
    }
    public static string UI_Additional_Morale
    {
        get
        {
            return Lan("UI_Additional_Morale");
        }
    }

    public static string UI_Robot_NoticeBlood
    {
        get
        {
            return Lan("UI_Robot_NoticeBlood");
        }
    }
    

    
    
    /// <summary>
    /// Thirty-one UI_CupTeam properties start here and end with UI_CupTeam_Guess_Title7. They share
    /// only the prefix in their keys, with no common helper or stored table behind them in this
    /// class.
    /// </summary>
    public static string UI_CupTeam_GamePoint
    {
        get
        {
            return Lan("UI_CupTeam_GamePoint");
        }
    }
    public static string UI_CupTeam_MyRank
    {
        get
        {
            return Lan("UI_CupTeam_MyRank");
        }
    }
    public static string UI_CupTeam_Name
    {
        get
        {
            return Lan("UI_CupTeam_Name");
        }
    }
    public static string UI_CupTeam_Rank
    {
        get
        {
            return Lan("UI_CupTeam_Rank");
        }
    }
    public static string UI_CupTeam_Role
    {
        get
        {
            return Lan("UI_CupTeam_Role");
        }
    }
    public static string UI_CupTeam_BuZhen
    {
        get
        {
            return Lan("UI_CupTeam_BuZhen");
        }
    }
    public static string UI_CupTeam_Fight
    {
        get
        {
            return Lan("UI_CupTeam_Fight");
        }
    }
    /// <summary>
    /// UI_CupTeam_Base_Title1 to Title4 are numbered one to four. As with the other numbered groups
    /// there is no index form, so a caller building four headers reads four properties.
    /// </summary>
    public static string UI_CupTeam_Base_Title1
    {
        get
        {
            return Lan("UI_CupTeam_Base_Title1");
        }
    }
    public static string UI_CupTeam_Base_Title2
    {
        get
        {
            return Lan("UI_CupTeam_Base_Title2");
        }
    }
    public static string UI_CupTeam_Base_Title3
    {
        get
        {
            return Lan("UI_CupTeam_Base_Title3");
        }
    }
    public static string UI_CupTeam_Base_Title4
    {
        get
        {
            return Lan("UI_CupTeam_Base_Title4");
        }
    }
    /// <summary>
    /// UI_CupTeam_LeaveMsg and UI_CupTeam_LeaveMsg_Default are distinct keys. A caller that wants
    /// to fall back to the default when a user message is empty must test for that and read the
    /// second property itself.
    /// </summary>
    public static string UI_CupTeam_LeaveMsg
    {
        get
        {
            return Lan("UI_CupTeam_LeaveMsg");
        }
    }
    public static string UI_CupTeam_TeamMembers
    {
        get
        {
            return Lan("UI_CupTeam_TeamMembers");
        }
    }
    public static string UI_CupTeam_LeaveMsg_Default
    {
        get
        {
            return Lan("UI_CupTeam_LeaveMsg_Default");
        }
    }
    public static string UI_CupTeam_Notice01
    {
        get
        {
            return Lan("UI_CupTeam_Notice01");
        }
    }
    public static string UI_CupTeam_Notice02
    {
        get
        {
            return Lan("UI_CupTeam_Notice02");
        }
    }
    /// <summary>
    /// UI_CupTeam_Guess_Title1 to Title6 are consecutive here, while Title7 is declared further
    /// down after UI_CupTeam_ReplayBtn. Declaration order has no effect, so Title7 behaves the same
    /// as the first six.
    /// </summary>
    public static string UI_CupTeam_Guess_Title1
    {
        get
        {
            return Lan("UI_CupTeam_Guess_Title1");
        }
    }
    public static string UI_CupTeam_Guess_Title2
    {
        get
        {
            return Lan("UI_CupTeam_Guess_Title2");
        }
    }
    public static string UI_CupTeam_Guess_Title3
    {
        get
        {
            return Lan("UI_CupTeam_Guess_Title3");
        }
    }
    public static string UI_CupTeam_Guess_Title4
    {
        get
        {
            return Lan("UI_CupTeam_Guess_Title4");
        }
    }
    public static string UI_CupTeam_Guess_Title5
    {
        get
        {
            return Lan("UI_CupTeam_Guess_Title5");
        }
    }
    public static string UI_CupTeam_Guess_Title6
    {
        get
        {
            return Lan("UI_CupTeam_Guess_Title6");
        }
    }
    public static string UI_CupTeam_Guess_ChooseTeam
    {
        get
        {
            return Lan("UI_CupTeam_Guess_ChooseTeam");
        }
    }
    public static string UI_CupTeam_Guess_ChooseMoney
    {
        get
        {
            return Lan("UI_CupTeam_Guess_ChooseMoney");
        }
    }
    public static string UI_CupTeam_Replay
    {
        get
        {
            return Lan("UI_CupTeam_Replay");
        }
    }
    public static string UI_CupTeam_TeamInfo
    {
        get
        {
            return Lan("UI_CupTeam_TeamInfo");
        }
    }
    public static string UI_CupTeam_PlayerInfo
    {
        get
        {
            return Lan("UI_CupTeam_PlayerInfo");
        }
    }
    public static string UI_CupTeam_Challenge
    {
        get
        {
            return Lan("UI_CupTeam_Challenge");
        }
    }
    public static string UI_CupTeam_Record_Loading
    {
        get
        {
            return Lan("UI_CupTeam_Record_Loading");
        }
    }
    public static string UI_CupTeam_ReplayBtn
    {
        get
        {
            return Lan("UI_CupTeam_ReplayBtn");
        }
    }
    public static string UI_CupTeam_Guess_Title7
    {
        get
        {
            return Lan("UI_CupTeam_Guess_Title7");
        }
    }

	/// <summary>
	/// UI_FiveCard_CostPrompt and BUY_FIVE_CARDS near the end are separate keys despite their
	/// related names. Each getter passes only its own literal to Lan.
	/// </summary>
	public static string UI_FiveCard_CostPrompt
	{
		get
		{
			return Lan("UI_FiveCard_CostPrompt");
		}
	}
    /// <summary>
    /// UI_Login_AreaName and UI_Login_Version further down share the UI_Login_ prefix but are
    /// declared far apart. Position in the file plays no part, and each is resolved on its own.
    /// </summary>
    public static string UI_Login_AreaName
    {
        get
        {
            return Lan("UI_Login_AreaName");
        }
    }
    /// <summary>
    /// The UI_KAKAORANK block starts here, and many of its keys are in upper case. Each literal
    /// reaches Lan with that casing unchanged; for example, reading UI_KAKAORANK_ZHANLI passes
    /// "UI_KAKAORANK_ZHANLI".
    /// </summary>
    public static string UI_KAKAORANK_ZHANLI
    {
        get
        {
            return Lan("UI_KAKAORANK_ZHANLI");
        }
    }
    public static string UI_KAKAORANK_GAMERANK
    {
        get
        {
            return Lan("UI_KAKAORANK_GAMERANK");
        }
    }
    public static string UI_KAKAORANK_GAMETITLERANK
    {
        get
        {
            return Lan("UI_KAKAORANK_GAMETITLERANK");
        }
    }
    public static string UI_KAKAORANK_GAMETITLEHEAD
    {
        get
        {
            return Lan("UI_KAKAORANK_GAMETITLEHEAD");
        }
    }
    public static string UI_KAKAORANK_GAMETITLEROLENAME
    {
        get
        {
            return Lan("UI_KAKAORANK_GAMETITLEROLENAME");
        }
    }
    public static string UI_KAKAORANK_GAMEZHANLI
    {
        get
        {
            return Lan("UI_KAKAORANK_GAMEZHANLI");
        }
    }
    public static string UI_KAKAORANK_FRIENDVALUE
    {
        get
        {
            return Lan("UI_KAKAORANK_FRIENDVALUE");
        }
    }
    public static string UI_KAKAORANK_LEFTSENDTIMES
    {
        get
        {
            return Lan("UI_KAKAORANK_LEFTSENDTIMES");
        }
    }
    public static string UI_KAKAORANK_SDKTITLEHEAD
    {
        get
        {
            return Lan("UI_KAKAORANK_SDKTITLEHEAD");
        }
    }
    public static string UI_KAKAORANK_SDKTITLENICKNAME
    {
        get
        {
            return Lan("UI_KAKAORANK_SDKTITLENICKNAME");
        }
    }
    /// <summary>
    /// The name and the key of this property are spelled identically, both ending in FRIENDVALU.
    /// That keeps callers and the key aligned; changing just one of them would make the property
    /// fetch a key other than the one its name shows.
    /// </summary>
    public static string UI_KAKAORANK_SDKTITLEFRIENDVALU
    {
        get
        {
            return Lan("UI_KAKAORANK_SDKTITLEFRIENDVALU");
        }
    }
    public static string UI_KAKAORANK_LEFTGETTIMES
    {
        get
        {
            return Lan("UI_KAKAORANK_LEFTGETTIMES");
        }
    }
    public static string UI_KAKAORANK_SDKTITLERANK
    {
        get
        {
            return Lan("UI_KAKAORANK_SDKTITLERANK");
        }
    }
    public static string UI_KAKAORANK_TABKAKAORANK
    {
        get
        {
            return Lan("UI_KAKAORANK_TABKAKAORANK");
        }
    }
    public static string UI_KAKAORANK_TABGAMERANK
    {
        get
        {
            return Lan("UI_KAKAORANK_TABGAMERANK");
        }
    }
    /// <summary>
    /// UI_KAKAORANK_GIVE, UI_KAKAORANK_GET and UI_KAKAORANK_RECEIVE are three different keys, as
    /// are UI_KAKAORANKING_SEND, GET and REQUIRE later on. RANK and RANKING make different strings,
    /// so UI_KAKAORANK_GET and UI_KAKAORANKING_GET share no text through this code.
    /// </summary>
    public static string UI_KAKAORANK_REDEEM
    {
        get
        {
            return Lan("UI_KAKAORANK_REDEEM");
        }
    }
    public static string UI_KAKAORANK_INVITE
    {
        get
        {
            return Lan("UI_KAKAORANK_INVITE");
        }
    }
    public static string UI_KAKAORANK_GIVE
    {
        get
        {
            return Lan("UI_KAKAORANK_GIVE");
        }
    }
    public static string UI_KAKAORANK_GET
    {
        get
        {
            return Lan("UI_KAKAORANK_GET");
        }
    }
    public static string UI_KAKAORANK_RECEIVE
    {
        get
        {
            return Lan("UI_KAKAORANK_RECEIVE");
        }
    }
    public static string UI_KAKAORANK_FIGHT
    {
        get
        {
            return Lan("UI_KAKAORANK_FIGHT");
        }
    }
    /// <summary>
    /// The UI_KAKAOINVITE entries include both UI_KAKAOINVITE_INVITE and UI_KAKAOINVITE_ACCINVITE,
    /// and UI_KAKAOINVITE_PROMPT is declared much later. All are separate getters, and none depends
    /// on another being read first.
    /// </summary>
    public static string UI_KAKAOINVITE_HEAD
    {
        get
        {
            return Lan("UI_KAKAOINVITE_HEAD");
        }
    }
    public static string UI_KAKAOINVITE_NICKNAME
    {
        get
        {
            return Lan("UI_KAKAOINVITE_NICKNAME");
        }
    }
    public static string UI_KAKAOINVITE_REWARDTITLE
    {
        get
        {
            return Lan("UI_KAKAOINVITE_REWARDTITLE");
        }
    }
    public static string UI_KAKAOINVITE_INVITE
    {
        get
        {
            return Lan("UI_KAKAOINVITE_INVITE");
        }
    }
    public static string UI_KAKAOINVITE_ACCINVITENUM
    {
        get
        {
            return Lan("UI_KAKAOINVITE_ACCINVITENUM");
        }
    }
    public static string UI_KAKAOINVITE_RECEIVE
    {
        get
        {
            return Lan("UI_KAKAOINVITE_RECEIVE");
        }
    }
    public static string UI_KAKAOINVITE_ACCINVITE
    {
        get
        {
            return Lan("UI_KAKAOINVITE_ACCINVITE");
        }
    }
    public static string UI_KAKAOINVITE_REWARD
    {
        get
        {
            return Lan("UI_KAKAOINVITE_REWARD");
        }
    }
    /// <summary>
    /// UI_KAKAOPROMPT keys come in pairs such as REQFAIL and REQSUCC. The getter does not know
    /// whether an operation succeeded, so the caller picks the FAIL or SUCC property from its own
    /// outcome. The SENDGIFT pair further down follows the same pattern.
    /// </summary>
    public static string UI_KAKAOPROMPT_REQFAIL
    {
        get
        {
            return Lan("UI_KAKAOPROMPT_REQFAIL");
        }
    }
    public static string UI_KAKAOPROMPT_INVITEFAIL
    {
        get
        {
            return Lan("UI_KAKAOPROMPT_INVITEFAIL");
        }
    }
    public static string UI_KAKAOPROMPT_REQGIFTFAIL
    {
        get
        {
            return Lan("UI_KAKAOPROMPT_REQGIFTFAIL");
        }
    }
    public static string UI_KAKAOPROMPT_GETGIFTFAIL
    {
        get
        {
            return Lan("UI_KAKAOPROMPT_GETGIFTFAIL");
        }
    }
    public static string UI_KAKAOPROMPT_REQSUCC
    {
        get
        {
            return Lan("UI_KAKAOPROMPT_REQSUCC");
        }
    }
    public static string UI_KAKAOPROMPT_INVITESUCC
    {
        get
        {
            return Lan("UI_KAKAOPROMPT_INVITESUCC");
        }
    }
    public static string UI_KAKAOPROMPT_REQGIFTSUCC
    {
        get
        {
            return Lan("UI_KAKAOPROMPT_REQGIFTSUCC");
        }
    }
    public static string UI_KAKAOPROMPT_GETGIFTSUCC
    {
        get
        {
            return Lan("UI_KAKAOPROMPT_GETGIFTSUCC");
        }
    }
    public static string UI_KAKAORANKING_SEND
    {
        get
        {
            return Lan("UI_KAKAORANKING_SEND");
        }
    }
    public static string UI_KAKAORANKING_REQUIRE
    {
        get
        {
            return Lan("UI_KAKAORANKING_REQUIRE");
        }
    }
    public static string UI_KAKAORANKING_GET
    {
        get
        {
            return Lan("UI_KAKAORANKING_GET");
        }
    }
    public static string UI_KAKAOFLAUNT_BUTTON
    {
        get
        {
            return Lan("UI_KAKAOFLAUNT_BUTTON");
        }
    }
    public static string UI_KAKAOFIGHT_PROMPT
    {
        get
        {
            return Lan("UI_KAKAOFIGHT_PROMPT");
        }
    }

    /// <summary>
    /// The UI_KAKAO_ keys, with an underscore right after KAKAO, are a separate set from
    /// UI_KAKAOCONFIG_, UI_KAKAOFLAUNT_ and the rest. For example, UI_KAKAO_UNREGISTER and
    /// UI_KAKAOCONFIG_UNREGISTER pass different literals.
    /// </summary>
    public static string UI_KAKAO_DEFAULT
    {
        get
        {
            return Lan("UI_KAKAO_DEFAULT");
        }
    }
    public static string UI_KAKAO_REFUSE
    {
        get
        {
            return Lan("UI_KAKAO_REFUSE");
        }
    }
    public static string UI_KAKAO_SETBLOCK
    {
        get
        {
            return Lan("UI_KAKAO_SETBLOCK");
        }
    }
    public static string UI_KAKAO_UNREGISTER
    {
        get
        {
            return Lan("UI_KAKAO_UNREGISTER");
        }
    }
    /// <summary>
    /// UI_KAKAO_FLAUNT_FIGHT, _CARD and _ARENA are three keys. None of these getters takes an
    /// argument, so a caller picks the property that fits what is being shown.
    /// </summary>
    public static string UI_KAKAO_FLAUNT_FIGHT
    {
        get
        {
            return Lan("UI_KAKAO_FLAUNT_FIGHT");
        }
    }
    public static string UI_KAKAO_FLAUNT_CARD
    {
        get
        {
            return Lan("UI_KAKAO_FLAUNT_CARD");
        }
    }
    public static string UI_KAKAO_FLAUNT_ARENA
    {
        get
        {
            return Lan("UI_KAKAO_FLAUNT_ARENA");
        }
    }
    public static string UI_KAKAO_RECOVERY
    {
        get
        {
            return Lan("UI_KAKAO_RECOVERY");
        }
    }
    public static string UI_KAKAO_REQUIREGIFT
    {
        get
        {
            return Lan("UI_KAKAO_REQUIREGIFT");
        }
    }
    public static string UI_KAKAO_FLAUNT_QUERY
    {
        get
        {
            return Lan("UI_KAKAO_FLAUNT_QUERY");
        }
    }
    /// <summary>
    /// UI_KAKAOCONFIG_UNREGISTER, UI_KAKAOCONFIG_UNREGISTERSUCC and UI_KAKAOCONFIG_UNREGISTERFAIL
    /// are three separate reads, with the outcome texts declared far below. Using them after an
    /// unregister step is the caller's job.
    /// </summary>
    public static string UI_KAKAOCONFIG_QUIT
    {
        get
        {
            return Lan("UI_KAKAOCONFIG_QUIT");
        }
    }
    public static string UI_KAKAOCONFIG_UNREGISTER
    {
        get
        {
            return Lan("UI_KAKAOCONFIG_UNREGISTER");
        }
    }
    public static string UI_KAKAOCONFIG_PERSONAL
    {
        get
        {
            return Lan("UI_KAKAOCONFIG_PERSONAL");
        }
    }
    public static string UI_KAKAOCONFIG_PROTOCOL
    {
        get
        {
            return Lan("UI_KAKAOCONFIG_PROTOCOL");
        }
    }
    public static string UI_KAKAOCONFIG_SUPPORT
    {
        get
        {
            return Lan("UI_KAKAOCONFIG_SUPPORT");
        }
    }
    public static string UI_KAKAOCONFIG_DETAIL
    {
        get
        {
            return Lan("UI_KAKAOCONFIG_DETAIL");
        }
    }
    public static string UI_KAKAOCONFIG_GIFT
    {
        get
        {
            return Lan("UI_KAKAOCONFIG_GIFT");
        }
    }
    public static string UI_KAKAOCONFIG_NUMBER
    {
        get
        {
            return Lan("UI_KAKAOCONFIG_NUMBER");
        }
    }
    public static string UI_KAKAOCONFIG_BLOCK
    {
        get
        {
            return Lan("UI_KAKAOCONFIG_BLOCK");
        }
    }
    public static string UI_KAKAOFLAUNT_TITLE
    {
        get
        {
            return Lan("UI_KAKAOFLAUNT_TITLE");
        }
    }
    public static string UI_KAKAOFLAUNT_READING
    {
        get
        {
            return Lan("UI_KAKAOFLAUNT_READING");
        }
    }
    public static string UI_KAKAOFLAUNT_LIST
    {
        get
        {
            return Lan("UI_KAKAOFLAUNT_LIST");
        }
    }
    /// <summary>
    /// Error keys carry suffixes such as 1, 2, N4002 and NONE. The suffix is just part of the fixed
    /// literal, and these getters take no error value. Turning a code into the right property is
    /// left to the caller; for example, the caller's own mapping must send a code it treats as 18
    /// to UI_KAKAOERROR_18.
    /// </summary>
    public static string UI_KAKAOERROR_1
    {
        get
        {
            return Lan("UI_KAKAOERROR_1");
        }
    }
    public static string UI_KAKAOERROR_2
    {
        get
        {
            return Lan("UI_KAKAOERROR_2");
        }
    }
    public static string UI_KAKAOERROR_N4002
    {
        get
        {
            return Lan("UI_KAKAOERROR_N4002");
        }
    }
    public static string UI_KAKAOERROR_N4003
    {
        get
        {
            return Lan("UI_KAKAOERROR_N4003");
        }
    }
    public static string UI_KAKAOERROR_N4005
    {
        get
        {
            return Lan("UI_KAKAOERROR_N4005");
        }
    }
    public static string UI_KAKAOERROR_18
    {
        get
        {
            return Lan("UI_KAKAOERROR_18");
        }
    }
    public static string UI_KAKAOERROR_4
    {
        get
        {
            return Lan("UI_KAKAOERROR_4");
        }
    }
    public static string UI_KAKAOERROR_23
    {
        get
        {
            return Lan("UI_KAKAOERROR_23");
        }
    }
    public static string UI_KAKAOERROR_16
    {
        get
        {
            return Lan("UI_KAKAOERROR_16");
        }
    }
    public static string UI_KAKAOERROR_NONE
    {
        get
        {
            return Lan("UI_KAKAOERROR_NONE");
        }
    }
    public static string UI_KAKAOERROR_3
    {
        get
        {
            return Lan("UI_KAKAOERROR_3");
        }
    }
    public static string UI_KAKAOERROR_7
    {
        get
        {
            return Lan("UI_KAKAOERROR_7");
        }
    }
    public static string UI_KAKAOERROR_8
    {
        get
        {
            return Lan("UI_KAKAOERROR_8");
        }
    }
    public static string UI_KAKAOERROR_N14
    {
        get
        {
            return Lan("UI_KAKAOERROR_N14");
        }
    }
    public static string UI_KAKAOERROR_N31
    {
        get
        {
            return Lan("UI_KAKAOERROR_N31");
        }
    }
    public static string UI_KAKAOERROR_N32
    {
        get
        {
            return Lan("UI_KAKAOERROR_N32");
        }
    }
    public static string UI_KAKAOERROR_N17
    {
        get
        {
            return Lan("UI_KAKAOERROR_N17");
        }
    }
    /// <summary>
    /// UI_KAKAOFLAUNT_URL goes through the same call as the display texts. The returned string is
    /// whatever Lan gives for that key, with no parsing or checking of its form here.
    /// </summary>
    public static string UI_KAKAOFLAUNT_URL
    {
        get
        {
            return Lan("UI_KAKAOFLAUNT_URL");
        }
    }
    /// <summary>
    /// RT_FriendValueKK and Prompt_FriendValueKK use different prefixes for related names. Both are
    /// plain literals handed to Lan, so each key is looked up separately.
    /// </summary>
    public static string RT_FriendValueKK
    {
        get
        {
            return Lan("RT_FriendValueKK");
        }
    }
    public static string Prompt_FriendValueKK
    {
        get
        {
            return Lan("Prompt_FriendValueKK");
        }
    }
    public static string UI_KAKAOSELECT_KAKAO
    {
        get
        {
            return Lan("UI_KAKAOSELECT_KAKAO");
        }
    }
    public static string UI_KAKAOPROMPT_SENDGIFTSUCC
    {
        get
        {
            return Lan("UI_KAKAOPROMPT_SENDGIFTSUCC");
        }
    }
    public static string UI_KAKAOPROMPT_SENDGIFTFAIL
    {
        get
        {
            return Lan("UI_KAKAOPROMPT_SENDGIFTFAIL");
        }
    }
    public static string UI_KAKAOCONFIG_PREQUIT
    {
        get
        {
            return Lan("UI_KAKAOCONFIG_PREQUIT");
        }
    }
    public static string UI_KAKAOCONFIG_UNREGISTERSUCC
    {
        get
        {
            return Lan("UI_KAKAOCONFIG_UNREGISTERSUCC");
        }
    }
    public static string UI_KAKAOCONFIG_UNREGISTERFAIL
    {
        get
        {
            return Lan("UI_KAKAOCONFIG_UNREGISTERFAIL");
        }
    }
    public static string UI_KAKAORECOVERYSUCC
    {
        get
        {
            return Lan("UI_KAKAORECOVERYSUCC");
        }
    }
    public static string UI_KAKAORECOVERYFAIL
    {
        get
        {
            return Lan("UI_KAKAORECOVERYFAIL");
        }
    }
    public static string UI_KAKAOINVITE_PROMPT
    {
        get
        {
            return Lan("UI_KAKAOINVITE_PROMPT");
        }
    }
    public static string UI_Login_Version
    {
        get
        {
            return Lan("UI_Login_Version");
        }
    }
    public static string UI_CARD_STONELIMIT
    {
        get
        {
            return Lan("UI_CARD_STONELIMIT");
        }
    }
    public static string UI_Weapon_Zhanli
    {
        get
        {
            return Lan("UI_Weapon_Zhanli");
        }
    }
    public static string UI_Weapon_Type
    {
        get
        {
            return Lan("UI_Weapon_Type");
        }
    }
    //Asset
    public static string AssetAddTitle13
    {
        // AssetAddTitle13 and AssetAddTitle14 carry numbers that belong to the key only. Nothing
        // here derives them, so a title 15 would need its own property written the same way.
        get
        {
            return Lan("AssetAddTitle13");
        }
    }

    public static string AssetAddTitle14
    {
        get
        {
            return Lan("AssetAddTitle14");
        }
    }
    public static string BUY_FIVE_CARDS
    {
        get
        {
            return Lan("BUY_FIVE_CARDS");
        }
    }
    //抽卡没结束
    public static string LOTTERYUNFINISH
    {
        // LOTTERYUNFINISH is a single all-caps key under its own note. Reading it does not check
        // whether a draw is in progress; it only returns Lan's result for that key.
        get
        {
            return Lan("LOTTERYUNFINISH");
        }
    }
    //Weapon Need
    public static string UI_Weapon_DecomposeDesc
    {
        // The weapon entries cover decompose, selection and level texts. UI_Weapon_Notice_Success
        // and UI_Weapon_Notice_Fail form a pair the caller picks between from its own result, as
        // with the UI_KAKAOPROMPT pairs.
        get
        {
            return Lan("UI_Weapon_DecomposeDesc");
        }
    }
    public static string UI_Weapon_MaxSelectOnce
    {
        get
        {
            return Lan("UI_Weapon_MaxSelectOnce");
        }
    }
    public static string UI_Weapon_Add
    {
        get
        {
            return Lan("UI_Weapon_Add");
        }
    }
    public static string UI_Weapon_AutoSelectFail
    {
        get
        {
            return Lan("UI_Weapon_AutoSelectFail");
        }
    }
    public static string UI_Weapon_CurLevel
    {
        get
        {
            return Lan("UI_Weapon_CurLevel");
        }
    }
    public static string UI_Weapon_NextLevel
    {
        get
        {
            return Lan("UI_Weapon_NextLevel");
        }
    }
    public static string UI_Weapon_NoWeapon
    {
        get
        {
            return Lan("UI_Weapon_NoWeapon");
        }
    }
    public static string UI_Weapon_MaxLevel
    {
        get
        {
            return Lan("UI_Weapon_MaxLevel");
        }
    }
    public static string UI_Weapon_Title_Upgrade
    {
        get
        {
            return Lan("UI_Weapon_Title_Upgrade");
        }
    }
    public static string UI_Weapon_Notice_Success
    {
        get
        {
            return Lan("UI_Weapon_Notice_Success");
        }
    }
    public static string UI_Weapon_Notice_Fail
    {
        get
        {
            return Lan("UI_Weapon_Notice_Fail");
        }
    }
    //Weapon upgrade
    public static string UI_Weapon_UpgradeNotice
    {
        // UI_Weapon_UpgradeNotice and UI_Weapon_Title_Upgrade differ only in the words of their
        // keys. The two are read independently and may return different text.
        get
        {
            return Lan("UI_Weapon_UpgradeNotice");
        }
    }
    //card detail in battle and level up
    public static string UI_Tips_PassiveSkill
    {
        // UI_Tips_PassiveSkill is the last property in the class. Its getter is indented
        // differently but behaves like every other one, passing "UI_Tips_PassiveSkill" to Lan on
        // each read.
        get
    {
        return Lan("UI_Tips_PassiveSkill");
    }
    }

}
