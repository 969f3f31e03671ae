using System.Collections;
using UnityEngine;

/// <summary>
/// Game's part in the guide and the client logs: the guide manager on the Game object, the
/// client log reports and the command helper's log.
/// </summary>
public partial class Game
{
    private UIGuideManager m_kGuide = null;

    public UIGuideManager GetGuide()
    {
        if (m_kGuide == null)
        {
            m_kGuide = gameObject.AddComponent<UIGuideManager>();
        }
        return m_kGuide;
    }

    /// <summary>
    /// Sends the client log of that kind to its log address.
    /// </summary>
    public void ReportLog(EClientLogType eType)
    {
        string strUrl = SYSInfoSystem.Instance().GetClientLogURL(eType);
        if (!string.IsNullOrEmpty(strUrl))
        {
            StartCoroutine(_ReportLog(strUrl.Replace(" ", "*")));
        }
    }

    private IEnumerator _ReportLog(string strUrl)
    {
        WWW kWWW = new WWW(strUrl);
        yield return kWWW;
    }

    /// <summary>
    /// The command helper: opens the helper log file under the persistent data folder with the
    /// player's uid, and names it in the log.
    /// </summary>
    public void OpenHelperLog()
    {
        string strPath = System.IO.Path.Combine(Application.persistentDataPath, "helper.log");
        System.IO.File.AppendAllText(strPath, string.Format("helper log opened, uid {0}\n", m_iUID));
        Debug.Log("Game: helper log " + strPath);
    }
}
