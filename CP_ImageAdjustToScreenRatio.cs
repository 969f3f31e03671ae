/*
 * Stretches a UI element along one axis so that an image of imageWidth by imageHeigt takes on the
 * screen's aspect ratio. It then divides by the combined scale of all its ancestors, so the world
 * scale is that stretch alone. This runs once, in Awake, and does not follow later screen changes.
 */
using UnityEngine;

/* 
 *  注意：此脚本需要挂在UI元素上。
 *  其父节点都必须具有均匀的localScale
 */
public class CP_ImageAdjustToScreenRatio : MonoBehaviour
{
    public int imageWidth = 960;
    public int imageHeigt = 640;

    private void _Adjust()
    {
        Vector3 vAdjust = Vector3.one;

        float fScreenRatio = (float) Screen.width/(float) Screen.height;
        float fImageRatio = (float) imageWidth/(float) imageHeigt;

        float xScale = 1;
        float yScale = 1;
        float zScale = 1;

        // Example: a 1920x1080 screen (ratio 1.78) with the default 960x640 image (ratio 1.5)
        // gives xScale 1.78 / 1.5 = 1.19 and yScale 1.
        if (fScreenRatio > fImageRatio)
            xScale = fScreenRatio / fImageRatio;
        else
            yScale = fImageRatio / fScreenRatio;

        vAdjust = new Vector3(xScale, yScale, zScale);

        Vector3 vTotalScale = Vector3.one;
        for (Transform parent = gameObject.transform.parent; parent != null; parent = parent.parent)
            vTotalScale = Vector3.Scale(vTotalScale, parent.localScale);

        gameObject.transform.localScale = new Vector3(vAdjust.x / vTotalScale.x,
                                                        vAdjust.y / vTotalScale.y,
                                                        vAdjust.z / vTotalScale.z);
    }

    // Use this for initialization
    void Awake()
    {
        _Adjust();
    }
}
