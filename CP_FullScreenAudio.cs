/*
 * Plays the UI open sound when the object starts and the UI close sound when it is destroyed.
 */
using UnityEngine;

public class CP_FullScreenAudio : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_UI_OPEN_CLOSE, "UIAudio/UIOpen", false);
    }

    void OnDestroy()
    {
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_UI_OPEN_CLOSE, "UIAudio/UIClose", false);
    }
}
