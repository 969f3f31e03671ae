// Stand-in for NGUI 2.x UISlider, written from the game's calls: it keeps its value (0 to 1) and
// shows it on its foreground: a filled sprite's fillAmount, else the foreground's width as a part
// of fullSize.
using UnityEngine;

public class UISlider : MonoBehaviour
{
    public Transform foreground;
    public Vector2 fullSize = Vector2.zero;

    float mValue = 1f;

    public float sliderValue
    {
        get { return mValue; }
        set
        {
            mValue = Mathf.Clamp01(value);
            if (foreground == null)
            {
                return;
            }
            UIFilledSprite filled = foreground.GetComponent<UIFilledSprite>();
            if (filled != null)
            {
                filled.fillAmount = mValue;
            }
            else if (fullSize.x > 0f)
            {
                foreground.localScale = new Vector3(fullSize.x * mValue, fullSize.y, 1f);
            }
        }
    }
}
