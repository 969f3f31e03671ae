// Stand-in for the Unity player: the first scene's objects (the Game object carrying the Game
// component, the splash root carrying GameSequent and its splash texture) and the progress the Player logs while the client starts.
using System;
using UnityEngine;

public static partial class PlayerMain
{
    static float ms_fLastPercentage = -1.0f;

    static partial void LoadFirstScene(ref bool bLoaded)
    {
        GameObject kGame = new GameObject("Game");
        kGame.AddComponent<Game>();
        GameObject kSplashRoot = new GameObject("SplashRoot");
        kSplashRoot.AddComponent<UIRoot>();
        GameObject kSplash = new GameObject("Splash");
        kSplash.transform.parent = kSplashRoot.transform;
        GameSequent kSequent = kSplashRoot.AddComponent<GameSequent>();
        kSequent.SplashRoot = kSplashRoot;
        kSequent.Splash = kSplash.AddComponent<UITexture>();
        ms_fLastPercentage = -1.0f;
        bLoaded = true;
    }

    static partial void ReportProgress(int nFrame, ref bool bInitialized)
    {
        Game kClient = Game.Instance();
        if (kClient.InitializationPercentage != ms_fLastPercentage)
        {
            ms_fLastPercentage = kClient.InitializationPercentage;
            Console.WriteLine(string.Format("Player: frame {0}, progress {1:0.###} {2}", nFrame, ms_fLastPercentage, kClient.InitializationDesc));
        }
        if (kClient.IsInitialized && !bInitialized)
        {
            bInitialized = true;
            Console.WriteLine(string.Format("Player: frame {0}, client initialised, string table {1}, {2} tables loaded",
                nFrame, kClient.IsUTF8StringReady ? "ready" : "missing", CsvManager.PreloadedCSVs));
        }
    }
}
