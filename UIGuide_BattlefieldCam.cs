/*
 * Full-screen tutorial overlay that pauses the battle while it is enabled, because enabling or
 * disabling the object broadcasts the pause message. A click anywhere asks a parent's Exit method
 * to dismiss it.
 */
using UnityEngine;

public class UIGuide_BattlefieldCam : MonoBehaviour
{
    public GameObject m_kFullScreenBtn;

    void OnEnable()
    {
        MessageHelper.Broadcast(MessageName.MN_BattlePause, true);
    }

    void OnDisable()
    {
        MessageHelper.Broadcast(MessageName.MN_BattlePause, false);
    }

    public void Show()
    {
        gameObject.SetActive(true);
        UIEventListener.Get(m_kFullScreenBtn).onClick += OnClick;
    }

    void ShowFirstFinger()
    {
        gameObject.SetActive(true);
    }

    void OnClick(GameObject kGo)
    {
        SendMessageUpwards("Exit");

    }

}
