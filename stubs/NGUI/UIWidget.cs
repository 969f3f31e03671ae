// Stand-in for NGUI 2.x UIWidget, written from the game's calls: the base of labels, sprites and
// textures. It keeps colour, alpha, depth and pivot; its size is its transform's scale times its
// relativeSize. Nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    protected Color mColor = Color.white;
    protected int mDepth = 0;
    protected Pivot mPivot = Pivot.Center;
    protected bool mChanged = true;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; mChanged = true; }
    }

    public float alpha
    {
        get { return mColor.a; }
        set { Color c = mColor; c.a = value; color = c; }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; mChanged = true; }
    }

    public Pivot pivot
    {
        get { return mPivot; }
        set { mPivot = value; mChanged = true; }
    }

    /// <summary>Size in the widget's own units; the transform's scale turns it into pixels.</summary>
    public virtual Vector2 relativeSize
    {
        get { return Vector2.one; }
    }

    /// <summary>Where the pivot sits inside the widget, as fractions from its left and bottom edges.</summary>
    public Vector2 pivotOffset
    {
        get
        {
            float x = (mPivot == Pivot.TopLeft || mPivot == Pivot.Left || mPivot == Pivot.BottomLeft) ? 0f :
                (mPivot == Pivot.TopRight || mPivot == Pivot.Right || mPivot == Pivot.BottomRight) ? 1f : 0.5f;
            float y = (mPivot == Pivot.TopLeft || mPivot == Pivot.Top || mPivot == Pivot.TopRight) ? 1f :
                (mPivot == Pivot.BottomLeft || mPivot == Pivot.Bottom || mPivot == Pivot.BottomRight) ? 0f : 0.5f;
            return new Vector2(x, y);
        }
    }

    public void MarkAsChanged()
    {
        mChanged = true;
    }

    /// <summary>Puts the widget on whole pixels: position rounded, scale rounded to at least one.</summary>
    public virtual void MakePixelPerfect()
    {
        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), pos.z);
        Vector3 scale = transform.localScale;
        transform.localScale = new Vector3(Mathf.Max(1f, Mathf.Round(scale.x)), Mathf.Max(1f, Mathf.Round(scale.y)), 1f);
        mChanged = true;
    }
}
