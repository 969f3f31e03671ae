/*
 * Loads a table of rows from the text asset at CSV/CSVAdventureBig into a dictionary keyed by id,
 * and exposes each column through TryGet-style getters. IsAssetPreloaded must report true before
 * the first Instance call, because the private constructor runs InitCSV, which reads the static
 * _asset that IsAssetPreloaded fills. InitCSV flips the low eight bits of every decoded char
 * except 0 and 255, splits the result into lines, skips two lines, takes the column count from the
 * third and turns each later line into an Item. It then unloads the asset and clears _asset, so
 * the file is parsed once per singleton.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Entry=CSVAdventureBig.Item;
public class CSVAdventureBig
{
    /// <summary>
    /// One row of the table, filled in column order: id from column 0, strPrologue and strEnd from
    /// columns 1 and 2, then five reward slots of six columns each.
    /// </summary>
    public class Item
    {
        public Int32 id;
        public string strPrologue;
        public string strEnd;
        /// <summary>
        /// Slot n occupies columns 6n-3 to 6n+2 in the order name, message text, description, type,
        /// value, calc value; slot 1 is columns 3 to 8 and slot 5 is columns 27 to 32, the last
        /// ones read.
        /// </summary>
        public string strRewardName1;
        public string strMsgText1;
        public string strRewardDesc1;
        /// <summary>
        /// The three Int32 fields of each slot are parsed with Convert.ToInt32, so an empty or
        /// non-numeric cell throws and ends the load; the string fields are trimmed of surrounding
        /// whitespace.
        /// </summary>
        public Int32 nRewardType1;
        public Int32 nRewardValue1;
        public Int32 nCalcValue1;
        public string strRewardName2;
        public string strMsgText2;
        public string strRewardDesc2;
        public Int32 nRewardType2;
        public Int32 nRewardValue2;
        public Int32 nCalcValue2;
        public string strRewardName3;
        public string strMsgText3;
        public string strRewardDesc3;
        public Int32 nRewardType3;
        public Int32 nRewardValue3;
        public Int32 nCalcValue3;
        public string strRewardName4;
        public string strMsgText4;
        public string strRewardDesc4;
        public Int32 nRewardType4;
        public Int32 nRewardValue4;
        public Int32 nCalcValue4;
        public string strRewardName5;
        public string strMsgText5;
        public string strRewardDesc5;
        public Int32 nRewardType5;
        public Int32 nRewardValue5;
        public Int32 nCalcValue5;
    }

    /// <summary>
    /// Used only by IsAssetPreloaded to request the asset from AssetLoader.
    /// </summary>
    private const string ASSET_PATH_NAME = "CSV/CSVAdventureBig";

    /// <summary>
    /// Built lazily by Instance and kept for the rest of the run.
    /// </summary>
    private static CSVAdventureBig ms_kInstance;
    /// <summary>
    /// Shared state: IsAssetPreloaded sets it, InitCSV reads it and sets it back to null in its
    /// finally block once parsing ends.
    /// </summary>
    private static AssetResource _asset = null;

    /// <summary>
    /// Rows keyed by id; public, so callers can read or change it directly, while InitCSV only ever
    /// adds to it.
    /// </summary>
    public Dictionary<Int32, Item> m_kItems = new Dictionary<Int32, Item>();

    /// <summary>
    /// Private so the table is built only through Instance; construction parses the whole file in
    /// one go.
    /// </summary>
    private CSVAdventureBig()
    {
        InitCSV();
    }

    /// <summary>
    /// An explicit static constructor, even an empty one, keeps the type from being marked
    /// beforefieldinit, so static field initializers run when the type is first used.
    /// </summary>
    static CSVAdventureBig()
    {
    }

    /// <summary>
    /// Creates the table on the first call and returns the same object afterwards; once set,
    /// ms_kInstance is kept even if parsing failed, so later calls get whatever partial or empty
    /// table that first parse left.
    /// </summary>
    public static CSVAdventureBig Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVAdventureBig();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Fetches the asset only while _asset is null and keeps whatever it gets, so repeated calls
    /// poll the same resource until IsLoaded turns true. Returns false both when the loader gives
    /// null, which is also logged, and while the asset is still loading.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVAdventureBig file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }
    
    /// <summary>
    /// Returns null when nIndex is not a loaded id; every Get method below builds on this and turns
    /// null into a false return.
    /// </summary>
    public Item GetItem(Int32 nIndex)
    {
        Item xResult;
        if (m_kItems.TryGetValue(nIndex, out xResult))
        {
            return xResult;
        }
        else
        {
            return null;
        }
    }
    /// <summary>
    /// Parses the whole asset into m_kItems. Row problems are logged with the file line before the
    /// access that would fail, since the exception that follows is reported only by its message.
    /// </summary>
    private void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVAdventureBig");
        }

        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // A non-text asset leaves the table empty and returns before the try block, so the finally
        // block does not run and _asset is not unloaded on this path.
        TextAsset textAsset = _asset.Asset as TextAsset;

        if (textAsset == null)
        {
            return;
        }

        // Decodes the raw bytes as UTF-8 into UTF-16 chars before the bit flip, so the flip works
        // per char rather than per byte.
        char[] tmpContent = Encoding.UTF8.GetChars(textAsset.bytes);

        int iii;
        for (iii = 0; iii < tmpContent.Length; iii++)
        {
            // Chars 0 and 255 pass through unchanged; every other char has its low eight bits
            // flipped, e.g. 'A' (65) becomes 190, and because XOR with 255 is its own inverse, 190
            // would turn back into 65.
            if (tmpContent[iii] == 255 || tmpContent[iii] == 0)
            {
                continue;
            }
            tmpContent[iii] = (char)(tmpContent[iii] ^ 255);
        }
        
        string content = new string(tmpContent);
        
        // Re-encodes the flipped text as UTF-8 and wraps it in a stream so StreamReader does the
        // line splitting, including CR LF line endings.
        byte[] bArr = Encoding.UTF8.GetBytes(content);
        MemoryStream memorystream = new MemoryStream(bArr);
        StreamReader streamreader = null;

        try
        {
            streamreader = new StreamReader(memorystream, Encoding.UTF8);
            // The first two lines are read and dropped; the third fixes nCollum, the column count
            // every data row is compared against.
            streamreader.ReadLine();
            streamreader.ReadLine();
            string strLine = streamreader.ReadLine();
            string[] strArr = CSVReader.SplitCsvLine(strLine);
            int nCollum = strArr.Length;
            strLine = streamreader.ReadLine();
            Int32 nCurrentLine = 4;
            while (strLine != null)
            {
                strArr = CSVReader.SplitCsvLine(strLine);
                // A mismatch is logged but the row is still parsed: extra columns are ignored, and
                // a short row throws IndexOutOfRangeException at its first missing column, which
                // ends the load.
                if (strArr.Length != nCollum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVAdventureBig: {1} != {2}", nCurrentLine, strArr.Length, nCollum));
                }
                Item kItem = new Item();

                // These per-column checks only log; none of them skips the row or returns, so the
                // indexing right after each one still runs.
                if (0 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                // An empty or non-numeric id cell throws FormatException here.
                kItem.id = System.Convert.ToInt32(strArr[0]);
                if (1 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                // Strings are trimmed, so a cell holding only spaces is stored as an empty string.
                kItem.strPrologue = strArr[1].Trim();
                if (2 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.strEnd = strArr[2].Trim();
                if (3 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.strRewardName1 = strArr[3].Trim();
                if (4 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.strMsgText1 = strArr[4].Trim();
                if (5 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.strRewardDesc1 = strArr[5].Trim();
                if (6 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.nRewardType1 = System.Convert.ToInt32(strArr[6]);
                if (7 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.nRewardValue1 = System.Convert.ToInt32(strArr[7]);
                if (8 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.nCalcValue1 = System.Convert.ToInt32(strArr[8]);
                if (9 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                // From here the same six-column pattern repeats for slots 2 to 5, each slot
                // starting six columns after the previous one.
                kItem.strRewardName2 = strArr[9].Trim();
                if (10 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.strMsgText2 = strArr[10].Trim();
                if (11 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.strRewardDesc2 = strArr[11].Trim();
                if (12 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.nRewardType2 = System.Convert.ToInt32(strArr[12]);
                if (13 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.nRewardValue2 = System.Convert.ToInt32(strArr[13]);
                if (14 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 15 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.nCalcValue2 = System.Convert.ToInt32(strArr[14]);
                if (15 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 16 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.strRewardName3 = strArr[15].Trim();
                if (16 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 17 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.strMsgText3 = strArr[16].Trim();
                if (17 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 18 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.strRewardDesc3 = strArr[17].Trim();
                if (18 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 19 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.nRewardType3 = System.Convert.ToInt32(strArr[18]);
                if (19 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 20 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.nRewardValue3 = System.Convert.ToInt32(strArr[19]);
                if (20 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 21 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.nCalcValue3 = System.Convert.ToInt32(strArr[20]);
                if (21 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 22 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.strRewardName4 = strArr[21].Trim();
                if (22 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 23 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.strMsgText4 = strArr[22].Trim();
                if (23 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 24 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.strRewardDesc4 = strArr[23].Trim();
                if (24 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 25 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.nRewardType4 = System.Convert.ToInt32(strArr[24]);
                if (25 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 26 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.nRewardValue4 = System.Convert.ToInt32(strArr[25]);
                if (26 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 27 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.nCalcValue4 = System.Convert.ToInt32(strArr[26]);
                if (27 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 28 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.strRewardName5 = strArr[27].Trim();
                if (28 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 29 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.strMsgText5 = strArr[28].Trim();
                if (29 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 30 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.strRewardDesc5 = strArr[29].Trim();
                if (30 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 31 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.nRewardType5 = System.Convert.ToInt32(strArr[30]);
                if (31 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 32 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.nRewardValue5 = System.Convert.ToInt32(strArr[31]);
                if (32 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 33 in Line {0} CSVAdventureBig", nCurrentLine));
                }
                kItem.nCalcValue5 = System.Convert.ToInt32(strArr[32]);
                // A repeated id is logged, then Dictionary.Add throws ArgumentException for it, so
                // that row and all rows after it are not loaded.
                if (m_kItems.ContainsKey(kItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVAdventureBig, line {1}", kItem.id, nCurrentLine));
                }
                m_kItems.Add(kItem.id, kItem);
                // Reading until ReadLine returns null picks up the last line whether or not the
                // file ends with a newline.
                strLine = streamreader.ReadLine();
                nCurrentLine += 1;

            }

            streamreader.Close();
            streamreader.Dispose();

        }
        catch (Exception e)
        {
            // Rows added before the failure stay in m_kItems, so after an error the table is
            // partial rather than empty.
            Debug.LogError("CSVAdventureBig load failed");
            Debug.LogError(e.Message);
            streamreader.Close();
            streamreader.Dispose();
        }
        finally
        {
            // Runs after success and after a caught failure: the asset is released and _asset
            // cleared, so a later IsAssetPreloaded call would fetch it again.
            _asset.Unload();
            _asset = null;
        }
    }

    /// <summary>
    /// Reports whether csvid is loaded and, if so, hands back that same id, which makes it a
    /// presence check.
    /// </summary>
    public bool Getd(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.id;
        return true;
    }
    
    /// <summary>
    /// Like every string getter here, returns false with string.Empty for a missing row; a loaded
    /// row can also hold an empty string, so test the return value, not the text.
    /// </summary>
    public bool GetPrologue(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strPrologue;
        return true;
    }
    
    public bool GetEnd(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strEnd;
        return true;
    }
    
    public bool GetRewardName1(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strRewardName1;
        return true;
    }
    
    public bool GetMsgText1(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strMsgText1;
        return true;
    }
    
    public bool GetRewardDesc1(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strRewardDesc1;
        return true;
    }
    
    /// <summary>
    /// Int32 getters return false with 0 for a missing row; 0 is also a valid parsed value, so only
    /// the return value tells the two cases apart.
    /// </summary>
    public bool GetRewardType1(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.nRewardType1;
        return true;
    }
    
    public bool GetRewardValue1(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.nRewardValue1;
        return true;
    }
    
    public bool GetCalcValue1(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.nCalcValue1;
        return true;
    }
    
    /// <summary>
    /// Slot 2 getters return what columns 9 to 14 held at load time; nothing is parsed again on
    /// each call.
    /// </summary>
    public bool GetRewardName2(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strRewardName2;
        return true;
    }
    
    public bool GetMsgText2(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strMsgText2;
        return true;
    }
    
    public bool GetRewardDesc2(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strRewardDesc2;
        return true;
    }
    
    public bool GetRewardType2(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.nRewardType2;
        return true;
    }
    
    public bool GetRewardValue2(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.nRewardValue2;
        return true;
    }
    
    public bool GetCalcValue2(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.nCalcValue2;
        return true;
    }
    
    /// <summary>
    /// Slot 3 getters, backed by columns 15 to 20.
    /// </summary>
    public bool GetRewardName3(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strRewardName3;
        return true;
    }
    
    public bool GetMsgText3(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strMsgText3;
        return true;
    }
    
    public bool GetRewardDesc3(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strRewardDesc3;
        return true;
    }
    
    public bool GetRewardType3(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.nRewardType3;
        return true;
    }
    
    public bool GetRewardValue3(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.nRewardValue3;
        return true;
    }
    
    public bool GetCalcValue3(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.nCalcValue3;
        return true;
    }
    
    /// <summary>
    /// Slot 4 getters, backed by columns 21 to 26.
    /// </summary>
    public bool GetRewardName4(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strRewardName4;
        return true;
    }
    
    public bool GetMsgText4(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strMsgText4;
        return true;
    }
    
    public bool GetRewardDesc4(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strRewardDesc4;
        return true;
    }
    
    public bool GetRewardType4(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.nRewardType4;
        return true;
    }
    
    public bool GetRewardValue4(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.nRewardValue4;
        return true;
    }
    
    public bool GetCalcValue4(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.nCalcValue4;
        return true;
    }
    
    /// <summary>
    /// Slot 5 getters, backed by columns 27 to 32, the last columns InitCSV reads.
    /// </summary>
    public bool GetRewardName5(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strRewardName5;
        return true;
    }
    
    public bool GetMsgText5(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strMsgText5;
        return true;
    }
    
    public bool GetRewardDesc5(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strRewardDesc5;
        return true;
    }
    
    public bool GetRewardType5(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.nRewardType5;
        return true;
    }
    
    public bool GetRewardValue5(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.nRewardValue5;
        return true;
    }
    
    /// <summary>
    /// Each getter does its own GetItem lookup, so reading several fields of one row through
    /// GetItem directly costs a single dictionary lookup.
    /// </summary>
    public bool GetCalcValue5(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.nCalcValue5;
        return true;
    }
    
}
