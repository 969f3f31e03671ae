// Stand-in for the Unity player: the console program that does the engine's part of the start.
// It makes the first scene's objects (PlayerScene.cs) and runs frames.
// Usage: Player <data folder> [--server 127.0.0.1:port] [--auth address] [--update address]
//        [--push address] [--battlerecord address] [--frames n] [--persistent folder]
// Without --frames it runs until the client is initialised (at most MAX_FRAMES frames).
using System;
using System.IO;
using UnityEngine;

public static partial class PlayerMain
{
    const int MAX_FRAMES = 100000;

    static partial void LoadFirstScene(ref bool bLoaded);

    static partial void ReportProgress(int nFrame, ref bool bInitialized);

    public static int Main(string[] args)
    {
        string strDataPath = "Resources";
        string strPersistentPath = Path.Combine(Path.GetTempPath(), "sanguo-player");
        int nFrames = 0;
        EngineHost.Settings.Clear();
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i].StartsWith("--") && i + 1 < args.Length)
            {
                string strName = args[i].Substring(2);
                string strValue = args[++i];
                if (strName == "frames")
                    nFrames = int.Parse(strValue);
                else if (strName == "persistent")
                    strPersistentPath = strValue;
                else
                    EngineHost.Settings[strName] = strValue;
            }
            else
            {
                strDataPath = args[i];
            }
        }

        try
        {
            Directory.CreateDirectory(strPersistentPath);
            EngineHost.Setup(Path.GetFullPath(strDataPath), Path.GetFullPath(strPersistentPath));
            Console.WriteLine("Player: data " + strDataPath + ", persistent " + strPersistentPath);

            bool bLoaded = false;
            LoadFirstScene(ref bLoaded);
            if (!bLoaded)
            {
                Console.WriteLine("Player: the first scene's components are not in the build");
                return 3;
            }

            bool bInitialized = false;
            int nLimit = nFrames > 0 ? nFrames : MAX_FRAMES;
            for (int nFrame = 1; nFrame <= nLimit; nFrame++)
            {
                EngineHost.Frame();
                bool bWasInitialized = bInitialized;
                ReportProgress(nFrame, ref bInitialized);
                if (bInitialized && !bWasInitialized && nFrames == 0)
                    break;
            }
            if (!bInitialized)
            {
                Console.WriteLine("Player: the client did not finish initialising");
                return 2;
            }
            return 0;
        }
        catch (Exception e)
        {
            Console.WriteLine("Player: exception " + e);
            return 1;
        }
    }
}
