/*
 * Parses the CSV/CSVName text asset into rows that each hold an id and three name strings, exposed
 * through a singleton created by the first Instance() call. IsAssetPreloaded loads the asset into
 * the static _asset. The private constructor then decodes, parses and unloads that asset, so the
 * preload has to succeed before Instance() is first called. Lookups for ids that are not in the
 * table return false and an empty string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVName
{
    private const string ASSET_PATH_NAME = "CSV/CSVName";
    private static CSVName ms_kInstance = null;

    /// <summary>
    /// Keyed by the integer in column 0; populated once, during construction.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    /// <summary>
    /// One row: an id followed by three trimmed strings from columns 1 to 3.
    /// </summary>
    public class Item
    {
        public int id;
        public string strSurname;
        public string strManName;
        public string strFemaleName;
    }

    /// <summary>
    /// Holds the loaded resource between IsAssetPreloaded and the constructor; it is released and
    /// set back to null after parsing.
    /// </summary>
    private static AssetResource _asset;

    private CSVName()
    {
        InitCSV();
    }

    /// <summary>
    /// The first call triggers the whole parse, so it must come after a successful
    /// IsAssetPreloaded.
    /// </summary>
    public static CSVName Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVName();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Loads only when no resource is held; the result reflects the resource's IsLoaded flag.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                UnityEngine.Debug.LogError("CSVName file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }

    public Item GetItem(int nIndex)
    {
        Item result;
        if (m_kItems.TryGetValue(nIndex, out result))
        {
            return result;
        }
        return null;
    }

    private void InitCSV()
    {
        if (_asset == null)
        {
            UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVName");
        }
        // If the asset is still loading, the table stays empty, and on this path the resource is
        // not unloaded.
        if (!_asset.IsLoaded)
        {
            // This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.    
            UnityEngine.Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        TextAsset textImp = _asset.Asset as TextAsset;

        if (textImp == null)
        {
            return;
        }
        // Each decoded char except 0x00 and 0xFF has its low eight bits flipped by the XOR with
        // 0xFF before line splitting.
        char[] _chars = Encoding.UTF8.GetChars(textImp.bytes);
        for (int i = 0; i < _chars.Length; ++i)
        {
            if (_chars[i] == (char)0xFF || _chars[i] == (char)0x0)
                continue;
            _chars[i] ^= (char)0xFF;
        }
        string szData = new string(_chars);
        byte[] byteArry = Encoding.UTF8.GetBytes(szData);
        MemoryStream stream = new MemoryStream(byteArry);
        StreamReader sr = null;
        try
        {

            sr = new StreamReader(stream, Encoding.UTF8);
            //comment
            sr.ReadLine();
            //type
            sr.ReadLine();
            //column
            String s = sr.ReadLine();
            string[] columns = CSVReader.SplitCsvLine(s);
            int nColumNum = columns.Length;
            //table data
            s = sr.ReadLine();
            int nLineCnt = 4;
            while (s != null)
            {
                columns = CSVReader.SplitCsvLine(s);
                // Only logged; a row with fewer than four cells throws at the first missing index,
                // and the load stops there.
                if (columns.Length != nColumNum)
                {
                    UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVName: {1} != {2}", nLineCnt, columns.Length, nColumNum));
                }
                Item item = new Item();
                if (0 >= columns.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVName", nLineCnt));
                }
                // Convert.ToInt32 throws on a non-numeric id, which also ends the load through the
                // catch.
                item.id = System.Convert.ToInt32(columns[0]);

                if (1 >= columns.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVName", nLineCnt));
                }
                // Whitespace around each name cell is trimmed.
                item.strSurname = columns[1].Trim();

                if (2 >= columns.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVName", nLineCnt));
                }
                item.strManName = columns[2].Trim();

                if (3 >= columns.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVName", nLineCnt));
                }
                item.strFemaleName = columns[3].Trim();
                // After this log, Add throws for the repeated key, so the remaining rows are not
                // read.
                if (m_kItems.ContainsKey(item.id))
                {
                    UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVName, line {1}", item.id, nLineCnt));
                }
                m_kItems.Add(item.id, item);
                s = sr.ReadLine();
                ++nLineCnt;
            }
            sr.Close();
            sr.Dispose();
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("CSVName load failed");
            UnityEngine.Debug.LogError(e.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Releases the resource in both the success and failure paths.
            _asset.Unload();
            _asset = null;
        }
    }

    /// <summary>
    /// Returns the id itself when the row exists; 0 and false otherwise.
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
    /// Like the other two name getters, gives string.Empty and false for a missing id.
    /// </summary>
    public bool GetSurname(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strSurname;
        return true;
    }
    public bool GetManName(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strManName;
        return true;
    }
    public bool GetFemaleName(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strFemaleName;
        return true;
    }

}
