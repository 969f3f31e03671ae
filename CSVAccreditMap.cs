/*
 * Builds a read-only table of rows keyed by integer id from a text asset, where each row holds an
 * id, a name and a fighting minimum. IsAssetPreloaded loads the asset into a static field, and the
 * first call to Instance then runs InitCSV, which reads that field. So IsAssetPreloaded must run
 * before the first Instance call; otherwise InitCSV logs an error and the table stays empty for
 * the life of the singleton. InitCSV turns the asset's bytes back into readable text, parses the
 * rows into m_kItems, and then releases the asset. The Get methods look up rows by id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVAccreditMap
{
    #region Properties
    private const string ASSET_PATH_NAME = "CSV/CSVAccreditMap";
    #endregion
    #region Definition
    public class Item
    {
        public int id;
        public string strName;
        public int nFightingMin;
    }
    #endregion
    #region Fields
    /// <summary>
    /// Filled only by InitCSV, keyed by the first column, and not changed after that.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    #endregion
    #region Singleton
    private static CSVAccreditMap ms_kInstance;
    private CSVAccreditMap()
    {
        InitCSV();
    }
    public static CSVAccreditMap Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVAccreditMap();
        }
        return ms_kInstance;
    }
    #endregion

    #region Methods
    /// <summary>
    /// Shared between IsAssetPreloaded and InitCSV. InitCSV clears it after parsing, so a later
    /// IsAssetPreloaded call loads the asset again.
    /// </summary>
    private static AssetResource _asset = null;

    /// <summary>
    /// This method might be slow. It is recommended to use IsLoaded in AssetResource.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVAccreditMap file is missing, since it is null when IsAssetPreloaded! ");
            }
        }

        return _asset != null && _asset.IsLoaded;
    }
    public Item GetItem(int nIndex)
    {
        Item retItem;
        // An unknown id gives null rather than throwing.
        return m_kItems.TryGetValue(nIndex, out retItem) ? retItem : null;
    }

    private void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVAccreditMap");
            return;
        }
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        var ta = _asset.Asset as TextAsset;
        if (ta == null)
        {
            return;
        }

        var bytes = ta.bytes;
        var chars = Encoding.UTF8.GetChars(bytes);
        // The bytes are decoded as UTF-8, and each char except 0 and 255 has its low eight bits
        // flipped by XOR with 255. For example, 'A' (0x41) becomes 0xBE. The result is then
        // encoded back to UTF-8 so StreamReader can read it as lines.
        for (var i = 0; i < chars.Length; ++i)
        {
            // Ignore EOF and NULL character
            if (chars[i] == 255 || chars[i] == 0)
                continue;

            chars[i] ^= (char)255; // Invert bits
        }

        var text = new string(chars);
        var byteArray = Encoding.UTF8.GetBytes(text);
        var memstrm = new MemoryStream(byteArray);

        StreamReader sr = null;
        try
        {
            sr = new StreamReader(memstrm, Encoding.UTF8);

            sr.ReadLine();
            sr.ReadLine();

            var str = sr.ReadLine();
            var strSplit = CSVReader.SplitCsvLine(str);
            var nColNum = strSplit.Length;

            str = sr.ReadLine();
            var nCurLine = 4;
            while (str != null)
            {
                strSplit = CSVReader.SplitCsvLine(str);
                // A column-count mismatch is only logged, and parsing of that row goes on.
                if (strSplit.Length != nColNum)
                    Debug.LogError(
                        string.Format("ColumnNum is not equal in line {0} of CSVAccreditMap: {1} != {2}",
                            nCurLine, strSplit.Length, nColNum));

                var it = new Item();

                if (0 >= strSplit.Length)
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVAccreditMap", nCurLine));
                // A non-numeric id or fighting value makes Convert throw, which jumps to the
                // catch. Rows added before that point stay in the table.
                it.id = Convert.ToInt32(strSplit[0]);

                if (1 >= strSplit.Length)
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVAccreditMap", nCurLine));
                it.strName = strSplit[1].Trim();

                if (2 >= strSplit.Length)
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVAccreditMap", nCurLine));
                it.nFightingMin= Convert.ToInt32(strSplit[2]);

                // A duplicate id is logged first, and then Add throws ArgumentException, which
                // ends the load in the catch block.
                if (m_kItems.ContainsKey(it.id))
                    Debug.LogError(
                        string.Format("The id {0} is duplicated in CSVAccreditMap, line {1}", it.id, nCurLine));
                m_kItems.Add(it.id, it);

                str = sr.ReadLine();
                nCurLine++;
            }
            sr.Close();
            sr.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVAccreditMap load failed");
            Debug.LogError(e.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // This runs whether parsing finished or failed, so the asset is released exactly once
            // per load.
            _asset.Unload();
            _asset = null;
        }
    }


    /// <summary>
    /// On success this returns the row's id, which always equals csvid, because rows are keyed by
    /// id.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        var item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.id;
        return true;
    }

    public bool GetName(int csvid, out string strValue)
    {
        var item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strName;
        return true;
    }

    public bool GetFightingMin(int csvid, out int nValue)
    {
        var item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nFightingMin;
        return true;
    }

    #endregion
}
