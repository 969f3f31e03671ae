/*
 * Holds at most one weather effect. Each Play destroys the previous effect and records the new
 * type and audio. Unless the type is None, it then loads the effect named by the type's number
 * and, when given an audio path, loops that clip on the effect's AudioSource. Release is simply
 * Play with None.
 */
using UnityEngine;

/// <summary>
/// Shows the battlefield's weather: the effect of the weather type (Effect/Weather/&lt;type number&gt;) and its
/// sound. Playing None clears it.
/// </summary>
public class WeatherManager
{
    public enum WeatherType
    {
        None = 0,
    }

    private WeatherType m_eCurWeather = WeatherType.None;
    private string m_strAudio = string.Empty;
    private GameObject m_kWeatherObj;

    public void Play(WeatherType eType, string strAudio)
    {
        if (m_kWeatherObj != null)
        {
            Object.Destroy(m_kWeatherObj);
            m_kWeatherObj = null;
        }
        m_eCurWeather = eType;
        m_strAudio = strAudio;
        if (eType == WeatherType.None)
            return;

        // For example, type number 3 loads Effect/Weather/3.
        m_kWeatherObj = ResourceMgr.SyncLoadResource("Effect/Weather/" + (int)eType, true);
        if (m_kWeatherObj != null && !string.IsNullOrEmpty(strAudio))
        {
            AudioSource kAudio = m_kWeatherObj.GetComponent<AudioSource>();
            if (kAudio != null)
            {
                kAudio.clip = Resources.Load(strAudio) as AudioClip;
                kAudio.loop = true;
                kAudio.Play();
            }
        }
    }

    public void Release()
    {
        Play(WeatherType.None, string.Empty);
    }
}
