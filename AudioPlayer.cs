using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays the game's sounds, one audio source a sound type (AUDIO_TYPE): a new sound of a type
/// replaces the one playing. Play loads the clip from the resources, PlayExternal from the
/// downloaded assets; loaded clips are kept until released.
/// </summary>
public class AudioPlayer
{
    private const string AUDIO_PATH = "Audio/";

    private static AudioPlayer ms_kInstance = null;

    GameObject m_kRoot = null;
    AudioSource[] m_kSources = new AudioSource[(int)AUDIO_TYPE.AT_AUDIO_COUNT];
    Dictionary<string, AudioClip> m_kClips = new Dictionary<string, AudioClip>();

    public static AudioPlayer Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new AudioPlayer();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Loads and keeps a clip from the resources; null when there is none.
    /// </summary>
    public AudioClip Load(string strPath)
    {
        AudioClip kClip = null;
        if (m_kClips.TryGetValue(strPath, out kClip) && kClip != null)
        {
            return kClip;
        }
        kClip = Resources.Load(AUDIO_PATH + strPath) as AudioClip;
        if (kClip != null)
        {
            m_kClips[strPath] = kClip;
        }
        return kClip;
    }

    public void Play(AUDIO_TYPE eType, string strPath, bool bLoop = false, float fVolume = 1.0f, string strKey = null)
    {
        play(eType, Load(strPath), bLoop, fVolume);
    }

    /// <summary>
    /// Plays a clip of the downloaded assets; the clip is kept under strKey, or its path.
    /// </summary>
    public void PlayExternal(AUDIO_TYPE eType, string strPath, bool bLoop, float fVolume, string strKey = null)
    {
        string strClipKey = strKey == null ? strPath : strKey;
        AudioClip kClip = null;
        if (!m_kClips.TryGetValue(strClipKey, out kClip) || kClip == null)
        {
            kClip = Singleton<AssetLoader>.Instance().LoadAudioClip(strPath);
            if (kClip != null)
            {
                m_kClips[strClipKey] = kClip;
            }
        }
        play(eType, kClip, bLoop, fVolume);
    }

    public void Stop(AUDIO_TYPE eType)
    {
        AudioSource kSource = m_kSources[(int)eType];
        if (kSource != null)
        {
            kSource.Stop();
        }
    }

    /// <summary>
    /// Plays again the last sound of the type.
    /// </summary>
    public void Resume(AUDIO_TYPE eType)
    {
        AudioSource kSource = m_kSources[(int)eType];
        if (kSource != null && kSource.clip != null && !kSource.isPlaying)
        {
            kSource.Play();
        }
    }

    public void Release(string strPath)
    {
        m_kClips.Remove(strPath);
    }

    void play(AUDIO_TYPE eType, AudioClip kClip, bool bLoop, float fVolume)
    {
        if (kClip == null)
        {
            return;
        }
        if (m_kRoot == null)
        {
            m_kRoot = new GameObject("AudioPlayer");
            GameObject.DontDestroyOnLoad(m_kRoot);
        }
        AudioSource kSource = m_kSources[(int)eType];
        if (kSource == null)
        {
            kSource = m_kRoot.AddComponent<AudioSource>();
            m_kSources[(int)eType] = kSource;
        }
        kSource.Stop();
        kSource.clip = kClip;
        kSource.loop = bLoop;
        kSource.volume = fVolume;
        kSource.Play();
    }
}
