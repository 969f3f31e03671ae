/*
 * Plays the clip named by m_strAudio on a loop from this object's own AudioSource while a
 * CityPlayer is inside its trigger. It stops when that player leaves or the component is disabled.
 */
using UnityEngine;

public class CP_CityAudio : MonoBehaviour
{
    public string m_strAudio = string.Empty;

    private void Awake()
    {
        gameObject.AddComponent<AudioSource>();
    }

    private void OnTriggerEnter(Collider other)
    {
        CityPlayer cp = other.GetComponent<CityPlayer>();
        if (cp == null)
        {
            return;
        }

        AudioSource audio = gameObject.GetComponent<AudioSource>();
        if (audio != null)
        {
            audio.clip = Singleton<AssetLoader>.Instance().LoadAudioClip(m_strAudio);
        }
        audio.loop = true;
        audio.Play();
    }

    private void OnTriggerExit(Collider other)
    {
        CityPlayer cp = other.GetComponent<CityPlayer>();
        if (cp == null)
        {
            return;
        }

        stop();
    }

    private void OnDisable()
    {
        stop();
    }

    private void stop()
    {
        AudioSource audio = gameObject.GetComponent<AudioSource>();
        // Stopping happens only while something is playing. The clip reference is dropped before
        // Unity is asked to unload unreferenced assets, so the clip can be freed.
        if (audio != null && audio.isPlaying)
        {
            audio.Stop();
            audio.clip = null;
            Resources.UnloadUnusedAssets();
        }
    }
}
