/*
 * Loads a masked CSV asset once, keeps each data row as an Item in a dictionary keyed by the
 * integer in column 0, and answers per-field lookups by that key. IsAssetPreloaded must run and
 * return true before the first Instance() call. It stores the asset in the static _asset, which
 * the private constructor's InitCSV reads, unmasks, parses, then unloads and clears. Instance()
 * builds the only object on its first call, so if the asset was not ready then, the dictionary
 * stays empty for the rest of the run. Every Get method goes through GetItem and reports an
 * unknown id by returning false with a default value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVOperationQi
{
    /// <summary>
    /// Filled only by InitCSV. If a row fails to parse, the rows before it stay here and the rows
    /// after it are never read.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    public class Item
    {
        /// <summary>
        /// Column 0, parsed with Convert.ToInt32 and used as the dictionary key.
        /// </summary>
        public int id;
        public string strOpName;
        public int nPath;
        public int nMethod;
        public int nFormatioin;
        public float fMoveSpeed;
    }

    private const string ASSET_PATH_NAME = "CSV/CSVOperationQi";
    /// <summary>
    /// Never reset once set, so InitCSV runs only on the first Instance() call.
    /// </summary>
    private static CSVOperationQi ms_kInstance;
    private CSVOperationQi()
    {
        InitCSV();
    }

    public static CSVOperationQi Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVOperationQi();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Shared between IsAssetPreloaded and InitCSV. Once parsing starts, InitCSV's finally block
    /// unloads it and sets it back to null.
    /// </summary>
    private static AssetResource _asset;
    public static bool IsAssetPreloaded()
    {
        // After InitCSV has cleared the field, calling this again fetches the asset anew, but the
        // existing instance never parses it again.
        if (_asset == null)
        {
            _asset = AssetLoader.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVOperationQi file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        // False both when the fetch returned nothing and when the asset exists but is not loaded
        // yet. A true result is the state InitCSV needs.
        return _asset != null && _asset.IsLoaded;
    }

    /// <summary>
    /// Returns null for an unknown id, so direct callers must check. The Get methods below turn
    /// that null into a false result.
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
        // Reached when Instance() runs before IsAssetPreloaded succeeded. Returning here leaves
        // m_kItems empty for good.
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVOperationQi");
            return;
        }
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }
        // The as cast yields null for any asset that is not a TextAsset, and the method then
        // returns before parsing.
        TextAsset text_asset = _asset.Asset as TextAsset;
        if (text_asset == null)
        {
            return;
        }

        char[] charArray = Encoding.UTF8.GetChars(text_asset.bytes);
        // Each UTF-16 char except 0 and 255 is XORed with 255, which flips its low eight bits, so
        // 0x41 becomes 0xBE and 0xBE becomes 0x41. The two skipped values would otherwise swap
        // with each other.
        for (int i = 0; i < charArray.Length; i++)
        {
            if (charArray[i] == (char)255 || charArray[i] == (char)0)
            {
                continue;
            }

            charArray[i] ^= (char)255;
        }

        string text = new string(charArray);
        // Re-encodes the unmasked text so StreamReader can read it line by line from memory.
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        MemoryStream memoryStream = new MemoryStream(bytes);

        StreamReader streamReader = null;

        try
        {
            streamReader = new StreamReader(memoryStream, Encoding.UTF8);
            string readLine;
            // The first two lines are discarded. The third line only fixes the column count
            // expected of every later row.
            streamReader.ReadLine();
            streamReader.ReadLine();
            readLine = streamReader.ReadLine();
            string[] stringSplit = CSVReader.SplitCsvLine(readLine);
            int checkColumnNumber = stringSplit.Length;
            readLine = streamReader.ReadLine();
            int row = 4;

            while (readLine != null)
            {
                stringSplit = CSVReader.SplitCsvLine(readLine);
                // A mismatch is only logged, and the row is still parsed if it has enough columns.
                if (stringSplit.Length != checkColumnNumber)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVOperationQi: {1} != {2}", row, stringSplit.Length, checkColumnNumber));
                }
                Item item = new Item();
                //[id],index column
                if (0 >= stringSplit.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVOperationQi", row));
                }
                // The length checks above only log. Indexing a missing column then throws
                // IndexOutOfRangeException, and Convert.ToInt32 throws on empty or non-numeric
                // text; either way the catch block ends the load.
                item.id = Convert.ToInt32(stringSplit[0]);
                //[战法名称]
                if (1 >= stringSplit.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVOperationQi", row));
                }
                item.strOpName = stringSplit[1].Trim();
                //[路线]
                if (2 >= stringSplit.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVOperationQi", row));
                }
                item.nPath = Convert.ToInt32(stringSplit[2]);
                //[打法]
                if (3 >= stringSplit.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVOperationQi", row));
                }
                item.nMethod = Convert.ToInt32(stringSplit[3]);
                //[阵型]
                if (4 >= stringSplit.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVOperationQi", row));
                }
                item.nFormatioin = Convert.ToInt32(stringSplit[4]);
                //[移动速度]
                if (5 >= stringSplit.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVOperationQi", row));
                }
                // float.Parse uses the invariant culture, so the decimal separator is a point
                // whatever the device locale.
                item.fMoveSpeed = float.Parse(stringSplit[5], System.Globalization.CultureInfo.InvariantCulture);
                // A duplicate id is logged, then Dictionary.Add throws ArgumentException, so
                // loading stops at that row and the earlier rows are kept.
                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVOperationQi, line {1}", item.id, row));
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
            // Only the exception message is logged here, without a row number. The column or
            // duplicate log just before it, if any, names the line.
            Debug.LogError("CSVOperationQi load failed");
            Debug.LogError(ex.Message);
            streamReader.Close();
            streamReader.Dispose();

        }
        finally
        {
            // Runs after both success and failure. Parsed rows live in m_kItems, so the asset is
            // not needed afterwards.
            _asset.Unload();
            _asset = null;
        }
    }

    /// <summary>
    /// When found, the out value is the key itself: Getd(7, out v) sets v to 7 and returns true. An
    /// unknown id gives 0 and false.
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
    /// An unknown id gives string.Empty, the same text an empty trimmed cell gives, so only the
    /// return value tells the two apart.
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
    /// An unknown id gives 0f and false, so a zero speed alone does not prove the row exists.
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
