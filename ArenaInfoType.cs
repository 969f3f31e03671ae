using ProtoBuf;

//竞技场统计信息类型
public enum ArenaInfoType
{
    AIT_Streak = 1,           //连胜次数
    AIT_Total_Win = 2,        //总共赢得场次
    AIT_Win_Terminate = 3,    //一回合赢得次数（KO）
    AIT_Total_Level_Up = 4,   //升级总次数
    AIT_Battle_Level_Up = 5,  //比赛获得升级次数
    AIT_Total_Rank_Up = 6,    //排名提升
    AIT_Normal_Win_Info = 7,  //弱者求胜的战根记录
    AIT_Normal_Lose_Info = 8, //弱者求胜的横竖记录
    AIT_Top_Win_Info = 9,     //强者恒强的战根记录
    AIT_Top_Lose_Info = 10,   //强者恒强的横竖记录
    AIT_Max = 11,
}
