// Stand-in for NGUI 2.x NGUIMath, written from the game's calls: the bounds of the widgets under a
// transform, in that transform's space.
using UnityEngine;

public static class NGUIMath
{
    public static Bounds CalculateRelativeWidgetBounds(Transform root)
    {
        UIWidget[] widgets = root.GetComponentsInChildren<UIWidget>();
        if (widgets.Length == 0)
        {
            return new Bounds(Vector3.zero, Vector3.zero);
        }
        bool first = true;
        Bounds b = new Bounds(Vector3.zero, Vector3.zero);
        foreach (UIWidget w in widgets)
        {
            Vector2 size = w.relativeSize;
            Vector2 po = w.pivotOffset;
            Vector3 min = new Vector3(-po.x * size.x, -po.y * size.y, 0f);
            Vector3 max = new Vector3(min.x + size.x, min.y + size.y, 0f);
            min = ToAncestorSpace(w.transform, min, root);
            max = ToAncestorSpace(w.transform, max, root);
            if (first)
            {
                b = new Bounds(min, Vector3.zero);
                first = false;
            }
            else
            {
                b.Encapsulate(min);
            }
            b.Encapsulate(max);
        }
        return b;
    }

    /// <summary>A point in t's own space carried up to the space of its ancestor.</summary>
    public static Vector3 ToAncestorSpace(Transform t, Vector3 p, Transform ancestor)
    {
        while (t != null && t != ancestor)
        {
            p = t.localPosition + Vector3.Scale(t.localScale, t.localRotation * p);
            t = t.parent;
        }
        return p;
    }
}
