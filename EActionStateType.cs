/// <summary>
/// Four action states numbered 0 to 3, starting with EAST_Stay.
/// </summary>
public enum EActionStateType
{
    EAST_Stay = 0,
    EAST_Move,
    EAST_Fight,
    EAST_Fight_City,
}
