// Stand-in for the Unity player: the console program that does the engine's part of the start.
public static class PlayerMain
{
    public static int Main(string[] args)
    {
        return 0;
    }
}
