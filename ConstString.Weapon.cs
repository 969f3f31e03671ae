public static partial class ConstString
{
    /// <summary>
    /// Every read calls Lan again with the literal "smriti_zhili" and returns its result unchanged.
    /// Nothing is stored, so a caller that keeps the string in a local holds that value, while the
    /// next read calls Lan anew. The key is the same text as the property name, so renaming the
    /// property leaves the lookup alone, but editing the literal changes it.
    /// </summary>
    public static string smriti_zhili
    {
        get
        {
            // The key passes to Lan exactly as written, in lower case and with its underscore.
            // This getter does no trimming, casing or fallback, so the literal must match the
            // entry Lan looks up character for character.
            return Lan("smriti_zhili");
        }
    }

    /// <summary>
    /// This is a separate key from smriti_zhili and from the capitalised Smriti_ keys further down.
    /// Nothing here normalises case, so "smriti_zq" and any "Smriti_zq" would be two different
    /// lookups.
    /// </summary>
    public static string smriti_zq
    {
        get
        {
            return Lan("smriti_zq");
        }
    }

    /// <summary>
    /// The plain result text and the _beaten and _won variants below are three separate keys.
    /// Nothing in this class picks between them, so the calling code decides which one fits the
    /// fight outcome.
    /// </summary>
    public static string casual_fight_result
    {
        get
        {
            return Lan("casual_fight_result");
        }
    }

    public static string casual_fight_result_beaten
    {
        get
        {
            // Whatever Lan returns for this key reaches the caller directly. This getter
            // substitutes no default when the result is null or empty.
            return Lan("casual_fight_result_beaten");
        }
    }

    public static string casual_fight_result_won
    {
        get
        {
            return Lan("casual_fight_result_won");
        }
    }

    /// <summary>
    /// Diamond quality has four separate keys in this file: CardBrowse_QualityDiamond,
    /// FilterQualityDiamond, QualityDiamondColour and CardQualityDiamond further down. Each is
    /// looked up on its own, so changing the text behind one does not change the others.
    /// </summary>
    public static string CardBrowse_QualityDiamond
    {
        get
        {
            return Lan("CardBrowse_QualityDiamond");
        }
    }

    public static string FilterQualityDiamond
    {
        get
        {
            return Lan("FilterQualityDiamond");
        }
    }

    /// <summary>
    /// This value comes back as a plain string like every other member here. The getter does no
    /// parsing, so turning it into any other form is the caller's job.
    /// </summary>
    public static string QualityDiamondColour
    {
        get
        {
            return Lan("QualityDiamondColour");
        }
    }

    /// <summary>
    /// CardBrowse_Pu, _Zhen, _Gui and _Shen are four independent properties with no shared array or
    /// index. Code that walks them in order has to name each property itself, and adding a fifth
    /// means adding another property.
    /// </summary>
    public static string CardBrowse_Pu
    {
        get
        {
            return Lan("CardBrowse_Pu");
        }
    }

    public static string CardBrowse_Zhen
    {
        get
        {
            return Lan("CardBrowse_Zhen");
        }
    }

    public static string CardBrowse_Gui
    {
        get
        {
            return Lan("CardBrowse_Gui");
        }
    }

    public static string CardBrowse_Shen
    {
        get
        {
            return Lan("CardBrowse_Shen");
        }
    }

    /// <summary>
    /// CardBrowse_Advanced takes no parameter and returns one fixed lookup. Any level or count
    /// shown next to it is combined outside this getter.
    /// </summary>
    public static string CardBrowse_Advanced
    {
        get
        {
            return Lan("CardBrowse_Advanced");
        }
    }

    /// <summary>
    /// This static getter has no backing field and takes no arguments, so two reads of
    /// BloodNotEnough make two Lan calls with the same key.
    /// </summary>
    public static string BloodNotEnough
    {
        get
        {
            return Lan("BloodNotEnough");
        }
    }

    public static string CardQualityDiamond
    {
        get
        {
            return Lan("CardQualityDiamond");
        }
    }

    /// <summary>
    /// The getter does not check the purchase period itself. It only supplies the message text for
    /// the key "out_of_buy_period", and the calling code decides when to show it.
    /// </summary>
    public static string out_of_buy_period
    {
        get
        {
            return Lan("out_of_buy_period");
        }
    }

    /// <summary>
    /// Like its neighbours, this getter returns Lan's result directly with no formatting step. Any
    /// value inserted into the text is added by the caller.
    /// </summary>
    public static string luna_card_in_cd
    {
        get
        {
            return Lan("luna_card_in_cd");
        }
    }

    public static string i_wanna_buy
    {
        get
        {
            return Lan("i_wanna_buy");
        }
    }

    /// <summary>
    /// BloodJade, Jade and the RT_Blood and RT_Jade entries below are four distinct keys. This
    /// class links them in no way, so each can carry different text.
    /// </summary>
    public static string BloodJade
    {
        get
        {
            return Lan("BloodJade");
        }
    }

    /// <summary>
    /// The Mail prefix appears only on this key in the file. It is passed exactly as written, like
    /// every other literal here.
    /// </summary>
    public static string UI_Mail_LessThanOneMin
    {
        get
        {
            return Lan("UI_Mail_LessThanOneMin");
        }
    }

    /// <summary>
    /// The UI_AdvStar_ keys are spread through the file rather than kept in one block. NoLevel to
    /// AskConfirm are here, LevelLimit to GetCard come later, and GoChallenge to CardName come
    /// later still, so searching by prefix is the way to find all of them.
    /// </summary>
    public static string UI_AdvStar_NoLevel
    {
        get
        {
            return Lan("UI_AdvStar_NoLevel");
        }
    }

    public static string UI_AdvStar_NoAdvLevel
    {
        get
        {
            return Lan("UI_AdvStar_NoAdvLevel");
        }
    }

    public static string UI_AdvStar_NoCardSoul
    {
        get
        {
            return Lan("UI_AdvStar_NoCardSoul");
        }
    }

    public static string UI_AdvStar_NoJade
    {
        get
        {
            return Lan("UI_AdvStar_NoJade");
        }
    }

    /// <summary>
    /// A bare key with no prefix. It is a different string from RT_Jade and BloodJade, so the three
    /// lookups are independent.
    /// </summary>
    public static string Jade
    {
        get
        {
            return Lan("Jade");
        }
    }

    /// <summary>
    /// UI_AdvStar_NeedCard here and UI_AdvStar_NeedCardSoul and UI_AdvStar_NeedJade later differ
    /// only by suffix. Each suffix is part of its own literal, so none of them is built from
    /// another.
    /// </summary>
    public static string UI_AdvStar_NeedCard
    {
        get
        {
            return Lan("UI_AdvStar_NeedCard");
        }
    }

    public static string UI_AdvStar_Notice
    {
        get
        {
            return Lan("UI_AdvStar_Notice");
        }
    }

    /// <summary>
    /// UI_AdvStar_NoJueXing and UI_AdvStar_NoDuoTian use the same two words that appear later as
    /// UI_Challenge_JueXing_ and UI_Challenge_DuoTian_. The keys are unrelated strings, and nothing
    /// in this class connects them.
    /// </summary>
    public static string UI_AdvStar_NoJueXing
    {
        get
        {
            return Lan("UI_AdvStar_NoJueXing");
        }
    }

    public static string UI_AdvStar_NoDuoTian
    {
        get
        {
            return Lan("UI_AdvStar_NoDuoTian");
        }
    }

    /// <summary>
    /// UI_AdvStar_AskConfirm here and UI_AdvStar_DoubleCheck below are separate keys. Which one a
    /// dialog shows is decided outside this class.
    /// </summary>
    public static string UI_AdvStar_AskConfirm
    {
        get
        {
            return Lan("UI_AdvStar_AskConfirm");
        }
    }

    /// <summary>
    /// The UI_Card_ entries from DecomposeCheck to NoMaterial form one contiguous run of seven
    /// properties. Each still calls Lan on its own, with no shared prefix handling.
    /// </summary>
    public static string UI_Card_DecomposeCheck
    {
        get
        {
            return Lan("UI_Card_DecomposeCheck");
        }
    }

    /// <summary>
    /// SelectGold and SelectDiamond are two fixed keys, not one key with a currency argument.
    /// Supporting another currency needs another property.
    /// </summary>
    public static string UI_Card_SelectGold
    {
        get
        {
            return Lan("UI_Card_SelectGold");
        }
    }

    public static string UI_Card_SelectDiamond
    {
        get
        {
            return Lan("UI_Card_SelectDiamond");
        }
    }

    public static string UI_Card_YouSelect
    {
        get
        {
            return Lan("UI_Card_YouSelect");
        }
    }

    public static string UI_Card_Material
    {
        get
        {
            return Lan("UI_Card_Material");
        }
    }

    public static string UI_Card_GetMaterial
    {
        get
        {
            return Lan("UI_Card_GetMaterial");
        }
    }

    public static string UI_Card_NoMaterial
    {
        get
        {
            return Lan("UI_Card_NoMaterial");
        }
    }

    /// <summary>
    /// DoSomething1 to DoSomething3 are three numbered keys. The digit is part of each literal, so
    /// there is no computed key and no range to check. A number outside 1 to 3 simply has no
    /// property.
    /// </summary>
    public static string DoSomething1
    {
        get
        {
            return Lan("DoSomething1");
        }
    }

    public static string DoSomething2
    {
        get
        {
            return Lan("DoSomething2");
        }
    }

    public static string DoSomething3
    {
        get
        {
            return Lan("DoSomething3");
        }
    }

    /// <summary>
    /// This key starts the second UI_AdvStar_ run, which goes from LevelLimit to GetCard. The run
    /// sits apart from the first block, and nothing depends on where the properties are placed.
    /// </summary>
    public static string UI_AdvStar_LevelLimit
    {
        get
        {
            return Lan("UI_AdvStar_LevelLimit");
        }
    }

    public static string UI_AdvStar_AdvanceLimit
    {
        get
        {
            return Lan("UI_AdvStar_AdvanceLimit");
        }
    }

    public static string UI_AdvStar_Condition
    {
        get
        {
            return Lan("UI_AdvStar_Condition");
        }
    }

    public static string UI_AdvStar_NeedCardSoul
    {
        get
        {
            return Lan("UI_AdvStar_NeedCardSoul");
        }
    }

    public static string UI_AdvStar_NeedJade
    {
        get
        {
            return Lan("UI_AdvStar_NeedJade");
        }
    }

    /// <summary>
    /// The bare UI_AdvStar key, with no suffix, is its own entry. It is not a prefix that the other
    /// UI_AdvStar_ properties build on.
    /// </summary>
    public static string UI_AdvStar
    {
        get
        {
            return Lan("UI_AdvStar");
        }
    }

    public static string UI_AdvStar_DoubleCheck
    {
        get
        {
            return Lan("UI_AdvStar_DoubleCheck");
        }
    }

    public static string UI_AdvStar_GetCard
    {
        get
        {
            return Lan("UI_AdvStar_GetCard");
        }
    }

    /// <summary>
    /// LastSeason and ThisSeason are two fixed keys. Nothing here works out which season is
    /// current, so the caller picks the property.
    /// </summary>
    public static string UI_Arena_LastSeason
    {
        get
        {
            return Lan("UI_Arena_LastSeason");
        }
    }

    public static string UI_Arena_ThisSeason
    {
        get
        {
            return Lan("UI_Arena_ThisSeason");
        }
    }

    public static string UI_Arena_CompetitionReward
    {
        get
        {
            return Lan("UI_Arena_CompetitionReward");
        }
    }

    /// <summary>
    /// UI_ArenaReward_ (no underscore between Arena and Reward) and UI_Arena_ are different
    /// prefixes. Both are passed literally, so a search for one prefix will not find the other.
    /// </summary>
    public static string UI_ArenaReward_King
    {
        get
        {
            return Lan("UI_ArenaReward_King");
        }
    }

    public static string UI_ArenaReward_Season
    {
        get
        {
            return Lan("UI_ArenaReward_Season");
        }
    }

    /// <summary>
    /// The Fail and Win reward texts are separate lookups. Which one applies is decided outside
    /// this getter.
    /// </summary>
    public static string UI_ArenaReward_Fail
    {
        get
        {
            return Lan("UI_ArenaReward_Fail");
        }
    }

    public static string UI_ArenaReward_Win
    {
        get
        {
            return Lan("UI_ArenaReward_Win");
        }
    }

    /// <summary>
    /// The only UI_Friend_ key in this part of the file. The rest of the Friend keys are grouped
    /// near the end.
    /// </summary>
    public static string UI_Friend_DelFriend
    {
        get
        {
            return Lan("UI_Friend_DelFriend");
        }
    }

    /// <summary>
    /// UI_RES_PRODUCE_ keys appear here and again as Open and Upgrade near the end.
    /// UI_ResProduce_LevelMax uses different casing. Each literal is kept exactly as written, since
    /// this class does no case folding.
    /// </summary>
    public static string UI_RES_PRODUCE_Or
    {
        get
        {
            return Lan("UI_RES_PRODUCE_Or");
        }
    }

    public static string UI_RES_PRODUCE_ToUpgrade
    {
        get
        {
            return Lan("UI_RES_PRODUCE_ToUpgrade");
        }
    }

    public static string UI_RES_PRODUCE_OpenCity
    {
        get
        {
            return Lan("UI_RES_PRODUCE_OpenCity");
        }
    }

    public static string UI_RES_PutCard
    {
        get
        {
            return Lan("UI_RES_PutCard");
        }
    }

    /// <summary>
    /// UI_RES_PutCard2 has no counterpart ending in 1. The first variant is the unnumbered
    /// UI_RES_PutCard, so code choosing by suffix must treat the bare name as the first one.
    /// </summary>
    public static string UI_RES_PutCard2
    {
        get
        {
            return Lan("UI_RES_PutCard2");
        }
    }

    /// <summary>
    /// UI_Store_Times and UI_Budui_Upgrade_Times return text only. Any count that goes into it is
    /// not supplied by these getters.
    /// </summary>
    public static string UI_Store_Times
    {
        get
        {
            return Lan("UI_Store_Times");
        }
    }

    public static string UI_Budui_Upgrade_Times
    {
        get
        {
            return Lan("UI_Budui_Upgrade_Times");
        }
    }

    /// <summary>
    /// UI_INVITE_ is written in upper case, unlike most UI_ keys. It is passed unchanged, so
    /// matching depends on Lan's own handling of case.
    /// </summary>
    public static string UI_INVITE_DESC
    {
        get
        {
            return Lan("UI_INVITE_DESC");
        }
    }

    /// <summary>
    /// UI_INVITE_Content1 to Content4 are four properties numbered from 1 without zero padding.
    /// There is no indexer, so callers reach each one by name.
    /// </summary>
    public static string UI_INVITE_Content1
    {
        get
        {
            return Lan("UI_INVITE_Content1");
        }
    }

    public static string UI_INVITE_Content2
    {
        get
        {
            return Lan("UI_INVITE_Content2");
        }
    }

    public static string UI_INVITE_Content3
    {
        get
        {
            return Lan("UI_INVITE_Content3");
        }
    }

    public static string UI_INVITE_Content4
    {
        get
        {
            return Lan("UI_INVITE_Content4");
        }
    }

    /// <summary>
    /// RewardInvite and RewardShare are separate keys. Nothing here ties them to the SocialInvite
    /// and SocialShare entries below.
    /// </summary>
    public static string UI_INVITE_RewardInvite
    {
        get
        {
            return Lan("UI_INVITE_RewardInvite");
        }
    }

    public static string UI_INVITE_RewardShare
    {
        get
        {
            return Lan("UI_INVITE_RewardShare");
        }
    }

    /// <summary>
    /// SocialShare and SocialShared, and SocialInvite and SocialInvited, are pairs whose members
    /// differ only by the trailing "d". This class returns each one independently, and the caller
    /// picks the one that matches the current state.
    /// </summary>
    public static string SocialShare
    {
        get
        {
            return Lan("SocialShare");
        }
    }

    public static string SocialShared
    {
        get
        {
            return Lan("SocialShared");
        }
    }

    public static string SocialInvite
    {
        get
        {
            return Lan("SocialInvite");
        }
    }

    public static string SocialInvited
    {
        get
        {
            return Lan("SocialInvited");
        }
    }

    /// <summary>
    /// The Smriti_ keys start with a capital letter, while smriti_zhili and smriti_zq at the top do
    /// not. They are distinct literals, so keep the case of each one when editing.
    /// </summary>
    public static string Smriti_NeedReelDesc
    {
        get
        {
            return Lan("Smriti_NeedReelDesc");
        }
    }

    /// <summary>
    /// Smriti_NeedReelDesc, Smriti_NeedReelDiamondDesc and Smriti_NeedDiamondDesc are three fixed
    /// keys. The text is not built from reel and diamond parts.
    /// </summary>
    public static string Smriti_NeedReelDiamondDesc
    {
        get
        {
            return Lan("Smriti_NeedReelDiamondDesc");
        }
    }

    public static string Smriti_NeedDiamondDesc
    {
        get
        {
            return Lan("Smriti_NeedDiamondDesc");
        }
    }

    /// <summary>
    /// The super and normal confirmation prompts are looked up separately. Smriti_Normal and
    /// Smriti_Super below are also separate from these prompts.
    /// </summary>
    public static string Smriti_SuperSmritiConfirmAsk
    {
        get
        {
            return Lan("Smriti_SuperSmritiConfirmAsk");
        }
    }

    public static string Smriti_NormalSmritiConfirmAsk
    {
        get
        {
            return Lan("Smriti_NormalSmritiConfirmAsk");
        }
    }

    public static string Smriti_Normal
    {
        get
        {
            return Lan("Smriti_Normal");
        }
    }

    public static string Smriti_Super
    {
        get
        {
            return Lan("Smriti_Super");
        }
    }

    /// <summary>
    /// The reel and diamond error texts are plain lookups. Nothing here detects the error; the
    /// getter only supplies the message.
    /// </summary>
    public static string Smriti_ReelError
    {
        get
        {
            return Lan("Smriti_ReelError");
        }
    }

    public static string Smriti_DiamondError
    {
        get
        {
            return Lan("Smriti_DiamondError");
        }
    }

    /// <summary>
    /// This starts the UI_Challenge_ block. It runs with a break through the RT_ entries and ends
    /// at UI_Challenge_Fix.
    /// </summary>
    public static string UI_Challenge_SecretCard
    {
        get
        {
            return Lan("UI_Challenge_SecretCard");
        }
    }

    public static string UI_Challenge_NotOpen
    {
        get
        {
            return Lan("UI_Challenge_NotOpen");
        }
    }

    /// <summary>
    /// Five JueXing keys come here in the order Yong, Zhi, Li, Ti, Xin, and the five DuoTian keys
    /// below repeat the same suffixes in the same order. The ten properties share no table, so
    /// adding a sixth suffix means adding it to both groups.
    /// </summary>
    public static string UI_Challenge_JueXing_Yong
    {
        get
        {
            return Lan("UI_Challenge_JueXing_Yong");
        }
    }

    public static string UI_Challenge_JueXing_Zhi
    {
        get
        {
            return Lan("UI_Challenge_JueXing_Zhi");
        }
    }

    public static string UI_Challenge_JueXing_Li
    {
        get
        {
            return Lan("UI_Challenge_JueXing_Li");
        }
    }

    public static string UI_Challenge_JueXing_Ti
    {
        get
        {
            return Lan("UI_Challenge_JueXing_Ti");
        }
    }

    public static string UI_Challenge_JueXing_Xin
    {
        get
        {
            return Lan("UI_Challenge_JueXing_Xin");
        }
    }

    /// <summary>
    /// These five DuoTian properties mirror the JueXing ones above, suffix for suffix. Each is
    /// still a separate call with its full literal.
    /// </summary>
    public static string UI_Challenge_DuoTian_Yong
    {
        get
        {
            return Lan("UI_Challenge_DuoTian_Yong");
        }
    }

    public static string UI_Challenge_DuoTian_Zhi
    {
        get
        {
            return Lan("UI_Challenge_DuoTian_Zhi");
        }
    }

    public static string UI_Challenge_DuoTian_Li
    {
        get
        {
            return Lan("UI_Challenge_DuoTian_Li");
        }
    }

    public static string UI_Challenge_DuoTian_Ti
    {
        get
        {
            return Lan("UI_Challenge_DuoTian_Ti");
        }
    }

    public static string UI_Challenge_DuoTian_Xin
    {
        get
        {
            return Lan("UI_Challenge_DuoTian_Xin");
        }
    }

    /// <summary>
    /// UI_Challenge_LevelCount takes no level or count argument. It returns only the text for its
    /// key, and the caller supplies any number.
    /// </summary>
    public static string UI_Challenge_LevelCount
    {
        get
        {
            return Lan("UI_Challenge_LevelCount");
        }
    }

    public static string UI_Challenge_Compound
    {
        get
        {
            return Lan("UI_Challenge_Compound");
        }
    }

    public static string UI_Challenge_Title
    {
        get
        {
            return Lan("UI_Challenge_Title");
        }
    }

    public static string UI_Challenge_ItemNotEnough
    {
        get
        {
            return Lan("UI_Challenge_ItemNotEnough");
        }
    }

    /// <summary>
    /// RT_Card through RT_LuckPoint are 24 contiguous RT_ properties. This class holds no mapping
    /// from a resource value to one of them, so code that picks a label must choose the property
    /// itself.
    /// </summary>
    public static string RT_Card
    {
        get
        {
            return Lan("RT_Card");
        }
    }

    public static string RT_CardSoul
    {
        get
        {
            return Lan("RT_CardSoul");
        }
    }

    public static string RT_Junling
    {
        get
        {
            return Lan("RT_Junling");
        }
    }

    public static string RT_Stars
    {
        get
        {
            return Lan("RT_Stars");
        }
    }

    public static string RT_Money
    {
        get
        {
            return Lan("RT_Money");
        }
    }

    public static string RT_LotCardCount
    {
        get
        {
            return Lan("RT_LotCardCount");
        }
    }

    public static string RT_UnlockLevel
    {
        get
        {
            return Lan("RT_UnlockLevel");
        }
    }

    public static string RT_GodValue
    {
        get
        {
            return Lan("RT_GodValue");
        }
    }

    public static string RT_TechPower
    {
        get
        {
            return Lan("RT_TechPower");
        }
    }

    /// <summary>
    /// RT_DragonStone, RT_TigerStone, RT_Rosefinch and RT_Redtortoise are four separate keys. Their
    /// order here has no effect on what Lan returns.
    /// </summary>
    public static string RT_DragonStone
    {
        get
        {
            return Lan("RT_DragonStone");
        }
    }

    public static string RT_TigerStone
    {
        get
        {
            return Lan("RT_TigerStone");
        }
    }

    public static string RT_Rosefinch
    {
        get
        {
            return Lan("RT_Rosefinch");
        }
    }

    public static string RT_Redtortoise
    {
        get
        {
            return Lan("RT_Redtortoise");
        }
    }

    public static string RT_FriendValue
    {
        get
        {
            return Lan("RT_FriendValue");
        }
    }

    public static string RT_ChallengeCount
    {
        get
        {
            return Lan("RT_ChallengeCount");
        }
    }

    public static string RT_ArenaCount
    {
        get
        {
            return Lan("RT_ArenaCount");
        }
    }

    public static string RT_SmritiReel
    {
        get
        {
            return Lan("RT_SmritiReel");
        }
    }

    public static string RT_LotTicket
    {
        get
        {
            return Lan("RT_LotTicket");
        }
    }

    /// <summary>
    /// RT_GoldCoin and RT_SilverCoin are not the same keys as the bare Jade or BloodJade entries.
    /// Each RT_ literal is looked up on its own.
    /// </summary>
    public static string RT_GoldCoin
    {
        get
        {
            return Lan("RT_GoldCoin");
        }
    }

    public static string RT_SilverCoin
    {
        get
        {
            return Lan("RT_SilverCoin");
        }
    }

    public static string RT_Jade
    {
        get
        {
            return Lan("RT_Jade");
        }
    }

    public static string RT_Blood
    {
        get
        {
            return Lan("RT_Blood");
        }
    }

    public static string RT_ChallengeItems
    {
        get
        {
            return Lan("RT_ChallengeItems");
        }
    }

    public static string RT_LuckPoint
    {
        get
        {
            return Lan("RT_LuckPoint");
        }
    }

    /// <summary>
    /// UI_Challenge_Finish and UI_Challenge_YouFinished are distinct keys, even though their names
    /// are close.
    /// </summary>
    public static string UI_Challenge_Finish
    {
        get
        {
            return Lan("UI_Challenge_Finish");
        }
    }

    public static string UI_Challenge_YouFinished
    {
        get
        {
            return Lan("UI_Challenge_YouFinished");
        }
    }

    public static string UI_Challenge_Boss
    {
        get
        {
            return Lan("UI_Challenge_Boss");
        }
    }

    public static string UI_Challenge_CompoundNeed
    {
        get
        {
            return Lan("UI_Challenge_CompoundNeed");
        }
    }

    /// <summary>
    /// The literal is spelled "GetMetrial". The lookup uses that exact text, so any spelling change
    /// to the literal changes the key that reaches Lan.
    /// </summary>
    public static string UI_Challenge_GetMetrial
    {
        get
        {
            return Lan("UI_Challenge_GetMetrial");
        }
    }

    public static string UI_Challenge_Locked
    {
        get
        {
            return Lan("UI_Challenge_Locked");
        }
    }

    /// <summary>
    /// UI_Challenge_EnterNotice01 to 05 include a leading zero in each key, unlike SkillConfigHelp1
    /// to 6 further down. Code that builds these names from a number would need the two-digit form,
    /// and nothing here does that.
    /// </summary>
    public static string UI_Challenge_EnterNotice01
    {
        get
        {
            return Lan("UI_Challenge_EnterNotice01");
        }
    }

    public static string UI_Challenge_EnterNotice02
    {
        get
        {
            return Lan("UI_Challenge_EnterNotice02");
        }
    }

    public static string UI_Challenge_EnterNotice03
    {
        get
        {
            return Lan("UI_Challenge_EnterNotice03");
        }
    }

    public static string UI_Challenge_EnterNotice04
    {
        get
        {
            return Lan("UI_Challenge_EnterNotice04");
        }
    }

    public static string UI_Challenge_EnterNotice05
    {
        get
        {
            return Lan("UI_Challenge_EnterNotice05");
        }
    }

    public static string UI_Challenge_Fix
    {
        get
        {
            return Lan("UI_Challenge_Fix");
        }
    }

    /// <summary>
    /// This starts the third UI_AdvStar_ run, which ends at CardName. The entries are looked up
    /// independently of the earlier runs.
    /// </summary>
    public static string UI_AdvStar_GoChallenge
    {
        get
        {
            return Lan("UI_AdvStar_GoChallenge");
        }
    }

    /// <summary>
    /// UI_AdvStar_Condition1 and Condition2 sit beside the unnumbered UI_AdvStar_Condition from
    /// earlier. That makes three distinct keys.
    /// </summary>
    public static string UI_AdvStar_Condition1
    {
        get
        {
            return Lan("UI_AdvStar_Condition1");
        }
    }

    public static string UI_AdvStar_Condition2
    {
        get
        {
            return Lan("UI_AdvStar_Condition2");
        }
    }

    public static string UI_AdvStar_CardName
    {
        get
        {
            return Lan("UI_AdvStar_CardName");
        }
    }

    /// <summary>
    /// SkillConfigHelp1 to 6 are six properties numbered from 1 without padding. There is no
    /// collection over them, so a help page count outside 1 to 6 has no matching member.
    /// </summary>
    public static string SkillConfigHelp1
    {
        get
        {
            return Lan("SkillConfigHelp1");
        }
    }

    public static string SkillConfigHelp2
    {
        get
        {
            return Lan("SkillConfigHelp2");
        }
    }

    public static string SkillConfigHelp3
    {
        get
        {
            return Lan("SkillConfigHelp3");
        }
    }

    public static string SkillConfigHelp4
    {
        get
        {
            return Lan("SkillConfigHelp4");
        }
    }

    public static string SkillConfigHelp5
    {
        get
        {
            return Lan("SkillConfigHelp5");
        }
    }

    public static string SkillConfigHelp6
    {
        get
        {
            return Lan("SkillConfigHelp6");
        }
    }

    public static string SkillConfigQuitConfirm
    {
        get
        {
            return Lan("SkillConfigQuitConfirm");
        }
    }

    /// <summary>
    /// UI_Login_Level01 to 07 are seven zero-padded keys, and the unpadded UI_Login_Level after
    /// them is an eighth, separate key.
    /// </summary>
    public static string UI_Login_Level01
    {
        get
        {
            return Lan("UI_Login_Level01");
        }
    }

    public static string UI_Login_Level02
    {
        get
        {
            return Lan("UI_Login_Level02");
        }
    }

    public static string UI_Login_Level03
    {
        get
        {
            return Lan("UI_Login_Level03");
        }
    }

    public static string UI_Login_Level04
    {
        get
        {
            return Lan("UI_Login_Level04");
        }
    }

    public static string UI_Login_Level05
    {
        get
        {
            return Lan("UI_Login_Level05");
        }
    }

    public static string UI_Login_Level06
    {
        get
        {
            return Lan("UI_Login_Level06");
        }
    }

    public static string UI_Login_Level07
    {
        get
        {
            return Lan("UI_Login_Level07");
        }
    }

    public static string UI_Login_Level
    {
        get
        {
            return Lan("UI_Login_Level");
        }
    }

    /// <summary>
    /// UI_BUZHEN_ is in upper case here, UI_BuZhen_Skill and UI_Buzhen_Recommend use two other
    /// casings, and UI_BuDui_AdvStar is another prefix. All are passed as written, with no folding
    /// to one form.
    /// </summary>
    public static string UI_BUZHEN_SKILLCONFIG
    {
        get
        {
            return Lan("UI_BUZHEN_SKILLCONFIG");
        }
    }

    public static string UI_BUZHEN_RESET
    {
        get
        {
            return Lan("UI_BUZHEN_RESET");
        }
    }

    public static string UI_BUZHEN_SAVE
    {
        get
        {
            return Lan("UI_BUZHEN_SAVE");
        }
    }

    public static string UI_Server_HasChar
    {
        get
        {
            return Lan("UI_Server_HasChar");
        }
    }

    public static string UI_LotStone_LuckLot
    {
        get
        {
            return Lan("UI_LotStone_LuckLot");
        }
    }

    /// <summary>
    /// This begins the UI_Weapon_ keys, which continue with gaps to UI_Weapon_GetWeapon near the
    /// end. A prefix search finds them all.
    /// </summary>
    public static string UI_Weapon_Exclusive
    {
        get
        {
            return Lan("UI_Weapon_Exclusive");
        }
    }

    public static string UI_Weapon_Detail
    {
        get
        {
            return Lan("UI_Weapon_Detail");
        }
    }

    public static string UI_Weapon_NoExclusive
    {
        get
        {
            return Lan("UI_Weapon_NoExclusive");
        }
    }

    public static string UI_Weapon_All
    {
        get
        {
            return Lan("UI_Weapon_All");
        }
    }

    /// <summary>
    /// The name ends in _Index, but the property takes no argument and returns one fixed lookup.
    /// Any index shown with it is added by the caller.
    /// </summary>
    public static string UI_TuituRepeatBattleResultItem_Index
    {
        get
        {
            return Lan("UI_TuituRepeatBattleResultItem_Index");
        }
    }

    public static string UI_Weapon_RemoveWeapon
    {
        get
        {
            return Lan("UI_Weapon_RemoveWeapon");
        }
    }

    /// <summary>
    /// The RepeatBattle and NormalBattle messages below have no UI_ prefix. They are separate keys
    /// from WeaponFull further down, even though the wording overlaps.
    /// </summary>
    public static string RepeatBattleCountNotEnough
    {
        get
        {
            return Lan("RepeatBattleCountNotEnough");
        }
    }

    public static string RepeatBattleWeaponFull
    {
        get
        {
            return Lan("RepeatBattleWeaponFull");
        }
    }

    public static string RepeatBattleAddCount
    {
        get
        {
            return Lan("RepeatBattleAddCount");
        }
    }

    public static string NormalBattleWeaponFull
    {
        get
        {
            return Lan("NormalBattleWeaponFull");
        }
    }

    /// <summary>
    /// MWName0 to MWName49 are fifty properties numbered from zero without an underscore or
    /// padding. There is no array or indexer, so a caller holding a number from 0 to 49 has to map
    /// it to a property itself, and numbers outside that range have no member.
    /// </summary>
    public static string MWName0
    {
        get
        {
            return Lan("MWName0");
        }
    }

    public static string MWName1
    {
        get
        {
            return Lan("MWName1");
        }
    }

    public static string MWName2
    {
        get
        {
            return Lan("MWName2");
        }
    }

    public static string MWName3
    {
        get
        {
            return Lan("MWName3");
        }
    }

    public static string MWName4
    {
        get
        {
            return Lan("MWName4");
        }
    }

    public static string MWName5
    {
        get
        {
            return Lan("MWName5");
        }
    }

    public static string MWName6
    {
        get
        {
            return Lan("MWName6");
        }
    }

    public static string MWName7
    {
        get
        {
            return Lan("MWName7");
        }
    }

    public static string MWName8
    {
        get
        {
            return Lan("MWName8");
        }
    }

    public static string MWName9
    {
        get
        {
            return Lan("MWName9");
        }
    }

    public static string MWName10
    {
        get
        {
            return Lan("MWName10");
        }
    }

    public static string MWName11
    {
        get
        {
            return Lan("MWName11");
        }
    }

    public static string MWName12
    {
        get
        {
            return Lan("MWName12");
        }
    }

    public static string MWName13
    {
        get
        {
            return Lan("MWName13");
        }
    }

    public static string MWName14
    {
        get
        {
            return Lan("MWName14");
        }
    }

    public static string MWName15
    {
        get
        {
            return Lan("MWName15");
        }
    }

    public static string MWName16
    {
        get
        {
            return Lan("MWName16");
        }
    }

    public static string MWName17
    {
        get
        {
            return Lan("MWName17");
        }
    }

    public static string MWName18
    {
        get
        {
            return Lan("MWName18");
        }
    }

    public static string MWName19
    {
        get
        {
            return Lan("MWName19");
        }
    }

    public static string MWName20
    {
        get
        {
            return Lan("MWName20");
        }
    }

    public static string MWName21
    {
        get
        {
            return Lan("MWName21");
        }
    }

    public static string MWName22
    {
        get
        {
            return Lan("MWName22");
        }
    }

    public static string MWName23
    {
        get
        {
            return Lan("MWName23");
        }
    }

    public static string MWName24
    {
        get
        {
            return Lan("MWName24");
        }
    }

    /// <summary>
    /// The MWName series is flat. MWName25 relies on no other entry, and any entry can be changed
    /// without touching the rest.
    /// </summary>
    public static string MWName25
    {
        get
        {
            return Lan("MWName25");
        }
    }

    public static string MWName26
    {
        get
        {
            return Lan("MWName26");
        }
    }

    public static string MWName27
    {
        get
        {
            return Lan("MWName27");
        }
    }

    public static string MWName28
    {
        get
        {
            return Lan("MWName28");
        }
    }

    public static string MWName29
    {
        get
        {
            return Lan("MWName29");
        }
    }

    public static string MWName30
    {
        get
        {
            return Lan("MWName30");
        }
    }

    public static string MWName31
    {
        get
        {
            return Lan("MWName31");
        }
    }

    public static string MWName32
    {
        get
        {
            return Lan("MWName32");
        }
    }

    public static string MWName33
    {
        get
        {
            return Lan("MWName33");
        }
    }

    public static string MWName34
    {
        get
        {
            return Lan("MWName34");
        }
    }

    public static string MWName35
    {
        get
        {
            return Lan("MWName35");
        }
    }

    public static string MWName36
    {
        get
        {
            return Lan("MWName36");
        }
    }

    public static string MWName37
    {
        get
        {
            return Lan("MWName37");
        }
    }

    public static string MWName38
    {
        get
        {
            return Lan("MWName38");
        }
    }

    public static string MWName39
    {
        get
        {
            return Lan("MWName39");
        }
    }

    public static string MWName40
    {
        get
        {
            return Lan("MWName40");
        }
    }

    public static string MWName41
    {
        get
        {
            return Lan("MWName41");
        }
    }

    public static string MWName42
    {
        get
        {
            return Lan("MWName42");
        }
    }

    public static string MWName43
    {
        get
        {
            return Lan("MWName43");
        }
    }

    public static string MWName44
    {
        get
        {
            return Lan("MWName44");
        }
    }

    public static string MWName45
    {
        get
        {
            return Lan("MWName45");
        }
    }

    public static string MWName46
    {
        get
        {
            return Lan("MWName46");
        }
    }

    public static string MWName47
    {
        get
        {
            return Lan("MWName47");
        }
    }

    public static string MWName48
    {
        get
        {
            return Lan("MWName48");
        }
    }

    /// <summary>
    /// MWName49 is the highest member of the series. Extending the range means adding properties,
    /// since nothing here generates keys from a number.
    /// </summary>
    public static string MWName49
    {
        get
        {
            return Lan("MWName49");
        }
    }

    public static string BuduiUI_Weapon
    {
        get
        {
            return Lan("BuduiUI_Weapon");
        }
    }

    /// <summary>
    /// WeaponType_0 to WeaponType_5 are six zero-based keys that include an underscore before the
    /// digit, unlike the MWName series.
    /// </summary>
    public static string WeaponType_0
    {
        get
        {
            return Lan("WeaponType_0");
        }
    }

    public static string WeaponType_1
    {
        get
        {
            return Lan("WeaponType_1");
        }
    }

    public static string WeaponType_2
    {
        get
        {
            return Lan("WeaponType_2");
        }
    }

    public static string WeaponType_3
    {
        get
        {
            return Lan("WeaponType_3");
        }
    }

    public static string WeaponType_4
    {
        get
        {
            return Lan("WeaponType_4");
        }
    }

    public static string WeaponType_5
    {
        get
        {
            return Lan("WeaponType_5");
        }
    }

    public static string CanEquipWeapon
    {
        get
        {
            return Lan("CanEquipWeapon");
        }
    }

    public static string CurrentEquipWeapon
    {
        get
        {
            return Lan("CurrentEquipWeapon");
        }
    }

    public static string WeaponSign
    {
        get
        {
            return Lan("WeaponSign");
        }
    }

    /// <summary>
    /// The key spelling matters for the lookup. UI_Weapon_Upgarde_NotSelect and
    /// UI_Weapon_Upgrade_Confirm spell the word differently, and each literal must match its entry
    /// exactly.
    /// </summary>
    public static string UI_Weapon_Upgarde_NotSelect
    {
        get
        {
            return Lan("UI_Weapon_Upgarde_NotSelect");
        }
    }

    public static string UI_Weapon_Upgrade_Confirm
    {
        get
        {
            return Lan("UI_Weapon_Upgrade_Confirm");
        }
    }

    /// <summary>
    /// The recast, upgrade and decompose confirmations are three distinct keys. Nothing here shows
    /// a dialog; these getters only supply text.
    /// </summary>
    public static string UI_Weapon_Recast_Confirm
    {
        get
        {
            return Lan("UI_Weapon_Recast_Confirm");
        }
    }

    public static string UI_Weapon_Dec_Confirm
    {
        get
        {
            return Lan("UI_Weapon_Dec_Confirm");
        }
    }

    public static string UI_Weapon_MetNotEnough
    {
        get
        {
            return Lan("UI_Weapon_MetNotEnough");
        }
    }

    public static string UI_Weapon_Dec_SelectFirst
    {
        get
        {
            return Lan("UI_Weapon_Dec_SelectFirst");
        }
    }

    public static string UI_Weapon_House
    {
        get
        {
            return Lan("UI_Weapon_House");
        }
    }

    public static string UI_Weapon_Recast
    {
        get
        {
            return Lan("UI_Weapon_Recast");
        }
    }

    public static string UI_Weapon_Upgrade
    {
        get
        {
            return Lan("UI_Weapon_Upgrade");
        }
    }

    /// <summary>
    /// UI_Weapon_RecastBtn and UI_Weapon_UpgardeBtn have WithCoin variants further down. Each
    /// version is its own lookup, so the caller picks the plain or coin text.
    /// </summary>
    public static string UI_Weapon_RecastBtn
    {
        get
        {
            return Lan("UI_Weapon_RecastBtn");
        }
    }

    public static string UI_Weapon_UpgardeBtn
    {
        get
        {
            return Lan("UI_Weapon_UpgardeBtn");
        }
    }

    public static string UI_Weapon_EquipBtn
    {
        get
        {
            return Lan("UI_Weapon_EquipBtn");
        }
    }

    public static string UI_Weapon_SelectList
    {
        get
        {
            return Lan("UI_Weapon_SelectList");
        }
    }

    public static string UI_Weapon_HouseBtn
    {
        get
        {
            return Lan("UI_Weapon_HouseBtn");
        }
    }

    public static string UI_Weapon_UpgardeNeed
    {
        get
        {
            return Lan("UI_Weapon_UpgardeNeed");
        }
    }

    /// <summary>
    /// AdvUpgarde and NormalUpgarde are two fixed keys for the two upgrade labels, not one key with
    /// a mode argument.
    /// </summary>
    public static string UI_Weapon_AdvUpgarde
    {
        get
        {
            return Lan("UI_Weapon_AdvUpgarde");
        }
    }

    public static string UI_Weapon_NormalUpgarde
    {
        get
        {
            return Lan("UI_Weapon_NormalUpgarde");
        }
    }

    public static string UI_Weapon
    {
        get
        {
            return Lan("UI_Weapon");
        }
    }

    public static string UI_Weapon_RecastNeed
    {
        get
        {
            return Lan("UI_Weapon_RecastNeed");
        }
    }

    public static string UI_Weapon_RecastBtnWithCoin
    {
        get
        {
            return Lan("UI_Weapon_RecastBtnWithCoin");
        }
    }

    public static string UI_Weapon_UpgardeBtnWithCoin
    {
        get
        {
            return Lan("UI_Weapon_UpgardeBtnWithCoin");
        }
    }

    /// <summary>
    /// UI_Weapon_Dec_Static is a separate key from UI_Weapon_Dec_Confirm and
    /// UI_Weapon_Dec_SelectFirst. The shared Dec_ prefix has no effect on the lookup.
    /// </summary>
    public static string UI_Weapon_Dec_Static
    {
        get
        {
            return Lan("UI_Weapon_Dec_Static");
        }
    }

    public static string UI_Weapon_Cannot_Recast
    {
        get
        {
            return Lan("UI_Weapon_Cannot_Recast");
        }
    }

    public static string UI_Weapon_EquipWarrior
    {
        get
        {
            return Lan("UI_Weapon_EquipWarrior");
        }
    }

    public static string UI_Weapon_PlsSelectOneWeapon
    {
        get
        {
            return Lan("UI_Weapon_PlsSelectOneWeapon");
        }
    }

    /// <summary>
    /// UI_Weapon_Error01 here and UI_Weapon_Error02 further down are zero-padded and separate. No
    /// other numbered error keys exist in this class.
    /// </summary>
    public static string UI_Weapon_Error01
    {
        get
        {
            return Lan("UI_Weapon_Error01");
        }
    }

    public static string UI_WeaponItem
    {
        get
        {
            return Lan("UI_WeaponItem");
        }
    }

    /// <summary>
    /// WeaponFull has no prefix and is distinct from RepeatBattleWeaponFull and
    /// NormalBattleWeaponFull. This class adds no context to tell them apart.
    /// </summary>
    public static string WeaponFull
    {
        get
        {
            return Lan("WeaponFull");
        }
    }

    public static string WeaponLotterySelect
    {
        get
        {
            return Lan("WeaponLotterySelect");
        }
    }

    /// <summary>
    /// These two UI_RES_PRODUCE_ entries belong with the earlier UI_RES_PRODUCE_ block, even though
    /// they sit here. Placement in the file does not affect the lookup.
    /// </summary>
    public static string UI_RES_PRODUCE_Open
    {
        get
        {
            return Lan("UI_RES_PRODUCE_Open");
        }
    }

    public static string UI_RES_PRODUCE_Upgrade
    {
        get
        {
            return Lan("UI_RES_PRODUCE_Upgrade");
        }
    }

    public static string UI_BuDui_AdvStar
    {
        get
        {
            return Lan("UI_BuDui_AdvStar");
        }
    }

    /// <summary>
    /// This block holds most of the UI_Friend_ keys. UI_Friend_DelFriend is earlier in the file,
    /// and UI_FRIEND_MyFriendFull below uses an upper-case FRIEND.
    /// </summary>
    public static string UI_Friend_ZhanliLv
    {
        get
        {
            return Lan("UI_Friend_ZhanliLv");
        }
    }

    public static string UI_Friend_AccessOrder
    {
        get
        {
            return Lan("UI_Friend_AccessOrder");
        }
    }

    public static string UI_Friend_SelectOneFriend
    {
        get
        {
            return Lan("UI_Friend_SelectOneFriend");
        }
    }

    public static string UI_Friend_NotOnLine
    {
        get
        {
            return Lan("UI_Friend_NotOnLine");
        }
    }

    public static string UI_Friend_NotFriend
    {
        get
        {
            return Lan("UI_Friend_NotFriend");
        }
    }

    public static string UI_Friend_NoFriendValue
    {
        get
        {
            return Lan("UI_Friend_NoFriendValue");
        }
    }

    public static string UI_Tech_UpgradeConfirm
    {
        get
        {
            return Lan("UI_Tech_UpgradeConfirm");
        }
    }

    /// <summary>
    /// UI_ResProduce_LevelMax uses mixed case, unlike the UI_RES_PRODUCE_ keys. The two spellings
    /// of the prefix are different literals.
    /// </summary>
    public static string UI_ResProduce_LevelMax
    {
        get
        {
            return Lan("UI_ResProduce_LevelMax");
        }
    }

    public static string UI_Store_Comfirm
    {
        get
        {
            return Lan("UI_Store_Comfirm");
        }
    }

    public static string UI_Friend_IsFriend
    {
        get
        {
            return Lan("UI_Friend_IsFriend");
        }
    }

    public static string UI_Friend_TargetFriendFull
    {
        get
        {
            return Lan("UI_Friend_TargetFriendFull");
        }
    }

    /// <summary>
    /// The prefix is written UI_FRIEND_ in upper case, unlike its UI_Friend_ neighbours. The getter
    /// passes it unchanged, so keep that case when editing.
    /// </summary>
    public static string UI_FRIEND_MyFriendFull
    {
        get
        {
            return Lan("UI_FRIEND_MyFriendFull");
        }
    }

    /// <summary>
    /// The name-length and invite-code messages only supply text. The limits they describe are not
    /// checked in this getter.
    /// </summary>
    public static string UI_CreateChar_NameLimit
    {
        get
        {
            return Lan("UI_CreateChar_NameLimit");
        }
    }

    public static string UI_CreateChar_InviteLimit
    {
        get
        {
            return Lan("UI_CreateChar_InviteLimit");
        }
    }

    public static string UI_LotCard_NoCount
    {
        get
        {
            return Lan("UI_LotCard_NoCount");
        }
    }

    public static string UI_Weapon_Cannot_Upgrade
    {
        get
        {
            return Lan("UI_Weapon_Cannot_Upgrade");
        }
    }

    public static string UI_Weapon_Error02
    {
        get
        {
            return Lan("UI_Weapon_Error02");
        }
    }

    public static string UI_Weapon_IsEquip
    {
        get
        {
            return Lan("UI_Weapon_IsEquip");
        }
    }

    /// <summary>
    /// YellowBattleKillState has no UI_ prefix and is a plain key lookup like the rest. It takes no
    /// state value as input.
    /// </summary>
    public static string YellowBattleKillState
    {
        get
        {
            return Lan("YellowBattleKillState");
        }
    }

    public static string UI_Weapon_GetWeapon
    {
        get
        {
            return Lan("UI_Weapon_GetWeapon");
        }
    }

    /// <summary>
    /// UI_Tuitu_Zhanli to UI_Tuitu_Clean are eight separate UI_Tuitu_ keys. None takes an argument,
    /// so any numbers shown with them come from the caller.
    /// </summary>
    public static string UI_Tuitu_Zhanli
    {
        get
        {
            return Lan("UI_Tuitu_Zhanli");
        }
    }

    public static string UI_Tuitu_NeedOrder
    {
        get
        {
            return Lan("UI_Tuitu_NeedOrder");
        }
    }

    public static string UI_Tuitu_HighScore
    {
        get
        {
            return Lan("UI_Tuitu_HighScore");
        }
    }

    public static string UI_Tuitu_NeedZhanli
    {
        get
        {
            return Lan("UI_Tuitu_NeedZhanli");
        }
    }

    public static string UI_Tuitu_CanGet
    {
        get
        {
            return Lan("UI_Tuitu_CanGet");
        }
    }

    public static string UI_Tuitu_Count
    {
        get
        {
            return Lan("UI_Tuitu_Count");
        }
    }

    public static string UI_Tuitu_Fight
    {
        get
        {
            return Lan("UI_Tuitu_Fight");
        }
    }

    public static string UI_Tuitu_Clean
    {
        get
        {
            return Lan("UI_Tuitu_Clean");
        }
    }

    public static string UI_BuZhen_Skill
    {
        get
        {
            return Lan("UI_BuZhen_Skill");
        }
    }

    /// <summary>
    /// UI_Buzhen_Recommend uses a third casing of the same prefix, after UI_BUZHEN_ and UI_BuZhen_.
    /// The literal is passed exactly as written.
    /// </summary>
    public static string UI_Buzhen_Recommend
    {
        get
        {
            return Lan("UI_Buzhen_Recommend");
        }
    }

    /// <summary>
    /// This key is separate from the UI_Arena_ season keys earlier in the file, even though it
    /// shares their prefix. The getter only returns the text and does not decide whether the arena
    /// is open.
    /// </summary>
    public static string UI_Arena_NotOpen
    {
        get
        {
            return Lan("UI_Arena_NotOpen");
        }
    }
}
