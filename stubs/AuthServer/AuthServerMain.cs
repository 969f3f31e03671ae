// Stand-in for the account server that SdkInterface signs in with, on 127.0.0.1.
// Usage: AuthServer <port>
public static class AuthServerMain
{
    public static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            System.Console.Error.WriteLine("usage: AuthServer <port>");
            return 1;
        }
        AuthServer kServer = new AuthServer();
        kServer.Start(int.Parse(args[0]));
        System.Console.WriteLine("account server on http://127.0.0.1:" + kServer.Port + "/");
        System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        return 0;
    }
}
