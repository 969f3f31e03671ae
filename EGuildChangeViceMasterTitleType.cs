/// <summary>
/// Three vice master title changes, numbered 1 to 3 in declared order.
/// </summary>
public enum EGuildChangeViceMasterTitleType
{
    CHANGE_UP_TO_VICE_MASTER = 1,
    CHANGE_DOWN_FROM_VICE_MASTER,
    CHANGE_UP_FROM_VICE_MASTER,
}
