// Stand-in for the game server, on 127.0.0.1, in the client's wire format.
public static class GameServerMain
{
    public static int Main(string[] args)
    {
        return 0;
    }
}
