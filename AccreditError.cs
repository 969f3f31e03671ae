/// <summary>
/// Explicit codes. Only 0 is success, specific errors run 1 to 11, and ACCREDIT_ERROR stands apart
/// at 1000.
/// </summary>
enum AccreditError
{
    ACCREDIT_SUCCESS = 0,           //授权成功
    MAP_ALREADY_ACCREDITED = 1,     //地图已被授权
    CARD_ALREADY_ACCREDITED = 2,    //卡已经被授权
    ACCREDIT_FULL = 3,              //授权格子已满
    CARD_FIGHTING_NOT_MATCH = 4,    //授权门客的出战状态不匹配.
    OWNER_NOT_ACCREDITED = 5,       //地主没有授权.
    EVENT_NOT_MATCH_POST = 6,       //事件与岗位不匹配.
    EVENT_COUNT_NOT_ENOUGH = 7,     //时间次数不足.
    COUNT_REWARD_ALREADY_GOT = 8,   //领取奖励已经领取过.
    COUNT_REWARD_NOT_EXIST = 9,     //领取奖励不存在.
    PRODUCE_NO_EVENT = 10,          //生产事件上缴产品.
    NOT_IN_ACCREDIT_OPEN_TIME = 11,      //没在指定时间开启授权收获操作

    ACCREDIT_ERROR = 1000           //授权失败
}
