using System.Collections.Generic;

/// <summary>
/// Sensitive words of CSVSensitiveWord: a text holding one of them is refused as a name and has
/// each of them masked with '*' before it is sent as chat.
/// </summary>
public class SYSSensitiveWord : Singleton<SYSSensitiveWord>
{
    public bool CheckSensitiveWord(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return false;
        }
        foreach (KeyValuePair<int, CSVSensitiveWord.Item> pair in CSVSensitiveWord.Instance().m_kItems)
        {
            string strWord = pair.Value.strTitle;
            if (!string.IsNullOrEmpty(strWord) && str.Contains(strWord))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Each occurrence becomes as many '*' as the word has characters.
    /// </summary>
    public void FilterSensitiveWord(ref string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return;
        }
        foreach (KeyValuePair<int, CSVSensitiveWord.Item> pair in CSVSensitiveWord.Instance().m_kItems)
        {
            string strWord = pair.Value.strTitle;
            if (!string.IsNullOrEmpty(strWord) && str.Contains(strWord))
            {
                str = str.Replace(strWord, new string('*', strWord.Length));
            }
        }
    }
}
