/// <summary>
/// Values are implicit from AT_NONE = 0, so reordering or inserting changes every later value.
/// </summary>
public enum ActionType
{
    AT_NONE,
    AT_MOVE,
    AT_ATTACK,
    AT_SKILLCAST,
    AT_SKILLAFFECT,
    AT_DEAD,
    AT_CURE,
    AT_WIN,
    AT_PK_START,
    AT_PK_END,
    AT_PASSIVE_SKILL,        //bout开始的时候会播放的被动技能条幅动画
    AT_IDLE,
    AT_TIMEOUT,              //回合超时提示
    AT_EQUIPMENT,            //对应 rcv: MsgRoundFightEquipment   触发神兵特效： 神兵名 （分身、复活、加buff等）
    AT_EQUIPMENTEFFECT_TIGGER,  //对应 rcv: MsgRoundFightEquipEffect 回合开始或回合结束触发的神兵技能特效
    AT_EQUIPMENTEFFECT_EFFECT,
}
