/*
 * Supplies localized UI text: each property getter passes a key equal to its own name to Lan. The
 * two loaders below fill the shared m_allStrings table. InitialiseLocalText reads a bundled
 * resource synchronously. The Initialise coroutine loads an external asset, waits for it, and on
 * success sets Initialized and calls UTF8String.Initialise. Both loaders parse the same way: undo
 * a per-character XOR when a marker key is absent, split the text into lines, skip three header
 * rows, and store column 1 as the key and column 2 as the value; both clear the table first, so
 * the loader that finishes last decides its contents.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;


public static partial class ConstString
{
    // msgbox
    public static string UI_Tip_FormatDesc { get { return Lan("UI_Tip_FormatDesc"); } }
    /// <summary>
    /// Each getter calls Lan again on every read and keeps no copy here. The quoted literal must
    /// equal a trimmed column 1 entry in the table parsed below.
    /// </summary>
    public static string UI_Weapon_Recast01 { get { return Lan("UI_Weapon_Recast01"); } }
	//军械-枪械，炮械，弓械，战马，重械		
	public static string UI_WarEquipment_Type01 { get { return Lan("UI_WarEquipment_Type01"); } }
	/// <summary>
	/// The comment above names five categories, and five numbered keys follow, Type01 to Type05.
	/// </summary>
	public static string UI_WarEquipment_Type02 { get { return Lan("UI_WarEquipment_Type02"); } }
	public static string UI_WarEquipment_Type03 { get { return Lan("UI_WarEquipment_Type03"); } }
	public static string UI_WarEquipment_Type04 { get { return Lan("UI_WarEquipment_Type04"); } }
	public static string UI_WarEquipment_Type05 { get { return Lan("UI_WarEquipment_Type05"); } }
	//战力
	public static string UI_WarEquipment_Zhanli { get { return Lan("UI_WarEquipment_Zhanli"); } }
	//简单普通困难	
	public static string UI_WarEquipment_Easy { get { return Lan("UI_WarEquipment_Easy"); } }
	/// <summary>
	/// Easy, Normal and Hard keys match the three labels in the comment above.
	/// </summary>
	public static string UI_WarEquipment_Normal { get { return Lan("UI_WarEquipment_Normal"); } }
	public static string UI_WarEquipment_Hard { get { return Lan("UI_WarEquipment_Hard"); } }
		
		
		//获取方式
	public static string UI_WarEquipment_Get_Res { get { return Lan("UI_WarEquipment_Get_Res"); } }
	public static string UI_WarEquipment_Get_Ticket { get { return Lan("UI_WarEquipment_Get_Ticket"); } }
    public static string UI_GuildWarFight_ConqureProgress { get { return Lan("UI_GuildWarFight_ConqureProgress"); } }
    public static string UI_GuildWarMember_Out { get { return Lan("UI_GuildWarMember_Out"); } }

    /// <summary>
    /// The five GuildWar button keys differ only by suffix. A new button needs both a property here
    /// and a row in the table with the same key text.
    /// </summary>
    public static string UI_GuildWar_BtnCheck { get { return Lan("UI_GuildWar_BtnCheck"); } }
    public static string UI_GuildWar_BtnDefence { get { return Lan("UI_GuildWar_BtnDefence"); } }
    public static string UI_GuildWar_BtnFight { get { return Lan("UI_GuildWar_BtnFight"); } }
    public static string UI_GuildWar_BtnFocus { get { return Lan("UI_GuildWar_BtnFocus"); } }
    public static string UI_GuildWar_BtnMove { get { return Lan("UI_GuildWar_BtnMove"); } }
    public static string UI_WarEquipment_No_Chance { get { return Lan("UI_WarEquipment_No_Chance"); } }
    public static string UI_WarEquipment_Activity_Close { get { return Lan("UI_WarEquipment_Activity_Close"); } }




    /// <summary>
    /// Titles are numbered 01 to 03. The number is part of the key text, so renumbering a property
    /// also means renaming its table row.
    /// </summary>
    public static string UI_GuildWar_JoinTitle01 { get { return Lan("UI_GuildWar_JoinTitle01"); } }
    public static string UI_GuildWar_JoinTitle02 { get { return Lan("UI_GuildWar_JoinTitle02"); } }
    public static string UI_GuildWar_JoinTitle03 { get { return Lan("UI_GuildWar_JoinTitle03"); } }

	//装备资源
	public static string RT_Equip_Ticket { get { return Lan("RT_Equip_Ticket"); } }
	/// <summary>
	/// Stone and Wood each have three keys: the base key, one ending in _Mid and one ending in
	/// _Super.
	/// </summary>
	public static string RT_Equip_Stone { get { return Lan("RT_Equip_Stone"); } }
	public static string RT_Equip_Stone_Mid { get { return Lan("RT_Equip_Stone_Mid"); } }
	public static string RT_Equip_Stone_Super { get { return Lan("RT_Equip_Stone_Super"); } }
	public static string RT_Equip_Wood { get { return Lan("RT_Equip_Wood"); } }
	public static string RT_Equip_Wood_Mid { get { return Lan("RT_Equip_Wood_Mid"); } }
	public static string RT_Equip_Wood_Super { get { return Lan("RT_Equip_Wood_Super"); } }
		
		public static string UI_ResourceNotEnough { get { return Lan("UI_ResourceNotEnough"); } }
	//tips显示
	public static string UI_EquipmentNotice01 { get { return Lan("UI_EquipmentNotice01"); } }
	/// <summary>
	/// Keys are zero-padded, 01 to 16. The literal must keep the padding to find its row.
	/// </summary>
	public static string UI_EquipmentNotice02 { get { return Lan("UI_EquipmentNotice02"); } }
	public static string UI_EquipmentNotice03 { get { return Lan("UI_EquipmentNotice03"); } }
	public static string UI_EquipmentNotice04 { get { return Lan("UI_EquipmentNotice04"); } }
	public static string UI_EquipmentNotice05 { get { return Lan("UI_EquipmentNotice05"); } }
	public static string UI_EquipmentNotice06 { get { return Lan("UI_EquipmentNotice06"); } }
	public static string UI_EquipmentNotice07 { get { return Lan("UI_EquipmentNotice07"); } }
	public static string UI_EquipmentNotice08 { get { return Lan("UI_EquipmentNotice08"); } }
	public static string UI_EquipmentNotice09 { get { return Lan("UI_EquipmentNotice09"); } }
	public static string UI_EquipmentNotice10 { get { return Lan("UI_EquipmentNotice10"); } }
	public static string UI_EquipmentNotice11 { get { return Lan("UI_EquipmentNotice11"); } }
	public static string UI_EquipmentNotice12 { get { return Lan("UI_EquipmentNotice12"); } }
	public static string UI_EquipmentNotice13 { get { return Lan("UI_EquipmentNotice13"); } }
	public static string UI_EquipmentNotice14 { get { return Lan("UI_EquipmentNotice14"); } }
	public static string UI_EquipmentNotice15 { get { return Lan("UI_EquipmentNotice15"); } }
	public static string UI_EquipmentNotice16 { get { return Lan("UI_EquipmentNotice16"); } }
		
		
		
		//装备名字添加
	public static string UI_EquipmentAtt01 { get { return Lan("UI_EquipmentAtt01"); } }
	/// <summary>
	/// Twenty-seven numbered keys run from Att01 to Att27, with Att27 placed after a blank line.
	/// </summary>
	public static string UI_EquipmentAtt02 { get { return Lan("UI_EquipmentAtt02"); } }
	public static string UI_EquipmentAtt03 { get { return Lan("UI_EquipmentAtt03"); } }
	public static string UI_EquipmentAtt04 { get { return Lan("UI_EquipmentAtt04"); } }
	public static string UI_EquipmentAtt05 { get { return Lan("UI_EquipmentAtt05"); } }
	public static string UI_EquipmentAtt06 { get { return Lan("UI_EquipmentAtt06"); } }
	public static string UI_EquipmentAtt07 { get { return Lan("UI_EquipmentAtt07"); } }
	public static string UI_EquipmentAtt08 { get { return Lan("UI_EquipmentAtt08"); } }
	public static string UI_EquipmentAtt09 { get { return Lan("UI_EquipmentAtt09"); } }
	public static string UI_EquipmentAtt10 { get { return Lan("UI_EquipmentAtt10"); } }
	public static string UI_EquipmentAtt11 { get { return Lan("UI_EquipmentAtt11"); } }
	public static string UI_EquipmentAtt12 { get { return Lan("UI_EquipmentAtt12"); } }
	public static string UI_EquipmentAtt13 { get { return Lan("UI_EquipmentAtt13"); } }
	public static string UI_EquipmentAtt14 { get { return Lan("UI_EquipmentAtt14"); } }
	public static string UI_EquipmentAtt15 { get { return Lan("UI_EquipmentAtt15"); } }
	public static string UI_EquipmentAtt16 { get { return Lan("UI_EquipmentAtt16"); } }
	public static string UI_EquipmentAtt17 { get { return Lan("UI_EquipmentAtt17"); } }
	public static string UI_EquipmentAtt18 { get { return Lan("UI_EquipmentAtt18"); } }
	public static string UI_EquipmentAtt19 { get { return Lan("UI_EquipmentAtt19"); } }
	public static string UI_EquipmentAtt20 { get { return Lan("UI_EquipmentAtt20"); } }
	public static string UI_EquipmentAtt21 { get { return Lan("UI_EquipmentAtt21"); } }
	public static string UI_EquipmentAtt22 { get { return Lan("UI_EquipmentAtt22"); } }
	public static string UI_EquipmentAtt23 { get { return Lan("UI_EquipmentAtt23"); } }
	public static string UI_EquipmentAtt24 { get { return Lan("UI_EquipmentAtt24"); } }
	public static string UI_EquipmentAtt25 { get { return Lan("UI_EquipmentAtt25"); } }
	public static string UI_EquipmentAtt26 { get { return Lan("UI_EquipmentAtt26"); } }
	
	public static string UI_EquipmentAtt27 { get { return Lan("UI_EquipmentAtt27"); } }

		public static string UI_EquipmentSmarket { get { return Lan("UI_EquipmentSmarket"); } }
		
	/// <summary>
	/// Four title keys, 01 to 04.
	/// </summary>
	public static string UI_EquipmentTitle01 { get { return Lan("UI_EquipmentTitle01"); } }
	public static string UI_EquipmentTitle02 { get { return Lan("UI_EquipmentTitle02"); } }
	public static string UI_EquipmentTitle03 { get { return Lan("UI_EquipmentTitle03"); } }
	public static string UI_EquipmentTitle04 { get { return Lan("UI_EquipmentTitle04"); } }




		// 引导提示用
	public static string UI_Guide_Notice01 { get { return Lan("UI_Guide_Notice01"); } }
	/// <summary>
	/// Guide notices run from 01 to 23 with no gaps.
	/// </summary>
	public static string UI_Guide_Notice02 { get { return Lan("UI_Guide_Notice02"); } }
	public static string UI_Guide_Notice03 { get { return Lan("UI_Guide_Notice03"); } }
	public static string UI_Guide_Notice04 { get { return Lan("UI_Guide_Notice04"); } }
	public static string UI_Guide_Notice05 { get { return Lan("UI_Guide_Notice05"); } }
	public static string UI_Guide_Notice06 { get { return Lan("UI_Guide_Notice06"); } }
	public static string UI_Guide_Notice07 { get { return Lan("UI_Guide_Notice07"); } }
	public static string UI_Guide_Notice08 { get { return Lan("UI_Guide_Notice08"); } }
	public static string UI_Guide_Notice09 { get { return Lan("UI_Guide_Notice09"); } }
	public static string UI_Guide_Notice10 { get { return Lan("UI_Guide_Notice10"); } }
	public static string UI_Guide_Notice11 { get { return Lan("UI_Guide_Notice11"); } }
	public static string UI_Guide_Notice12 { get { return Lan("UI_Guide_Notice12"); } }
	public static string UI_Guide_Notice13 { get { return Lan("UI_Guide_Notice13"); } }
	public static string UI_Guide_Notice14 { get { return Lan("UI_Guide_Notice14"); } }
	public static string UI_Guide_Notice15 { get { return Lan("UI_Guide_Notice15"); } }
	public static string UI_Guide_Notice16 { get { return Lan("UI_Guide_Notice16"); } }
	public static string UI_Guide_Notice17 { get { return Lan("UI_Guide_Notice17"); } }
	public static string UI_Guide_Notice18 { get { return Lan("UI_Guide_Notice18"); } }
	public static string UI_Guide_Notice19 { get { return Lan("UI_Guide_Notice19"); } }
	public static string UI_Guide_Notice20 { get { return Lan("UI_Guide_Notice20"); } }
	public static string UI_Guide_Notice21 { get { return Lan("UI_Guide_Notice21"); } }
	public static string UI_Guide_Notice22 { get { return Lan("UI_Guide_Notice22"); } }
	public static string UI_Guide_Notice23 { get { return Lan("UI_Guide_Notice23"); } }
		
		// 角色创建
		public static string UI_CharCreate_Desc0 { get { return Lan("UI_CharCreate_Desc0"); } }
		/// <summary>
		/// Character-creation keys start at Desc0 and run to Desc5 without padding, unlike the
		/// 01-based groups above.
		/// </summary>
		public static string UI_CharCreate_Desc1 { get { return Lan("UI_CharCreate_Desc1"); } }
		public static string UI_CharCreate_Desc2 { get { return Lan("UI_CharCreate_Desc2"); } }
		public static string UI_CharCreate_Desc3 { get { return Lan("UI_CharCreate_Desc3"); } }
		public static string UI_CharCreate_Desc4 { get { return Lan("UI_CharCreate_Desc4"); } }
		public static string UI_CharCreate_Desc5 { get { return Lan("UI_CharCreate_Desc5"); } }

	//流光阁
	public static string UI_Arena_Notice01 { get { return Lan("UI_Arena_Notice01"); } }
	/// <summary>
	/// Arena notices 01 and 02 are here. Notices 03 to 06 appear further down under a second
	/// comment with the same label.
	/// </summary>
	public static string UI_Arena_Notice02 { get { return Lan("UI_Arena_Notice02"); } }
	//卡包界面
	public static string UI_CardShop_Notice { get { return Lan("UI_CardShop_Notice"); } }
	public static string UI_CardShop_Count { get { return Lan("UI_CardShop_Count"); } }
		
//士气功能
	public static string UI_Battlefield_MoraleStatic { get { return Lan("UI_Battlefield_MoraleStatic"); } }
//膽跳功能
	public static string UI_DanTiao_Notice01 { get { return Lan("UI_DanTiao_Notice01"); } }
	public static string UI_DanTiao_Notice02 { get { return Lan("UI_DanTiao_Notice02"); } }
//派遣功能
	public static string UI_Dispatch_Notice01 { get { return Lan("UI_Dispatch_Notice01"); } }
//公会提示
	public static string UI_Guild_Notice01 { get { return Lan("UI_Guild_Notice01"); } }
//抽武器提示
	public static string UI_LotteryWeapon_Notice01 { get { return Lan("UI_LotteryWeapon_Notice01"); } }

// 抽武将
	public static string UI_LotteryMode_Notice01 { get { return Lan("UI_LotteryMode_Notice01"); } }

// 无双赛
	public static string UI_YellowBattle_City01 { get { return Lan("UI_YellowBattle_City01"); } }
	public static string UI_YellowBattle_City02 { get { return Lan("UI_YellowBattle_City02"); } }
	public static string UI_YellowBattle_City03 { get { return Lan("UI_YellowBattle_City03"); } }
// 武器装备
	public static string UI_Weapon_EquipNotice { get { return Lan("UI_Weapon_EquipNotice"); } }

	//流光阁提示
	public static string UI_Arena_Notice03 { get { return Lan("UI_Arena_Notice03"); } }
	/// <summary>
	/// Continues the Arena notice numbering from 01 and 02 above.
	/// </summary>
	public static string UI_Arena_Notice04 { get { return Lan("UI_Arena_Notice04"); } }
	public static string UI_Arena_Notice05 { get { return Lan("UI_Arena_Notice05"); } }
	public static string UI_Arena_Notice06 { get { return Lan("UI_Arena_Notice06"); } }
	//世界杯
	public static string UI_WorldCup_Notice01 { get { return Lan("UI_WorldCup_Notice01"); } }
	public static string UI_WorldCup_Notice02 { get { return Lan("UI_WorldCup_Notice02"); } }
	public static string UI_WorldCup_Notice03 { get { return Lan("UI_WorldCup_Notice03"); } }

	//卡包提示
	public static string UI_CardShop_Title01 { get { return Lan("UI_CardShop_Title01"); } }
	/// <summary>
	/// There are ten numbered title keys, 01 to 10, followed by four country keys with the suffixes
	/// Wei, Shu, Wu and Qun.
	/// </summary>
	public static string UI_CardShop_Title02 { get { return Lan("UI_CardShop_Title02"); } }
	public static string UI_CardShop_Title03 { get { return Lan("UI_CardShop_Title03"); } }
	public static string UI_CardShop_Title04 { get { return Lan("UI_CardShop_Title04"); } }
	public static string UI_CardShop_Title05 { get { return Lan("UI_CardShop_Title05"); } }
	public static string UI_CardShop_Title06 { get { return Lan("UI_CardShop_Title06"); } }
	public static string UI_CardShop_Title07 { get { return Lan("UI_CardShop_Title07"); } }
	public static string UI_CardShop_Title08 { get { return Lan("UI_CardShop_Title08"); } }
	public static string UI_CardShop_Title09 { get { return Lan("UI_CardShop_Title09"); } }
	public static string UI_CardShop_Title10 { get { return Lan("UI_CardShop_Title10"); } }
	public static string UI_CardShop_CountryWei { get { return Lan("UI_CardShop_CountryWei"); } }
	public static string UI_CardShop_CountryShu { get { return Lan("UI_CardShop_CountryShu"); } }
	public static string UI_CardShop_CountryWu { get { return Lan("UI_CardShop_CountryWu"); } }
	public static string UI_CardShop_CountryQun { get { return Lan("UI_CardShop_CountryQun"); } }

	//排行榜
	public static string UI_Rank_Title01 { get { return Lan("UI_Rank_Title01"); } }
	/// <summary>
	/// Three rank title keys. The Arena key on the following line also sits in this group.
	/// </summary>
	public static string UI_Rank_Title02 { get { return Lan("UI_Rank_Title02"); } }
	public static string UI_Rank_Title03 { get { return Lan("UI_Rank_Title03"); } }
	public static string UI_Arena_FindEnemy_Notice { get { return Lan("UI_Arena_FindEnemy_Notice"); } }

	public static string UI_GuildWar_TotalKillTitle { get { return Lan("UI_GuildWar_TotalKillTitle"); } }

	//卡组相关提示
	public static string UI_CardOpreation_Title01 { get { return Lan("UI_CardOpreation_Title01"); } }
	/// <summary>
	/// The key text keeps the spelling Opreation. The table row must use the same spelling, or the
	/// lookup key will differ.
	/// </summary>
	public static string UI_CardOpreation_Title02 { get { return Lan("UI_CardOpreation_Title02"); } }
	public static string UI_CardOpreation_Title03 { get { return Lan("UI_CardOpreation_Title03"); } }
	public static string UI_CardOpreation_Title04 { get { return Lan("UI_CardOpreation_Title04"); } }
	
	//部队提示
	public static string UI_Budui_Notice_01 { get { return Lan("UI_Budui_Notice_01"); } }
	//公告
	public static string UI_Loading_Notice01 { get { return Lan("UI_Loading_Notice01"); } }

	//无双战
	public static string UI_YellowBattle_Title01 { get { return Lan("UI_YellowBattle_Title01"); } }
	public static string UI_YellowBattle_Title02 { get { return Lan("UI_YellowBattle_Title02"); } }
	public static string UI_Weapon_Notice01 { get { return Lan("UI_Weapon_Notice01"); } }

	//   sdk
	public static string UI_Login_SdkBtn01 { get { return Lan("UI_Login_SdkBtn01"); } }
	/// <summary>
	/// Three numbered login button keys, 01 to 03.
	/// </summary>
	public static string UI_Login_SdkBtn02 { get { return Lan("UI_Login_SdkBtn02"); } }
	public static string UI_Login_SdkBtn03 { get { return Lan("UI_Login_SdkBtn03"); } }

	public static string UI_Disconnect_Notice01 { get { return Lan("UI_Disconnect_Notice01"); } }
	public static string UI_Disconnect_Notice02 { get { return Lan("UI_Disconnect_Notice02"); } }
	//排行
	public static string  UI_GlobalWar_Rank { get { return Lan("UI_GlobalWar_Rank"); } }
	//装备类
	public static string  UI_ActEquipment_Zhanlipin { get { return Lan("UI_ActEquipment_Zhanlipin"); } }
	
	/// <summary>
	/// Synchronously loads the table from the resource path UTF8String/LocalUTF8Strings and refills
	/// m_allStrings with it. Unlike Initialise, it neither sets Initialized nor calls
	/// UTF8String.Initialise. When the resource is missing, it logs and returns with the table
	/// untouched.
	/// </summary>
	public static void InitialiseLocalText() 
	{   
        TextAsset textAsset = ResourceMgr.SyncLoadResource<TextAsset>("UTF8String/LocalUTF8Strings", true);
		if (textAsset == null)
		{
			Debug.LogError("Load InitialiseLocalText Error");
			return;
		}
		
		string content = textAsset.text;
		// 判断下该字符串里有无ActivityGoldCardPercentDescFormat这个字符串。如果有就不需要去异或了。
		bool needXor = content.Substring(0, content.Length / 10).IndexOf("ActivityGoldCardPercentDescFormat") == -1;
		
		// needXor is true when the marker key ActivityGoldCardPercentDescFormat is absent from the
		// first tenth of the text. For 5,000 characters, only indices 0 to 499 are searched. Empty
		// text gives Substring(0, 0), so the marker is not found and the XOR pass runs over
		// nothing.
		if (needXor)
		{
			// Reads textAsset.text again rather than content. Both hold the same text at this
			// point because content has not been changed yet.
			char[] txtContents = textAsset.text.ToCharArray();
			
			for (int i = 0; i < txtContents.Length; i++)
			{
				// XOR with 255 flips the low eight bits of each UTF-16 char; for example, 'A' (65)
				// becomes 190, and 190 goes back to 65. Chars 0 and 255 are the only values that
				// would map onto each other. Skipping them keeps the pass its own inverse, and it
				// never creates or removes a 0 char.
				if (txtContents[i] == (char)255 || txtContents[i] == (char)0)
					continue;
				txtContents[i] ^= (char)255;
			}
		
			string _content = new string(txtContents);
			content = _content;
		}

        
		
		// The text is turned back into UTF-8 bytes only so that StreamReader.ReadLine can split
		// it. ReadLine ends a line at \n, \r or \r\n and drops the terminator.
		byte[] contentBytes = System.Text.Encoding.UTF8.GetBytes(content);
		MemoryStream stream = new MemoryStream(contentBytes);
		StreamReader reader = null;
		try
		{
			reader = new StreamReader(stream, System.Text.Encoding.UTF8);
			
			List<string> lines = new List<string>();
			
			string line = null;
			while ((line = reader.ReadLine()) != null)
			{
				lines.Add(line);
			}
			reader.Close();
			reader.Dispose();
			
			// The table is cleared only after every line has been read, so a failure while reading
			// leaves the previous entries in place. A failure inside the row loop leaves only the
			// rows stored before it.
			m_allStrings.Clear();
			// Starts at index 3, skipping the first three lines as header rows. With three or
			// fewer lines, the table ends up empty.
			for (int i = 3; i < lines.Count; i++)
			{
				string[] tempContent = CSVReader.SplitCsvLine(lines[i]);
				// Column 1 is the key and column 2 the value, and rows with either one empty are
				// skipped. If SplitCsvLine returns fewer than three fields, the indexing throws
				// IndexOutOfRangeException, which ends the loop in the catch below.
				if(tempContent[1].Length > 0 && tempContent[2].Length > 0)
				{
					// Keys are compared after Trim, so " Foo" and "Foo" collide. The first row
					// wins, and later duplicates are logged and dropped. The value itself is
					// stored untrimmed.
					if(m_allStrings.ContainsKey(tempContent[1].Trim()))
					{
						Debug.LogError("Utf8 strings duplicated key:" + tempContent[1]);
						continue;
					}
					m_allStrings[tempContent[1].Trim()] = tempContent[2];
				}
			}
		}
		catch (Exception ex)
		{
			Debug.LogError(string.Format("{0} load Local failed", ASSET_PATH_NAME));
			Debug.LogError(ex.Message);
			reader.Close();
			reader.Dispose();
		}

		return;

	}

	/// <summary>
	/// Coroutine form of the loader. It reuses an _asset left from an earlier call, yields one
	/// frame at a time until the asset reports IsLoaded, then parses it the same way as
	/// InitialiseLocalText.
	/// </summary>
	public static IEnumerator Initialise()
	{
		// _asset persists across calls. If the asset loaded but is not a TextAsset, the early exit
		// below leaves it assigned, and the next call waits on the same object instead of loading
		// again. A null result stays null, so the next call tries the load again.
		if (_asset== null)
		{
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
		}
		
		if (_asset == null)
		{
			Debug.LogError(string.Format("fail to load ExteranlAsset {0}", ASSET_PATH_NAME));
			yield break;   
		}
		
		// Polls once per frame with no timeout. If IsLoaded never becomes true, the coroutine
		// never finishes.
		while (!_asset.IsLoaded)
		{
			yield return null;
		}
		
		TextAsset textAsset  = _asset.Asset as TextAsset;
		if (textAsset == null)
		{
			Debug.LogError(string.Format("textAsset is null while initialising {0}", ASSET_PATH_NAME));
			yield break;
		}
		
		string content = textAsset.text;
		// 判断下该字符串里有无ActivityGoldCardPercentDescFormat这个字符串。如果有就不需要去异或了。
		bool needXor = content.Substring(0, content.Length / 10).IndexOf("ActivityGoldCardPercentDescFormat") == -1;
		
		// Uses the same marker check and self-inverse XOR pass as the synchronous loader.
		if (needXor)
		{
			char[] txtContents = textAsset.text.ToCharArray();
			
			for (int i = 0; i < txtContents.Length; i++)
			{
				if (txtContents[i] == (char)255 || txtContents[i] == (char)0)
					continue;
				txtContents[i] ^= (char)255;
			}
		
			string _content = new string(txtContents);
			content = _content;
		}

		byte[] contentBytes = System.Text.Encoding.UTF8.GetBytes(content);
		MemoryStream stream = new MemoryStream(contentBytes);
		StreamReader reader = null;
		try
		{
			reader = new StreamReader(stream, System.Text.Encoding.UTF8);
			List<string> lines = new List<string>();
			
			string line = null;
			while ((line = reader.ReadLine()) != null)
			{
				lines.Add(line);
			}
			reader.Close();
			reader.Dispose();
			
			m_allStrings.Clear();
			// Uses the same three-row header skip, trimmed keys and first-wins duplicate rule as
			// InitialiseLocalText.
			for (int i = 3; i < lines.Count; i++)
			{
				string[] tempContent = CSVReader.SplitCsvLine(lines[i]);
				if(tempContent[1].Length > 0 && tempContent[2].Length > 0)
				{
					if(m_allStrings.ContainsKey(tempContent[1].Trim()))
					{
						Debug.LogError("Utf8 strings duplicated key:" + tempContent[1]);
						continue;
					}
					m_allStrings[tempContent[1].Trim()] = tempContent[2];
				}
			}
			
			// Reached only when every row parsed. UTF8String.Initialise runs after m_allStrings is
			// filled and Initialized is set. If that call throws, the catch logs it while
			// Initialized stays true.
			Initialized = true;
			UTF8String.Initialise();
		}
		catch (Exception ex)
		{
			Debug.LogError(string.Format("{0} load failed", ASSET_PATH_NAME));
			Debug.LogError(ex.Message);
			reader.Close();
			reader.Dispose();
		}
		finally
		{
            // Unloads and clears _asset on both success and parse failure, so a later call loads
            // it from scratch. The earlier yield break exits happen outside the try and skip this
            // block.
            _asset.Unload();
            _asset = null;
		}
	}

	/// <summary>
	/// Turns the two-character sequences backslash-n, backslash-r, backslash-t and backslash-v into
	/// newline, carriage return, tab and vertical tab. Text with no backslash returns unchanged
	/// without any Replace call. For example, the four characters A, backslash, n, B become the
	/// three characters A, newline, B. A doubled backslash before n still yields a backslash
	/// followed by a newline, and a null argument throws NullReferenceException at IndexOf.
	/// </summary>
	public static string TransferEscapeCharater(string content)
	{
		int index = content.IndexOf('\\');
		if (index >= 0)
		{
			content = content.Replace("\\n", "\n");
			content = content.Replace("\\r", "\r");
			content = content.Replace("\\t", "\t");
			content = content.Replace("\\v", "\v");
		}
		return content;
	}
    /// <summary>
    /// These keys have no UI_ prefix. The key text is used exactly as written, case included.
    /// </summary>
    public static string FRIENDLIST { get { return Lan("FRIENDLIST"); } }
    public static string INVITEFRIEND { get { return Lan("INVITEFRIEND"); } }
    public static string RECEIVEGIFT { get { return Lan("RECEIVEGIFT"); } }
    public static string SENDGIFT { get { return Lan("SENDGIFT"); } }
    public static string UI_LINEFRIEND_COL1 { get { return Lan("UI_LINEFRIEND_COL1"); } }
    public static string UI_LINEFRIEND_COL2 { get { return Lan("UI_LINEFRIEND_COL2"); } }
    public static string UI_LINEFRIEND_COL3 { get { return Lan("UI_LINEFRIEND_COL3"); } }
    public static string HEADTEXTURE { get { return Lan("HEADTEXTURE"); } }
    public static string NICKNAME { get { return Lan("NICKNAME"); } }
    public static string FriendCountWithoutParam { get { return Lan("FriendCountWithoutParam"); } }
    public static string DayReceiveCount { get { return Lan("DayReceiveCount"); } }
    public static string InviteFriendCountWithoutParam { get { return Lan("InviteFriendCountWithoutParam"); } }
    /// <summary>
    /// The key text keeps the spelling Prmopt, and the table row must match it.
    /// </summary>
    public static string UI_Robot_PrmoptCost { get { return Lan("UI_Robot_PrmoptCost"); } }

	public static string UI_Date_Fmt1 { get { return Lan("UI_Date_Fmt1"); } }

    public static string DiamondFree { get { return Lan("DiamondFree"); } }
    public static string DiamondPay { get { return Lan("DiamondPay"); } }

    public static string PasswordNotSame { get { return Lan("PasswordNotSame"); } }
    /// <summary>
    /// PasswordInvalidLenth keeps that spelling in its key text as well.
    /// </summary>
    public static string PasswordInvalidLenth { get { return Lan("PasswordInvalidLenth"); } }
    public static string PasswordSetSuccess { get { return Lan("PasswordSetSuccess"); } }

    public static string InputEmptyError { get { return Lan("InputEmptyError"); } }


    /// <summary>
    /// Four Inherit keys, covering set failure, set success, failure and success.
    /// </summary>
    public static string InheritSetFailed { get { return Lan("InheritSetFailed"); } }
	public static string InheritSetSuccess { get { return Lan("InheritSetSuccess"); } }
	public static string InheritFailed { get { return Lan("InheritFailed"); } }
	public static string InheritSuccess { get { return Lan("InheritSuccess"); } }

    public static string UI_CardType_Res { get { return Lan("UI_CardType_Res"); } }


    /// <summary>
    /// The key text keeps the spelling Smirit, in both numbered variants.
    /// </summary>
    public static string UI_Smirit_Static_01 { get { return Lan("UI_Smirit_Static_01"); } }
    public static string UI_Smirit_Static_02 { get { return Lan("UI_Smirit_Static_02"); } }

	/// <summary>
	/// The tab between string and the property name has no effect on lookup. Only the quoted
	/// literal is the key.
	/// </summary>
	public static string	UI_CRGoldCardDes { get { return Lan("UI_CRGoldCardDes"); } }
	public static string	UI_CRGoldCardLottery { get { return Lan("UI_CRGoldCardLottery"); } }
	public static string	UI_CRGoldCardFight { get { return Lan("UI_CRGoldCardFight"); } }
}
