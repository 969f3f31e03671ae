// Stand-in for the game server, on 127.0.0.1, in the client's wire format.
// Usage: GameServer <port> <reply file>
public static class GameServerMain
{
    public static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            System.Console.Error.WriteLine("usage: GameServer <port> <reply file>");
            return 1;
        }
        GameServer kServer = new GameServer(args[1]);
        kServer.Start(int.Parse(args[0]));
        System.Console.WriteLine("game server on 127.0.0.1:" + kServer.Port);
        System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        return 0;
    }
}
