/// <summary>
/// Event ids of the waits shown with a tip.
/// </summary>
public enum TIPSID
{
    TID_TIP_WAITNETMESSAGEE_FORREDEEM = 1
}
