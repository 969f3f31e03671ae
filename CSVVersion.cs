/*
 * Reads a two-column CSV text asset, an int id and a trimmed string, into a dictionary keyed by
 * id. IsAssetPreloaded fetches the asset into the static _asset. The first Instance call then
 * builds the singleton, whose constructor runs InitCSV to reverse a per-character XOR, parse the
 * rows and unload the asset. Getd and GetID look rows up through GetItem and return false when the
 * id is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVVersion
{
    private const string ASSET_PATH_NAME = "CSV/CSVVersion";
    private static CSVVersion ms_kInstance = null;

    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private static AssetResource _asset;

    private CSVVersion()
    {
        InitCSV();
    }

    public class Item
    {
        // staticValues
        public int id;
        /// <summary>
        /// Column 1 trimmed. It is kept as text and is separate from the int key in id.
        /// </summary>
        public string strID;
        // end
    }

    /// <summary>
    /// Call it only after IsAssetPreloaded has returned true, because the constructor reads _asset.
    /// There is no locking.
    /// </summary>
    public static CSVVersion Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVVersion();
        }
        return ms_kInstance;
    }

    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVVersion file is missing, since it is null when IsAssetPreloaded! ");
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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVVersion");
        }

        // Returns before the try block, so _asset is not unloaded on this path.
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }


        TextAsset text = _asset.Asset as TextAsset;
        if (text == null) return;

        // Decodes UTF-8 and XORs each char except 0 and 0xFF with 0xFF; the step is its own
        // inverse, e.g. 0x41 becomes 0xBE and back.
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
                if (columns.Length != columnCount)
                {
                    Debug.LogError(String.Format("ColumnNum is not equal in line {0} of CSVVersion: {1} != {2}", lineCount, columns.Length, columnCount));
                }

                Item item = new Item();
                if (0 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 1 in Line {0} CSVVersion", lineCount));
                }
                // Convert.ToInt32 throws FormatException on non-numeric text, which ends the load
                // in the catch block.
                item.id = Convert.ToInt32(columns[0]);
                if (1 >= columns.Length)
                {
                    Debug.LogError(String.Format("Column is less than 2 in Line {0} CSVVersion", lineCount));
                }
                item.strID = columns[1].Trim();

                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(String.Format("The id {0} is duplicated in CSVVersion, line {1}", item.id, lineCount));
                }
                // Dictionary.Add throws on a repeated id, so the load stops here after the log.
                m_kItems.Add(item.id, item);

                line = reader.ReadLine();
                lineCount++;
            }
            reader.Close();
            reader.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVVersion load failed");
            Debug.LogError(e.Message);
            reader.Close();
            reader.Dispose();
        }
        finally
        {
            // Runs after success or failure, releasing the asset and clearing _asset.
            _asset.Unload();
            _asset = null;
        }

    }

    // GetValue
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
    // GetValue
    public bool GetID(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            // On a miss the output is string.Empty, so check the bool to tell it from a blank
            // column.
            strValue = string.Empty;
            return false;
        }
        strValue = item.strID;
        return true;
    }
}
