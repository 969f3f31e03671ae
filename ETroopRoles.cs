/// <summary>
/// The roles in a troop; the value is sent as the role type of CSTroopsRoleChanged.
/// </summary>
public enum ETroopRoles
{
    TR_None = 0,
    TR_Chief,
    TR_Forward,
    TR_Counsellor,
    TR_Assistant,
    TR_Maid
}
