/*
 * Supplies display text by key: each static property passes a fixed key string to Lan, which looks
 * it up in a shared static dictionary and runs the stored text through TransferEscapeCharater
 * before returning it. When the key has no entry, Lan returns either the key itself or an empty
 * string, depending on a flag read from the SYSServerSystem singleton on every miss. The
 * dictionary, the asset field and the Initialized flag are static, so every caller shares one
 * copy. The properties only read m_allStrings, so any lookup made before it is filled takes the
 * fallback path.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class ConstString
{
	/// <summary>
	/// A const, so the compiler copies this path text into every place that references it; changing
	/// it means rebuilding those callers, not only this class.
	/// </summary>
	public const string ASSET_PATH_NAME = "Critical/UTF8Strings";

	/// <summary>
	/// Static, so one reference is shared by all users of the class for the life of the app domain;
	/// it starts null, and Lan does not read it.
	/// </summary>
	private static AssetResource _asset = null;
	/// <summary>
	/// Auto-property with a private setter, so only ConstString itself can change it; it starts
	/// false. Lan never checks it, so text may be requested at any time, and misses before loading
	/// simply take the fallback path.
	/// </summary>
	public static bool Initialized
	{
		get;
		private set;
	}

	/// <summary>
	/// Key-to-text table that Lan reads. It uses the default string comparer, so matching is
	/// ordinal and case-sensitive: "buysuccess" would not find an entry stored as "BuySuccess". It
	/// is created empty when the type initializes and is never replaced in the lookup path, so
	/// every property sees the same instance.
	/// </summary>
	private static Dictionary<string, string> m_allStrings = new Dictionary<string, string>();

	/// <summary>
	/// Resolves one key in three steps. A null key returns a fixed marker text, a stored key
	/// returns its converted text, and any other key falls back according to the server flag.
	/// Nothing is cached, so every property read repeats the lookup and the escape conversion.
	/// </summary>
	public static string Lan(string key)
	{
		// Checked first because Dictionary.ContainsKey throws ArgumentNullException on a null key;
		// returning a visible marker keeps a null key from throwing inside UI code.
		if (key == null)
		{
			return "EmptyKey";
		}
		// Only a key that passed this test reaches the indexer, so the indexer below cannot throw
		// KeyNotFoundException.
		if (m_allStrings.ContainsKey(key))
		{
			// The stored text is converted on the way out and the result is not written back, so
			// the table keeps the raw form and repeated reads never convert the same text twice.
			return TransferEscapeCharater(m_allStrings[key]);
		}
		
		// Chooses the fallback for a missing key. With BeConnectLan true, Lan("BuySuccess") on a
		// table lacking that key returns "BuySuccess", so the gap shows on screen; with it false,
		// the same call returns string.Empty. Instance() is called on each miss, so the flag is
		// read fresh every time rather than fixed when the class first loads.
		if(SYSServerSystem.Instance().BeConnectLan)
		{
			return key;
		}
		return string.Empty;
	}
	
	//我已购买过
	public static string BoughtAlready
	{
		// Like every property in this class, this getter keeps no state: it forwards a fixed key
		// to Lan and returns whatever Lan gives, so each read does a new lookup, and a miss yields
		// the key or empty text according to the server flag.
		get { return Lan("BoughtAlready"); }
	}
	public static string  AskConfirm
	{ 
		get { return Lan( "AskConfirm"); }	
	}
	//全部
	public static string All
	{
		get { return Lan("All"); }
	}
	public static string CardNameDot
	{
		get{ return Lan("CardNameDot");}
	}
	public static string SelectSortMethod
	{
		get{ return Lan("SelectSortMethod");}
	}
	public static string SelectCard
	{
		get{ return Lan("SelectCard");}
	}
	//筛选品质
	//白
	public static string FilterQualityWhite
	{		
		get{ return Lan("FilterQualityWhite");}
	}
	//银
	public static string FilterQualitySliver
	{		
		// The key keeps the spelling "Sliver". The stored entry must use that exact spelling, so
		// renaming the property is harmless, but editing the string literal breaks the lookup.
		get{ return Lan("FilterQualitySliver");}
	}
	//金
	public static string FilterQualityGold
	{		
		get{ return Lan("FilterQualityGold");}
	}
	//黑
	public static string FilterQualityBlack
	{
		get{ return Lan("FilterQualityBlack");}
	}
	public static string LotteryCardNum
	{
		get{ return Lan("LotteryCardNum");}
	}
	public static string CardDecSelectError
	{
		get{ return Lan("CardDecSelectError");}
	}
	public static string DecompositionOfTheCardIs
	{
		get{ return Lan("DecompositionOfTheCardIs");}
	}
	public static string OwnPlaceLevelIsTop
	{
		get{ return Lan("OwnPlaceLevelIsTop");}
	}
	//兵种等级已满，达到上限
	public static string SoldierLevelIsTop
	{
		get{ return Lan("SoldierLevelIsTop");}
	}
	//资源生产
	public static string ResourceProduce
	{
		get{ return Lan("ResourceProduce");}
	}
	public static string ClickAndSelectCardToDecompose
	{
		get{ return  Lan("ClickAndSelectCardToDecompose");}
	}

	//需升级
	public static string NeedToUpGrade
	{
		get{ return Lan("NeedToUpGrade");}
	}
	//卡已达上限
	public static string CardCopiesFull
	{
		get{ return Lan("CardCopiesFull");}
	}
	//需消耗
	public static string NeedToCost
	{
		get{ return Lan("NeedToCost");}
	}
	//需支付
	public static string NeedToPay
	{
		get{ return Lan("NeedToPay");}
	}
	public static string Excellent
	{
		get{ return Lan("Excellent");}
	}
	public static string FreeTimesOut
	{
		get{ return Lan("FreeTimesOut");}
	}
	/// <summary>
	/// The property name and the key both read "Qualtiy". The literal is what must match the table,
	/// so a rename should leave the string untouched.
	/// </summary>
	public static string Qualtiy
	{
		get{ return Lan("Qualtiy");}
	}
	//元宝不足
	public static string MoneyNotEnough
	{
		get{ return Lan("MoneyNotEnough");}
	}
	public static string CanGet
	{
		get{ return Lan("CanGet");}
	}
	public static string MasterStrong
	{
		get{ return Lan("MasterStrong");}
	}
	public static string Master
	{
		get{ return Lan("Master");}
	}
	public static string Medium
	{
		get{ return Lan("Medium");}
	}
	public static string Get
	{
		get{ return Lan("Get");}
	}
	public static string CanCost
	{
		get{ return Lan("CanCost");}
	}
	public static string Poor
	{
		get{ return Lan("Poor");}
	}	
	public static string Good
	{
		get{ return Lan("Good");}
	}
	public static string Regret
	{
		get{ return Lan("Regret");}
	}
	public static string OpenOperation
	{
		get{return Lan("OpenOperation");}
	}
	public static string GetInTotal
	{
		get{ return Lan("GetInTotal");}
	}
	//产量上限
	public static string ProductsUpTo
	{
		get{ return Lan("ProductsUpTo");}
	}
	public static string OpenTheResourceProduceWithMoney
	{
		get{ return Lan("OpenTheResourceProduceWithMoney");}
	}
	public static string OpenTheResourceProduceWithSoul
	{
		get{ return Lan("OpenTheResourceProduceWithSoul");}
	}
	public static string GetResourcesFirst
	{
		get{ return Lan("GetResourcesFirst");}
	}
	//服务器正忙，请稍后再操作
	public static string ServerBusyError
	{
		get{ return Lan("ServerBusyError");}
	}
	public static string QualityCardAsOffering
	{
		get{ return Lan("QualityCardAsOffering");}
	}
	public static string OfferingCardIsInSufficient
	{
		get{ return Lan("OfferingCardIsInSufficient");}
	}

	//购买成功
	public static string BuySuccess
	{
		get { return Lan("BuySuccess"); }
	}

	//兑换成功
	public static string ExchangeSuccess
	{
		get { return Lan("ExchangeSuccess"); }
	}
	
	//购买失败
	public static string BuyFail
	{
		get { return Lan("BuyFail"); }
	}
	
	//出征
	public static string GoToBattle
	{
		get { return Lan("GoToBattle"); }
	}

    /// <summary>
    /// Each Broadcast key is matched by its exact text. If the table lacks one and the fallback
    /// returns the key, a caller that passes the result to string.Format gets the key back
    /// unchanged, since the key contains no placeholders and extra arguments are ignored.
    /// </summary>
    public static string BroadcastFormatterLevel
    {
        get { return Lan("BroadcastFormatterLevel"); }
    }
    public static string BroadcastFormatterChallenge
    {
        get { return Lan("BroadcastFormatterChallenge"); }
    }
    public static string BroadcastFormatterZhanLi
    {
        get { return Lan("BroadcastFormatterZhanLi"); }
    }
    //资源生产开启
    public static string BroadcastFormatterResProduct_Open
    {
        get { return Lan("BroadcastFormatterResProduct_Open"); }
    }
    //资源生产升级
    public static string BroadcastFormatterResProduct_LevelUp
    {
        get { return Lan("BroadcastFormatterResProduct_LevelUp"); }
    }
    public static string BroadcastFormatterResProduct_Plunder_Win
    {
        get { return Lan("BroadcastFormatterResProduct_Plunder_Win"); }
    }
    /// <summary>
    /// Looked up like any other key. It gets no special handling in Lan, so it falls back to its
    /// own name or empty text when absent, the same as the keys above.
    /// </summary>
    public static string BroadcastFormatterError
    {
        get { return Lan("BroadcastFormatterError"); }
    }

    public static string ActivityGoldCardPercentDescFormat
    {
        get { return Lan("ActivityGoldCardPercentDescFormat"); }
    }

    /// <summary>
    /// The digit at the end is part of the key text. Format1, Format2 and Format3 here are separate
    /// entries, not positions in a list.
    /// </summary>
    public static string ActivitySFSTianjiangAddFormat2
    {
        get { return Lan("ActivitySFSTianjiangAddFormat2"); }
    }

    public static string ActivitySFSZhanliAddFormat1
    {
        get { return Lan("ActivitySFSZhanliAddFormat1"); }
    }
    public static string ActivitySFSZhanliAddFormat3
    {
        get { return Lan("ActivitySFSZhanliAddFormat3"); }
    }
    /// <summary>
    /// One property for each number from 0 to 37, declared in text sort order (0, 1, 10 to 19, 2,
    /// 20 to 29, 3, 30 to 37, 4 to 9) rather than numeric order. The number is only part of the key
    /// string. No code here maps an integer to a description, so number 38 would need a new
    /// property and a table entry.
    /// </summary>
    public static string SkillRangeDesc0
    { get { return Lan("SkillRangeDesc0"); } }
    public static string SkillRangeDesc1
    { get { return Lan("SkillRangeDesc1"); } }
    public static string SkillRangeDesc10
    { get { return Lan("SkillRangeDesc10"); } }
    public static string SkillRangeDesc11
    { get { return Lan("SkillRangeDesc11"); } }
    public static string SkillRangeDesc12
    { get { return Lan("SkillRangeDesc12"); } }
    public static string SkillRangeDesc13
    { get { return Lan("SkillRangeDesc13"); } }
    public static string SkillRangeDesc14
    { get { return Lan("SkillRangeDesc14"); } }
    public static string SkillRangeDesc15
    { get { return Lan("SkillRangeDesc15"); } }
    public static string SkillRangeDesc16
    { get { return Lan("SkillRangeDesc16"); } }
    public static string SkillRangeDesc17
    { get { return Lan("SkillRangeDesc17"); } }
    public static string SkillRangeDesc18
    { get { return Lan("SkillRangeDesc18"); } }
    public static string SkillRangeDesc19
    { get { return Lan("SkillRangeDesc19"); } }
    public static string SkillRangeDesc2
    { get { return Lan("SkillRangeDesc2"); } }
    public static string SkillRangeDesc20
    { get { return Lan("SkillRangeDesc20"); } }
    public static string SkillRangeDesc21
    { get { return Lan("SkillRangeDesc21"); } }
    public static string SkillRangeDesc22
    { get { return Lan("SkillRangeDesc22"); } }
    public static string SkillRangeDesc23
    { get { return Lan("SkillRangeDesc23"); } }
    public static string SkillRangeDesc24
    { get { return Lan("SkillRangeDesc24"); } }
    public static string SkillRangeDesc25
    { get { return Lan("SkillRangeDesc25"); } }
    public static string SkillRangeDesc26
    { get { return Lan("SkillRangeDesc26"); } }
    public static string SkillRangeDesc27
    { get { return Lan("SkillRangeDesc27"); } }
    public static string SkillRangeDesc28
    { get { return Lan("SkillRangeDesc28"); } }
    public static string SkillRangeDesc29
    { get { return Lan("SkillRangeDesc29"); } }
    public static string SkillRangeDesc3
    { get { return Lan("SkillRangeDesc3"); } }
    public static string SkillRangeDesc30
    { get { return Lan("SkillRangeDesc30"); } }
    public static string SkillRangeDesc31
    { get { return Lan("SkillRangeDesc31"); } }
    public static string SkillRangeDesc32
    { get { return Lan("SkillRangeDesc32"); } }
    public static string SkillRangeDesc33
    { get { return Lan("SkillRangeDesc33"); } }
    public static string SkillRangeDesc34
    { get { return Lan("SkillRangeDesc34"); } }
    public static string SkillRangeDesc35
    { get { return Lan("SkillRangeDesc35"); } }
    public static string SkillRangeDesc36
    { get { return Lan("SkillRangeDesc36"); } }
    public static string SkillRangeDesc37
    { get { return Lan("SkillRangeDesc37"); } }
    public static string SkillRangeDesc4
    { get { return Lan("SkillRangeDesc4"); } }
    public static string SkillRangeDesc5
    { get { return Lan("SkillRangeDesc5"); } }
    public static string SkillRangeDesc6
    { get { return Lan("SkillRangeDesc6"); } }
    public static string SkillRangeDesc7
    { get { return Lan("SkillRangeDesc7"); } }
    public static string SkillRangeDesc8
    { get { return Lan("SkillRangeDesc8"); } }
    public static string SkillRangeDesc9
    { get { return Lan("SkillRangeDesc9"); } }
    /// <summary>
    /// Title and information keys come in pairs numbered 1 to 4. The spellings "Titel" and
    /// "Infomation" are part of each key and must match the stored entries exactly.
    /// </summary>
    public static string ResEventTitel1
    { get { return Lan("ResEventTitel1"); } }
    public static string ResEventInfomation1
    { get { return Lan("ResEventInfomation1"); } }
    public static string ResEventTitel2
    { get { return Lan("ResEventTitel2"); } }
    public static string ResEventInfomation2
    { get { return Lan("ResEventInfomation2"); } }
    public static string ResEventTitel3
    { get { return Lan("ResEventTitel3"); } }
    public static string ResEventInfomation3
    { get { return Lan("ResEventInfomation3"); } }
    public static string ResEventTitel4
    { get { return Lan("ResEventTitel4"); } }
    public static string ResEventInfomation4
    { get { return Lan("ResEventInfomation4"); } }
    public static string BattleDefeatRetinueDescFormat
    { get { return Lan("BattleDefeatRetinueDescFormat"); } }
    //兵力
    public static string Force
    { get { return Lan("Force"); } }
    /// <summary>
    /// The colon form is its own key, not this word's key with the Colon entry appended.
    /// Translators therefore control the punctuation and spacing for each language separately.
    /// </summary>
    public static string ForceWithColon
    { get { return Lan("ForceWithColon"); } }
    public static string Strength
    { get { return Lan("Strength"); } }
    //智力：
    public static string IntelligenceWithColon
    { get { return Lan("IntelligenceWithColon"); } }
    public static string Intelligence
    { get { return Lan("Intelligence"); } }
    //战斗力：
    public static string PowerWithColon
    { get { return Lan("PowerWithColon"); } }
    //战斗力
    public static string FightingCapacity
    { get { return Lan("FightingCapacity"); } }
    //战力
    public static string Power
    { get { return Lan("Power"); } }
    public static string InitialMorale
    { get { return Lan("InitialMorale"); } }
    public static string Morale
    { get { return Lan("Morale"); } }
    //技能
    public static string Skill
    { get { return Lan("Skill"); } }
    //防守成功
    public static string DefensiveSuccess
    { get { return Lan("DefensiveSuccess"); } }
    //防守失败
    public static string DefensiveFailure
    { get { return Lan("DefensiveFailure"); } }

    /// <summary>
    /// Numbered country keys and named country keys such as CountryNameShu are separate entries.
    /// Nothing here links a number to a name, so both sets must be filled for both kinds of
    /// property to show real text.
    /// </summary>
    public static string CountryName1
    { get { return Lan("CountryName1"); } }
    public static string CountryName2
    { get { return Lan("CountryName2"); } }
    public static string CountryName3
    { get { return Lan("CountryName3"); } }
    public static string CountryName4
    { get { return Lan("CountryName4"); } }
    public static string CountryNameQun
    { get { return Lan("CountryNameQun"); } }
    public static string BattleDefeatStrategyDescString
    { get { return Lan("BattleDefeatStrategyDescString"); } }
    public static string BattleDefeatWarriorDescFormat
    { get { return Lan("BattleDefeatWarriorDescFormat"); } }
    public static string BattleDefeatTechPowerDescFormat
    { get { return Lan("BattleDefeatTechPowerDescFormat"); } }
    public static string CountryNameShu
    { get { return Lan("CountryNameShu"); } }
    public static string BattleDefeatCardSoulDescFormat
    { get { return Lan("BattleDefeatCardSoulDescFormat"); } }
    public static string BattleDefeatCardDescFormat
    { get { return Lan("BattleDefeatCardDescFormat"); } }
    public static string CountryNameWei
    { get { return Lan("CountryNameWei"); } }
    public static string CountryNameWu
    { get { return Lan("CountryNameWu"); } }

    public static string Additional
    { get { return Lan("Additional"); } }
    /// <summary>
    /// This run covers numbers 1 to 11 and an Error key. Numbers 12 to 24, 38 and 39 are declared
    /// further down. Any other number can be read only by calling Lan with the full key text.
    /// </summary>
    public static string AssetAddTextFormat1
    { get { return Lan("AssetAddTextFormat1"); } }
    public static string AssetAddTextFormat10
    { get { return Lan("AssetAddTextFormat10"); } }
    public static string AssetAddTextFormat11
    { get { return Lan("AssetAddTextFormat11"); } }
    public static string AssetAddTextFormat2
    { get { return Lan("AssetAddTextFormat2"); } }
    public static string AssetAddTextFormat3
    { get { return Lan("AssetAddTextFormat3"); } }
    public static string AssetAddTextFormat4
    { get { return Lan("AssetAddTextFormat4"); } }
    public static string AssetAddTextFormat5
    { get { return Lan("AssetAddTextFormat5"); } }
    public static string AssetAddTextFormat6
    { get { return Lan("AssetAddTextFormat6"); } }
    public static string AssetAddTextFormat7
    { get { return Lan("AssetAddTextFormat7"); } }
    public static string AssetAddTextFormat8
    { get { return Lan("AssetAddTextFormat8"); } }
    public static string AssetAddTextFormat9
    { get { return Lan("AssetAddTextFormat9"); } }
    public static string AssetAddTextFormatError
    { get { return Lan("AssetAddTextFormatError"); } }

    /// <summary>
    /// Titles run 1 to 7 and then 10. Each title is a separate key, so a number with no property
    /// can still be read through Lan("AssetAddTitle8"), which returns the key or empty text if the
    /// table lacks it.
    /// </summary>
    public static string AssetAddTitle1
    { get { return Lan("AssetAddTitle1"); } }
    public static string AssetAddTitle2
    { get { return Lan("AssetAddTitle2"); } }
    public static string AssetAddTitle3
    { get { return Lan("AssetAddTitle3"); } }
    public static string AssetAddTitle4
    { get { return Lan("AssetAddTitle4"); } }
    public static string AssetAddTitle5
    { get { return Lan("AssetAddTitle5"); } }
    public static string AssetAddTitle6
    { get { return Lan("AssetAddTitle6"); } }
    public static string AssetAddTitle7
    { get { return Lan("AssetAddTitle7"); } }
    public static string AssetAddTitle10
    { get { return Lan("AssetAddTitle10"); } }

    public static string KillAndWound
    { get { return Lan("KillAndWound"); } }
    public static string MaidServant
    { get { return Lan("MaidServant"); } }
    public static string Reward
    { get { return Lan("Reward"); } }
    public static string CardSoul
    { get { return Lan("CardSoul"); } }
    public static string BePlunder
    { get { return Lan("BePlunder"); } }
    public static string DisasterCardSoulLoss
    { get { return Lan("DisasterCardSoulLoss"); } }
    public static string GetCardSoul
    { get { return Lan("GetCardSoul"); } }
    /// <summary>
    /// The DamageType keys below and the MilitaryType keys further on name the same three kinds.
    /// They are still independent entries, so changing one set of texts leaves the other as it was.
    /// </summary>
    public static string DamageTypeSpear
    { get { return Lan("DamageTypeSpear"); } }
    public static string DamageTypeBow
    { get { return Lan("DamageTypeBow"); } }
    public static string DamageTypeCavalry
    { get { return Lan("DamageTypeCavalry"); } }
    public static string ATK
    { get { return Lan("ATK"); } }
    /// <summary>
    /// ATKName1 to ATKName5 are five separate keys. The number is not checked or computed anywhere
    /// here, so a sixth name needs its own property.
    /// </summary>
    public static string ATKName1
    { get { return Lan("ATKName1"); } }
    public static string ATKName2
    { get { return Lan("ATKName2"); } }
    public static string ATKName3
    { get { return Lan("ATKName3"); } }
    public static string ATKName4
    { get { return Lan("ATKName4"); } }
    public static string ATKName5
    { get { return Lan("ATKName5"); } }
    public static string MilitaryTypeSpear
    { get { return Lan("MilitaryTypeSpear"); } }
    public static string MilitaryTypeBow
    { get { return Lan("MilitaryTypeBow"); } }
    public static string MilitaryTypeCavalry
    { get { return Lan("MilitaryTypeCavalry"); } }
    public static string MilitaryType
    { get { return Lan("MilitaryType"); } }
    public static string MilitaryName1
    { get { return Lan("MilitaryName1"); } }
    public static string MilitaryName2
    { get { return Lan("MilitaryName2"); } }
    public static string Bingli
    { get { return Lan("Bingli"); } }
    public static string MilitaryName3
    { get { return Lan("MilitaryName3"); } }
    //兵种属性
    public static string MilitaryProperty
    { get { return Lan("MilitaryProperty"); } }
    //特殊普攻
    public static string SpecialATK
    { get { return Lan("SpecialATK"); } }
    //被动技能：
    public static string PassiveSkill
    { get { return Lan("PassiveSkill"); } }
    //每小时
    public static string PerHour
    { get { return Lan("PerHour"); } }
    //元宝
    public static string Money
    { get { return Lan("Money"); } }
    //分解描述
    public static string DecomposeDescFormat
    { get { return Lan("DecomposeDescFormat"); } }
    //掠夺成功
    public static string PlunderSuccess
    { get { return Lan("PlunderSuccess"); } }
    public static string ChallengeCountOut
    { get { return Lan("ChallengeCountOut"); } }
    public static string RewardCardSoul
    { get { return Lan("RewardCardSoul"); } }
    //当天奖励次数达上限
    public static string RewardCount
    { get { return Lan("RewardCount"); } }
    public static string PleaseChallenge
    { get { return Lan("PleaseChallenge"); } }
    //选中卡牌
    public static string CardSelected
    { get { return Lan("CardSelected"); } }
    //请先选择卡牌
    public static string PleaseSelectCardFirst
    { get { return Lan("PleaseSelectCardFirst"); } }
    public static string CardSoulIncrease
    { get { return Lan("CardSoulIncrease"); } }
    public static string CardSoulLoss
    { get { return Lan("CardSoulLoss"); } }


    /// <summary>
    /// Quality text comes in three independent key sets: the filter labels above, these card
    /// quality names, and the Colour entries below. Only this set spells Silver correctly; the
    /// filter and colour keys use "Sliver", and each literal must match its own table entry.
    /// </summary>
    public static string CardQualityBlack
    {
        get { return Lan("CardQualityBlack"); }
    }
    public static string CardQualityGold
    {
        get { return Lan("CardQualityGold"); }
    }
    public static string CardQualitySilver
    {
        get { return Lan("CardQualitySilver"); }
    }
    public static string CardQualityWhite
    {
        get { return Lan("CardQualityWhite"); }
    }
    public static string CardSoulAndPay
    {
        get { return Lan("CardSoulAndPay"); }
    }
    public static string CardSoulOrPay
    {
        get { return Lan("CardSoulOrPay"); }
    }
    public static string CardSoulNotEnough
    {
        get { return Lan("CardSoulNotEnough"); }
    }
    public static string CardSoulNotEnoughToPlunder
    {
        get { return Lan("CardSoulNotEnoughToPlunder"); }
    }
    /// <summary>
    /// Returns whatever text is stored under this key, after the same escape conversion as every
    /// other entry. On a miss it returns the key name or empty text, so callers that use it as
    /// markup or a colour code get no colour from a fallback.
    /// </summary>
    public static string QualityWhiteColour
    {
        get { return Lan("QualityWhiteColour"); }
    }
    public static string QualitySliverColour
    {
        get { return Lan("QualitySliverColour"); }
    }
    public static string QualityGoldColour
    {
        get { return Lan("QualityGoldColour"); }
    }
    public static string QualityBlackColour
    {
        get { return Lan("QualityBlackColour"); }
    }
    //恭喜获得
    public static string CongratulationsToGet
    {
        get { return Lan("CongratulationsToGet"); }
    }
    public static string NominationCount
    {
        get { return Lan("NominationCount"); }
    }
    //军议次数不足
    public static string MilitaryOrdersNotEnough
    {
        get { return Lan("MilitaryOrdersNotEnough"); }
    }
    public static string MilitaryOrders
    {
        get { return Lan("MilitaryOrders"); }
    }
    /// <summary>
    /// Four level names plus a separate suffix format key. Nothing here combines them, and a number
    /// beyond 4 has no property.
    /// </summary>
    public static string PlayerLevel1
    { get { return Lan("PlayerLevel1"); } }

    public static string PlayerLevel2
    { get { return Lan("PlayerLevel2"); } }

    public static string PlayerLevel3
    { get { return Lan("PlayerLevel3"); } }

    public static string PlayerLevel4
    { get { return Lan("PlayerLevel4"); } }
    public static string PlayerLevelSubfixFormat
    { get { return Lan("PlayerLevelSubfixFormat"); } }
    public static string ProtectedCanNotRevenge
    { get { return Lan("ProtectedCanNotRevenge"); } }

    /// <summary>
    /// Only levels 2 and 3 have error description keys here. A caller that needs another level must
    /// call Lan with its key or add a property.
    /// </summary>
    public static string AdvancedErrorDescLevel2
    { get { return Lan("AdvancedErrorDescLevel2"); } }
    public static string AdvancedErrorDescLevel3
    { get { return Lan("AdvancedErrorDescLevel3"); } }
    public static string AdvancedLevelGhost
    { get { return Lan("AdvancedLevelGhost"); } }
    public static string AdvancedLevelGod
    { get { return Lan("AdvancedLevelGod"); } }
    public static string AdvancedLevelReal
    { get { return Lan("AdvancedLevelReal"); } }
    public static string AdvancedNeedPieces
    { get { return Lan("AdvancedNeedPieces"); } }
    public static string AdvancedOfferingEnough
    { get { return Lan("AdvancedOfferingEnough"); } }
    /// <summary>
    /// Continues the numbered series from 12 to 24, then jumps to 38 and 39. The number lives only
    /// in the string, so adding the skipped numbers needs new properties and table entries.
    /// </summary>
    public static string AssetAddTextFormat12
    { get { return Lan("AssetAddTextFormat12"); } }
    public static string AssetAddTextFormat13
    { get { return Lan("AssetAddTextFormat13"); } }
    public static string AssetAddTextFormat14
    { get { return Lan("AssetAddTextFormat14"); } }
    public static string AssetAddTextFormat15
    { get { return Lan("AssetAddTextFormat15"); } }
    public static string AssetAddTextFormat16
    { get { return Lan("AssetAddTextFormat16"); } }
    public static string AssetAddTextFormat17
    { get { return Lan("AssetAddTextFormat17"); } }
    public static string AssetAddTextFormat18
    { get { return Lan("AssetAddTextFormat18"); } }
    public static string AssetAddTextFormat19
    { get { return Lan("AssetAddTextFormat19"); } }
    public static string AssetAddTextFormat20
    { get { return Lan("AssetAddTextFormat20"); } }
    public static string AssetAddTextFormat21
    { get { return Lan("AssetAddTextFormat21"); } }
    public static string AssetAddTextFormat22
    { get { return Lan("AssetAddTextFormat22"); } }
    public static string AssetAddTextFormat23
    { get { return Lan("AssetAddTextFormat23"); } }
    public static string AssetAddTextFormat24
    { get { return Lan("AssetAddTextFormat24"); } }
    public static string AssetAddTextFormat38
    { get { return Lan("AssetAddTextFormat38"); } }
    public static string AssetAddTextFormat39
    { get { return Lan("AssetAddTextFormat39"); } }
    public static string CardCollect
    { get { return Lan("CardCollect"); } }
    public static string CardCollectPercent
    { get { return Lan("CardCollectPercent"); } }
    /// <summary>
    /// Even punctuation goes through the table. A missing entry gives the word "Colon" or empty
    /// text rather than a colon character, which is worth knowing when text built with it looks
    /// wrong.
    /// </summary>
    public static string Colon
    { get { return Lan("Colon"); } }
    public static string Congratulations
    { get { return Lan("Congratulations"); } }
    public static string Cooperation
    { get { return Lan("Cooperation"); } }
    public static string CostMorale
    { get { return Lan("CostMorale"); } }
    public static string Country
    { get { return Lan("Country"); } }
    public static string FriendAdd
    { get { return Lan("FriendAdd"); } }
    public static string FriendAddSuccess
    { get { return Lan("FriendAddSuccess"); } }
    public static string FriendAddValue
    { get { return Lan("FriendAddValue"); } }
    public static string FriendCount
    { get { return Lan("FriendCount"); } }
    public static string FriendDelete
    { get { return Lan("FriendDelete"); } }
    public static string FriendGiftSendFail
    { get { return Lan("FriendGiftSendFail"); } }
    public static string FriendGiftSendSuccess
    { get { return Lan("FriendGiftSendSuccess"); } }
    public static string FriendReciveGift
    { get { return Lan("FriendReciveGift"); } }
    public static string FriendSelectValue
    { get { return Lan("FriendSelectValue"); } }
    public static string FriendSkill
    { get { return Lan("FriendSkill"); } }
    /// <summary>
    /// The Go, Requested, Cancel and Title texts are fetched one by one. Each read repeats the
    /// dictionary lookup and the escape conversion.
    /// </summary>
    public static string GameUpdateGo
    { get { return Lan("GameUpdateGo"); } }
    public static string GameUpdateRequested
    { get { return Lan("GameUpdateRequested"); } }
    public static string GameUpdateCancel
    { get { return Lan("GameUpdateCancel"); } }
    public static string GameUpdateTitle
    { get { return Lan("GameUpdateTitle"); } }
    public static string GetBtnLblDescCardSoul
    { get { return Lan("GetBtnLblDescCardSoul"); } }
    public static string GetBtnLblDescFreeCard
    { get { return Lan("GetBtnLblDescFreeCard"); } }
    public static string GetBtnLblDescRetinue
    { get { return Lan("GetBtnLblDescRetinue"); } }
    public static string GetBtnLblDescStrategy1
    { get { return Lan("GetBtnLblDescStrategy1"); } }
    public static string GetBtnLblDescStrategy2
    { get { return Lan("GetBtnLblDescStrategy2"); } }
    public static string GetBtnLblDescTechPower
    { get { return Lan("GetBtnLblDescTechPower"); } }
    public static string GetBtnLblDescWarrior
    { get { return Lan("GetBtnLblDescWarrior"); } }
    public static string GetItemDescChallenge
    { get { return Lan("GetItemDescChallenge"); } }
    public static string GetItemDescDecompose
    { get { return Lan("GetItemDescDecompose"); } }
    public static string GetItemDescHero
    { get { return Lan("GetItemDescHero"); } }
    public static string GetItemDescLevelByCardSoul
    { get { return Lan("GetItemDescLevelByCardSoul"); } }
    public static string GetItemDescLevelByWarrior
    { get { return Lan("GetItemDescLevelByWarrior"); } }
    public static string GetItemDescLottery
    { get { return Lan("GetItemDescLottery"); } }
    public static string GetItemDescMall
    { get { return Lan("GetItemDescMall"); } }
    public static string GetItemDescResProduce
    { get { return Lan("GetItemDescResProduce"); } }
    public static string GodLuckysOut
    { get { return Lan("GodLuckysOut"); } }
    public static string Got
    { get { return Lan("Got"); } }
    public static string HPBStringFormat
    { get { return Lan("HPBStringFormat"); } }
    /// <summary>
    /// These texts may be wanted early in start-up. If they are read before m_allStrings is filled,
    /// each read misses, calls SYSServerSystem.Instance() to check BeConnectLan, and returns the
    /// key or empty text.
    /// </summary>
    public static string InitializationDescGameTooNew
    { get { return Lan("InitializationDescGameTooNew"); } }
    public static string InitializationDescGameUpdateRequested
    { get { return Lan("InitializationDescGameUpdateRequested"); } }
    public static string InitializationDescConnectingServer
    { get { return Lan("InitializationDescConnectingServer"); } }
    public static string InitializationDescConnectServerFailed
    { get { return Lan("InitializationDescConnectServerFailed"); } }
    public static string InitializationDescGettingMajorVersionFailed
    { get { return Lan("InitializationDescGettingMajorVersionFailed"); } }
    public static string InitializationDescLoadingCsv
    { get { return Lan("InitializationDescLoadingCsv"); } }
    public static string InitializationDescUpdateUabFailed
    { get { return Lan("InitializationDescUpdateUabFailed"); } }
    public static string InitializationDescUpdateUabListFailed
    { get { return Lan("InitializationDescUpdateUabListFailed"); } }
    public static string InitializationDescUpdatingUab
    { get { return Lan("InitializationDescUpdatingUab"); } }
    public static string InitializationDescUpdatingUabList
    { get { return Lan("InitializationDescUpdatingUabList"); } }
    /// <summary>
    /// The deferred-resource title, request, ok and cancel texts are four separate keys. A
    /// translation missing one of them falls back alone, while the others still show stored text.
    /// </summary>
    public static string InitializationUpdateDeferredResRequestTitle
    { get { return Lan("InitializationUpdateDeferredResRequestTitle"); } }
    public static string InitializationUpdateDeferredResRequest
    { get { return Lan("InitializationUpdateDeferredResRequest"); } }
    public static string InitializationUpdateDeferredResOk
    { get { return Lan("InitializationUpdateDeferredResOk"); } }
    public static string InitializationUpdateDeferredResCancel
    { get { return Lan("InitializationUpdateDeferredResCancel"); } }
    /// <summary>
    /// These level names are different keys from the AdvancedLevel ones above, so the same rank can
    /// show different text in the two places if the table entries differ.
    /// </summary>
    public static string LevelGhost
    { get { return Lan("LevelGhost"); } }
    public static string LevelGod
    { get { return Lan("LevelGod"); } }
    public static string LevelHero
    { get { return Lan("LevelHero"); } }
    public static string LevelLimit
    { get { return Lan("LevelLimit"); } }
    public static string LevelNormal
    { get { return Lan("LevelNormal"); } }
    public static string LevelReal
    { get { return Lan("LevelReal"); } }
    public static string MilitaryOrdersDeductedAlready
    { get { return Lan("MilitaryOrdersDeductedAlready"); } }
    public static string Piece
    { get { return Lan("Piece"); } }
    /// <summary>
    /// The key is spelled "PlayerNameExsit", and the stored entry must use that same spelling or
    /// the lookup falls back.
    /// </summary>
    public static string PlayerNameExsit
    { get { return Lan("PlayerNameExsit"); } }
    public static string PleaseToRecharge
    { get { return Lan("PleaseToRecharge"); } }
    public static string Retinue
    { get { return Lan("Retinue"); } }
    public static string RiotCardSoulLoss
    { get { return Lan("RiotCardSoulLoss"); } }
    /// <summary>
    /// Declared apart from Strength and the other colon forms, but it is looked up the same way.
    /// Where a property sits in this class has no effect on its result.
    /// </summary>
    public static string StrengthWithColon
    { get { return Lan("StrengthWithColon"); } }
    public static string UpgDescTextFormat1
    { get { return Lan("UpgDescTextFormat1"); } }
    public static string UpgDescTextFormat2
    { get { return Lan("UpgDescTextFormat2"); } }
    /// <summary>
    /// The last key in the class. Like the other Format keys it is a plain lookup, and if it falls
    /// back to its own name, formatting the result with string.Format leaves it unchanged because
    /// the name holds no placeholders.
    /// </summary>
    public static string MsgTextFormat
    { get { return Lan("MsgTextFormat"); } }
}
