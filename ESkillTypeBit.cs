/// <summary>
/// Skill type bit flags: STB_Strenthen 1 and STB_Weaken 2 may combine into 3.
/// </summary>
[System.Flags]
public enum ESkillTypeBit
{
    STB_None = 0,
    STB_Strenthen = 1,
    STB_Weaken = 2,
}
