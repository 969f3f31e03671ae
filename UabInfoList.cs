/*
 * Keeps a name-to-version-info map of asset bundles, filled from a local text file or from a list
 * downloaded from the SDK's AssetBundlesUrl, and can write it back. Each line is
 * name|version|MD5|size|priority|date|source MD5|download flag, with numbers in hex. The download
 * runs as a coroutine on Game, so callers poll IsLoading and IsLoaded; Save writes to the path it
 * is given or to the one kept from LoadFromLocal.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class UabInfoList
{
    public static readonly bool UAB_ENABLED = true;

    public bool IsLoading 
    {
        get; 
        private set; 
    }
    public bool IsLoaded 
    {
        get; 
        private set; 
    }

    public Dictionary<string, UabVersionInfo> UABs = new Dictionary<string, UabVersionInfo>();
    private string _filePath;

    /// <summary> 
    /// 默认构造函数
    /// </summary>
    public UabInfoList()
    {
        IsLoading = false;
    }

    /// <summary>
    /// 从网络文件加载uab列表
    /// </summary>
    /// <param name="uabListFileName">UAB列表网络文件路径</param>
    public UabInfoList(string uabListFileName)
    {
        // IsLoading is true from construction until the download ends; IsLoaded becomes true only
        // if it succeeds.
        IsLoading = true;
        Game.Instance().StartCoroutine(_Download(uabListFileName));
    }

    /// <summary>
    /// 从文件中读取旧uab列表
    /// </summary>
    public void LoadFromLocal(string filePath)
    {
        // A missing file leaves the list empty but still counts as loaded, and the path is kept
        // for a later Save().
        if (File.Exists(filePath))
        {
            StreamReader listFile = new StreamReader(filePath);
            _ReadFile(listFile);
            listFile.Close();
        }

        _filePath = filePath;
        IsLoaded = true;
    }

    /// <summary>
    /// 获取uab信息
    /// </summary>
    public UabVersionInfo GetUabInfo(string uabName)
    {
        UabVersionInfo result = null;
        // Unknown names give null.
        UABs.TryGetValue(uabName, out result);

        return result;
    }

    private IEnumerator _Download(string uabListFileName)
    {
        if (UAB_ENABLED == false)
        {
            IsLoading = false;
            IsLoaded = true;
            yield break;
        }

        using (HttpDownloader hd = new HttpDownloader())
        {
            string url = Singleton<SdkInterface>.Instance().Data.AssetBundlesUrl;
            UnityEngine.Debug.Log(url);
            url += uabListFileName;
            yield return Game.Instance().StartCoroutine(hd.Download(url, true));


            IsLoading = false;
            // After a failed download both flags are false, which tells callers it failed rather
            // than is still running.
            if (hd.IsDone)
            {
                MemoryStream stream = new MemoryStream(hd.GetDataAsBytes());
                StreamReader listFile = new StreamReader(stream);
                _ReadFile(listFile);
                listFile.Close();
                IsLoaded = true;
            }
        }
    }

    private void _ReadFile(StreamReader listFile)
    {
        //读取文件
        while (listFile.Peek() >= 0)
        {
            string line;
            line = listFile.ReadLine();
            // Lines with fewer than three fields are skipped; a name that appears twice makes
            // Dictionary.Add throw.
            string[] infos = line.Split('|');

            //用旧信息更新版本信息
            if (infos.Length >= 3)
            {
                UabVersionInfo versionInfo = new UabVersionInfo();
                // Numbers are hex, so a version of 1f reads as 31.
                versionInfo.Version = System.Convert.ToInt32(infos[1], 16);
                versionInfo.MD5 = infos[2];
                if (infos.Length >= 4)
                {
                    versionInfo.Size = System.Convert.ToInt64(infos[3], 16);
                }
                // Five fields means no priority column: the fifth is the date and priority becomes
                // -1; with six or more, the fifth is a hex priority.
                if (infos.Length == 5)
                {
                    versionInfo.Priority = -1;
                    versionInfo.DateTime = infos[4];
                }
                else if (infos.Length >= 6)
                {
                    versionInfo.Priority = System.Convert.ToInt32(infos[4], 16);
                    versionInfo.DateTime = infos[5];
                }
                if (infos.Length >= 7)
                {
                    versionInfo.SrcMD5 = infos[6];
                }
                if (infos.Length >= 8)
                {
                    versionInfo.isDownLoad = System.Convert.ToInt32(infos[7], 16);
                }
                UABs.Add(infos[0], versionInfo);
            }
        }
    }

    /// <summary>
    /// 保存uab信息列表
    /// </summary>
    public void Save(string filePath = "")
    {
        UnityEngine.Debug.Log("start save " + filePath);
        // An empty argument reuses the path kept from LoadFromLocal or an earlier Save.
        if (filePath.Length > 0)
        {
            _filePath = filePath;
        }

        //检查文件夹是否存在
        string dir = Path.GetDirectoryName(_filePath);
        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }

        //转换为list
        List<KeyValuePair<string, UabVersionInfo>> list = new List<KeyValuePair<string, UabVersionInfo>>();
        foreach (KeyValuePair<string, UabVersionInfo> item in UABs)
        {
            list.Add(item);
        }

        //进行排序
        list.Sort((firstPair, nextPair) =>
        {
            return firstPair.Key.CompareTo(nextPair.Key);
        }
        );

        //写出到文件
        StreamWriter file = new StreamWriter(_filePath);
        foreach (KeyValuePair<string, UabVersionInfo> item in list)
        {
            // Each line gets all eight fields, so a saved file reads back in full; a priority of
            // -1 is written as ffffffff, which Convert.ToInt32 in base 16 reads back as -1.
            file.WriteLine("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}",
                item.Key,
                item.Value.Version.ToString("x"),
                item.Value.MD5,
                item.Value.Size.ToString("x"),
                item.Value.Priority.ToString("x"),
                item.Value.DateTime,
                item.Value.SrcMD5,
                item.Value.isDownLoad.ToString("x"));
        }
        file.Close();
        UnityEngine.Debug.Log("end save " + filePath);
    }
}
