using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The client's ini settings (INI/Config in the resources): "[Section]" lines open a section,
/// "key=value" lines set a value in it, and ";" or "#" lines are comments. Read once, on first use.
/// </summary>
public class UT_IniConfigSystem : Singleton<UT_IniConfigSystem>
{
    private const string INI_PATH = "INI/Config";

    Dictionary<string, string> m_kValues = null;

    public bool Get(string strSection, string strKey, out string strValue)
    {
        load();
        return m_kValues.TryGetValue(strSection + "/" + strKey, out strValue);
    }

    /// <summary>
    /// A value that is missing or not a number gives nDefault.
    /// </summary>
    public int GetIntValue(string strSection, string strKey, int nDefault)
    {
        string strValue;
        int nValue;
        if (Get(strSection, strKey, out strValue) && int.TryParse(strValue.Trim(), out nValue))
        {
            return nValue;
        }
        return nDefault;
    }

    void load()
    {
        if (m_kValues != null)
        {
            return;
        }
        m_kValues = new Dictionary<string, string>();
        TextAsset kText = Resources.Load(INI_PATH) as TextAsset;
        if (kText == null)
        {
            return;
        }
        string strSection = string.Empty;
        foreach (string strRaw in kText.text.Split('\n'))
        {
            string strLine = strRaw.Trim();
            if (strLine.Length == 0 || strLine.StartsWith(";") || strLine.StartsWith("#"))
            {
                continue;
            }
            if (strLine.StartsWith("[") && strLine.EndsWith("]"))
            {
                strSection = strLine.Substring(1, strLine.Length - 2).Trim();
                continue;
            }
            int nEqual = strLine.IndexOf('=');
            if (nEqual > 0)
            {
                m_kValues[strSection + "/" + strLine.Substring(0, nEqual).Trim()] = strLine.Substring(nEqual + 1).Trim();
            }
        }
    }
}
