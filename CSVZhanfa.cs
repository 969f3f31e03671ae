/*
 * Loads rows from a CSV text asset into a dictionary keyed by the first column and serves them
 * through a lazily created singleton. IsAssetPreloaded fills the shared static asset handle, and
 * it must have returned true before the first Instance() call. The private constructor runs
 * InitCSV once, which reads that handle, XORs the text, parses every row from the fourth line on
 * and then unloads the handle. Each per-field getter goes through GetItem and reports an unknown
 * id by returning false with a zero or empty out value.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class CSVZhanfa
{
    /// <summary>
    /// One parsed data row; the fields are filled from columns 0 to 6 in declaration order.
    /// </summary>
    public class Item
    {
        public int id = 0;
        public int nType = 0;
        public string strOpName;
        public int nPath = 0;
        public int nMethod = 0;
        public int nFormatioin = 0;
        public float fMoveSpeed;

        public Item() // 构造一个默认的Item。
        {
        }
    }
    
    private const string ASSET_PATH_NAME = "CSV/CSVZhanfa";
    /// <summary>
    /// Static and shared by IsAssetPreloaded and InitCSV; InitCSV sets it back to null when it
    /// finishes, whether or not parsing succeeded.
    /// </summary>
    private static AssetResource _asset;
    /// <summary>
    /// Stays empty if InitCSV returned early or failed on the first data row; rows added before a
    /// failure remain.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    private static CSVZhanfa ms_kInstance = null;
    
    private CSVZhanfa()
    {
        InitCSV();
    }
    
    /// <summary>
    /// The first call builds the table; because the instance is cached even when loading failed, a
    /// later call never retries the load.
    /// </summary>
    public static CSVZhanfa Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVZhanfa();
        }
        
        return ms_kInstance;
    }

    /// <summary>
    /// Loads only when no handle is held, so it can be polled until the asset reports IsLoaded; it
    /// returns false while the handle is null or still loading.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVZhanfa file is missing, since it is null when IsAssetPreloaded! ");                
            }
        }

        return _asset != null && _asset.IsLoaded;
    }
    
    /// <summary>
    /// Returns null for an id absent from the table rather than throwing.
    /// </summary>
    public Item GetItem(int nIndex)
    {
        Item kItem;
        if (m_kItems.TryGetValue(nIndex, out kItem))
        {
            return kItem;
        }
        else
        {
            return null;
        }
    }

    private void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVZhanfa");
            return;
        }
        if (_asset.IsLoaded == false)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        TextAsset txt = _asset.Asset as TextAsset;
        if (txt == null)
        {
            return;
        }

        // Decodes the bytes as UTF-8, then XORs each char with 0xFF, leaving 0x00 and 0xFF
        // untouched; for example 0x41 becomes 0xBE, and 0x4E2D keeps its high byte and becomes
        // 0x4ED2.
        char[] chDataArr = System.Text.Encoding.UTF8.GetChars(txt.bytes);
        for (int i = 0; i < chDataArr.Length; ++i)
        {
            if (chDataArr[i] == 0xFF || chDataArr[i] == 0x00)
            {
                continue;
            }
            chDataArr[i] = (char)(chDataArr[i] ^ 0xFF);
        }
        string strData = new string(chDataArr);
        // Re-encodes the transformed text so StreamReader can read it line by line.
        var buffer = System.Text.Encoding.UTF8.GetBytes(strData);
        var stream = new MemoryStream(buffer);
        StreamReader sr = null;
        try
        {
            sr = new StreamReader(stream, System.Text.Encoding.UTF8);
            
            sr.ReadLine();
            sr.ReadLine();    // 去掉前两行。
            string strLine = sr.ReadLine();            // 第三行字段名。
            string [] strFieldArr = CSVReader.SplitCsvLine(strLine);
            int nNumOfFieldName = strFieldArr.Length;
                        
            strLine = sr.ReadLine();
            // Starts at 4 so logged line numbers match 1-based file lines, since three lines were
            // already read.
            int nLineIndex = 4;
            while (strLine != null)
            {
                strFieldArr = CSVReader.SplitCsvLine(strLine);
                // A column-count mismatch is only logged; the row is still parsed.
                if( strFieldArr.Length != nNumOfFieldName)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVZhanfa: {1} != {2}", nLineIndex, strFieldArr.Length, nNumOfFieldName));
                }
                
                Item kItem = new Item();
                // These guards only log; indexing a missing column then throws
                // IndexOutOfRangeException, which the catch below handles by ending the load.
                if( 0 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVZhanfa", nLineIndex));
                }
                // Convert.ToInt32 turns "12" into 12 and throws FormatException on empty or
                // non-numeric text, which also ends the load.
                kItem.id = System.Convert.ToInt32(strFieldArr[0]);
                if( 1 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVZhanfa", nLineIndex));
                }
                kItem.nType = System.Convert.ToInt32(strFieldArr[1]);
                if( 2 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVZhanfa", nLineIndex));
                }
                kItem.strOpName = strFieldArr[2].Trim();
                if( 3 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVZhanfa", nLineIndex));
                }
                kItem.nPath = System.Convert.ToInt32(strFieldArr[3]);
                if( 4 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVZhanfa", nLineIndex));
                }
                kItem.nMethod = System.Convert.ToInt32(strFieldArr[4]);
                if( 5 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVZhanfa", nLineIndex));
                }
                kItem.nFormatioin = System.Convert.ToInt32(strFieldArr[5]);
                if( 6 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVZhanfa", nLineIndex));
                }
                kItem.fMoveSpeed = float.Parse(strFieldArr[6], System.Globalization.CultureInfo.InvariantCulture);
                // After logging, Add throws on the duplicate key, so the first row with that id is
                // kept and the rows after it are not loaded.
                if (m_kItems.ContainsKey(kItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVZhanfa, line {1}", kItem.id, nLineIndex));
                }
                m_kItems.Add(kItem.id, kItem);
                
                strLine = sr.ReadLine();
                ++nLineIndex;
            }
            sr.Close();
            sr.Dispose();
        }
        catch (System.Exception ex)
        {
            Debug.LogError("CSVZhanfa load failed");
            Debug.LogError(ex.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Runs on success and failure alike, releasing the asset, so the table can only be
            // built once from it.
            _asset.Unload();
            _asset = null;
        }
    }
    /// <summary>
    /// Returns the row's own id, which equals csvid whenever the lookup succeeds.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        else
        {
            nValue = item.id;
            return true;
        }
    }
    /// <summary>
    /// An overload taking parameters, so it does not replace the parameterless object.GetType().
    /// </summary>
    public bool GetType(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        else
        {
            nValue = item.nType;
            return true;
        }
    }
    /// <summary>
    /// A missing id yields string.Empty, so callers must check the return value to tell it apart
    /// from an empty cell.
    /// </summary>
    public bool GetOpName(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        else
        {
            strValue = item.strOpName;
            return true;
        }
    }
    public bool GetPath(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        else
        {
            nValue = item.nPath;
            return true;
        }
    }
    public bool GetMethod(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        else
        {
            nValue = item.nMethod;
            return true;
        }
    }
    public bool GetFormatioin(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        else
        {
            nValue = item.nFormatioin;
            return true;
        }
    }
    /// <summary>
    /// The speed was parsed with the invariant culture, so a cell "1.5" gives 1.5f on any device
    /// locale.
    /// </summary>
    public bool GetMoveSpeed(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0f;
            return false;
        }
        else
        {
            fValue = item.fMoveSpeed;
            return true;
        }
    }
}
