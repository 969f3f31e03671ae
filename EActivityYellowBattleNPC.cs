/// <summary>
/// Helper characters of the yellow battle, numbered from 1; the three helpers lie below YBNPC_Max.
/// </summary>
public enum EActivityYellowBattleNPC
{
    YBNPC_Zhangmancheng = 1,
    YBNPC_Max = 4,
}
