/*
 * Plays the clip at AudioPath once each time the object is enabled, creating a non-looping
 * AudioSource on first use, and stops it on disable. Nothing happens while AudioPath is empty, so
 * the path must be set before the object is enabled.
 */
using UnityEngine;

/// <summary>
/// 天气音效
/// </summary>
public class CP_WeatherAudio : MonoBehaviour {

    private AudioSource _audioSource = null;

    public string AudioPath
    {
        get;
        set;
    }

    void OnEnable()
    {
        if (string.IsNullOrEmpty(AudioPath))
            return;

        // 创建AudioSource
        if (_audioSource == null)
        {
            _audioSource = gameObject.AddComponent<AudioSource>();
            _audioSource.loop = false;
        }

        if (_audioSource != null)
        {
            // The clip is reloaded only when there is none or its name differs from AudioPath, so
            // an unchanged clip is reused across enables.
            if (_audioSource.clip == null || _audioSource.clip.name != AudioPath)
            {
                _audioSource.clip = Singleton<AssetLoader>.Instance().LoadAudioClip(AudioPath);
            }

            if (_audioSource.clip == null)
                Debug.LogError(string.Format("fail to load {0}", AudioPath));

            _audioSource.Play();
        }
        else
        {
            Debug.LogError(string.Format("AudioSource component is not found in weatherAudio gameobject"));
        }
    }

    void OnDisable()
    {
        if (_audioSource != null)
        {
            _audioSource.Stop();
        }
    }
}
