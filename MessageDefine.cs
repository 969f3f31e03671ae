/// <summary>
/// Server message types the screens wait for.
/// </summary>
public static class MessageDefine
{
    public const int SC_BATTLE_INFO = 5110;
}
