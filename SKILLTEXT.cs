/// <summary>
/// Skill text kind enum whose single member, ST_Debuff, is 2.
/// </summary>
public enum SKILLTEXT
{
    ST_Debuff = 2,
}
