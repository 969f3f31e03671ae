/// <summary>
/// Five passive skills with explicit values 1 to 5, ES_ArmorSplit first.
/// </summary>
public enum EPassiveSkill
{
    ES_ArmorSplit = 1,
    ES_Cureless = 2,
    ES_JinShen = 3,
    ES_ShenSuan = 4,
    ES_WuXia = 5,
}
