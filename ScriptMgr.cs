using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps the script texts delivered with the update packages, and reaches the script objects bound
/// to screens (UIScript).
/// </summary>
public class ScriptMgr : Singleton<ScriptMgr>
{
    Dictionary<string, string> m_kScriptContents = new Dictionary<string, string>();

    /// <summary>
    /// A later text of the same package replaces the earlier one.
    /// </summary>
    public void AddScriptContent(string strName, string strContent)
    {
        m_kScriptContents[strName] = strContent;
    }

    /// <summary>
    /// The script object of a screen, or null when the screen has none.
    /// </summary>
    public object GetLuaScript(GameObject kObj)
    {
        if (kObj == null)
        {
            return null;
        }
        UIScript kScript = kObj.GetComponent<UIScript>();
        return kScript == null ? null : kScript.m_kScript;
    }

    public object[] CallScript(GameObject kObj, string strMethod, object[] kArgs)
    {
        if (kObj == null)
        {
            return null;
        }
        UIScript kScript = kObj.GetComponent<UIScript>();
        return kScript == null ? null : kScript.CallMethod(strMethod, kArgs);
    }
}
