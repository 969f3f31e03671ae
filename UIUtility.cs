using UnityEngine;

/// <summary>
/// Layout helpers of the screens.
/// </summary>
public class UIUtility
{
    private const float BASE_ASPECT = 960.0f / 640.0f;
    private const float BASE_HEIGHT = 640.0f;

    /// <summary>
    /// How far a widget docked to a side moves outward on a screen wider than the 3:2 layout: half
    /// the extra width, in the layout's units.
    /// </summary>
    public static float GetDockOffsetX()
    {
        if (Screen.height <= 0)
        {
            return 0;
        }
        float fAspect = (float)Screen.width / Screen.height;
        if (fAspect <= BASE_ASPECT)
        {
            return 0;
        }
        return (fAspect - BASE_ASPECT) * BASE_HEIGHT / 2.0f;
    }
}
