using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Fetches one address, by GET or by POST of a body; run Download as a coroutine and read the data
/// once IsDone.
/// </summary>
public class HttpDownloader : IDisposable
{
    private WWW m_kWWW;

    /// <summary>
    /// True once the data arrived without an error.
    /// </summary>
    public bool IsDone { get; private set; }

    /// <summary>
    /// bNoCache adds a changing query to an http address, so no cached copy answers.
    /// </summary>
    public IEnumerator Download(string strUrl, bool bNoCache)
    {
        if (bNoCache && strUrl.StartsWith("http"))
        {
            strUrl += (strUrl.Contains("?") ? "&" : "?") + "t=" + DateTime.Now.Ticks;
        }
        m_kWWW = new WWW(strUrl);
        yield return m_kWWW;
        IsDone = string.IsNullOrEmpty(m_kWWW.error);
    }

    public IEnumerator Download(string strUrl, byte[] arrPostData)
    {
        m_kWWW = new WWW(strUrl, arrPostData);
        yield return m_kWWW;
        IsDone = string.IsNullOrEmpty(m_kWWW.error);
    }

    public byte[] GetDataAsBytes()
    {
        if (!IsDone)
        {
            return new byte[0];
        }
        return m_kWWW.bytes;
    }

    public string GetDataAsText()
    {
        if (!IsDone)
        {
            return string.Empty;
        }
        return m_kWWW.text;
    }

    public void Dispose()
    {
        if (m_kWWW != null)
        {
            m_kWWW.Dispose();
            m_kWWW = null;
        }
    }
}
