// Stand-in for NGUI 2.x UIPanel, written from the game's calls: it keeps its clipping kind, its
// clip rectangle (centre x, y and size z, w in its own space) and the soft edge. Nothing is drawn.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;
    public Vector4 clipRange = Vector4.zero;
    public Vector2 clipSoftness = new Vector2(40f, 40f);
}
