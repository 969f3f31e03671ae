/// <summary>
/// Guild war actions sent as act_type.
/// </summary>
public enum EActionType
{
    EACT_MOVE = 1,
    EACT_DEFEND,
    EACT_DETAIL,
    EACT_DEAD_CONFIRM,
    EACT_DEAD_CANCEL,
}
