/*
 * Loads a CSV text asset of event rows into an id-keyed dictionary held by a lazily built
 * singleton, and offers one lookup per column. IsAssetPreloaded must return true before the first
 * Instance call, because the private constructor runs InitCSV, which reads the static _asset that
 * only IsAssetPreloaded fills. InitCSV transforms the asset text character by character, skips two
 * leading lines and takes the column count from the third. It then parses one Item from each later
 * line. After parsing, the asset is unloaded and _asset cleared, so the table is built once and
 * the getters read only m_kItems.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
public class CSVEvent
{
    /// <summary>
    /// One data row. Fields are filled in column order, id from column 0 through strSimpleDesc from
    /// column 14, so reordering columns in the file changes which field gets which value.
    /// </summary>
    public class Item
    {	
        public int id;
        public string name;
        public string strStartTime;
        public string strEndTime;
        public int nChapterID;
        public int nPreEvent;
        public int nPostEvent;
        public string strPostEvents;
        public int nProbability;
        public int nSuccessShowID;
        public int nFailShowID;
        public int nRewardID;
        public string strResourceReward;
        public string desc;
        public string strSimpleDesc;
    }
    /// <summary>
    /// Built on the first Instance call and kept afterwards, so an empty or failed load is not
    /// retried.
    /// </summary>
    static CSVEvent ms_kInstance;
    private const string ASSET_PATH_NAME = "CSV/CSVEvent";
    /// <summary>
    /// Static handle shared by IsAssetPreloaded, which sets it, and InitCSV, which reads it and
    /// then unloads it and sets it back to null.
    /// </summary>
    private static AssetResource _asset = null;

    /// <summary>
    /// Rows keyed by the value of their first column. It stays empty if InitCSV returned early or
    /// failed before the first row.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVEvent()
    {
        InitCSV();
    }

    /// <summary>
    /// Later calls return the same object even if its table stayed empty, because InitCSV runs only
    /// inside the constructor.
    /// </summary>
    public static CSVEvent Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVEvent();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Returns true only when the handle exists and reports IsLoaded. A handle that is not yet
    /// loaded stays cached, so a later call checks it again instead of requesting it anew.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVEvent file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }

    /// <summary>
    /// Returns null, not an exception, for an id that has no row.
    /// </summary>
    public Item GetItem(int nIndex)
    {
        if (m_kItems.TryGetValue(nIndex, out Item value))
        {
            return value;
        }
        return null;
    }

    void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVEvent");
            return;
        }

        // These early returns come before the try block, so the finally step that unloads the
        // asset does not run for them.
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // The as cast gives null when the asset is not a TextAsset, and the method then leaves the
        // table empty.
        TextAsset csvFile = _asset.Asset as TextAsset;
        if (csvFile == null)
        {
            return;
        }
        // Decodes the raw bytes as UTF-8 so the loop below works on characters rather than bytes.
        char[] bytechararray = Encoding.UTF8.GetChars(csvFile.bytes);
        // Each character other than 0x00 and 0xFF is XORed with 0xFF. For example, 0x41 becomes
        // 0xBE and 0xBE becomes 0x41 again, so the same step both applies and undoes the change,
        // while 0x00 and 0xFF pass through untouched.
        for (int filter = 0; filter < bytechararray.Length; filter++)
        {
            if (bytechararray[filter] != 0xff && bytechararray[filter] != 0x00)
            {
                bytechararray[filter] ^= (char)0xff;
            }
        }
        string filtedstr = new string(bytechararray);
        // Re-encodes the transformed text so StreamReader can split it into lines.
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
            // The column-name row sets the width that every data row is compared against.
            string[] splitedArray = CSVReader.SplitCsvLine(line);
            int expectedColumnNum = splitedArray.Length;

            line = sr.ReadLine();
            int lineNumber = 4;
            while (line != null)
            {
                splitedArray = CSVReader.SplitCsvLine(line);
                // A width mismatch is only logged. The row is still parsed, and a short row fails
                // at the first missing index below.
                if (splitedArray.Length != expectedColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVEvent: {1} != {2}", lineNumber, splitedArray.Length, expectedColumnNum));
                }

                Item _item = new Item();
                
                // Each guard only logs. The array access that follows still throws
                // IndexOutOfRangeException for a missing column, which sends control to the catch
                // block and stops the load.
                if (0 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVEvent", lineNumber)); }
                // Convert.ToInt32 accepts surrounding spaces, so " 12 " gives 12. An empty or
                // non-numeric cell throws FormatException and ends parsing at this row.
                _item.id = Convert.ToInt32(splitedArray[0]);
                
                if (1 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVEvent", lineNumber)); }
                // String columns are trimmed, so " Boss " is stored as "Boss"; integer columns
                // rely on the parser's own whitespace handling instead.
                _item.name = splitedArray[1].Trim();
                
                if (2 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVEvent", lineNumber)); }
                _item.strStartTime = splitedArray[2].Trim();
                
                if (3 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVEvent", lineNumber)); }
                _item.strEndTime = splitedArray[3].Trim();
                
                if (4 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVEvent", lineNumber)); }
                _item.nChapterID = Convert.ToInt32(splitedArray[4]);
                
                if (5 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVEvent", lineNumber)); }
                _item.nPreEvent = Convert.ToInt32(splitedArray[5]);
                
                if (6 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVEvent", lineNumber)); }
                _item.nPostEvent = Convert.ToInt32(splitedArray[6]);
                
                if (7 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVEvent", lineNumber)); }
                _item.strPostEvents = splitedArray[7].Trim();
                
                if (8 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVEvent", lineNumber)); }
                _item.nProbability = Convert.ToInt32(splitedArray[8]);
                
                if (9 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVEvent", lineNumber)); }
                _item.nSuccessShowID = Convert.ToInt32(splitedArray[9]);
                
                if (10 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVEvent", lineNumber)); }
                _item.nFailShowID = Convert.ToInt32(splitedArray[10]);
                
                if (11 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVEvent", lineNumber)); }
                _item.nRewardID = Convert.ToInt32(splitedArray[11]);
                
                if (12 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVEvent", lineNumber)); }
                _item.strResourceReward = splitedArray[12].Trim();
                
                if (13 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVEvent", lineNumber)); }
                _item.desc = splitedArray[13].Trim();
                
                if (14 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 15 in Line {0} CSVEvent", lineNumber)); }
                _item.strSimpleDesc = splitedArray[14].Trim();
                                // On a duplicate id the log is followed by Dictionary.Add throwing
                                // ArgumentException. The first row with that id stays, and no
                                // later rows are read.
                                if (m_kItems.ContainsKey(_item.id)){
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVEvent, line {1}", _item.id, lineNumber));
                }
                m_kItems.Add(_item.id, _item);
                line = sr.ReadLine();
                lineNumber++;
            }
            sr.Close();
            sr.Dispose();
            
        }
        catch (Exception e)
        {
            // Rows parsed before the failure remain in m_kItems. Only the exception message is
            // logged, not its stack trace.
            Debug.LogError("CSVEvent load failed");
            Debug.LogError(e.Message);

            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Runs on success and on failure, releasing the asset and clearing the handle. A later
            // IsAssetPreloaded call would load it again, but Instance never parses again.
            _asset.Unload();
            _asset = null;
        }
    }

    /// <summary>
    /// Returns the row's id column, which equals csvid whenever a row is found, so the result
    /// mainly reports whether the id exists.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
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
    /// Returns the name column. Like every getter here, it gives false with a default out value (0
    /// or String.Empty) when csvid has no row, and true with the row's field otherwise.
    /// </summary>
    public bool Gete(int csvid, out string strValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            strValue = String.Empty;
            return false;
        }
        strValue = row.name;
        return true;
    }

    public bool GetStartTime(int csvid, out string strValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            strValue = String.Empty;
            return false;
        }
        strValue = row.strStartTime;
        return true;
    }

    public bool GetEndTime(int csvid, out string strValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            strValue = String.Empty;
            return false;
        }
        strValue = row.strEndTime;
        return true;
    }

    public bool GetChapterID(int csvid, out int nValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            nValue = 0;
            return false;
        }
        nValue = row.nChapterID;
        return true;
    }

    public bool GetPreEvent(int csvid, out int nValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            nValue = 0;
            return false;
        }
        nValue = row.nPreEvent;
        return true;
    }

    public bool GetPostEvent(int csvid, out int nValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            nValue = 0;
            return false;
        }
        nValue = row.nPostEvent;
        return true;
    }

    public bool GetPostEvents(int csvid, out string strValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            strValue = String.Empty;
            return false;
        }
        strValue = row.strPostEvents;
        return true;
    }

    /// <summary>
    /// The value is passed on as parsed from the file; no range is checked here.
    /// </summary>
    public bool GetProbability(int csvid, out int nValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            nValue = 0;
            return false;
        }
        nValue = row.nProbability;
        return true;
    }

    public bool GetSuccessShowID(int csvid, out int nValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            nValue = 0;
            return false;
        }
        nValue = row.nSuccessShowID;
        return true;
    }

    public bool GetFailShowID(int csvid, out int nValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            nValue = 0;
            return false;
        }
        nValue = row.nFailShowID;
        return true;
    }

    public bool GetRewardID(int csvid, out int nValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            nValue = 0;
            return false;
        }
        nValue = row.nRewardID;
        return true;
    }

    public bool GetResourceReward(int csvid, out string strValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            strValue = String.Empty;
            return false;
        }
        strValue = row.strResourceReward;
        return true;
    }

    /// <summary>
    /// Returns the desc column, trimmed when it was parsed.
    /// </summary>
    public bool Getc(int csvid, out string strValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            strValue = String.Empty;
            return false;
        }
        strValue = row.desc;
        return true;
    }

    public bool GetSimpleDesc(int csvid, out string strValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            strValue = String.Empty;
            return false;
        }
        strValue = row.strSimpleDesc;
        return true;
    }

}
