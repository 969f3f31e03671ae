/*
 * Each click schedules AudioPlayer to play m_strAudioClip after m_fTime seconds. Clicks made while
 * a play is still pending are ignored.
 */
using UnityEngine;

public class CP_ClickAudio : MonoBehaviour
{
	public float m_fTime;
	public string m_strAudioClip = string.Empty;

    void Start()
    {
		UIEventListener.Get(gameObject).onClick += OnBtnClick;
    }

		private void OnBtnClick(GameObject kGo)
		{
				if (IsInvoking("Play"))
				{
						return;
				}
				Invoke("Play", m_fTime);
		}

		private void Play()
		{
				AudioPlayer.Instance().Play(AUDIO_TYPE.AT_DELAY, m_strAudioClip, false);
		}
}
