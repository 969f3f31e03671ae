/*
 * Builds an id-keyed table of event time settings from a CSV with XOR-transformed chars, keeping
 * the four time columns as trimmed text. IsAssetPreloaded has to load the asset into the shared
 * static _asset before Instance() is first called, because the private constructor immediately
 * runs InitCSV against it. InitCSV reverses the char transform, drops the two leading lines, takes
 * the column count from the third, parses each following line into an Item and unloads the asset
 * at the end. Lookups afterwards go through GetItem, which each Get* method uses.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Text;

/*
 * 用途：CSVCompetitorInfo的客户端类
 */

public class CSVCompetitorInfo
{
    // Member
    private CSVCompetitorInfo()
    {
        InitCSV();
    }
    private const string ASSET_PATH_NAME = "CSV/CSVCompetitorInfo";

    private static CSVCompetitorInfo ms_kInstance;

    // Dictionary of Key:id Value:Item
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    /// <summary>
    /// Holds one row. The four time fields are stored as text exactly as trimmed from the file,
    /// with no date parsing here.
    /// </summary>
    public class Item
    {
         // 逐鹿中原赛ID
         public int id;
         // 赛事初阶时间
         public string strPrimaryTime;
         // 赛事高阶时间
         public string strAdvancedTime;
         // 赛事开始时间
         public string strStartTime;
         // 赛事结束时间
         public string strEndTime;
    }

    // Singleton
    public static CSVCompetitorInfo Instance()
    {
        // Lazy singleton: the table is parsed at most once, on the first call.
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVCompetitorInfo();
        }
        return ms_kInstance;
    }

    private static AssetResource _asset;

    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            // Caches whatever the loader returns, so a second call does not reload while the asset
            // is still held.
            _asset = AssetLoader.Instance().TryLoadExternalAsset(CSVCompetitorInfo.ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVCompetitorInfo file is missing, since it is null when IsAssetPreloaded! ");
                return false;
            }
        }
        return _asset.IsLoaded;
    }

    // 根据索引获得相应的属性
    public Item GetItem(int nIndex)
    {
        Item kItem;
        if (m_kItems.TryGetValue(nIndex, out kItem))
        {
            return kItem;
        }
        return null;
    }
    // 初始化CSV文件
    private void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCompetitorInfo");            
        }
        // If the asset is not loaded yet, nothing is parsed and this instance keeps an empty
        // table.
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // 文件读取失败则直接返回
        TextAsset ta = _asset.Asset as TextAsset;
        if (ta == null)
        {
            return;
        }

        // 解码
        char[] chArr = System.Text.Encoding.UTF8.GetChars(ta.bytes);
        for (int i = 0; i < chArr.Length; i++)
        {
            if (chArr[i]==0xFF || chArr[i] == 0x00)
                continue;

            // Applies XOR 0xFF to every char except 0x00 and 0xFF. Applying it twice gives back
            // the input, for example 0x20 goes to 0xDF and back.
            chArr[i] = (char)(chArr[i] ^ 0xFF);
        }
        string str = new string(chArr);
        // Reading from a MemoryStream lets StreamReader split the restored text into lines.
        byte[] by = System.Text.Encoding.UTF8.GetBytes(str);
        MemoryStream ms = new MemoryStream(by);

        StreamReader reader = null;
        try
        {
            reader = new StreamReader(ms, Encoding.UTF8);
            // Skip the comment
            reader.ReadLine();
            // Skip chinese
            reader.ReadLine();
            // English
            string strLine = reader.ReadLine();
            string[] atr = CSVReader.SplitCsvLine(strLine);
            int nColumnNum = atr.Length;
            // This reads the first data row, which is the fourth line of the file and the line
            // nLine starts at.
            strLine = reader.ReadLine();

            // From here, read each line (one line for one record)
            int nLine = 4;
            while (strLine != null)
            {
                atr = CSVReader.SplitCsvLine(strLine);
                // This check runs for every row but only logs; a row with more than five cells
                // still parses, and its extra cells go unused.
                if (atr.Length != nColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVCompetitorInfo: {1} != {2}", nLine, atr.Length, nColumnNum));
                }
                Item kItem = new Item();
                // id
                if (0 >= atr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVCompetitorInfo", nLine));
                }
                // A non-integer id throws. The catch logs it, and the table keeps only the rows
                // added before this one.
                kItem.id = System.Convert.ToInt32(atr[0]);
                // strPrimaryTime
                if (1 >= atr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVCompetitorInfo", nLine));
                }
                // Trimming strips surrounding whitespace, so a cell ' 10 ' is stored as '10'.
                atr[1] = atr[1].Trim();
                kItem.strPrimaryTime = atr[1];
                // strAdvancedTime
                if (2 >= atr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVCompetitorInfo", nLine));
                }
                atr[2] = atr[2].Trim();
                kItem.strAdvancedTime = atr[2];
                // strStartTime
                if (3 >= atr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVCompetitorInfo", nLine));
                }
                atr[3] = atr[3].Trim();
                kItem.strStartTime = atr[3];
                // strEndTime
                if (4 >= atr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVCompetitorInfo", nLine));
                }
                // With only four cells, indexing atr[4] throws after the log above, and the catch
                // ends the load.
                atr[4] = atr[4].Trim();
                kItem.strEndTime = atr[4];
                // Duplicates are logged, then Add throws, so the earlier row with that id is the
                // one kept.
                if (m_kItems.ContainsKey(kItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVCompetitorInfo, line {1}", kItem.id, nLine));
                }
                m_kItems.Add(kItem.id, kItem);
                strLine = reader.ReadLine();
                nLine++;
            }
            // Close file
            reader.Close();
        }
        catch (System.Exception e)
        {
            Debug.LogError("CSVCompetitorInfo load failed");
            Debug.LogError(e.Message);
            reader.Close();
        }
        finally
        {
            // Releases the raw asset after the loop or the catch; the parsed data lives on only in
            // m_kItems.
            _asset.Unload();
            _asset = null;
        }
    }
    // 根据csvid获取相应的属性
    //ID:逐鹿中原赛ID
    public bool Getd(int csvid, out int nValue)
    {
    	Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.id;
        return true;
    }
    //赛事初阶时间
    public bool GetPrimaryTime(int csvid, out string strValue)
    {
    	Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strPrimaryTime;
        return true;
    }
    //赛事高阶时间
    public bool GetAdvancedTime(int csvid, out string strValue)
    {
    	Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strAdvancedTime;
        return true;
    }
    //赛事开始时间
    public bool GetStartTime(int csvid, out string strValue)
    {
    	Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strStartTime;
        return true;
    }
    //赛事结束时间
    public bool GetEndTime(int csvid, out string strValue)
    {
    	Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        // A missing row gives string.Empty and false, while a blank cell gives string.Empty and
        // true.
        strValue = kItem.strEndTime;
        return true;
    }
};
