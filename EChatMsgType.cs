/// <summary>
/// Two chat message types: CMT_World is 0, CMT_Group is 1.
/// </summary>
public enum EChatMsgType
{
    CMT_World = 0,
    CMT_Group = 1,
}
