// Stand-in for NGUI 2.x UICenterOnChild, written from the game's calls: Recenter springs the
// draggable panel above it so that the child nearest the clip centre comes to the centre.
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
    public float springStrength = 8f;
    public SpringPanel.OnFinished onFinished;

    GameObject mCenteredObject;

    public GameObject centeredObject
    {
        get { return mCenteredObject; }
    }

    /// <summary>
    /// Recenter runs here only when something calls it; the NGUI class also recenters by itself
    /// when it is enabled.
    /// </summary>
    public void Recenter()
    {
        UIDraggablePanel drag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
        if (drag == null) return;
        UIPanel panel = drag.GetComponent<UIPanel>();
        Transform pt = drag.transform;
        Vector3 center = panel != null ? new Vector3(panel.clipRange.x, panel.clipRange.y, 0f) : Vector3.zero;

        float best = float.MaxValue;
        Transform closest = null;
        Vector3 closestPos = Vector3.zero;
        Transform trans = transform;
        for (int i = 0; i < trans.childCount; ++i)
        {
            Transform t = trans.GetChild(i);
            if (!t.gameObject.activeInHierarchy) continue;
            Vector3 pos = NGUIMath.ToAncestorSpace(t, Vector3.zero, pt);
            pos.z = 0f;
            float d = (pos - center).magnitude;
            if (d < best)
            {
                best = d;
                closest = t;
                closestPos = pos;
            }
        }
        if (closest == null) return;
        mCenteredObject = closest.gameObject;
        Vector3 offset = Vector3.Scale(closestPos - center, new Vector3(drag.scale.x != 0f ? 1f : 0f, drag.scale.y != 0f ? 1f : 0f, 0f));
        SpringPanel.Begin(drag.gameObject, pt.localPosition - offset, springStrength).onFinished = onFinished;
    }
}
