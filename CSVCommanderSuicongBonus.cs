/*
 * Turns a CSV of float bonuses, stored with XOR-transformed chars, into a dictionary from id to
 * Item, and serves the values through GetItem and the Get* wrappers. Loading is split across calls
 * that must come in order. IsAssetPreloaded fetches the asset into the static _asset and reports
 * when it is loaded, and only then should Instance() be called, because its first call constructs
 * the object and InitCSV parses _asset at once. After parsing, the asset is unloaded and the
 * static is cleared.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Text;

/*
 * 用途：CSVCommanderSuicongBonus的客户端类
 */

public class CSVCommanderSuicongBonus
{
    // Member
    private CSVCommanderSuicongBonus()
    {
        InitCSV();
    }
    private const string ASSET_PATH_NAME = "CSV/CSVCommanderSuicongBonus";

    private static CSVCommanderSuicongBonus ms_kInstance;

    // Dictionary of Key:id Value:Item
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    /// <summary>
    /// One row, holding id from column 0 and fBonus from column 1.
    /// </summary>
    public class Item
    {
         // 指挥官随从分配ID
         public int id;
         // 指挥官随从分配加成
         public float fBonus;
    }

    // Singleton
    public static CSVCommanderSuicongBonus Instance()
    {
        // The first call pays the full parse cost; later calls return the same object and its
        // already filled m_kItems.
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVCommanderSuicongBonus();
        }
        return ms_kInstance;
    }

    private static AssetResource _asset;

    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = AssetLoader.Instance().TryLoadExternalAsset(CSVCommanderSuicongBonus.ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVCommanderSuicongBonus file is missing, since it is null when IsAssetPreloaded! ");
                return false;
            }
        }
        // True only once the loader reports the asset loaded; without that, InitCSV returns early
        // and leaves an empty table.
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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCommanderSuicongBonus");            
        }
        // Returning here leaves m_kItems empty for good, since Instance() never constructs again.
        // It also leaves _asset in place, because the try and finally are not reached.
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

            // Only the low eight bits change, so a char such as 0x4E2D becomes 0x4ED2. The result
            // is turned into a string and back into UTF-8 bytes for the reader.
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
            // The column count comes from the third header line; the two lines before it are
            // discarded.
            int nColumnNum = atr.Length;
            strLine = reader.ReadLine();

            // From here, read each line (one line for one record)
            int nLine = 4;
            while (strLine != null)
            {
                atr = CSVReader.SplitCsvLine(strLine);
                // Mismatched rows are logged but still parsed, so a wider row simply has its extra
                // cells ignored.
                if (atr.Length != nColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVCommanderSuicongBonus: {1} != {2}", nLine, atr.Length, nColumnNum));
                }
                Item kItem = new Item();
                // id
                if (0 >= atr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVCommanderSuicongBonus", nLine));
                }
                // An id that is not an integer throws here, and the whole load stops in the catch,
                // keeping the rows added before it.
                kItem.id = System.Convert.ToInt32(atr[0]);
                // fBonus
                if (1 >= atr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVCommanderSuicongBonus", nLine));
                }
                // float.Parse uses the invariant culture, so a decimal point is read the same on
                // every device; bad text throws and ends the load.
                kItem.fBonus = float.Parse(atr[1], System.Globalization.CultureInfo.InvariantCulture);
                if (m_kItems.ContainsKey(kItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVCommanderSuicongBonus, line {1}", kItem.id, nLine));
                }
                // Add throws on the duplicate that was just logged, so the first row with that id
                // stays and reading stops.
                m_kItems.Add(kItem.id, kItem);
                strLine = reader.ReadLine();
                nLine++;
            }
            // Close file
            reader.Close();
        }
        catch (System.Exception e)
        {
            Debug.LogError("CSVCommanderSuicongBonus load failed");
            Debug.LogError(e.Message);
            reader.Close();
        }
        finally
        {
            // Clears the asset after the parsing loop, whether it succeeded or failed.
            _asset.Unload();
            _asset = null;
        }
    }
    // 根据csvid获取相应的属性
    //ID:指挥官随从分配ID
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
    //指挥官随从分配加成
    public bool GetBonus(int csvid, out float fValue)
    {
    	Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            // A miss gives 0f and false, while a stored bonus of 0 gives 0f with true, so callers
            // should test the bool.
            fValue = 0f;
            return false;
        }
        fValue = kItem.fBonus;
        return true;
    }
};
