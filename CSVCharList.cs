/*
 * Loads a per-character table of asset names from a CSV text asset whose chars are
 * XOR-transformed, and answers lookups by id. IsAssetPreloaded has to store the asset in the
 * static _asset and see it loaded first, because the private constructor, reached only through the
 * first Instance() call, runs InitCSV on it. InitCSV restores the text, skips the header lines,
 * builds one Item per data row and then unloads the asset. After that every lookup only reads
 * m_kItems.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Text;

/*
 * 用途：CSVCharList的客户端类
 */

public class CSVCharList
{
    // Member
    private CSVCharList()
    {
        InitCSV();
    }
    private const string ASSET_PATH_NAME = "CSV/CSVCharList";

    private static CSVCharList ms_kInstance;

    // Dictionary of Key:id Value:Item
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    /// <summary>
    /// One parsed row; its three string fields are stored trimmed, and its id is also its key in
    /// m_kItems, which only InitCSV fills.
    /// </summary>
    public class Item
    {
         // 玩家ID
         public int id;
         // 主界面模型prefab
         public string strAvatarPrefab;
         // 王冠职业图标
         public string strIconCharCreate;
         // 对话界面职业图标
         public string strIconDialog;
    }

    // Singleton
    public static CSVCharList Instance()
    {
        // Builds the table on first use only; if InitCSV returned early, the empty table stays,
        // since this never creates a second instance.
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVCharList();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Set by IsAssetPreloaded and read by InitCSV, which unloads and clears it in its finally
    /// block once parsing has run.
    /// </summary>
    private static AssetResource _asset;

    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = AssetLoader.Instance().TryLoadExternalAsset(CSVCharList.ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVCharList file is missing, since it is null when IsAssetPreloaded! ");
                return false;
            }
        }
        // Returns false while the asset exists but has not finished loading; Instance() should
        // only be called once this returns true.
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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCharList");            
        }
        // An unloaded asset leaves the table empty; this return comes before the try, so the
        // finally does not unload or clear _asset.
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
        // Flips the low eight bits of each char with XOR 0xFF, so 0x41 becomes 0xBE and 0xBE
        // becomes 0x41 again, meaning the same step undoes itself; 0x00 and 0xFF are left as they
        // are.
        for (int i = 0; i < chArr.Length; i++)
        {
            if (chArr[i]==0xFF || chArr[i] == 0x00)
                continue;

            chArr[i] = (char)(chArr[i] ^ 0xFF);
        }
        string str = new string(chArr);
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
            // The third line sets the column count that each data row is checked against; the
            // first two lines are read only to be discarded.
            string[] atr = CSVReader.SplitCsvLine(strLine);
            int nColumnNum = atr.Length;
            strLine = reader.ReadLine();

            // From here, read each line (one line for one record)
            int nLine = 4;
            // Data rows start on the file's fourth line, so nLine is the 1-based line number shown
            // in the log messages.
            while (strLine != null)
            {
                atr = CSVReader.SplitCsvLine(strLine);
                if (atr.Length != nColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVCharList: {1} != {2}", nLine, atr.Length, nColumnNum));
                }
                Item kItem = new Item();
                // id
                if (0 >= atr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVCharList", nLine));
                }
                // Non-numeric id text makes Convert.ToInt32 throw, and the catch then ends the
                // whole load, keeping the rows added so far.
                kItem.id = System.Convert.ToInt32(atr[0]);
                // strAvatarPrefab
                if (1 >= atr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVCharList", nLine));
                }
                atr[1] = atr[1].Trim();
                kItem.strAvatarPrefab = atr[1];
                // strIconCharCreate
                if (2 >= atr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVCharList", nLine));
                }
                atr[2] = atr[2].Trim();
                kItem.strIconCharCreate = atr[2];
                // strIconDialog
                if (3 >= atr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVCharList", nLine));
                }
                atr[3] = atr[3].Trim();
                kItem.strIconDialog = atr[3];
                // A repeated id is logged, and the Add below then throws, which ends the load
                // through the catch.
                if (m_kItems.ContainsKey(kItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVCharList, line {1}", kItem.id, nLine));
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
            Debug.LogError("CSVCharList load failed");
            Debug.LogError(e.Message);
            reader.Close();
        }
        finally
        {
            // Runs after the loop or the catch and releases the raw asset; from here on only
            // m_kItems holds the data.
            _asset.Unload();
            _asset = null;
        }
    }
    // 根据csvid获取相应的属性
    //ID:玩家ID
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
    //主界面模型prefab
    public bool GetAvatarPrefab(int csvid, out string strValue)
    {
    	Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            // An empty cell also gives string.Empty but returns true, so only the bool separates a
            // missing row from a blank value.
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strAvatarPrefab;
        return true;
    }
    //王冠职业图标
    public bool GetIconCharCreate(int csvid, out string strValue)
    {
    	Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strIconCharCreate;
        return true;
    }
    //对话界面职业图标
    public bool GetIconDialog(int csvid, out string strValue)
    {
    	Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strIconDialog;
        return true;
    }
};
