/*
 * Plays the shared UI button-click sound whenever this object is clicked, by hooking an NGUI click
 * listener in Start.
 */
using UnityEngine;

public class CP_BtnAudio : MonoBehaviour {

	// Use this for initialization
	void Start () {
		UIEventListener.Get(gameObject).onClick += OnPlay;
	}
	
	private void OnPlay(GameObject kGo)
	{
		AudioPlayer.Instance().Play(AUDIO_TYPE.AT_UI_WIDGET, "UIAudio/ButtonClick");
	}
}
