/// <summary>
/// A warrior's tactic; the plain attacks of the three soldier kinds.
/// </summary>
public enum EZhanfa
{
    ZF_Qiang_Putong = 0,
    ZF_Gong_Putong = 1,
    ZF_Qi_Putong = 2
}
