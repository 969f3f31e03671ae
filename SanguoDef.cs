/*
 * Holds game-wide constants and static tuning values in small holder classes, plus tests for skill
 * bit flags.
 */
using UnityEngine;


public class SanguoDef
{
    public const int MAX_WARRIORS_PER_SIDE = 10000;
    /// <summary>
    /// These fields are declared static rather than const, so they can be reassigned at runtime.
    /// </summary>
    public static int INVALID_CARD_GUID = 0;

    public static float ms_fMinAttackDist = 1.5f;
    public static float ms_fMinAttackTowerDist = 5f;
    public static int INVALID_CHARID = -1;
    // 角色类型
    public const int CDT_UZ = 0;
    public const int CDT_DEFENDER = 1;
    public const int CDT_ATTACKER = 2;
    public const int CDT_ASSIST = 3;
    public const int CDT_MANEUVER = 4;
    public const int CDT_LT = 5;
    public static int MAX_SOLDIRE_QIBING = 12;
    public static int MAX_SOLDIRE_QIANGBING = 25;  
    public static int MAX_SOLDIRE_GONGBING = 20;

    /// <summary>
    /// True only in a built player, and false inside the editor.
    /// </summary>
    public static bool canTouch()
    {
        return !UnityEngine.Application.isEditor; 
    }
    /// <summary>
    /// Masks the int against the flag. With nType 6 (binary 110), a flag of 2 gives 2 and returns
    /// true, while a flag of 1 gives 0 and returns false.
    /// </summary>
    public static bool HasBit(int nType, ESkillTypeBit eTypebit)
    {
        return (nType & (int)eTypebit) != 0;
    }
    /// <summary>
    /// Same test on two enum values; true when they share any set bit.
    /// </summary>
    public static bool HasBit(ESkillTypeBit eBit, ESkillTypeBit eDest)
    {
        return (eBit & eDest) != 0;
    }
}

public class BossConfig
{
    public static float ms_fDistEnterAttackPrepare = 5f;
    public static float ms_fDistExitAttackPrepare = 6f;
}

public class NetworkDef
{
    /// <summary>
    /// 512 * 1024 = 524288.
    /// </summary>
    public static int ms_nBufferSize = 512 * 1024;
    public static float ms_fHeartBeatTime = 5.0f;
}


public class SoldierTechDef
{
    public static int SOLDIER_COUNT = 3;
    public static int TECH_COUNT = 4;
    public static int MAX_SOLDIER_LEVEL = 5;
    public static int MAX_TECH_LEVEL = 4;

}


public class QualityBonus
{
    /// <summary>
    /// Four factors, from 1.2 to 1.5.
    /// </summary>
    public static float[] fQualityBonus = { 1.2f, 1.3f, 1.4f, 1.5f };
}

public class COLOR
{
    public static string ms_colorOrange = "[ed7c04]";
    public static string ms_colorYellow = "[ffe400]";
    public static string ms_colorBlue = "[1b8faa]";
    public static string ms_colorGreen = "[1b9800]";
    public static string ms_colorGolden = "[ffcc00]";
    public static string ms_colorRed = "[ff0000]";
}

public class CardNameColor
{
    /// <summary>
    /// NGUI [rrggbb] colour tags, four entries in the order the comments beside them list.
    /// </summary>
    public static string[] ms_strCardColor = 
	{
	    "[00ff0c]",	//ECQ_GREEN_WHITE  normal   
	    "[1b8faa]",	//ECQ_BLUE,
	    "[da70d6]",	//ECQ_PURPLE,
	    "[ed7c04]"	//ECQ_ORANGE
	};
}

public class WarriorDef
{
    public static int ms_nMaxCardID = 10000;
    public static int ms_nMaxWarriorCount1v1 = 5;
}

public class PlayerAvatarDef
{
	public static int ms_MaxPlayerCont = 6;
	
    /// <summary>
    /// Six prefab paths, matching ms_MaxPlayerCont.
    /// </summary>
    public static string[] ms_strAvatars = 
    { 
        "player/player0Prefab",
        "player/player1Prefab",
        "player/player2Prefab",
        "player/player3Prefab",
        "player/player4Prefab",
        "player/player5Prefab",
    };
}
