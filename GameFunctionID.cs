/// <summary>
/// Open bits of game functions, passed as int.
/// </summary>
public class GameFunctionID
{
    public const int GFID_GUILD = 12;
    public const int GFID_INVITE = 13;
}
