/*
 * Loads a CSV of text entries, each with an integer type and parameter, into a dictionary keyed by
 * id for lookup; the file's chars are XOR-transformed. IsAssetPreloaded puts the asset into the
 * static _asset. The first Instance() call creates the only instance, whose constructor runs
 * InitCSV on that asset, and InitCSV parses every data line into an Item before unloading and
 * clearing _asset. The Get* methods all wrap GetItem and report a missing id as false with a
 * default value.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Text;

/*
 * 用途：CSVCompetitorTextInfo的客户端类
 */

public class CSVCompetitorTextInfo
{
    // Member
    private CSVCompetitorTextInfo()
    {
        InitCSV();
    }
    private const string ASSET_PATH_NAME = "CSV/CSVCompetitorTextInfo";

    private static CSVCompetitorTextInfo ms_kInstance;

    // Dictionary of Key:id Value:Item
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    /// <summary>
    /// One row: id, nType and nParam come from columns 0 to 2 as integers, and strText comes from
    /// column 3 as trimmed text.
    /// </summary>
    public class Item
    {
         // 逐鹿中原赛文本ID
         public int id;
         // 信息块类型
         public int nType;
         // 备用参数
         public int nParam;
         // 客户端显示的正式文本
         public string strText;
    }

    // Singleton
    public static CSVCompetitorTextInfo Instance()
    {
        // A first call made while the asset is still loading leaves an empty table, because this
        // never builds a second instance.
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVCompetitorTextInfo();
        }
        return ms_kInstance;
    }

    private static AssetResource _asset;

    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = AssetLoader.Instance().TryLoadExternalAsset(CSVCompetitorTextInfo.ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVCompetitorTextInfo file is missing, since it is null when IsAssetPreloaded! ");
                return false;
            }
        }
        // IsLoaded is read fresh on each call, so this can be polled until loading finishes.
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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCompetitorTextInfo");            
        }
        // The early returns sit before the try, so the finally that unloads _asset does not run on
        // them.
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

            // Leaves 0x00 and 0xFF untouched and XORs every other char with 0xFF, which changes
            // only the low byte: 0x0041 becomes 0x00BE.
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
            string[] atr = CSVReader.SplitCsvLine(strLine);
            // Every data row is compared with this column count, which is read from the third
            // line.
            int nColumnNum = atr.Length;
            strLine = reader.ReadLine();

            // From here, read each line (one line for one record)
            int nLine = 4;
            // Ends when ReadLine returns null at the end of the stream; with no data lines, the
            // table is left empty.
            while (strLine != null)
            {
                atr = CSVReader.SplitCsvLine(strLine);
                if (atr.Length != nColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVCompetitorTextInfo: {1} != {2}", nLine, atr.Length, nColumnNum));
                }
                Item kItem = new Item();
                // id
                if (0 >= atr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVCompetitorTextInfo", nLine));
                }
                kItem.id = System.Convert.ToInt32(atr[0]);
                // nType
                if (1 >= atr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVCompetitorTextInfo", nLine));
                }
                // nType and nParam go through Convert.ToInt32, so a blank or non-numeric cell
                // throws and the catch ends the load.
                kItem.nType = System.Convert.ToInt32(atr[1]);
                // nParam
                if (2 >= atr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVCompetitorTextInfo", nLine));
                }
                kItem.nParam = System.Convert.ToInt32(atr[2]);
                // strText
                if (3 >= atr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVCompetitorTextInfo", nLine));
                }
                // The text column is the only one trimmed: surrounding spaces are dropped and
                // inner ones are kept.
                atr[3] = atr[3].Trim();
                kItem.strText = atr[3];
                if (m_kItems.ContainsKey(kItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVCompetitorTextInfo, line {1}", kItem.id, nLine));
                }
                // Add throws on an id already present, so after the duplicate is logged the load
                // stops and the first row stays.
                m_kItems.Add(kItem.id, kItem);
                strLine = reader.ReadLine();
                nLine++;
            }
            // Close file
            reader.Close();
        }
        catch (System.Exception e)
        {
            Debug.LogError("CSVCompetitorTextInfo load failed");
            Debug.LogError(e.Message);
            reader.Close();
        }
        finally
        {
            // Runs after the loop or the catch, so the raw asset is released once parsing has been
            // attempted.
            _asset.Unload();
            _asset = null;
        }
    }
    // 根据csvid获取相应的属性
    //ID:逐鹿中原赛文本ID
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
    //信息块类型
    public bool GetType(int csvid, out int nValue)
    {
    	Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        // This overloads object.GetType with two parameters; the parameterless GetType() still
        // returns the runtime type.
        nValue = kItem.nType;
        return true;
    }
    //备用参数
    public bool GetParam(int csvid, out int nValue)
    {
    	Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nParam;
        return true;
    }
    //客户端显示的正式文本
    public bool GetText(int csvid, out string strValue)
    {
    	Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        // string.Empty with false marks a missing row, while a blank text cell gives string.Empty
        // with true.
        strValue = kItem.strText;
        return true;
    }
};
