/// <summary>
/// Trap effects numbered 0 to 6, with TE_Trap_None first at 0.
/// </summary>
public enum ETrapEffect
{
    TE_Trap_None = 0,
    TE_Trap_Start = 1,
    TE_Trap_Damage = 2,
    TE_Trap_Buff = 3,
    TE_Trap_Ability = 4,
    TE_Trap_Battle = 5,
    TE_Trap_Create = 6,
}
