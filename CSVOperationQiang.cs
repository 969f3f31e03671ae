/*
 * Reads a masked CSV asset into Item objects keyed by column 0 and serves field lookups through a
 * lazily created single instance. The required order is IsAssetPreloaded first, then Instance().
 * The first call loads the asset into the static _asset, and the second runs InitCSV, which
 * unmasks the text, parses every row after three header lines, and finally unloads and nulls the
 * asset. Because the instance is built once, calling Instance() too early leaves the table
 * permanently empty. The Get methods all look rows up through GetItem and signal an absent id with
 * false plus a zero or empty value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVOperationQiang
{
    /// <summary>
    /// Holds only what InitCSV parsed before it finished or hit the first failing row.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    public class Item
    {
        /// <summary>
        /// Column 0 of a data row and the key under which the row is stored.
        /// </summary>
        public int id;
        public string strOpName;
        public int nPath;
        public int nMethod;
        public int nFormatioin;
        public float fMoveSpeed;
    }

    private const string ASSET_PATH_NAME = "CSV/CSVOperationQiang";
    /// <summary>
    /// Set by the first Instance() call and never cleared, so the CSV is parsed at most once.
    /// </summary>
    private static CSVOperationQiang ms_kInstance;
    private CSVOperationQiang()
    {
        InitCSV();
    }

    public static CSVOperationQiang Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVOperationQiang();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Set here by IsAssetPreloaded, consumed by InitCSV, and nulled again in InitCSV's finally
    /// block.
    /// </summary>
    private static AssetResource _asset;
    public static bool IsAssetPreloaded()
    {
        // Once InitCSV has nulled the field, a later call loads the asset again even though the
        // instance will not reparse it.
        if (_asset == null)
        {
            _asset = AssetLoader.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVOperationQiang file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        // True only when the asset exists and reports itself loaded, which is the state InitCSV
        // checks for.
        return _asset != null && _asset.IsLoaded;
    }

    /// <summary>
    /// Null means the id is absent from the table, and callers must handle it.
    /// </summary>
    public Item GetItem(int nIndex)
    {
        Item item = null;
        if (m_kItems.TryGetValue(nIndex, out item))
        {
            return item;
        }

        return null;

    }

    void InitCSV()
    {
        // The early returns here and below leave m_kItems empty. Because the instance is kept,
        // later Instance() calls do not retry.
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVOperationQiang");
            return;
        }
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }
        // Only a TextAsset carries the bytes parsed below. Any other asset type makes the method
        // return without reading.
        TextAsset text_asset = _asset.Asset as TextAsset;
        if (text_asset == null)
        {
            return;
        }

        char[] charArray = Encoding.UTF8.GetChars(text_asset.bytes);
        // Undoes the masking: XOR with 255 inverts the low eight bits of each char, and applying
        // it twice restores the original, so 0x20 and 0xDF map to each other. Chars equal to 0 or
        // 255 are left as they are.
        for (int i = 0; i < charArray.Length; i++)
        {
            if (charArray[i] == (char)255 || charArray[i] == (char)0)
            {
                continue;
            }

            charArray[i] ^= (char)255;
        }

        string text = new string(charArray);
        // Turns the unmasked chars back into UTF-8 bytes so a StreamReader over a MemoryStream can
        // split the text into lines.
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        MemoryStream memoryStream = new MemoryStream(bytes);

        StreamReader streamReader = null;

        try
        {
            streamReader = new StreamReader(memoryStream, Encoding.UTF8);
            string readLine;
            // Two header lines are skipped. The third gives the column count that each data row is
            // compared against.
            streamReader.ReadLine();
            streamReader.ReadLine();
            readLine = streamReader.ReadLine();
            string[] stringSplit = CSVReader.SplitCsvLine(readLine);
            int checkColumnNumber = stringSplit.Length;
            readLine = streamReader.ReadLine();
            // Tracks the file line number of each data row for log messages, starting at 4 after
            // the three header lines.
            int row = 4;

            while (readLine != null)
            {
                stringSplit = CSVReader.SplitCsvLine(readLine);
                // A wrong column count is only reported. Parsing goes on, and it fails only if a
                // needed column is missing.
                if (stringSplit.Length != checkColumnNumber)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVOperationQiang: {1} != {2}", row, stringSplit.Length, checkColumnNumber));
                }
                Item item = new Item();
                //[id],index column
                if (0 >= stringSplit.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVOperationQiang", row));
                }
                // A logged short row still reaches the index, which throws
                // IndexOutOfRangeException. Non-numeric or empty int cells make Convert.ToInt32
                // throw. Both end the load through the catch block.
                item.id = Convert.ToInt32(stringSplit[0]);
                //[战法名称]
                if (1 >= stringSplit.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVOperationQiang", row));
                }
                item.strOpName = stringSplit[1].Trim();
                //[路线]
                if (2 >= stringSplit.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVOperationQiang", row));
                }
                item.nPath = Convert.ToInt32(stringSplit[2]);
                //[打法]
                if (3 >= stringSplit.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVOperationQiang", row));
                }
                item.nMethod = Convert.ToInt32(stringSplit[3]);
                //[阵型]
                if (4 >= stringSplit.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVOperationQiang", row));
                }
                item.nFormatioin = Convert.ToInt32(stringSplit[4]);
                //[移动速度]
                if (5 >= stringSplit.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVOperationQiang", row));
                }
                // float.Parse uses the invariant culture, so the decimal separator in the data is
                // a point whatever the device locale.
                item.fMoveSpeed = float.Parse(stringSplit[5], System.Globalization.CultureInfo.InvariantCulture);
                // The duplicate is logged, then Add throws for the same key, which stops the load
                // with earlier rows kept.
                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVOperationQiang, line {1}", item.id, row));
                }
                m_kItems.Add(item.id, item);
                readLine = streamReader.ReadLine();
                ++row;
            }

            streamReader.Close();
            streamReader.Dispose();
        }
        catch (System.Exception ex)
        {
            // Any exception ends parsing here. Rows already added remain available through
            // GetItem.
            Debug.LogError("CSVOperationQiang load failed");
            Debug.LogError(ex.Message);
            streamReader.Close();
            streamReader.Dispose();

        }
        finally
        {
            // Always releases the asset once parsing has started, whether it succeeded or not.
            _asset.Unload();
            _asset = null;
        }
    }

    /// <summary>
    /// Returns the key itself when the row exists, so a hit always gives nValue equal to csvid.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.id;
        return true;
    }

    /// <summary>
    /// A false return with string.Empty marks an unknown id. A known row with an empty cell also
    /// yields an empty string, but returns true.
    /// </summary>
    public bool GetOpName(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strOpName;
        return true;
    }

    public bool GetPath(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nPath;
        return true;
    }

    public bool GetMethod(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nMethod;
        return true;
    }

    public bool GetFormatioin(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nFormatioin;
        return true;
    }

    /// <summary>
    /// For an unknown id the out value is 0 and the result false, which keeps callers from
    /// mistaking a missing row for a real speed.
    /// </summary>
    public bool GetMoveSpeed(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fMoveSpeed;
        return true;
    }

}
