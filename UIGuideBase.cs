/*
 * Base class for guide scripts, whose Show is called by UIGuideManager and is meant to be
 * overridden.
 */
using UnityEngine;

public class UIGuideBase : MonoBehaviour {
    protected GameObject m_kParent;
    public virtual void Show(GameObject kParent)
    {
        Debug.LogWarning("It should not call the function in base ");
    }
}
