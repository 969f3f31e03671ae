/*
 * Builds random character names from the name table. Instance creates the single object on first
 * use and fills three pools. GetRandomName joins a random surname, depending on the SDK language,
 * with a male or female given name.
 */
using UnityEngine;
using System.Collections.Generic;

public class SYSNameSystem
{

    public List<string> m_kSurnameList = new List<string>();
    public List<string> m_kManNameList = new List<string>();
    public List<string> m_kFemaleNameList = new List<string>();

    private static SYSNameSystem ms_kInstance = null;

    public static SYSNameSystem Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new SYSNameSystem();
            ms_kInstance.Init();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// A table row may fill any of the three pools, and empty columns are skipped, so the pools can
    /// differ in length. A null table leaves all pools empty.
    /// </summary>
    public void Init()
    {
        Dictionary<int, CSVName.Item> nameDic = CSVName.Instance().m_kItems;
        if (nameDic == null)
            return;
        foreach (var nameItem in nameDic)
        {
            CSVName.Item item = nameItem.Value;
            if (item == null)
            {
                continue;
            }

            if (item.strSurname != "")
            {
                m_kSurnameList.Add(item.strSurname);
            }

            if (item.strManName != "")
            {
                m_kManNameList.Add(item.strManName);
            }

            if (item.strFemaleName != "")
            {
                m_kFemaleNameList.Add(item.strFemaleName);
            }
        }
    }

    public string GetRandomName(int iCharType)
    {
        string strRandom = string.Empty;
        int rand = 0;
        switch (Singleton<SdkInterface>.Instance().Data.Language)
        {
            case RegionLanguage.English:
            // English and any language not listed get a surname prefix; the four languages below
            // get the given name alone.
            default:
                rand = Random.Range(0, m_kSurnameList.Count);
                strRandom += m_kSurnameList[rand];
                break;
            case RegionLanguage.Japanese:
            case RegionLanguage.Korean:
            case RegionLanguage.Thailand:
            case RegionLanguage.CR_Japanese:
                break;
        }

        // Types up to 2 use the male pool and higher types use the female pool. Random.Range with
        // int bounds excludes the upper bound, so the index stays inside the list.
        if (iCharType <= 2)
        {
            rand = Random.Range(0, m_kManNameList.Count);
            strRandom += m_kManNameList[rand];
        }
        else
        {
            rand = Random.Range(0, m_kFemaleNameList.Count);
            strRandom += m_kFemaleNameList[rand];
        }

        return strRandom;
    }
}
