// Stand-in for NGUI 2.x UITweener, written from the game's calls: the base of the tweens. While
// enabled it runs its factor from 0 to 1 over duration seconds (after delay), eased by method, and
// hands it to the tween; once (style Once) it ends, disables itself and calls onFinished.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Method
    {
        Linear,
        EaseIn,
        EaseOut,
        EaseInOut,
    }

    public enum Style
    {
        Once,
        Loop,
        PingPong,
    }

    public delegate void OnFinished(UITweener tween);

    public Method method = Method.Linear;
    public Style style = Style.Once;
    public float delay = 0f;
    public float duration = 1f;
    public OnFinished onFinished;

    float mFactor = 0f;
    float mDirection = 1f;
    float mDelayLeft = 0f;

    public float factor
    {
        get { return mFactor; }
    }

    void Update()
    {
        float delta = Time.deltaTime;
        if (mDelayLeft > 0f)
        {
            mDelayLeft -= delta;
            return;
        }
        mFactor += (duration > 0f ? delta / duration : 1f) * mDirection;
        if (style == Style.Loop && mFactor > 1f)
        {
            mFactor -= Mathf.Floor(mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f) { mFactor = 2f - mFactor; mDirection = -1f; }
            else if (mFactor < 0f) { mFactor = -mFactor; mDirection = 1f; }
        }
        if (style == Style.Once && (mFactor >= 1f || mFactor <= 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;
            if (onFinished != null) onFinished(this);
            return;
        }
        Sample(mFactor, false);
    }

    /// <summary>Applies the tween at factor (0 to 1) after easing.</summary>
    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        float pi2 = Mathf.PI * 2f;
        if (method == Method.EaseIn)
        {
            val = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - val));
        }
        else if (method == Method.EaseOut)
        {
            val = Mathf.Sin(0.5f * Mathf.PI * val);
        }
        else if (method == Method.EaseInOut)
        {
            val = val - Mathf.Sin(val * pi2) / pi2;
        }
        OnUpdate(val, isFinished);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    /// <summary>Runs the tween forward (0 to 1) or back from where it is.</summary>
    public void Play(bool forward)
    {
        mDirection = forward ? 1f : -1f;
        enabled = true;
    }

    /// <summary>Back to the start of the current direction, delay included.</summary>
    public void Reset()
    {
        mFactor = mDirection > 0f ? 0f : 1f;
        mDelayLeft = delay;
    }

    /// <summary>The object's tween of type T (added if it has none), restarted over duration.</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        comp.duration = duration;
        comp.mDirection = 1f;
        comp.Reset();
        comp.enabled = true;
        return comp;
    }
}
