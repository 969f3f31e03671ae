using UnityEngine;

/// <summary>
/// The main screen of the city: its troop button opens the troop screen, its go button walks the
/// player to the next task's NPC.
/// </summary>
public class UIMain : MonoBehaviour
{
    public GameObject m_kBtnTroop;
    public GameObject m_kBtnGo;

    void Start()
    {
        UIEventListener.Get(m_kBtnTroop).onClick += OnBtnTroop;
        UIEventListener.Get(m_kBtnGo).onClick += OnBtnGo;
    }

    public Vector3 GetGuideStoryBtnPos()
    {
        return m_kBtnGo.transform.localPosition;
    }

    /// <summary>
    /// The troop guide's step 0 presses the troop button.
    /// </summary>
    public void GuideBuduiSelect(int nStep)
    {
        if (nStep == 0)
        {
            OnBtnTroopClick(m_kBtnTroop, true);
        }
    }

    /// <summary>
    /// Opens the troop screen; a guide's press plays no click sound.
    /// </summary>
    public void OnBtnTroopClick(GameObject kGo, bool bGuide)
    {
        if (!bGuide)
        {
            AudioPlayer.Instance().Play(AUDIO_TYPE.AT_UI_WIDGET, "UIAudio/ButtonClick");
        }
        Singleton<UIManager>.Instance().ShowBuduiUI();
    }

    /// <summary>
    /// Walks to the NPC of the current task; with no task left nothing happens.
    /// </summary>
    public void OnBtnGoClick(GameObject kGo, bool bGuide)
    {
        if (!bGuide)
        {
            AudioPlayer.Instance().Play(AUDIO_TYPE.AT_UI_WIDGET, "UIAudio/ButtonClick");
        }
        CSVNPC.Item kNpc = null;
        Singleton<SYSTaskSystem>.Instance().GetNextNpcByTask(out kNpc);
        if (kNpc == null)
        {
            return;
        }
        Singleton<GameGlobalData>.Instance().SetFindPathState(true);
        MessageHelper.Broadcast(MessageName.MN_PlayerGoto, kNpc);
    }

    void OnBtnTroop(GameObject kGo)
    {
        OnBtnTroopClick(kGo, false);
    }

    void OnBtnGo(GameObject kGo)
    {
        OnBtnGoClick(kGo, false);
    }
}
