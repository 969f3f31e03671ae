// Stand-in for NGUI 2.x UICheckbox: it keeps whether it is checked, and a click toggles it.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
    public bool isChecked = false;

    void OnClick()
    {
        isChecked = !isChecked;
    }
}
