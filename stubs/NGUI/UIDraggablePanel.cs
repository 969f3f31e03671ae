// Stand-in for NGUI 2.x UIDraggablePanel, written from the game's calls: a clipped panel that its
// contents drag (UIDragPanelContents hands it OnPress and OnDrag). A drag moves the panel along
// scale and the clip rectangle back, so the content slides; after release the momentum carries it
// on over frames, and with restrictWithinPanel it springs back until the content fills the clip
// rectangle. ResetPosition puts it back where it was before it first moved.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
    public enum DragEffect
    {
        None,
        Momentum,
        MomentumAndSpring,
    }

    public DragEffect dragEffect = DragEffect.MomentumAndSpring;
    public bool restrictWithinPanel = true;
    public bool disableDragIfFits = false;
    public Vector3 scale = Vector3.one;
    public float momentumAmount = 35f;

    Vector3 mMomentum = Vector3.zero;
    bool mPressed = false;
    bool mHomeSet = false;
    Vector3 mHomePos;

    UIPanel panel
    {
        get { return GetComponent<UIPanel>(); }
    }

    /// <summary>Moves the panel by relative and its clip rectangle back by as much.</summary>
    public void MoveRelative(Vector3 relative)
    {
        if (!mHomeSet)
        {
            mHomeSet = true;
            mHomePos = transform.localPosition;
        }
        transform.localPosition += relative;
        UIPanel p = panel;
        if (p != null)
        {
            Vector4 cr = p.clipRange;
            cr.x -= relative.x;
            cr.y -= relative.y;
            p.clipRange = cr;
        }
    }

    public void Press(bool pressed)
    {
        mPressed = pressed;
        if (pressed)
        {
            mMomentum = Vector3.zero;
            SpringPanel sp = GetComponent<SpringPanel>();
            if (sp != null) sp.enabled = false;
        }
        else if (restrictWithinPanel && mMomentum == Vector3.zero)
        {
            RestrictWithinBounds(dragEffect != DragEffect.MomentumAndSpring);
        }
    }

    public void Drag(Vector2 delta)
    {
        if (disableDragIfFits && !shouldMove)
        {
            return;
        }
        Vector3 offset = Vector3.Scale(new Vector3(delta.x, delta.y, 0f), scale);
        MoveRelative(offset);
        if (dragEffect != DragEffect.None)
        {
            mMomentum = Vector3.Lerp(mMomentum, mMomentum + offset * (0.01f * momentumAmount), 0.67f);
        }
        if (restrictWithinPanel && dragEffect != DragEffect.MomentumAndSpring)
        {
            RestrictWithinBounds(true);
        }
    }

    /// <summary>Whether the content is larger than the clip rectangle along a drag axis.</summary>
    public bool shouldMove
    {
        get
        {
            UIPanel p = panel;
            if (p == null) return true;
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform);
            return (scale.x != 0f && b.size.x > p.clipRange.z - p.clipSoftness.x * 2f) ||
                   (scale.y != 0f && b.size.y > p.clipRange.w - p.clipSoftness.y * 2f);
        }
    }

    void LateUpdate()
    {
        if (mPressed || mMomentum == Vector3.zero)
        {
            return;
        }
        float part = Mathf.Clamp01(9f * Time.deltaTime);
        Vector3 step = mMomentum * part;
        mMomentum -= step;
        MoveRelative(step);
        if (mMomentum.magnitude < 0.0001f)
        {
            mMomentum = Vector3.zero;
            if (restrictWithinPanel)
            {
                RestrictWithinBounds(dragEffect != DragEffect.MomentumAndSpring);
            }
        }
    }

    /// <summary>Brings the content back inside the clip rectangle, at once or by a SpringPanel.</summary>
    public bool RestrictWithinBounds(bool instant)
    {
        UIPanel p = panel;
        if (p == null) return false;
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform);
        if (b.size == Vector3.zero) return false;
        Vector4 cr = p.clipRange;
        float hw = cr.z * 0.5f - p.clipSoftness.x;
        float hh = cr.w * 0.5f - p.clipSoftness.y;
        Vector3 offset = new Vector3(
            scale.x != 0f ? Constrain(b.min.x, b.max.x, cr.x - hw, cr.x + hw, false) : 0f,
            scale.y != 0f ? Constrain(b.min.y, b.max.y, cr.y - hh, cr.y + hh, true) : 0f, 0f);
        if (offset.magnitude < 0.001f) return false;
        mMomentum = Vector3.zero;
        if (instant)
        {
            MoveRelative(offset);
        }
        else
        {
            SpringPanel.Begin(gameObject, transform.localPosition + offset, 13f);
        }
        return true;
    }

    /// <summary>
    /// How far to move content [min, max] so that it covers the clip [clipMin, clipMax], or, when it
    /// is smaller, sits at the clip's left (or top, if alignMax) edge.
    /// </summary>
    static float Constrain(float min, float max, float clipMin, float clipMax, bool alignMax)
    {
        if (max - min > clipMax - clipMin)
        {
            if (min > clipMin) return clipMin - min;
            if (max < clipMax) return clipMax - max;
            return 0f;
        }
        return alignMax ? clipMax - max : clipMin - min;
    }

    public void ResetPosition()
    {
        mMomentum = Vector3.zero;
        SpringPanel sp = GetComponent<SpringPanel>();
        if (sp != null) sp.enabled = false;
        if (mHomeSet)
        {
            MoveRelative(mHomePos - transform.localPosition);
        }
    }
}
