/*
 * Reads a CSV text asset whose rows hold an id, two ints, a '|'-separated list of up to ten ints
 * and several trimmed strings, and keeps them in a dictionary keyed by id. IsAssetPreloaded
 * fetches the asset into the static _asset. The first Instance call then builds the singleton,
 * whose constructor runs InitCSV to reverse a per-character XOR, parse the rows and unload the
 * asset. Getters look rows up through GetItem and return false with string.Empty or 0 when an id
 * is absent. The int list has no getter and is read from Item directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVTopList
{
    private const string ASSET_PATH_NAME = "CSV/CSVTopList";
    /// <summary>
    /// Set on the first Instance call and never cleared in this class, so a failed load is not
    /// retried.
    /// </summary>
    private static CSVTopList ms_kInstance = null;

    /// <summary>
    /// Rows keyed by the int in column 0, filled once by InitCSV.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    /// <summary>
    /// Set by IsAssetPreloaded and unloaded and nulled in InitCSV's finally block, so the asset is
    /// held only between those two calls.
    /// </summary>
    private static AssetResource _asset;

    private CSVTopList()
    {
        InitCSV();
    }
    /// <summary>
    /// Highest valid index into arrRewardMails. Each array therefore has 10 slots, 0 through 9, and
    /// at most 10 values are read per row.
    /// </summary>
    public static readonly int Max_arrRewardMailsIndex = 9;
    /// <summary>
    /// The file column order differs from the field order here. Column 6 is the '|' list, so the
    /// columns run id, strName, strTexName, strStartTime, nUptPeriod, nRewardCount, the list,
    /// strChampionTitle, strRewardImg, then strCol1 to strCol4 in columns 9 to 12.
    /// </summary>
    public class Item
    {
        // staticValues
        public int id;
        public string strName;
        public string strTexName;
        public string strStartTime;
        public int nUptPeriod;
        public int nRewardCount;
        public string strChampionTitle;
        public string strRewardImg;
        public string strCol1;
        public string strCol2;
        public string strCol3;
        public string strCol4;
        /// <summary>
        /// Each Item gets its own zero-filled array from this initializer, so slots past the values
        /// given in the file stay 0.
        /// </summary>
        public int[] arrRewardMails = new int[Max_arrRewardMailsIndex + 1];
        // end
    }

    /// <summary>
    /// Lazy singleton with no locking. IsAssetPreloaded must have returned true first, because the
    /// constructor reads _asset.
    /// </summary>
    public static CSVTopList Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVTopList();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Reuses a cached _asset if one exists. Returns false when the loader returns null or the
    /// resource is not yet loaded.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVTopList file is missing, since it is null when IsAssetPreloaded! ");
            }
        }

        return _asset != null && _asset.IsLoaded;
    }

    public Item GetItem(int nIndex)
    {
        if (m_kItems.TryGetValue(nIndex, out Item item))
        {
            return item;
        }

        return null;
    }

    private void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVTopList");
        }

        // Returns before the try block, so _asset is not unloaded on this path.
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }


        TextAsset text = _asset.Asset as TextAsset;
        if (text == null) return;

        // Decodes UTF-8 to chars and XORs each char with 0xFF, leaving 0 and 0xFF unchanged.
        // Applying the step twice restores a char, e.g. 0x41 becomes 0xBE and then 0x41 again.
        char[] bytes = Encoding.UTF8.GetChars(text.bytes);
        for (int i = 0; i < bytes.Length; i++)
        {
            if (bytes[i] == 0xff || bytes[i] == 0)
            {
                continue;
            }
            bytes[i] ^= (char)0xff;
        }

        string code = new string(bytes);

        // Re-encodes the restored text so the StreamReader below can split it into lines.
        byte[] byteArray = Encoding.UTF8.GetBytes(code);
        MemoryStream stream = new MemoryStream(byteArray);

        StreamReader reader = null;

        try
        {
            reader = new StreamReader(stream, Encoding.UTF8);
            reader.ReadLine();
            reader.ReadLine();
            string line = reader.ReadLine();
            string[] columns = CSVReader.SplitCsvLine(line);
            int columnCount = columns.Length;

            line = reader.ReadLine();
            int lineCount = 4;
            while (line != null)
            {
                columns = CSVReader.SplitCsvLine(line);
                // A mismatch is only logged; a short row later throws at its first missing index
                // and ends the load in the catch block.
                if (columns.Length != columnCount)
                {
                    Debug.LogError(String.Format("ColumnNum is not equal in line {0} of CSVTopList: {1} != {2}", lineCount, columns.Length, columnCount));
                }

                Item item = new Item();
                if (0 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 1 in Line {0} CSVTopList", lineCount));
                }
                item.id = Convert.ToInt32(columns[0]);
                if (1 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 2 in Line {0} CSVTopList", lineCount));
                }
                // Text columns are trimmed of surrounding white space before they are stored.
                // strStartTime stays text and is not parsed as a time here.
                item.strName = columns[1].Trim();
                if (2 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 3 in Line {0} CSVTopList", lineCount));
                }
                item.strTexName = columns[2].Trim();
                if (3 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 4 in Line {0} CSVTopList", lineCount));
                }
                item.strStartTime = columns[3].Trim();
                if (4 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 5 in Line {0} CSVTopList", lineCount));
                }
                // Numeric columns go straight to Convert.ToInt32, which throws FormatException on
                // non-numeric text and ends the load.
                item.nUptPeriod = Convert.ToInt32(columns[4]);
                if (5 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 6 in Line {0} CSVTopList", lineCount));
                }
                item.nRewardCount = Convert.ToInt32(columns[5]);
                if (6 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 7 in Line {0} CSVTopList", lineCount));
                }
                // Example: "7|8|9" gives arrRewardMails = [7,8,9,0,0,0,0,0,0,0], and pieces after
                // the tenth are ignored. An empty column splits into one empty piece, which
                // Convert.ToInt32 rejects with FormatException, ending the load in the catch
                // block.
                string[] arraystrRewardMails = columns[6].Trim().Split(new char[] { '|' });
                for (int i = 0; i <= Max_arrRewardMailsIndex && i < arraystrRewardMails.Length; i++)
                {
                    item.arrRewardMails[i] = Convert.ToInt32(arraystrRewardMails[i]);
                }
                if (7 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 8 in Line {0} CSVTopList", lineCount));
                }
                item.strChampionTitle = columns[7].Trim();
                if (8 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 9 in Line {0} CSVTopList", lineCount));
                }
                item.strRewardImg = columns[8].Trim();
                if (9 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 10 in Line {0} CSVTopList", lineCount));
                }
                item.strCol1 = columns[9].Trim();
                if (10 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 11 in Line {0} CSVTopList", lineCount));
                }
                item.strCol2 = columns[10].Trim();
                if (11 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 12 in Line {0} CSVTopList", lineCount));
                }
                item.strCol3 = columns[11].Trim();
                if (12 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 13 in Line {0} CSVTopList", lineCount));
                }
                item.strCol4 = columns[12].Trim();

                // Dictionary.Add throws on a repeated key, so the load stops here after the log,
                // and the earlier row with that id is kept.
                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(String.Format("The id {0} is duplicated in CSVTopList, line {1}", item.id, lineCount));
                }
                m_kItems.Add(item.id, item);

                line = reader.ReadLine();
                lineCount++;
            }
            // Reached only when all rows parsed; the catch block closes the reader on the failure
            // path.
            reader.Close();
            reader.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVTopList load failed");
            Debug.LogError(e.Message);
            reader.Close();
            reader.Dispose();
        }
        finally
        {
            // Runs after success and failure alike. The asset is released and _asset is cleared,
            // so a later IsAssetPreloaded call would fetch it again.
            _asset.Unload();
            _asset = null;
        }

    }

    // GetValue
    public bool Getd(int csvid, out int nValue)
    {
        // Getd outputs the stored id, which equals csvid when the row exists, and outputs 0 with
        // false otherwise.
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.id;
        return true;
    }
    // GetValue
    public bool GetName(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            // String getters output string.Empty on a miss, so an empty value alone does not show
            // whether the row existed or its column was blank; check the bool.
            strValue = string.Empty;
            return false;
        }
        strValue = item.strName;
        return true;
    }
    // GetValue
    public bool GetTexName(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strTexName;
        return true;
    }
    // GetValue
    public bool GetStartTime(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strStartTime;
        return true;
    }
    // GetValue
    public bool GetUptPeriod(int csvid, out int nValue)
    {
        // Int getters output 0 with false on a miss, so a stored 0 is told apart only by the
        // return value.
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nUptPeriod;
        return true;
    }
    // GetValue
    public bool GetRewardCount(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nRewardCount;
        return true;
    }
    // Get_arrRewardMails can not make for uniform type

    // GetValue
    public bool GetChampionTitle(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strChampionTitle;
        return true;
    }
    // GetValue
    public bool GetRewardImg(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strRewardImg;
        return true;
    }
    // GetValue
    public bool GetCol1(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strCol1;
        return true;
    }
    // GetValue
    public bool GetCol2(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strCol2;
        return true;
    }
    // GetValue
    public bool GetCol3(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strCol3;
        return true;
    }
    // GetValue
    public bool GetCol4(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strCol4;
        return true;
    }
}
