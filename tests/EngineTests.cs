// Tests of the Unity engine stand-in (stubs/UnityEngine): only the engine behaviour the game's jobs
// rest on (lifecycle order, coroutines, PlayerPrefs on disk, resources and prefab copies).
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is one static world: tests that drive it must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test calls EngineHost.Reset before it creates objects, so it starts from an empty world.
/// </summary>
public class EngineTests
{
    /// <summary>
    /// Logs each lifecycle callback's name as the engine calls it, so a test can compare the whole
    /// order in one assertion.
    /// </summary>
    class Recorder : MonoBehaviour
    {
        public List<string> log = new List<string>();
        void Awake() { log.Add("Awake"); }
        void OnEnable() { log.Add("OnEnable"); }
        void Start() { log.Add("Start"); }
        void Update() { log.Add("Update"); }
        void LateUpdate() { log.Add("LateUpdate"); }
        void OnDisable() { log.Add("OnDisable"); }
        void OnDestroy() { log.Add("OnDestroy"); }
    }

    /// <summary>
    /// Stamps Time.frameCount at each point where the routine resumes, so the log shows which frame
    /// ran each step.
    /// </summary>
    class Waiter : MonoBehaviour
    {
        public List<string> log = new List<string>();
        public IEnumerator Run()
        {
            log.Add("begin@" + Time.frameCount);
            yield return new WaitForSeconds(0.1f);
            log.Add("waited@" + Time.frameCount);
            // The outer routine waits for the nested iterator to finish; the test expects "end" on
            // the same frame as "inner".
            yield return Inner();
            log.Add("end@" + Time.frameCount);
        }
        IEnumerator Inner()
        {
            yield return null;
            log.Add("inner@" + Time.frameCount);
        }
    }

    /// <summary>
    /// Points at a child object and at itself, so a copy can be checked for references moved onto
    /// its own parts.
    /// </summary>
    class Holder : MonoBehaviour
    {
        public GameObject child;
        public Holder self;
    }

    /// <summary>
    /// A GUID in "N" form gives a fresh folder for each call, so one test's data and saves never
    /// meet another's.
    /// </summary>
    static string TempDir()
    {
        string d = Path.Combine(Path.GetTempPath(), "enginetest_" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(d);
        return d;
    }

    [Fact]
    public void LifecycleRunsInEngineOrderAndDestroyedObjectsCompareNull()
    {
        EngineHost.Reset();
        GameObject go = new GameObject("rec");
        Recorder r = go.AddComponent<Recorder>();
        // AddComponent runs Awake and OnEnable at once; Start waits for the first frame.
        Assert.Equal(new[] { "Awake", "OnEnable" }, r.log);

        EngineHost.Frame();
        Assert.Equal(new[] { "Awake", "OnEnable", "Start", "Update", "LateUpdate" }, r.log);

        // While inactive the object gets OnDisable and the next frame logs no Update; reactivating
        // logs OnEnable again.
        go.SetActive(false);
        EngineHost.Frame();
        go.SetActive(true);
        // Destroy is deferred: the object still compares non-null here, gets one more Update and
        // LateUpdate in the next frame, then OnDisable and OnDestroy.
        Object.Destroy(go);
        Assert.True(go != null);
        EngineHost.Frame();
        Assert.Equal(new[] { "Awake", "OnEnable", "Start", "Update", "LateUpdate", "OnDisable", "OnEnable",
            "Update", "LateUpdate", "OnDisable", "OnDestroy" }, r.log);
        // The reference is still held, but the equality operator now reports null, and Find no
        // longer sees the object.
        Assert.True(go == null);
        Assert.Null(GameObject.Find("rec"));
    }

    [Fact]
    public void CoroutineWaitsForSecondsThenRunsNestedRoutine()
    {
        EngineHost.Reset();
        Waiter w = new GameObject("w").AddComponent<Waiter>();
        // StartCoroutine runs the routine up to its first yield before any frame, so "begin@0" is
        // already logged.
        w.StartCoroutine(w.Run());
        Assert.Equal(new[] { "begin@0" }, w.log);

        // 0.1 s at the 1/30 s step: resumes on the third frame, the nested routine one frame later.
        EngineHost.RunFrames(5);
        Assert.Equal(new[] { "begin@0", "waited@3", "inner@4", "end@4" }, w.log);
    }

    [Fact]
    public void PlayerPrefsSurviveAReload()
    {
        string dir = TempDir();
        // Resetting and then calling Setup again acts as a restart that reads prefs back from the
        // save path; the tab checks that such a character survives the round trip.
        EngineHost.Setup(dir, Path.Combine(dir, "save"));
        EngineHost.Reset();
        PlayerPrefs.SetString("account", "name\twith tab");
        PlayerPrefs.SetInt("server", 7);

        EngineHost.Reset();
        EngineHost.Setup(dir, Path.Combine(dir, "save"));
        Assert.Equal("name\twith tab", PlayerPrefs.GetString("account"));
        Assert.Equal(7, PlayerPrefs.GetInt("server"));
        Assert.False(PlayerPrefs.HasKey("missing"));
    }

    [Fact]
    public void ResourcesLoadTextFromDataFolderAndPrefabCopiesPointAtTheirOwnParts()
    {
        string dir = TempDir();
        Directory.CreateDirectory(Path.Combine(dir, "CSV"));
        // The file starts with a UTF-8 byte order mark; the text must come back as "ok" without
        // it, and the load path leaves out ".bytes".
        File.WriteAllBytes(Path.Combine(dir, "CSV", "Table.bytes"), new byte[] { 0xEF, 0xBB, 0xBF, (byte)'o', (byte)'k' });
        EngineHost.Setup(dir, Path.Combine(dir, "save"));
        EngineHost.Reset();
        Assert.Equal("ok", ((TextAsset)Resources.Load("CSV/Table")).text);
        Assert.Null(Resources.Load("CSV/None"));

        GameObject prefab = new GameObject("Screen");
        GameObject part = new GameObject("Part");
        part.transform.parent = prefab.transform;
        Holder h = prefab.AddComponent<Holder>();
        h.child = part;
        h.self = h;
        EngineHost.RegisterPrefab("UI/Screen", prefab);

        // The copy's component is new, its child field points at the copy's own Part, and its self
        // field points at itself; the copy is named with "(Clone)".
        GameObject copy = (GameObject)Object.Instantiate(Resources.Load("UI/Screen"));
        Holder ch = copy.GetComponent<Holder>();
        Assert.NotSame(h, ch);
        Assert.Same(copy.transform.Find("Part").gameObject, ch.child);
        Assert.Same(ch, ch.self);
        Assert.Same(copy, GameObject.Find("Screen(Clone)"));
        // Find returns only the copy; the registered original is not found by its name.
        Assert.Null(GameObject.Find("Screen"));
    }
}
