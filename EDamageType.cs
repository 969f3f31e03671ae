/// <summary>
/// Kinds of hit the battle library reports as an attack's actionValue. Skill damage kinds lie strictly
/// between DT_FirstSkill and DT_AfterFirstSkill (remote ones between the two Remote bounds).
/// </summary>
public enum EDamageType
{
    DT_Hand2Hand = 0,
    DT_Sheji = 1,
    DT_Tuji = 2,
    DT_Yingji = 3,
    DT_Qiangjian = 4,
    DT_Guanchuansheji = 5,
    DT_Real = 6,
    DT_FirstSkill = 10,
    DT_AfterFirstSkill = 30,
    DT_FirstSkillRemote = 40,
    DT_AfterFirstSkillRemote = 60,
}
