/*
 * Byte-sized battle effect stages, from opening show through casting to death.
 */
using ProtoBuf;

enum BattleEffectStateId:byte
{
    OPENING_SHOW,
    BACKSTAGE,
    NORMAL,
    SKILL_CAST,
    SKILL_DESCRIPTION,
    PKStart, //死亡了开始Replay，对手的 Idle 结束，没有对死亡英雄的溢出伤害
    PKEnd,
    DEATH
}
