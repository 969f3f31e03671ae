/// <summary>
/// A Kakao friend: the game player it plays as and the Kakao nickname.
/// </summary>
public class Friend_KK
{
    public int iPlayerID;
    public string nickname = string.Empty;
}
