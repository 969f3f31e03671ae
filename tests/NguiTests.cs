// Tests of the NGUI stand-in (stubs/NGUI) where the screens' jobs rest on it: a click reaching the
// handlers a screen set, a grid placing the items a screen added, a tween and a spring reaching
// their end over frames.
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test and disposes it afterwards, so every test gets a fresh
/// folder and a reset world.
/// </summary>
public class NguiTests : System.IDisposable
{
    public NguiTests()
    {
        string dir = Path.Combine(Path.GetTempPath(), "ngui_" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        EngineHost.Reset();
        // The same folder serves as both the data folder and the save folder.
        EngineHost.Setup(dir, dir);
    }

    public void Dispose()
    {
        EngineHost.Reset();
    }

    [Fact]
    public void ClickAndPressReachTheListenersHandlers()
    {
        GameObject button = new GameObject("button");
        GameObject clicked = null;
        bool pressed = false;
        // Get is called twice on the same object; the final assertion checks that only one
        // listener component was added.
        UIEventListener.Get(button).onClick += go => clicked = go;
        UIEventListener.Get(button).onPress += (go, state) => pressed = state;

        // Notify delivers the named message and its argument to the object; OnPress carries the
        // pressed state as a bool.
        UICamera.Notify(button, "OnPress", true);
        UICamera.Notify(button, "OnClick", null);

        Assert.Same(button, clicked);
        Assert.True(pressed);
        Assert.Single(button.GetComponents<UIEventListener>());
    }

    [Fact]
    public void GridPlacesActiveChildrenInCellsAndAgainWhenAsked()
    {
        GameObject root = new GameObject("grid");
        UIGrid grid = root.AddComponent<UIGrid>();
        // Two cells per row, 100 wide and 50 high: columns step right along x, and rows step down
        // as negative y.
        grid.maxPerLine = 2;
        grid.cellWidth = 100f;
        grid.cellHeight = 50f;
        GameObject seed = new GameObject("item");
        GameObject a = NGUITools.AddChild(root, seed);
        GameObject hidden = NGUITools.AddChild(root, seed);
        hidden.SetActive(false);
        GameObject b = NGUITools.AddChild(root, seed);
        GameObject c = NGUITools.AddChild(root, seed);

        // Inactive children are skipped: a takes (0,0), b takes (100,0), c wraps to (0,-50), and
        // hidden gets no cell.
        grid.Reposition();
        Assert.Equal(new Vector3(0f, 0f, 0f), a.transform.localPosition);
        Assert.Equal(new Vector3(100f, 0f, 0f), b.transform.localPosition);
        Assert.Equal(new Vector3(0f, -50f, 0f), c.transform.localPosition);

        hidden.SetActive(true);
        // The flag makes the grid reposition during the next frame; with hidden active it takes
        // the second cell (100,0), and c moves on to (100,-50).
        grid.repositionNow = true;
        EngineHost.Frame();
        Assert.Equal(new Vector3(100f, 0f, 0f), hidden.transform.localPosition);
        Assert.Equal(new Vector3(100f, -50f, 0f), c.transform.localPosition);
    }

    [Fact]
    public void TweenReachesItsEndOverItsDuration()
    {
        GameObject go = new GameObject("tweened");
        go.transform.localPosition = new Vector3(0f, 0f, 0f);
        TweenPosition tp = TweenPosition.Begin(go, 0.5f, new Vector3(100f, 20f, 0f));
        tp.method = UITweener.Method.EaseInOut;

        EngineHost.Frame();
        EngineHost.Frame();
        float x = go.transform.localPosition.x;
        // After two frames x lies strictly between start and end; RunUntil then steps frames until
        // the tween disables itself, giving up after 1000.
        Assert.True(x > 0f && x < 100f);
        Assert.True(EngineHost.RunUntil(() => !tp.enabled, 1000));
        Assert.Equal(new Vector3(100f, 20f, 0f), go.transform.localPosition);
    }

    [Fact]
    public void SpringPanelSlidesThePanelToItsTargetAndReports()
    {
        GameObject go = new GameObject("panel");
        UIPanel panel = go.AddComponent<UIPanel>();
        // Panel position and clipRange offset move against each other: sliding the panel to -200
        // must leave clipRange.x at 200.
        panel.clipRange = new Vector4(0f, 0f, 400f, 300f);
        SpringPanel sp = go.AddComponent<SpringPanel>();
        bool finished = false;
        sp.onFinished = () => finished = true;
        // The target is set before the first frame, and the spring moves toward it a part of the
        // way each frame.
        sp.target.x = -200f;

        EngineHost.Frame();
        Assert.True(go.transform.localPosition.x < 0f && go.transform.localPosition.x > -200f);
        Assert.True(EngineHost.RunUntil(() => finished, 1000));
        Assert.Equal(-200f, go.transform.localPosition.x);
        Assert.Equal(200f, panel.clipRange.x);
        // On arrival the spring calls onFinished and disables itself, leaving the position exactly
        // on the target.
        Assert.False(sp.enabled);
    }
}
