/// <summary>
/// Values are implicit from 0 in declaration order, so inserting shifts every later value.
/// AT_AUDIO_COUNT equals the number of members before it.
/// </summary>
public enum AUDIO_TYPE
{
    AT_SCENE_BGM,           //主场景
    AT_OPEN_UI,             //界面打开
    AT_UI_OPEN_CLOSE,       //界面开关
    AT_UI_WIDGET,           //界面响应
    AT_DELAY,
    AT_UI_BGM,              //界面bgm
    AT_UI_SPEECH,           //界面文字

    //主场景交互
    AT_NPC,                 //npc交互
    AT_CARD,                //角色交互

    //arena
    AT_ArenaMain,           //竞技场主界面
    AT_ArenaLevelUp,        //竞技场等级提升
    AT_ArenaAdv,            //竞技场进阶

    //玩法交互
    AT_LotteryStone,        //探宝
    AT_Weather,             // 天气

    //老区素材
    AT_Login,
    AT_Use_Once,

    AT_Weapon,//神兵

    AT_Guild,   // 宗门

    AT_Event,	// 事件

    AT_Dispatch, //门客派遣

    AT_Encourage, //门客勉励

    AT_GuildWar,	//跨服战

    AT_Smriti,

    AT_GuildWar_Fire,

    AT_AUDIO_COUNT
}
