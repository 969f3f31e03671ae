/// <summary>
/// Fort states: EFS_Normal is 0 and EFS_Changing is 1.
/// </summary>
public enum EFortState
{
    EFS_Normal = 0,
    EFS_Changing = 1,
}
