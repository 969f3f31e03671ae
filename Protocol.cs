/// <summary>
/// Values shared with the server's protocol.
/// </summary>
public static class Protocol
{
    public enum PBBool
    {
        PB_FALSE = 0,
        PB_TRUE = 1,
    }

    // Positions in the player's reserved int values.
    public enum PBPropertyPosDefine
    {
        ATTR_DONT_CHALLENGE = 0,
    }
}
