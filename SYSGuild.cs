/*
 * Keeps the client's guild state in step with the server and turns guild events into on-screen
 * notices. Init wires each reply protocol to a handler. Most handlers deserialize the stream,
 * store the result in a field and raise a PlayerData dirty flag, so open screens can read the new
 * data through a getter. Each game event goes to a handler that reads the current event from
 * PlayerData and shows a notice for its error code. Request methods each send one message, most of
 * them with a wait overlay, and local checks test names, text and costs against CSV tables before
 * anything is sent. Entering, quitting or being kicked from the guild switches between the saved
 * scene and the day or night guild scene, together with the guild audio.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Text.RegularExpressions;
using ProtoBuf;
using sanguoprotocol;
using ProtoBuf.Meta;

/// <summary>
/// Client-side hub for guild traffic: Init registers every server reply and event handler, each Req
/// method sends one request, and each reply is cached and announced by raising a PlayerData dirty
/// flag so open UI can refresh.
/// </summary>
public class SYSGuild : Singleton<SYSGuild>
{
	const int NO_Guild_Flag = -2;
	const int Contribute_nType = 1;

	/// <summary>
	/// Character limits for OnCheckContent, compared against the untrimmed length of the text, so
	/// surrounding spaces count toward the limit.
	/// </summary>
	const int Guild_Notice_LimitChar = 50;
	const int Guild_News_LimitChar = 30;

    //////////////////////////////////////////////////////////////////////////
    // 公会创建所需的卡魂数量。
    private int Create_Need_CardSoul = 0;

    // 公会创建所需的第二种消耗数量。
    private int Create_Need_Diamond = 0;
    //////////////////////////////////////////////////////////////////////////

	private SCCreateGuild GuildCreate;
	/// <summary>
	/// Built up across SC_GUILD_LIST replies and reset to two empty lists by ClearGuildList. It is
	/// null until the first list request or apply/cancel runs that reset.
	/// </summary>
	private SCGuildList allGuildList;
	private SCGuildBaseInfo GuildInfo;
	/// <summary>
	/// Each reply cache here holds only the last deserialized message of its protocol and is
	/// replaced whole, never merged. A caller holding an older reference keeps the old object until
	/// it asks the getter again.
	/// </summary>
	private SCModifyGuildNotice GuildNotice;
	private SCDonateToGuild DonateGuild;
	private SCReqGuildNews GuildNews;
	private SCReqGuildApplicants GuildApplyList;
	private SCGetGuildTech GuildTech;
	private SCGuildActivityInfo GuildActivity;
	private SCReqGuildMemberList GuildMemberList;
	private SCVisitGuildMember GuildVisit;
	private SCViceMasterTitleChange GuildMasterChange;
	private SCGuildMemberInfo GuildMemberInfo;
    /// <summary>
    /// Filled by OnRecGuildBaseInof and read through OnGetGuildBaseInfo; null until the first
    /// base-info reply arrives.
    /// </summary>
    private SCGuildBaseInfo GuildBaseInfo;

	/// <summary>
	/// Copy of new_notice from the last notice reply; null until one arrives.
	/// </summary>
	private string strNewNotice;
	/// <summary>
	/// Multi-line news text rebuilt by OnRecGuildNews, one formatted entry per line and each line
	/// ending in a newline. It stays null until a reply with at least one entry arrives.
	/// </summary>
	private string strNewNews;

	/// <summary>
	/// Name taken from the last create-guild reply; null until a guild has been created in this
	/// session.
	/// </summary>
	private string strCreateGuildName;
	
	/// <summary>
	/// Nothing is registered here, so replies and events reach this class only after Init has been
	/// called.
	/// </summary>
	public SYSGuild()
	{

	}

	public void Init()
	{
		// Event handlers are called without arguments and read the current event from PlayerData,
		// so each one checks eventtype before acting.
		MessageDispatcher.Instance().RegeditEventFunc((int)GameEvent.GE_EventTypes.ET_Contribution, OnRecContributeEvent);
		MessageDispatcher.Instance().RegeditEventFunc((int)GameEvent.GE_EventTypes.ET_Visit, OnRecVisit);
		MessageDispatcher.Instance().RegeditEventFunc((int)GameEvent.GE_EventTypes.ET_Exile, OnRecExile);
		MessageDispatcher.Instance().RegeditEventFunc((int)GameEvent.GE_EventTypes.ET_Promote, OnRecPromote);
		MessageDispatcher.Instance().RegeditEventFunc((int)GameEvent.GE_EventTypes.ET_Cornucopia, OnRecCornucopia);
		MessageDispatcher.Instance().RegeditEventFunc((int)GameEvent.GE_EventTypes.ET_CornucopiaReward, OnRecCornucopiaReward);
		MessageDispatcher.Instance().RegeditEventFunc((int)GameEvent.GE_EventTypes.ET_ApplyHandle, OnRecApplyMsg);
        MessageDispatcher.Instance().RegeditEventFunc((int)GameEvent.GE_EventTypes.ET_ApplyRefuseAll, OnRecApplyRefuseAll);
        // ET_PassApply is routed to the refuse-all handler, whose eventtype check only accepts
        // ET_ApplyRefuseAll.
        MessageDispatcher.Instance().RegeditEventFunc((int)GameEvent.GE_EventTypes.ET_PassApply, OnRecApplyRefuseAll);
        MessageDispatcher.Instance().RegeditEventFunc((int)GameEvent.GE_EventTypes.ET_RaitfyPlayerState, OnRecRatifyMsg);

        // Protocol handlers receive the raw stream and deserialize it themselves, each into the
        // reply type that matches its protocol.
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_GUILD_BASE_IINFO, OnRecGuildBaseInof);
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_GUILD_LIST, OnRecGuildList);
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_CREATE_GUILD, OnRecCreateGuildMsg);
		MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_MODIFY_GUILD_NOTICE, OnRecGuildNotice);
		MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_DONATE_TO_GUILD, OnRecContributeMsg);
		MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_REQ_GUILD_NEWS, OnRecGuildNews);
		MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_DISMISS_GUILD, OnRecDissolveMsg);
		MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_MODIFY_GUILD_DESC, OnRecModifDesc);
		MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_REQ_GUILD_APPLICANTS, OnRecApplyList);
		MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_GET_GUILD_TECH, OnRecTechList);
		MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_GUILD_ACTIVITY_INFO, OnRecGuildActivity);
		MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_REQ_GUILD_MEMBER_LIST, OnRecGuildMember);
		MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_VISIT_GUILD_MEMBER, OnRecVisitMsg);
		MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_VICE_MASTER_TITLE_CHANGE, OnRecPromoteMsg);
		MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_QUIT_GUILD, OnRecQuitGuild);
		MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_REQ_APPLY_GUILD, OnRecApplyChangeMsg);
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_GUILD_MEMBER_INFO, OnRecMemberInfo);

        // Creation costs are read from rows 1 and 2 of CSVGuildCreateCost; if either row is
        // missing both costs stay 0.
        var ItemMoney = CSVGuildCreateCost.Instance().GetItem(1);
        var ItemDia = CSVGuildCreateCost.Instance().GetItem(2);
        if (ItemMoney == null || ItemDia == null)
        {
            return;
        }

        // Row 1's nCostCount becomes the card-soul cost and row 2's the second cost.
        // CheckCreateCondition reads the same two rows by type number.
        Create_Need_CardSoul = ItemMoney.nCostCount;
        Create_Need_Diamond = ItemDia.nCostCount;
	}

    // 公会登录请求基本信息。
    public void OnReqGuildBaseInfo()
    {
        // An empty GameEvent serves as the body for requests with no fields; the protocol type
        // passed to Send is what distinguishes them.
        GameEvent kSendMsg = new GameEvent();
        Game.Instance().GetNetMsgSender().Send(kSendMsg, ProtocolType.CS_REQ_GUILD_BASE_INIFO);
        // The wait overlay is keyed to the matching reply protocol; the numeric arguments are
        // passed through to SYSMsgWaitSystem.
        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_GUILD_BASE_IINFO, 0.1f, 5);
    }
    /// <summary>
    /// The as cast gives null if the stream deserializes to some other type, and the dirty flag is
    /// raised in either case.
    /// </summary>
    public void OnRecGuildBaseInof(int iMsgType, MemoryStream kStream)
    {
        this.GuildBaseInfo = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCGuildBaseInfo)) as SCGuildBaseInfo;
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildInfo);
    }
    /// <summary>
    /// Hands out the cached object itself, or null before the first reply.
    /// </summary>
    public SCGuildBaseInfo OnGetGuildBaseInfo()
    {
        return this.GuildBaseInfo;
    }

	public void OnReqGuildNews()
	{
		GameEvent kSendMsg = new GameEvent(); 

		Game.Instance().GetNetMsgSender().Send(kSendMsg, ProtocolType.CS_REQ_GUILD_NEWS);

		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_REQ_GUILD_NEWS, 0.1f, 5);
	}

	public void OnRecGuildNews(int iMsgType, System.IO.MemoryStream kStream)
	{
		// The reply is cached even when it holds no news, but then neither the text nor the flag
		// changes.
		this.GuildNews = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCReqGuildNews)) as SCReqGuildNews;

		if ( GuildNews == null || GuildNews.news == null || GuildNews.news.Count == 0 )
		{
			return ;
		}

		// The text is rebuilt from scratch only when the reply holds news; an empty or missing
		// list returns early and leaves the previous text and dirty flag untouched.
		strNewNews = string.Empty;

		// Example: entries A (op_type 0), B (5), C (1) and D (6) in that order give "A\n", then
		// "B\nA\n", then "B\nA\nC\n", and finally "D\nB\nA\nC\n".
		for (int i=0; i<GuildNews.news.Count; i++)
		{
			if ( GuildNews.news[i].op_type > 4 )
			{
				// News with op_type above 4 are prepended and the rest appended, so the later
				// entries of that kind end up first in the text while the others keep server
				// order.
				strNewNews = OnFromatNews(GuildNews.news[i]) + "\n" + strNewNews;
			}
			else
			{
				strNewNews += OnFromatNews(GuildNews.news[i]) + "\n";
			}
		}

		// Raised once per non-empty reply, after the whole text has been rebuilt.
		PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildNews);
		
	}

	public string OnGetNewNews()
	{
		return strNewNews;
	}

	/// <summary>
	/// Builds one news line: a date tag wrapped in bracketed markup tags, followed by text chosen
	/// by op_type. The op_type cases fill format strings from news_data, news_data1, op_name,
	/// char_name or char_uid.
	/// </summary>
	public string OnFromatNews(GuildNewsInfo kInfo)
	{
		string strText = string.Empty;

		//fromat time
		string strName = SYSInfoSystem.Instance().GetResourceName((ERewardType)kInfo.char_uid);

		// Only year, month and day are shown, without zero padding, so month 3 and day 5 print as
		// 3 and 5 rather than 03 and 05.
		DateTime dataDate = UT_TimeSystem.CTimeToDate(kInfo.op_time);

		string strTime = "[FFCC33]" + "[" + dataDate.Year + "/" + dataDate.Month + "/" + dataDate.Day + "]" + "[-]";

		switch ( kInfo.op_type )
		{
			case 0:
			{
				// The four placeholders get, in order, the actor's name in its own markup,
				// news_data, the resource name looked up from char_uid, and news_data1.
				strText = strTime + string.Format(ConstString.UI_Guild_News_Donation, "[DB6200]"+kInfo.op_name+"[-]", kInfo.news_data, strName, kInfo.news_data1);
				break;
			}
			case 1:
			{
				// news_data holds the level. The member count and tech level shown come from the
				// local CSVGuildLevel row for that level, not from the news entry.
				uint nLevel = kInfo.news_data;
				CSVGuildLevel.Item pItem = CSVGuildLevel.Instance().GetItem((int)nLevel);
				if ( pItem == null )
				{
					// A level missing from CSVGuildLevel yields an empty line for this entry
					// rather than a partial message.
					return string.Empty;
				}
				else
				{
					uint nCount = (uint)pItem.nMemCount;
					uint nTech = (uint)pItem.nTechLevel;
					strText = strTime + string.Format(ConstString.UI_Guild_News_Format02, (int)nLevel, (int)nCount, (int)nTech);
				}
				break;
			}
			case 2:
			{
				uint nIndex = kInfo.news_data;
				strText = strTime + string.Format(ConstString.UI_Guild_News_Format03, (int)nIndex);
				break;
			}
			case 3:
			{
				// Uses the character name carried in the entry rather than looking one up.
				string strChar = kInfo.char_name;
				strText = strTime + string.Format(ConstString.UI_Guild_News_Format04, strChar);
				break;
			}
			case 5:
			{
				// Guild war stage entries take fixed or looked-up text with no date prefix.
				// news_data1 is cast to guild_war_stage, and a stage not listed below leaves the
				// text empty.
				uint char_uid = kInfo.char_uid;
				uint battle_end_id = kInfo.news_data;
				guild_war_stage stage = (guild_war_stage)kInfo.news_data1;
				switch ( stage )
				{
					case guild_war_stage.STAGE_BID:
						{
							strText = ConstString.UI_GuildWar_NewsInfo01;
						}
						break;
					case guild_war_stage.STAGE_ROUND_DEPLOY:
						{
							// A char_uid of zero selects a different message in the deploy and
							// battle stages.
							if ( char_uid == 0 )
							{
								strText = ConstString.UI_GuildWar_NewsInfo03;
							}
							else
							{
								string tip = string.Empty;
								// The round text is looked up against the current server time, not
								// the time the news was recorded.
								Singleton<SYSGuildBattleSystem>.Instance().GetTextInfo(EGWTextType.EGWTT_Round, UT_TimeSystem.CTimeToDate(Singleton<UT_TimeSystem>.Instance().GetServerTime()), (int)kInfo.news_data, out tip);
								strText = string.Format(ConstString.UI_GuildWar_NewsInfo02, tip);
							}
						}
						break;
					case guild_war_stage.STAGE_ROUND_BATTLE:
						{
							if ( char_uid == 0 )
							{
								strText = ConstString.UI_GuildWar_NewsInfo04;
							}
							else
							{
								strText = ConstString.UI_GuildWar_NewsInfo05;
							}
						}
						break;
					case guild_war_stage.STAGE_IDLE:
						{
							strText = ConstString.UI_GuildWar_NewsInfo06;
						}
						break;
				}
			}
			break;
			case 6:
			{
				// news_data and news_data1 fill the first and second placeholders, cast to int for
				// formatting.
				uint nWinPower = kInfo.news_data;
				uint nLosePower = kInfo.news_data1;
				strText = strTime + string.Format(ConstString.UI_GuildWar_NewsInfo07, (int)nWinPower, (int)nLosePower);
			}
			break;
			case 7:
			{
				uint n_guild1_power = kInfo.news_data;
				uint n_guild2_power = kInfo.news_data1;
				strText = strTime + string.Format(ConstString.UI_GuildWar_NewsInfo08, (int)n_guild1_power, (int)n_guild2_power);
			}
			break;
			case 8:
			{
				// news_data is the single value shown, cast to int.
				uint mulitiple = kInfo.news_data;
				strText = strTime + string.Format(ConstString.UI_GuildWar_NewsInfo09, (int)mulitiple);
			}
			break;
		}

		// Unknown op_type values, including 4, return an empty string, which still adds a blank
		// line in OnRecGuildNews.
		return strText;
	}

    //request personal information; 工会成員请求自己的个人信息；
    public void OnReqMemberInfo()
    {
        // Asks for the player's own member record; the reply is stored by OnRecMemberInfo.
        GameEvent kSendMsg = new GameEvent(); 

        Game.Instance().GetNetMsgSender().Send(kSendMsg, ProtocolType.CS_REQ_GUILD_MEMBER_INFO);

        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_GUILD_MEMBER_INFO, 0.1f, 5);
    }

    /// <summary>
    /// GetDonateNum reads this cache, so a member-info reply must have arrived before that call.
    /// </summary>
    public void OnRecMemberInfo(int iMsgType, System.IO.MemoryStream kStream)
    {
        this.GuildMemberInfo = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCGuildMemberInfo)) as SCGuildMemberInfo;
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildMemberInfo);
    }

    // 获得公会成员信息
    public SCGuildMemberInfo GetMemberInfo()
    {
        return this.GuildMemberInfo;
    }
    /// <summary>
    /// Clearing before sending means GetGuildList returns empty lists rather than stale ones while
    /// the reply is pending.
    /// </summary>
    public void ReqAllGuildList()
	{
		ClearGuildList();	
		GameEvent kSendMsg = new GameEvent(); 

		Game.Instance().GetNetMsgSender().Send(kSendMsg, ProtocolType.CS_REQ_GUILD_LIST);

		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_GUILD_LIST, 0.1f, 5);
	}

	void ClearGuildList()
	{
		// The list is replaced rather than cleared because OnRecGuildList appends into it; without
		// this reset, every request would add the same guilds again.
		allGuildList = new SCGuildList();
		allGuildList.applied_guilds = new List<uint> ();
		allGuildList.guild_infos = new List<GuildDetailInfo> ();
	}

	public void OnRecGuildList(int iMsgType, System.IO.MemoryStream kStream)
	{
		// Replies append to the cached list, so several SC_GUILD_LIST messages after one request
		// accumulate into a single list.
		SCGuildList temp = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCGuildList)) as SCGuildList;
		// Either list may be absent in the reply; a null one is skipped and the cached empty list
		// stays.
		if ( temp.applied_guilds != null)
		{
			for (int i=0; i<temp.applied_guilds.Count; i++)
			{
				allGuildList.applied_guilds.Add(temp.applied_guilds[i]);
			}
		}
		if ( temp.guild_infos != null)
		{
			for (int i=0; i<temp.guild_infos.Count; i++)
			{
				allGuildList.guild_infos.Add(temp.guild_infos[i]);
			}
		}

		// Raised for every list reply, even one with both lists absent.
		PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildList);
	}
	
	/// <summary>
	/// Returns the live list that later replies keep appending to; null if no request or reset has
	/// run yet.
	/// </summary>
	public SCGuildList GetGuildList()
	{
		return allGuildList;
	}

	public void ReqApplyGuildMsg(uint nGuildId)
	{
		// Clearing here means the list view is empty until the refresh triggered by
		// OnRecApplyChangeMsg arrives.
		ClearGuildList();
		CSReqApplyGuild Msg = new CSReqApplyGuild ();

		Msg.guild_id = nGuildId;
		// op_type 0 applies to the guild and 1 cancels an application, both on the same protocol.
		Msg.op_type = 0;

		Game.Instance().GetNetMsgSender().Send(Msg, ProtocolType.CS_REQ_APPLY_GUILD);
		
		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_REQ_APPLY_GUILD, 0.1f, 3);
	}

	/// <summary>
	/// Same flow as ReqApplyGuildMsg but with op_type 1, so both replies land in
	/// OnRecApplyChangeMsg.
	/// </summary>
	public void ReqCancelApplyGuildMsg(uint nGuildId)
	{
		ClearGuildList();
		CSReqApplyGuild Msg = new CSReqApplyGuild ();
		
		Msg.guild_id = nGuildId;
		Msg.op_type = 1;
		
		Game.Instance().GetNetMsgSender().Send(Msg, ProtocolType.CS_REQ_APPLY_GUILD);
		
		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_REQ_APPLY_GUILD, 0.1f, 3);
	}

	/// <summary>
	/// The reply body is not read, and apply and cancel show the same notice.
	/// </summary>
	public void OnRecApplyChangeMsg(int iMsgType, System.IO.MemoryStream kStream)
	{
		SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_DoApply);
		PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildApplyResult);
		// The guild list is requested again after an apply or cancel so the applied state shown
		// per guild comes from the server.
		ReqAllGuildList ();
	}

	/// <summary>
	/// No validation runs here; OnCheckName and CheckCreateCondition are separate calls that can be
	/// made before sending. nPayType is cast straight to pay_id.
	/// </summary>
	public void OnReqCreateGuild(string strName, int nPayType)
	{
		CSReqCreateGuild Msg = new CSReqCreateGuild ();
		
		Msg.guild_name = strName;
		Msg.pay_id = (uint)nPayType;

		Game.Instance().GetNetMsgSender().Send(Msg, ProtocolType.CS_REQ_CREATE_GUILD);

		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_CREATE_GUILD, 0.1f, 3);
	}

	public void OnRecCreateGuildMsg( int iMsgType, System.IO.MemoryStream kStream)
	{
		this.GuildCreate = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCCreateGuild)) as SCCreateGuild;
		// Only the name is copied out for GetCreateGuildName; the full reply stays in GuildCreate.
		strCreateGuildName = GuildCreate.guild_info.name;
		PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildCreate);
	}
	
	public string GetCreateGuildName()
	{
		return strCreateGuildName;
	}

	// 获得工会创建所需的卡魂数量。
	public int GetCreateGuildCardSoul()
	{
		return this.Create_Need_CardSoul;
	}

	// 获得工会创建所需的第二种消耗数量。
	public int GetCreateGuildDiamond()
	{
		return this.Create_Need_Diamond;
	}

	// 检查公会创建的条件。
	public string CheckCreateCondition(int nType)
	{
		// nType 1 checks card souls and nType 2 money; any other type with a table row returns an
		// empty string, and a missing row returns "error".
		string strCondition = string.Empty;
		int nHasCardSoul = SYSInfoSystem.Instance().GetCardSoul();
		int nHasMoney = SYSInfoSystem.Instance().GetMoney();
		// Example: with 300 card souls and a row-1 cost of 500, nType 1 returns CardSoulNotEnough.
		// With exactly 500 it returns empty, since the test is strictly less than.
		CSVGuildCreateCost.Item pItem = CSVGuildCreateCost.Instance().GetItem(nType);
		if ( pItem == null )
		{
			return "error";
		}
		else
		{
			switch(nType)
			{
				case 1:
				{
					strCondition = nHasCardSoul < pItem.nCostCount ? ConstString.CardSoulNotEnough : string.Empty;
					break;
				}
				case 2:
				{
					strCondition = nHasMoney < pItem.nCostCount ? ConstString.MoneyNotEnough : string.Empty;
					break;
				}
			}
		}
		return strCondition;
	}

	//check name string ;
	public string OnCheckName(string strName)
	{
		// Names containing any of the characters " ' ? | * / are rejected before length or
		// sensitive-word checks run.
		var r = new Regex("[\\\"\\'?|*/]+");
		// The pattern matches a run of one or more listed characters anywhere in the text, so a
		// single one is enough to reject the name.
		var m = r.Match(strName.Trim());

		// The name length limit is 1 to 8 characters, or 1 to 15 when the SDK region language is
		// Vietnam.
		int nMinLength = 1;
		int nMaxLength = 8;

		if ( Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.Vietnam )
		{
			nMinLength = 1;
			nMaxLength = 15;
		}
		if(m.Success)
			return ConstString.UI_Guild_Msg_InvalidName;
		// Length is measured on the untrimmed name, while the character check above uses the
		// trimmed one.
		if ( strName.Length < nMinLength || strName.Length > nMaxLength )
		{
			// Example with the default limit: "abcdefg" followed by two spaces is 9 characters and
			// returns FormatName, although its trimmed form has only 7.
			return ConstString.UI_Guild_Msg_FormatName;
		}
		else if ( Singleton<SYSSensitiveWord>.Instance().CheckSensitiveWord(strName) )
		{
			return ConstString.UI_Guild_Msg_SensitiveName;
		}
		else
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// eType 0 checks a notice against 50 characters and eType 1 a news text against 30; any other
	/// value leaves the limit at 0, so every text fails the length check.
	/// </summary>
	public string OnCheckContent(string strName, int eType)
	{
		int nMaxLength = 0;

		switch ( eType )
		{
			case 0:
			{
				nMaxLength = Guild_Notice_LimitChar;
				break;
			}
			case 1:
			{
				nMaxLength = Guild_News_LimitChar;
				break;
			}
		}

		// Same character pattern and trimming as OnCheckName, but returning the content-specific
		// error messages.
		var r = new Regex("[\\\"\\'?|*/]+");
		var m = r.Match(strName.Trim());
		if(m.Success)
			return ConstString.UI_Guild_Content_Err01;
		else if ( strName.Length < 1 || strName.Length > nMaxLength)
		{
			// The message is formatted with the limit itself, so it shows 50 for a notice, 30 for
			// news, or 0 for an unknown eType.
			return string.Format(ConstString.UI_Guild_Content_Err02, nMaxLength);
		}
		else if ( Singleton<SYSSensitiveWord>.Instance().CheckSensitiveWord(strName) )
		{
			return ConstString.UI_Guild_Content_Err03;
		}
		else
		{
			return string.Empty;
		}
	}

	public void OnRecGuildNotice(int iMsgType, System.IO.MemoryStream kStream)
	{
		GuildNotice = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCModifyGuildNotice)) as SCModifyGuildNotice;
		// The notice text is copied out before the flag is raised, so a screen reacting to
		// DTI_GuildNotice already sees the new value in OnGetNewNtoice.
		strNewNotice = GuildNotice.new_notice;
		PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildNotice);
		SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_NoticeModifDone);
	}

	public string OnGetNewNtoice()
	{
		return strNewNotice;
	}

	/// <summary>
	/// Sends the text as given; OnCheckContent with eType 0 is the matching local check.
	/// </summary>
	public void OnReqModifiedNotice(string strText)
	{
		CSReqModifyGuildNotice Msg = new CSReqModifyGuildNotice ();

		Msg.new_notice = strText;

		Game.Instance().GetNetMsgSender().Send(Msg, ProtocolType.CS_REQ_MODIFY_GUILD_NOTICE);

		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_MODIFY_GUILD_NOTICE, 0.1f, 3);
	}

	//有需求才用到的含Gold 或含钻石的Donation
	public string CheckContributeCondition(int nType)
	{
		string strCondition = string.Empty;
		int nHasCardSoul = SYSInfoSystem.Instance().GetCardSoul();
		int nHasMoney = SYSInfoSystem.Instance().GetMoney();
		// Donation rows are keyed from 1, so nType 0, 1 and 2 read rows 1, 2 and 3.
		CSVGuildDonation.Item pItem = CSVGuildDonation.Instance().GetItem(nType+1);
		if ( pItem == null )
		{
			return "error";
		}
		else
		{
			switch(nType)
			{
			case 0:
				{
					// nType 0 compares card souls, while nTypes 1 and 2 both compare money against
					// nDonationCount. For example, nType 2 reads row 3, and money of 1000 against
					// a count of 2000 returns MoneyNotEnough. Types above 2 that have a row return
					// empty.
					strCondition = nHasCardSoul < pItem.nDonationCount ? ConstString.CardSoulNotEnough : string.Empty;
					break;
				}
			case 1:
				{
					strCondition = nHasMoney < pItem.nDonationCount ? ConstString.MoneyNotEnough : string.Empty;
					break;
				}
			case 2:
				{
					strCondition = nHasMoney < pItem.nDonationCount ? ConstString.MoneyNotEnough : string.Empty;
					break;
				}
			}
		}
		return strCondition;
	}

	/// <summary>
	/// donate_id is nType as given, without the +1 row offset used in CheckContributeCondition.
	/// </summary>
	public void OnReqContribute(int nType)
	{
		CSReqDonateToGuild Msg = new CSReqDonateToGuild ();

		Msg.donate_id = (uint)nType;

		Game.Instance().GetNetMsgSender().Send(Msg, ProtocolType.CS_REQ_DONATE_TO_GUILD);
		
		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_DONATE_TO_GUILD, 0.1f, 3);
	}
	//捐献的两种结果
	void OnRecContributeEvent()
	{
		GameEvent kEvent = PlayerData.Instance().GetGameEvent();
		if( kEvent.eventtype != (int)GameEvent.GE_EventTypes.ET_Contribution )
		{
			return;
		}

		switch (kEvent.intparam[0])
		{
		case (int)EErrorCode.Contribution_CannotCachetxe:
			
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_CannotDonation);
			
			break;
			
		case (int)EErrorCode.Contribution_HasNoCachetxe:
			
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_HasDonation);
			
			break;
		}
	}

	void OnRecContributeMsg(int iMsgType, System.IO.MemoryStream kStream)
	{
		// Cached for GetDonateResult, which returns null until the first donation reply.
		DonateGuild = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCDonateToGuild)) as SCDonateToGuild;
		PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildDonation);
	}

	//捐献完显示的结果，如果没捐过
	public SCDonateToGuild GetDonateResult()
	{
		if (DonateGuild == null)
		{
			return null;
		}
		return DonateGuild;
	}

	//捐献完显示的结果，如果捐过了
	public int GetDonateNum()
	{
		// Throws if no member info has been received yet, since GuildMemberInfo and member_self
		// are not checked.
		return (int)GuildMemberInfo.member_self.cur_contribution;
	}

	//解散公会
	public void OnReqDissolveGuild()
	{
		GameEvent kSendMsg = new GameEvent (); 
		Game.Instance().GetNetMsgSender().Send(kSendMsg, ProtocolType.CS_REQ_DISMISS_GUILD);
		
		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_MODIFY_GUILD_DESC, 0.1f, 3);
	}

	void OnRecDissolveMsg(int iMsgType, System.IO.MemoryStream kStream)
	{
        // The reply body is not read; the flag is the only effect.
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildDissolve);
	}

	//修改宣言
	public void OnReqModifDesc(string strText)
	{
		CSReqModifyGuildDesc Msg = new CSReqModifyGuildDesc ();
		
		Msg.new_desc= strText;

		Game.Instance().GetNetMsgSender().Send(Msg, ProtocolType.CS_REQ_MODIFY_GUILD_DESC);

		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_DONATE_TO_GUILD, 0.1f, 3);
	}

	public void OnRecModifDesc(int iMsgType, System.IO.MemoryStream kStream)
	{
		// Only the done notice is shown; no cache or dirty flag changes, and the reply body is not
		// read.
		SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_DescModifDone);
	}

	//ReqApplyList
	public void OnReqApplyList()
	{
		GameEvent kSendMsg = new GameEvent();	
		Game.Instance().GetNetMsgSender().Send(kSendMsg, ProtocolType.CS_REQ_GUILD_APPLICANTS);
		
		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_REQ_GUILD_APPLICANTS, 0.1f, 3);
	}

	public void OnRecApplyList(int iMsgType, System.IO.MemoryStream kStream)
	{
		// Replaced on each reply and read through OnGetApplyList, which returns null until the
		// first reply.
		GuildApplyList = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCReqGuildApplicants)) as SCReqGuildApplicants;
		PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildApplyList);
	}

	public SCReqGuildApplicants OnGetApplyList()
	{
		if (GuildApplyList == null)
		{
			return null;
		}
		return GuildApplyList;
	}

	/// <summary>
	/// Maps an ET_ApplyHandle error code to a notice. The two elimination codes share one message,
	/// and codes not listed show nothing.
	/// </summary>
	public void OnRecApplyMsg()
	{
		GameEvent kEvent = PlayerData.Instance().GetGameEvent();
		if (kEvent.eventtype != (int)GameEvent.GE_EventTypes.ET_ApplyHandle)
		{
			return;
		}
		switch ( kEvent.intparam[0] )
		{
		case (int)EErrorCode.AlreadyEliminated:
		case (int)EErrorCode.Eliminate_GuildCancel:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildApplyMsg01);
			break;
		case (int)EErrorCode.GuildNotExist:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildApplyMsg02);
			break;
		case (int)EErrorCode.GuildIsFull:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_GuildIsFull);
			break;
		case (int)EErrorCode.ApplyAlready:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_ApplyAlready);
			break;
		case (int)EErrorCode.Apply_ExistNameGuild:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_Exist_Name);
			break;
		case (int)EErrorCode.NotYou_SortList:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_Applyed_Max);
			break;
		case (int)EErrorCode.HasJoinedOneGuil:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_HasGuild);
			break;

		}
	}

	//RefuseApplyAll
	public void OnReqRefuseAll()
	{
		GameEvent kSendMsg = new GameEvent();	
		Game.Instance().GetNetMsgSender().Send(kSendMsg, ProtocolType.CS_REQ_REFUSE_ALL_APPLICANT);
		
		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_REQ_GUILD_APPLICANTS, 0.1f, 3);
	}

	public void OnRecApplyRefuseAll()
	{
		GameEvent kEvent = PlayerData.Instance().GetGameEvent();
		if ( kEvent.eventtype != (int)GameEvent.GE_EventTypes.ET_ApplyRefuseAll )
		{
			return;
		}
		
		// Reached only for ET_ApplyRefuseAll events. The flag DTI_GuildRefuseAll lets the
		// applicant screen refresh after the notice.
		SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_DoSuccess);
		PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildRefuseAll);
	}

	//RaitfyPlayer
	public void OnRatifyPlayer(uint playerId)
	{
		// Unlike most requests here, this starts no wait overlay.
		CSReqPassGuildApplicant Msg = new CSReqPassGuildApplicant ();

		Msg.applicant_uid = playerId;

		Game.Instance().GetNetMsgSender().Send(Msg, ProtocolType.CS_REQ_PASS_GUILD_APPLICANT);
	}

	public void OnRecRatifyMsg()
	{
		GameEvent kEvent = PlayerData.Instance().GetGameEvent();
		if ( kEvent.eventtype != (int)GameEvent.GE_EventTypes.ET_RaitfyPlayerState)
		{
			return;
		}


		// Each listed code shows its own notice, and unlisted codes show nothing.
		switch ( kEvent.intparam[0] )
		{
		case (int)EErrorCode.PassGuild_CancelByMember:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_Cancel_Applied);
			break;
		case (int)EErrorCode.HasJoinedOneGuild:	
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_PassedOther);
			break;
		case (int)EErrorCode.AlreadyConfirmed:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_PassedAlready);
			break;
		case (int)EErrorCode.PassGuild_Success:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_Apply_Success);
			break;
		// On success the guild list screen is closed before the notice is shown.
		case (int)EErrorCode.Success:
			// The close happens only if the list screen is open, so the call is harmless
			// elsewhere.
			if ( UIManager.Instance().IsUIOpen(FULLSCREENUI.UI_Guild_List))
			{
				UIManager.Instance().CloseUI(FULLSCREENUI.UI_Guild_List);
			}
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildApplied);
			break;
		case (int)EErrorCode.GuildMemberFull:		
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_MemberMax);
			break;
		}
	}

	//ReqGuildTech
	public void OnReqTechList()
	{
		GameEvent kSendMsg = new GameEvent();	
		Game.Instance().GetNetMsgSender().Send(kSendMsg, ProtocolType.CS_REQ_GET_GUILD_TECH);
		
		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_GET_GUILD_TECH, 0.1f, 3);
	}

	public void OnRecTechList(int iMsgType, System.IO.MemoryStream kStream)
	{
		// Replaced on each reply and read through GetTechList, which returns null until the first
		// reply.
		GuildTech = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCGetGuildTech)) as SCGetGuildTech;
		PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildTech);
	}

	public SCGetGuildTech GetTechList()
	{
		if (GuildTech == null)
		{
			return null;
		}
		return GuildTech;
	}

	//ReqActivityMsg
	public void OnReqGuildActivity()
	{
		GameEvent kSendMsg = new GameEvent();	
		Game.Instance().GetNetMsgSender().Send(kSendMsg, ProtocolType.CS_REQ_GUILD_ACTIVITY_INFO);
		
		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_GUILD_ACTIVITY_INFO, 0.1f, 3);
	}

	public void OnRecGuildActivity(int iMsgType, System.IO.MemoryStream kStream)
	{
		// Replaced on each reply and read through GetGuildActivity, which returns null until the
		// first reply.
		GuildActivity = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCGuildActivityInfo)) as SCGuildActivityInfo;
		PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildActivity);
	}

	public SCGuildActivityInfo GetGuildActivity()
	{
		if (GuildActivity == null)
		{
			return null;
		}
		return GuildActivity;
	}

	//ReqMembersList
	public void OnReqGuildMember()
	{
		GameEvent kSendMsg = new GameEvent();	
		Game.Instance().GetNetMsgSender().Send(kSendMsg, ProtocolType.CS_REQ_GUILD_MEMBER_LIST);
		
		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_REQ_GUILD_MEMBER_LIST, 0.1f, 3);
	}

	public void OnRecGuildMember(int iMsgType, System.IO.MemoryStream kStream)
	{
		// Replaced on each reply and read through GetGuildMember, which returns null until the
		// first reply.
		GuildMemberList = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCReqGuildMemberList)) as SCReqGuildMemberList;
		PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildMember);
	}

	public SCReqGuildMemberList GetGuildMember()
	{
		if (GuildMemberList == null)
		{
			return null;
		}
		return GuildMemberList;
	}

	/// <summary>
	/// Post 0, 1 and 2 map to name strings 03, 02 and 01 in reverse order.
	/// </summary>
	public string GetPostName(int nType)
	{
		// Any nType other than 0, 1 or 2 returns an empty string.
		string strName = string.Empty;
		switch (nType)
		{
		case 0:
			strName = ConstString.UI_GuildPostName03;
			break;
		case 1:
			strName = ConstString.UI_GuildPostName02;
			break;
		case 2:
			strName = ConstString.UI_GuildPostName01;
			break;
		}
		return strName;
	}

	//Visit
	public void OnReqVisit(int nId)
	{
		CSReqVisitGuildMember Msg = new CSReqVisitGuildMember ();
		
		// The int is cast to uint unchecked, so -1 would be sent as 4294967295.
		Msg.visiting_uid = (uint)nId;

		Game.Instance().GetNetMsgSender().Send(Msg, ProtocolType.CS_REQ_VISIT_GUILD_MEMBER);

		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_VISIT_GUILD_MEMBER, 0.1f, 3);
	}

	public void OnRecVisit()
	{
		GameEvent kEvent = PlayerData.Instance().GetGameEvent();
		if ( kEvent.eventtype != (int)GameEvent.GE_EventTypes.ET_Visit  )
		{
			return;
		}

		// Events without an integer parameter are dropped before the switch reads intparam[0].
		if ( kEvent.intparam.Count < 1 )
		{
			return;
		}

		switch ( kEvent.intparam[0] )
		{
		case (int)EErrorCode.CannotVisitSelf:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildVisitErr01);
			break;
		case (int)EErrorCode.VisitTimeOut:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildVisitErr03);
			break;
		case (int)EErrorCode.TodayVisited:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildVisitErr02);
			break;
		case (int)EErrorCode.Visit_BeenVisit:
			// Visit_BeenVisit needs the visitor's name in strparam[0] for its message, so an event
			// without a string parameter shows nothing.
			if ( kEvent.strparam.Count < 1 )
			{
				return;
			}
			SYSInfoSystem.Instance().AddUIMessageNotice(string.Format(ConstString.UI_Guild_BeVisit, kEvent.strparam[0]));
			break;
		case (int)EErrorCode.Visit_LevelErr:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildVisitErr04);
			break;

		}
	}

	public void OnRecVisitMsg(int iMsgType, System.IO.MemoryStream kStream)
	{
		// Replaced on each reply and read through GetVisit, which returns null until the first
		// reply.
		GuildVisit = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCVisitGuildMember)) as SCVisitGuildMember;
		PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildVisit);
	}

	public SCVisitGuildMember GetVisit()
	{
		if (GuildVisit == null)
		{
			return null;
		}
		return GuildVisit;
	}

	//Exile
	public void OnReqExile(int nId)
	{
		// No wait overlay is started; outcomes are reported through ET_Exile events handled by
		// OnRecExile.
		CSReqKickoffGuildMember Msg = new CSReqKickoffGuildMember ();

		Msg.member_uid = (uint)nId;

		Game.Instance().GetNetMsgSender().Send(Msg, ProtocolType.CS_REQ_KICKOFF_GUILD_MEMBER);
	}
	public void OnRecExile()
	{
		GameEvent kEvent = PlayerData.Instance().GetGameEvent();
		if ( kEvent.eventtype != (int)GameEvent.GE_EventTypes.ET_Exile  )
		{
			return;
		}
		
		if ( kEvent.intparam.Count < 1 )
		{
			return;
		}
		
		switch ( kEvent.intparam[0] )
		{
		case (int)EErrorCode.MemberNotExist:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildExileErr01);
			break;
		case (int)EErrorCode.CannotKickOff:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildExileErr02);
			break;
		case (int)EErrorCode.Kickoff_BeenKickOff:
			// As with visits, the name for the message comes from strparam[0], and the notice and
			// flag are skipped without it.
			if ( kEvent.strparam.Count < 1 )
			{
				return;
			}
			SYSInfoSystem.Instance().AddUIMessageNotice(string.Format(ConstString.UI_GuildExileErr04, kEvent.strparam[0]));
			// This is the only exile case that raises DTI_GuildMemberChange.
			PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildMemberChange);
			break;
		case (int)EErrorCode.Kickoff_MemberLvlErr:
			{
				SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildBeKick);

				// A kicked player standing in either guild scene is sent back to the scene saved
				// by EnterGuildScene, with the guild audio stopped first.
				ELevel eScene = Game.Instance().GetCurScene();
				if(eScene == ELevel.LVL_Guild_Day || eScene == ELevel.LVL_Guild_Night)
				{
					AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_Guild);
					Game.Instance().LoadScene(SYSInfoSystem.Instance().GetLastScene(), false, false, 0);
				}
			}
			break;
		}

	}

	//Promote
	public void OnReqPromote(int nType, int nId)
	{
		CSReqViceMasterTitleChange Msg = new CSReqViceMasterTitleChange ();

		// op_type and op_uid are cast from int unchecked; the op_type meanings are not defined in
		// this class.
		Msg.op_type = (uint)nType;
		Msg.op_uid = (uint)nId;

		Game.Instance().GetNetMsgSender().Send(Msg, ProtocolType.CS_REQ_VICE_MASTER_TITLE_CHANGE);

		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_VICE_MASTER_TITLE_CHANGE, 0.1f, 3);
	}

	public void OnRecPromote()
	{
		GameEvent kEvent = PlayerData.Instance().GetGameEvent();
		if ( kEvent.eventtype != (int)GameEvent.GE_EventTypes.ET_Promote  )
		{
			return;
		}
		
		if ( kEvent.intparam.Count < 1 )
		{
			return;
		}
		
		switch ( kEvent.intparam[0] )
		{
		case (int)EErrorCode.OpUidWrongOption:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildExileErr03);
			break;
		case (int)EErrorCode.CannotUpgradePost:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_PromoteErr01);
			break;
		case (int)EErrorCode.VicePostFull:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_PromoteErr02);
			break;
		case (int)EErrorCode.SameTitle:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildExileErr05);
			break;
		case (int)EErrorCode.CannotDegradePost:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildExileErr06);
			break;
		case (int)EErrorCode.Promote_MemberNotExist:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildExileErr01);
			break;
		case (int)EErrorCode.CannotKickOff:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildExileErr02);
			break;
		// Any code not matched above is reported as a generic failure.
		default:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_DoFail);
			break;
			
		}
	}

	public void OnRecPromoteMsg(int iMsgType, System.IO.MemoryStream kStream)
	{
		// A successful reply shows the success notice and raises DTI_GuildMemberChange, matching
		// the kicked-member path in OnRecExile.
		SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_DoSuccess);
		PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildMemberChange);
	}

	public void OnReqUseOrder()
	{
		// Sends an empty request with no wait overlay; cornucopia outcomes are reported through
		// the ET_Cornucopia and ET_CornucopiaReward handlers registered in Init.
		GameEvent kSendMsg = new GameEvent();
		Game.Instance().GetNetMsgSender().Send(kSendMsg, ProtocolType.CS_REQ_INVEST_JUNLING_JUBAOPEN);
	}
	
	public void OnReqReward()
	{
		GameEvent kSendMsg = new GameEvent();
		// Also sent without a wait overlay.
		Game.Instance().GetNetMsgSender().Send(kSendMsg, ProtocolType.CS_REQ_GAIN_REWARD_JUBAOPEN);
	}
	
	public void OnRecCornucopia()
	{
		GameEvent kEvent = PlayerData.Instance().GetGameEvent();
		if ( kEvent.eventtype != (int)GameEvent.GE_EventTypes.ET_Cornucopia  )
		{
			return;
		}
		
		if ( kEvent.intparam.Count < 1 )
		{
			return;
		}
		
		switch ( kEvent.intparam[0] )
		{
		case (int)EErrorCode.CornucopiaSuccess:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_CornucopiaNotice01);
			// Only success raises the cornucopia flag; a shortage shows a notice without it.
			PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildCornucopia);
			break;
		case (int)EErrorCode.CornucopiaShortage:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_CornucopiaNotice02);
			break;
		}
	}
	
	public void OnRecCornucopiaReward()
	{
		GameEvent kEvent = PlayerData.Instance().GetGameEvent();
		if ( kEvent.eventtype != (int)GameEvent.GE_EventTypes.ET_CornucopiaReward  )
		{
			return;
		}
		
		if ( kEvent.intparam.Count < 1 )
		{
			return;
		}
		
		switch ( kEvent.intparam[0] )
		{
		case (int)EErrorCode.CornucopiaRewardSuccess:
			// The success reward needs at least three parameters; intparam[2] of zero selects the
			// single-value message.
			if ( kEvent.intparam.Count < 3 )
			{
				return;
			}
			else
			{
				if ( kEvent.intparam[2] != 0 )
				{
					// For example, intparam [success, 50, 20] fills Notice03 with 50 and 20, while
					// [success, 50, 0] fills Notice05 with 50 alone.
					SYSInfoSystem.Instance().AddUIMessageNotice(string.Format(ConstString.UI_Guild_CornucopiaNotice03, kEvent.intparam[1], kEvent.intparam[2]));
				}
				else
				{
					SYSInfoSystem.Instance().AddUIMessageNotice(string.Format(ConstString.UI_Guild_CornucopiaNotice05, kEvent.intparam[1]));
				}
			}
			break;
		case (int)EErrorCode.CornucopiaRewardNoGet:
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_CornucopiaNotice04);
			break;
		}
	}

	public void OnReqQuitGuild()
	{
		GameEvent kSendMsg = new GameEvent();
		Game.Instance().GetNetMsgSender().Send(kSendMsg, ProtocolType.CS_REQ_QUIT_GUILD);

		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_QUIT_GUILD, 0.1f, 3);
	}
	
	public void OnRecQuitGuild(int iMsgType, System.IO.MemoryStream kStream)
	{
		// The flag is raised before the scene changes, so listeners act while the guild scene is
		// still loaded.
		PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildQuit);
		
		SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_Quit);
		
		// Guild audio is stopped before returning to the saved scene so it does not keep playing
		// there.
		AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_Guild);
		// The return scene is the one saved by EnterGuildScene; it is reloaded with the same flags
		// the kick path uses.
		ELevel eScene = SYSInfoSystem.Instance().GetLastScene();
		Game.Instance().LoadScene(eScene, false, false, 0);
	}

	public void EnterGuildScene(bool dontsave = false)
	{
		// Uses the device's local clock, not server time, to pick the scene.
		int hour = System.DateTime.Now.Hour;
		// Passing dontsave keeps the previously saved return scene, so reentering from a guild
		// scene does not overwrite where quitting leads.
		if( !dontsave ) 
		{
			// Records the scene the player came from; OnRecQuitGuild and the kick path in
			// OnRecExile load it again when leaving.
			SYSInfoSystem.Instance().SetLastScene(Game.Instance().GetCurScene());
		}
		// The scene background music stops before the guild track starts, so the two never play
		// together.
		AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_SCENE_BGM);
		// Hours 6 through 18 inclusive load the day scene; for example 18:59 is still day and
		// 19:00 is night.
		if(hour <= 18 && hour >= 6)
		{
			Game.Instance().LoadScene(ELevel.LVL_Guild_Day, true, false, 0);
			// The guild track loops at volume 1.0 under AT_Guild, the channel that the quit and
			// kick paths stop.
			AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Guild, "UIAudio/Guild/day", true, 1.0f);
		}
		else
		{
			Game.Instance().LoadScene(ELevel.LVL_Guild_Night, true, false, 0);
			AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Guild, "UIAudio/Guild/night", true, 1.0f);
		}
	}
}
