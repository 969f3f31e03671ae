// Stand-in for NGUI 2.x UIEventListener (with the game's onLongPress), written from the game's
// calls: it keeps the handlers set on an object and calls them when the object gets OnClick or
// OnPress (see UICamera.Notify). A press held LONG_PRESS_TIME seconds calls onLongPress(go, true),
// and its release onLongPress(go, false).
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);

    public const float LONG_PRESS_TIME = 0.5f;

    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public BoolDelegate onLongPress;

    bool mPressed = false;
    bool mLongPressed = false;
    float mPressTime = 0f;

    void OnClick()
    {
        if (onClick != null) onClick(gameObject);
    }

    void OnPress(bool isPressed)
    {
        if (onPress != null) onPress(gameObject, isPressed);
        mPressed = isPressed;
        if (isPressed)
        {
            mPressTime = Time.time;
            mLongPressed = false;
        }
        else if (mLongPressed)
        {
            mLongPressed = false;
            if (onLongPress != null) onLongPress(gameObject, false);
        }
    }

    void Update()
    {
        if (mPressed && !mLongPressed && Time.time - mPressTime >= LONG_PRESS_TIME)
        {
            mLongPressed = true;
            if (onLongPress != null) onLongPress(gameObject, true);
        }
    }

    /// <summary>The object's listener, added if it has none.</summary>
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}
