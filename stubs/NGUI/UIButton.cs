// Stand-in for NGUI 2.x UIButton, written from the game's calls: isEnabled is kept and switches the
// object's collider, so a disabled button takes no touches.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    bool mIsEnabled = true;

    public bool isEnabled
    {
        get { return mIsEnabled; }
        set
        {
            mIsEnabled = value;
            Collider col = GetComponent<Collider>();
            if (col != null)
            {
                col.enabled = value;
            }
        }
    }
}
