// Stand-in for NGUI 2.x UIRoot (with the game's TransformToUIPos), written from the game's calls:
// the top of a UI, whose units are a fixed activeHeight tall whatever the screen's height.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public bool automatic = false;
    public int manualHeight = 640;
    public int minimumHeight = 320;
    public int maximumHeight = 1536;

    /// <summary>Screen height in UI units.</summary>
    public int activeHeight
    {
        get { return automatic ? Mathf.Clamp(Screen.height, minimumHeight, maximumHeight) : manualHeight; }
    }

    /// <summary>UI units per screen pixel.</summary>
    public float pixelSizeAdjustment
    {
        get { return Screen.height > 0 ? (float)activeHeight / Screen.height : 1f; }
    }

    /// <summary>
    /// Where a world point seen by the camera falls in UI units, from the screen centre; z keeps the
    /// camera depth.
    /// </summary>
    public Vector3 TransformToUIPos(Camera cam, Vector3 worldPos)
    {
        Vector3 sp = cam.WorldToScreenPoint(worldPos);
        float adj = pixelSizeAdjustment;
        return new Vector3((sp.x - Screen.width * 0.5f) * adj, (sp.y - Screen.height * 0.5f) * adj, sp.z);
    }
}
