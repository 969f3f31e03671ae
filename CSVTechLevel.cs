/*
 * Loads a table of rows from a CSV text asset into a dictionary keyed by id, and returns single
 * fields from it. A caller must first call IsAssetPreloaded, which fetches the asset into the
 * static _asset and reports whether it is loaded. The first Instance call then builds the
 * singleton. Its constructor runs InitCSV, which reverses a per-character XOR, parses each data
 * row into an Item and unloads the asset. Later Instance calls return the same table without
 * reading the asset again, and every typed getter goes through GetItem, returning false for an id
 * that is not present.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVTechLevel
{
    private const string ASSET_PATH_NAME = "CSV/CSVTechLevel";
    /// <summary>
    /// Set on the first Instance call and never cleared in this class, so a load that failed or
    /// stopped part way leaves the table in that state for the rest of the run.
    /// </summary>
    private static CSVTechLevel ms_kInstance = null;

    /// <summary>
    /// Rows keyed by the int in column 0. Only InitCSV fills it, so it stays empty if the asset was
    /// not loaded when the singleton was built.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    /// <summary>
    /// Shared by IsAssetPreloaded, which sets it, and InitCSV, whose finally block unloads it and
    /// sets it back to null after parsing, whether the parse finished or threw.
    /// </summary>
    private static AssetResource _asset;

    /// <summary>
    /// Private, so the table can only be built through Instance, and the parsing happens here on
    /// first use.
    /// </summary>
    private CSVTechLevel()
    {
        InitCSV();
    }

    /// <summary>
    /// One data row. Fields are filled in column order, from id in column 0 through nStar in column
    /// 10. Int fields use Convert.ToInt32 and float fields use float.Parse.
    /// </summary>
    public class Item
    {
        // staticValues
        public int id;
        public int nResMiliType;
        public float fResBonus;
        public int nSpAtkType;
        public float fSpAtkBonus;
        public int nSpAtkRadiusType;
        public float fSpAtkRadiusBonus;
        public float fWuliBonus;
        public float fZhiliBonus;
        public float fBingliBonus;
        public int nStar;
        // end
    }

    /// <summary>
    /// Lazy singleton with no locking. Call it only after IsAssetPreloaded has returned true,
    /// because the constructor reads _asset.
    /// </summary>
    public static CSVTechLevel Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVTechLevel();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Loads only when nothing is cached, so repeated calls before Instance reuse one resource. It
    /// returns false both when the loader returns null and when the resource exists but IsLoaded is
    /// false.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVTechLevel file is missing, since it is null when IsAssetPreloaded! ");
            }
        }

        return _asset != null && _asset.IsLoaded;
    }

    /// <summary>
    /// Returns null for an unknown id. Each typed getter below is built on this lookup.
    /// </summary>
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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVTechLevel");
        }

        // This return happens before the try block, so on this path the finally block does not run
        // and _asset stays set.
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }


        TextAsset text = _asset.Asset as TextAsset;
        if (text == null) return;

        // The asset bytes are decoded as UTF-8 first. Then each char other than 0 and 0xFF is
        // XORed with 0xFF, which flips its low eight bits. The step is its own inverse: 0x41 ^
        // 0xFF = 0xBE, and 0xBE ^ 0xFF = 0x41. Chars equal to 0 or 0xFF are left unchanged rather
        // than swapped with each other.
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

        // The restored text is encoded back to UTF-8 bytes so that a StreamReader can read it line
        // by line.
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
                // A count mismatch is only logged and the row is still parsed. Extra columns are
                // ignored, and a short row fails at its first missing index.
                if (columns.Length != columnCount)
                {
                    Debug.LogError(String.Format("ColumnNum is not equal in line {0} of CSVTechLevel: {1} != {2}", lineCount, columns.Length, columnCount));
                }

                Item item = new Item();
                // Each of these checks logs before the index is read. If the column is absent, the
                // indexing then throws IndexOutOfRangeException, and the catch block ends the
                // whole load while keeping rows already added.
                if (0 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 1 in Line {0} CSVTechLevel", lineCount));
                }
                // Convert.ToInt32 throws FormatException on text that is not a whole number, which
                // also ends the load in the catch block.
                item.id = Convert.ToInt32(columns[0]);
                if (1 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 2 in Line {0} CSVTechLevel", lineCount));
                }
                item.nResMiliType = Convert.ToInt32(columns[1]);
                if (2 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 3 in Line {0} CSVTechLevel", lineCount));
                }
                // float.Parse uses the invariant culture, so the file always uses '.' as the
                // decimal separator.
                item.fResBonus = float.Parse(columns[2], CultureInfo.InvariantCulture);
                if (3 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 4 in Line {0} CSVTechLevel", lineCount));
                }
                item.nSpAtkType = Convert.ToInt32(columns[3]);
                if (4 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 5 in Line {0} CSVTechLevel", lineCount));
                }
                item.fSpAtkBonus = float.Parse(columns[4], CultureInfo.InvariantCulture);
                if (5 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 6 in Line {0} CSVTechLevel", lineCount));
                }
                item.nSpAtkRadiusType = Convert.ToInt32(columns[5]);
                if (6 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 7 in Line {0} CSVTechLevel", lineCount));
                }
                item.fSpAtkRadiusBonus = float.Parse(columns[6], CultureInfo.InvariantCulture);
                if (7 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 8 in Line {0} CSVTechLevel", lineCount));
                }
                item.fWuliBonus = float.Parse(columns[7], CultureInfo.InvariantCulture);
                if (8 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 9 in Line {0} CSVTechLevel", lineCount));
                }
                item.fZhiliBonus = float.Parse(columns[8], CultureInfo.InvariantCulture);
                if (9 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 10 in Line {0} CSVTechLevel", lineCount));
                }
                item.fBingliBonus = float.Parse(columns[9], CultureInfo.InvariantCulture);
                if (10 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 11 in Line {0} CSVTechLevel", lineCount));
                }
                item.nStar = Convert.ToInt32(columns[10]);

                // Dictionary.Add throws on a repeated key, so after this log the load stops in the
                // catch block. The first row with that id stays in the table.
                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(String.Format("The id {0} is duplicated in CSVTechLevel, line {1}", item.id, lineCount));
                }
                m_kItems.Add(item.id, item);

                line = reader.ReadLine();
                lineCount++;
            }
            // Reached only when every row parsed; on the failure path the catch block closes the
            // reader instead.
            reader.Close();
            reader.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVTechLevel load failed");
            Debug.LogError(e.Message);
            reader.Close();
            reader.Dispose();
        }
        finally
        {
            // Runs after success and failure alike, so the asset is released once here, and a
            // later IsAssetPreloaded call would fetch it again.
            _asset.Unload();
            _asset = null;
        }

    }

    // GetValue
    public bool Getd(int csvid, out int nValue)
    {
        // Getd outputs the row's own id, which equals csvid whenever the row exists. On a miss it
        // outputs 0 and returns false.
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
    public bool GetResMiliType(int csvid, out int nValue)
    {
        // The getters from here on share one pattern: on a miss they output 0, or 0.0f for floats,
        // and return false; otherwise they output the field and return true.
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nResMiliType;
        return true;
    }
    // GetValue
    public bool GetResBonus(int csvid, out float fValue)
    {
        // A stored 0.0f and a missing row give the same output, so only the bool tells them apart.
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0.0f;
            return false;
        }
        fValue = item.fResBonus;
        return true;
    }
    // GetValue
    public bool GetSpAtkType(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nSpAtkType;
        return true;
    }
    // GetValue
    public bool GetSpAtkBonus(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0.0f;
            return false;
        }
        fValue = item.fSpAtkBonus;
        return true;
    }
    // GetValue
    public bool GetSpAtkRadiusType(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nSpAtkRadiusType;
        return true;
    }
    // GetValue
    public bool GetSpAtkRadiusBonus(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0.0f;
            return false;
        }
        fValue = item.fSpAtkRadiusBonus;
        return true;
    }
    // GetValue
    public bool GetWuliBonus(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0.0f;
            return false;
        }
        fValue = item.fWuliBonus;
        return true;
    }
    // GetValue
    public bool GetZhiliBonus(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0.0f;
            return false;
        }
        fValue = item.fZhiliBonus;
        return true;
    }
    // GetValue
    public bool GetBingliBonus(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0.0f;
            return false;
        }
        fValue = item.fBingliBonus;
        return true;
    }
    // GetValue
    public bool GetStar(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nStar;
        return true;
    }
}
