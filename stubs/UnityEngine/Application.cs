// Part of the Unity engine stand-in: the application. Paths come from EngineHost.Setup; loading a
// level records it and, at the end of the frame, destroys the root objects not kept by
// DontDestroyOnLoad, as the engine does. OpenURL and Quit are written to the console.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        internal static string ms_dataPath = "", ms_persistentDataPath = "", ms_streamingAssetsPath = "";
        internal static float ms_levelLoadTime;
        static int ms_loadedLevel = -1;
        static string ms_loadedLevelName = "";
        static int ms_pendingLevel = -1;
        static string ms_pendingName;
        static AsyncOperation ms_pendingOp;
        internal static List<string> ms_openedUrls = new List<string>();
        internal static bool ms_quit;

        public static string dataPath { get { return ms_dataPath; } }
        public static string persistentDataPath { get { return ms_persistentDataPath; } }
        public static string streamingAssetsPath { get { return ms_streamingAssetsPath; } }
        /// <summary>
        /// Gives the persistent path; Unity gives a separate cache folder.
        /// </summary>
        public static string temporaryCachePath { get { return ms_persistentDataPath; } }
        /// <summary>
        /// Fixed answers; Unity reports the running platform, network and bundle version.
        /// </summary>
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isMobilePlatform { get { return true; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static string version { get { return "1.0"; } }
        public static int targetFrameRate { get; set; }
        public static bool runInBackground { get; set; }
        public static int loadedLevel { get { return ms_loadedLevel; } }
        public static string loadedLevelName { get { return ms_loadedLevelName; } }
        public static bool isLoadingLevel { get { return ms_pendingName != null; } }

        /// <summary>
        /// Names the level "Level" plus its index; Unity reports the scene's own name.
        /// </summary>
        public static void LoadLevel(int index) { QueueLevel(index, "Level" + index); }
        public static void LoadLevel(string name) { QueueLevel(-1, name); }
        public static AsyncOperation LoadLevelAsync(int index) { QueueLevel(index, "Level" + index); return ms_pendingOp; }
        public static AsyncOperation LoadLevelAsync(string name) { QueueLevel(-1, name); return ms_pendingOp; }

        static void QueueLevel(int index, string name)
        {
            ms_pendingLevel = index;
            ms_pendingName = name;
            if (ms_pendingOp == null) ms_pendingOp = new AsyncOperation();
            ms_pendingOp.m_isDone = false;
        }

        // Called at the end of each frame: a requested level replaces the current one.
        internal static void FinishLevelLoad()
        {
            if (ms_pendingName == null) return;
            EngineHost.DestroyForLevelLoad();
            ms_loadedLevel = ms_pendingLevel;
            ms_loadedLevelName = ms_pendingName;
            ms_levelLoadTime = Time.time;
            ms_pendingName = null;
            AsyncOperation op = ms_pendingOp;
            ms_pendingOp = null;
            op.m_isDone = true;
            foreach (GameObject go in EngineHost.AllObjects())
                foreach (Component c in go.m_components.ToArray())
                    if (c is MonoBehaviour && !c.m_destroyed) EngineHost.CallMessage(c, "OnLevelWasLoaded", ms_loadedLevel, true);
        }

        public static void OpenURL(string url)
        {
            ms_openedUrls.Add(url);
            Debug.Log("Application.OpenURL: " + url);
        }

        public static void Quit()
        {
            ms_quit = true;
            Debug.Log("Application.Quit");
        }

        internal static void ResetState()
        {
            ms_loadedLevel = -1;
            ms_loadedLevelName = "";
            ms_pendingName = null;
            ms_pendingOp = null;
            ms_levelLoadTime = 0f;
            ms_openedUrls.Clear();
            ms_quit = false;
        }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
}
