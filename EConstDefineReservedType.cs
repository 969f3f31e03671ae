/// <summary>
/// Reserved int values of the player data; 0 holds the player's zhanli.
/// </summary>
public enum EConstDefineReservedType
{
    CONST_DEFINE_KEY_PLAYER = 0,
}
