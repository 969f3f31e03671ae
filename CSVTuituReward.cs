/*
 * Reads a CSV text asset of six integer columns per row into a dictionary keyed by the first
 * column, and returns single fields through getters. IsAssetPreloaded must fetch the asset into
 * the static _asset before the first Instance call. That call builds the singleton, whose
 * constructor runs InitCSV to reverse a per-character XOR, parse the rows and unload the asset.
 * Each getter looks the row up through GetItem and outputs 0 with false when the id is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVTuituReward
{
    private const string ASSET_PATH_NAME = "CSV/CSVTuituReward";
    /// <summary>
    /// Set on the first Instance call and never cleared in this class, so the table is parsed once
    /// per run.
    /// </summary>
    private static CSVTuituReward ms_kInstance = null;

    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private static AssetResource _asset;

    private CSVTuituReward()
    {
        InitCSV();
    }

    /// <summary>
    /// The fields follow the file column order, from id in column 0 to nCount in column 5, all
    /// parsed with Convert.ToInt32.
    /// </summary>
    public class Item
    {
        // staticValues
        public int id;
        public int nMapId;
        public int nIndex;
        public int nLimit;
        public int nType;
        public int nCount;
        // end
    }

    /// <summary>
    /// No locking. Call it only after IsAssetPreloaded has returned true, because the constructor
    /// reads _asset.
    /// </summary>
    public static CSVTuituReward Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVTuituReward();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Reuses a cached _asset. Returns false when the loader returns null or the resource is not
    /// yet loaded.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVTuituReward file is missing, since it is null when IsAssetPreloaded! ");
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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVTuituReward");
        }

        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }


        TextAsset text = _asset.Asset as TextAsset;
        if (text == null) return;

        // Decodes UTF-8, then XORs each char except 0 and 0xFF with 0xFF. The step is its own
        // inverse, e.g. 0x41 becomes 0xBE and then 0x41 again.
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
                // A mismatch is only logged; a short row throws at its first missing index and
                // ends the load in the catch block.
                if (columns.Length != columnCount)
                {
                    Debug.LogError(String.Format("ColumnNum is not equal in line {0} of CSVTuituReward: {1} != {2}", lineCount, columns.Length, columnCount));
                }

                Item item = new Item();
                if (0 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 1 in Line {0} CSVTuituReward", lineCount));
                }
                // Convert.ToInt32 throws FormatException on non-numeric text, which stops the
                // whole load and keeps only the rows added before it.
                item.id = Convert.ToInt32(columns[0]);
                if (1 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 2 in Line {0} CSVTuituReward", lineCount));
                }
                item.nMapId = Convert.ToInt32(columns[1]);
                if (2 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 3 in Line {0} CSVTuituReward", lineCount));
                }
                item.nIndex = Convert.ToInt32(columns[2]);
                if (3 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 4 in Line {0} CSVTuituReward", lineCount));
                }
                item.nLimit = Convert.ToInt32(columns[3]);
                if (4 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 5 in Line {0} CSVTuituReward", lineCount));
                }
                item.nType = Convert.ToInt32(columns[4]);
                if (5 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 6 in Line {0} CSVTuituReward", lineCount));
                }
                item.nCount = Convert.ToInt32(columns[5]);

                // Dictionary.Add throws on a repeated key, so after this log the load stops and
                // the earlier row stays.
                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(String.Format("The id {0} is duplicated in CSVTuituReward, line {1}", item.id, lineCount));
                }
                m_kItems.Add(item.id, item);

                line = reader.ReadLine();
                lineCount++;
            }
            reader.Close();
            reader.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVTuituReward load failed");
            Debug.LogError(e.Message);
            reader.Close();
            reader.Dispose();
        }
        finally
        {
            // Runs whether parsing finished or threw, so the asset is released once and _asset is
            // cleared.
            _asset.Unload();
            _asset = null;
        }

    }

    // GetValue
    public bool Getd(int csvid, out int nValue)
    {
        // Getd outputs the stored id, which equals csvid whenever the row exists.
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
    public bool GetMapId(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nMapId;
        return true;
    }
    // GetValue
    public bool GetIndex(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nIndex;
        return true;
    }
    // GetValue
    public bool GetLimit(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nLimit;
        return true;
    }
    // GetValue
    public bool GetType(int csvid, out int nValue)
    {
        // This GetType takes an int and an out value, so it is an overload and does not replace
        // the parameterless object.GetType.
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nType;
        return true;
    }
    // GetValue
    public bool GetCount(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nCount;
        return true;
    }
}
