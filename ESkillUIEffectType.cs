/// <summary>
/// How a damage number is shown over a warrior: every value has its own list of damage data.
/// </summary>
public enum ESkillUIEffectType
{
    SUET_Normal = 0,
    SUET_Skill
}
