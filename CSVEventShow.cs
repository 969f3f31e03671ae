/*
 * Loads a table of event display rows once and serves them by integer id. IsAssetPreloaded must
 * run first. It loads the asset into the static _asset field, which the private constructor's
 * InitCSV then reads. InitCSV XOR-transforms the text, parses it line by line into Item objects in
 * m_kItems, and then unloads the asset. Instance() builds that object on the first call and caches
 * it, so a missing asset leaves a table that stays empty for good. GetItem and the Get* methods
 * read only from m_kItems and never touch the asset.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Singleton table of event presentation data keyed by id. It is filled once, at first Instance(),
/// from the asset that IsAssetPreloaded() loaded.
/// </summary>
public class CSVEventShow
{
    /// <summary>
    /// One parsed data row. Fields are filled in column order 0 to 12, with text cells trimmed and
    /// numbers parsed from the raw cell.
    /// </summary>
    public class Item
    {	
        public int id;
        public int nType;
        public string strNpcName;
        public string strPicName;
        public int nEffectType;
        public string strEventIcon;
        public string strSoundPath;
        public float fSoundDelay;
        public string strDesc;
        public int nShowIDs;
        public string strOption1;
        public string strOption2;
        public string strOption3;
    }
    /// <summary>
    /// Set once by Instance() and never reset, so the table is parsed at most once per run.
    /// </summary>
    static CSVEventShow ms_kInstance;
    private const string ASSET_PATH_NAME = "CSV/CSVEventShow";
    /// <summary>
    /// Passes the asset from IsAssetPreloaded to InitCSV. The former sets it, and the latter reads
    /// it, then unloads it and resets it to null once parsing starts.
    /// </summary>
    private static AssetResource _asset = null;

    /// <summary>
    /// Keyed by Item.id. It holds only the rows parsed before any exception stopped InitCSV.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVEventShow()
    {
        // The whole load runs synchronously inside the first Instance() call.
        InitCSV();
    }

    /// <summary>
    /// Constructing the instance loads the data, and the result is cached even if loading found no
    /// asset.
    /// </summary>
    public static CSVEventShow Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVEventShow();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Call before the first Instance(). InitCSV releases the asset and clears _asset afterwards.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            // A load is tried only while _asset is null. While it stays set, later calls just
            // recheck IsLoaded without loading again.
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVEventShow file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        // True only for an asset that is present and loaded. An asset that is present but not
        // loaded returns false and stays cached in _asset.
        return _asset != null && _asset.IsLoaded;
    }

    public Item GetItem(int nIndex)
    {
        // A missing id gives null rather than an exception, and every getter below relies on that
        // null check.
        if (m_kItems.TryGetValue(nIndex, out Item value))
        {
            return value;
        }
        return null;
    }

    /// <summary>
    /// The asset is unloaded in finally on every path, so this table cannot reload without
    /// preloading again.
    /// </summary>
    void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVEventShow");
            return;
        }

        // Like the csvFile check below, this return comes before the try, so the finally is
        // skipped. _asset stays set and m_kItems stays empty.
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // The as cast yields null for an asset that is not a TextAsset, and that case returns
        // without any log.
        TextAsset csvFile = _asset.Asset as TextAsset;
        if (csvFile == null)
        {
            return;
        }
        // The XOR below works on UTF-16 chars decoded from the bytes, not on raw bytes, so it
        // flips only the low 8 bits of each char. The result is encoded back to UTF-8 for the
        // reader.
        char[] bytechararray = Encoding.UTF8.GetChars(csvFile.bytes);
        // Reverses the per-char XOR with 0xFF, leaving 0x00 and 0xFF unchanged. For example, 0x2C
        // becomes 0xD3 and 0xD3 becomes 0x2C.
        for (int filter = 0; filter < bytechararray.Length; filter++)
        {
            if (bytechararray[filter] != 0xff && bytechararray[filter] != 0x00)
            {
                bytechararray[filter] ^= (char)0xff;
            }
        }
        string filtedstr = new string(bytechararray);
        byte[] bytearray = Encoding.UTF8.GetBytes(filtedstr);
        MemoryStream stream = new MemoryStream(bytearray);
        StreamReader sr = null;
        try
        {
            sr = new StreamReader(stream, Encoding.UTF8);
            string line;
            // read the title of csv
            sr.ReadLine();
            // read the description of csv
            sr.ReadLine();
            //read column name 
            line = sr.ReadLine();
            // The cell count of the column-name row becomes the expected width that every data
            // line is checked against.
            string[] splitedArray = CSVReader.SplitCsvLine(line);
            int expectedColumnNum = splitedArray.Length;

            line = sr.ReadLine();
            // Three header lines precede the data, so numbering starts at 4 to match the file.
            int lineNumber = 4;
            // ReadLine returns null only at the end of the stream, which ends the loop.
            while (line != null)
            {
                splitedArray = CSVReader.SplitCsvLine(line);
                // A mismatch only logs. Indexing a missing column then throws and aborts the rest
                // of the file.
                if (splitedArray.Length != expectedColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVEventShow: {1} != {2}", lineNumber, splitedArray.Length, expectedColumnNum));
                }

                Item _item = new Item();
                
                if (0 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVEventShow", lineNumber)); }
                // Convert.ToInt32 accepts surrounding spaces, so " 12 " gives 12. An empty or
                // non-numeric cell throws FormatException, and an out-of-range one throws
                // OverflowException. Either jumps to the catch and ends the load, and earlier rows
                // are kept.
                _item.id = Convert.ToInt32(splitedArray[0]);
                
                if (1 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVEventShow", lineNumber)); }
                _item.nType = Convert.ToInt32(splitedArray[1]);
                
                if (2 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVEventShow", lineNumber)); }
                // Text cells are trimmed, so a cell holding only spaces becomes an empty string.
                _item.strNpcName = splitedArray[2].Trim();
                
                if (3 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVEventShow", lineNumber)); }
                _item.strPicName = splitedArray[3].Trim();
                
                if (4 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVEventShow", lineNumber)); }
                _item.nEffectType = Convert.ToInt32(splitedArray[4]);
                
                if (5 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVEventShow", lineNumber)); }
                _item.strEventIcon = splitedArray[5].Trim();
                
                if (6 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVEventShow", lineNumber)); }
                _item.strSoundPath = splitedArray[6].Trim();
                
                if (7 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVEventShow", lineNumber)); }
                // float.Parse uses the invariant culture here, so the decimal separator does not
                // depend on the device locale.
                _item.fSoundDelay = float.Parse(splitedArray[7], System.Globalization.CultureInfo.InvariantCulture);
                
                if (8 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVEventShow", lineNumber)); }
                _item.strDesc = splitedArray[8].Trim();
                
                if (9 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVEventShow", lineNumber)); }
                _item.nShowIDs = Convert.ToInt32(splitedArray[9]);
                
                if (10 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVEventShow", lineNumber)); }
                _item.strOption1 = splitedArray[10].Trim();
                
                if (11 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVEventShow", lineNumber)); }
                _item.strOption2 = splitedArray[11].Trim();
                
                if (12 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVEventShow", lineNumber)); }
                // Column 12 is the last one read, and any extra cells in a wider line are ignored.
                _item.strOption3 = splitedArray[12].Trim();
                                // Add throws on a repeated id after this log, so the load stops at
                                // the duplicate.
                                if (m_kItems.ContainsKey(_item.id)){
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVEventShow, line {1}", _item.id, lineNumber));
                }
                // A row becomes reachable through GetItem as soon as it is added here, even if a
                // later line fails.
                m_kItems.Add(_item.id, _item);
                line = sr.ReadLine();
                // Kept in step with ReadLine so that the logs name the file line: the first data
                // line is 4, the next is 5.
                lineNumber++;
            }
            sr.Close();
            sr.Dispose();
            
        }
        catch (Exception e)
        {
            // Only the exception message is logged, without the line number, unless a column log
            // for that line ran first.
            Debug.LogError("CSVEventShow load failed");
            Debug.LogError(e.Message);

            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Runs after both the finished loop and the catch, so once parsing starts the asset is
            // always released. A later IsAssetPreloaded call would load it again, but Instance()
            // keeps the cached table and never parses again.
            _asset.Unload();
            _asset = null;
        }
    }

    /// <summary>
    /// Getters give false plus 0, 0.0f or an empty string for an unknown id.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        // Returns the stored id, which equals csvid whenever a row is found. For example, Getd(7,
        // out v) sets v to 7 and returns true.
        var row = GetItem(csvid);
        if (row == null)
        {
            nValue = 0;
            return false;
        }
        nValue = row.id;
        return true;
    }

    /// <summary>
    /// Its parameters differ from object.GetType(), so this is an overload and the parameterless
    /// object.GetType() still works.
    /// </summary>
    public bool GetType(int csvid, out int nValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            nValue = 0;
            return false;
        }
        nValue = row.nType;
        return true;
    }

    /// <summary>
    /// A found row can still give an empty string, since cells are trimmed. Use the return value,
    /// not emptiness, to detect a missing id.
    /// </summary>
    public bool GetNpcName(int csvid, out string strValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            strValue = String.Empty;
            return false;
        }
        strValue = row.strNpcName;
        return true;
    }

    public bool GetPicName(int csvid, out string strValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            strValue = String.Empty;
            return false;
        }
        strValue = row.strPicName;
        return true;
    }

    /// <summary>
    /// Yields the integer from column 4 as parsed, with no check of its range.
    /// </summary>
    public bool GetEffectType(int csvid, out int nValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            nValue = 0;
            return false;
        }
        nValue = row.nEffectType;
        return true;
    }

    public bool GetEventIcon(int csvid, out string strValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            strValue = String.Empty;
            return false;
        }
        strValue = row.strEventIcon;
        return true;
    }

    public bool GetSoundPath(int csvid, out string strValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            strValue = String.Empty;
            return false;
        }
        strValue = row.strSoundPath;
        return true;
    }

    /// <summary>
    /// The value was parsed with the invariant culture, so a cell of 0.5 yields 0.5f.
    /// </summary>
    public bool GetSoundDelay(int csvid, out float fValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            fValue = 0.0f;
            return false;
        }
        fValue = row.fSoundDelay;
        return true;
    }

    public bool GetDesc(int csvid, out string strValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            strValue = String.Empty;
            return false;
        }
        strValue = row.strDesc;
        return true;
    }

    /// <summary>
    /// Returns the single integer parsed from column 9.
    /// </summary>
    public bool GetShowIDs(int csvid, out int nValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            nValue = 0;
            return false;
        }
        nValue = row.nShowIDs;
        return true;
    }

    /// <summary>
    /// Columns 10 to 12 feed GetOption1 through GetOption3 in order.
    /// </summary>
    public bool GetOption1(int csvid, out string strValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            strValue = String.Empty;
            return false;
        }
        strValue = row.strOption1;
        return true;
    }

    public bool GetOption2(int csvid, out string strValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            strValue = String.Empty;
            return false;
        }
        strValue = row.strOption2;
        return true;
    }

    /// <summary>
    /// Column 12 is the last parsed cell. A line with only 12 cells throws at index 12, so a row
    /// that exists here always had this cell.
    /// </summary>
    public bool GetOption3(int csvid, out string strValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            strValue = String.Empty;
            return false;
        }
        strValue = row.strOption3;
        return true;
    }

}
