/*
 * Loads a table of activity rows from a text asset into memory once and serves lookups by integer
 * id. IsAssetPreloaded fetches the asset through AssetLoader and holds it in a static field. The
 * first call to Instance builds the singleton, and its constructor runs InitCSV on that asset: it
 * inverts each character with XOR, parses each data row into an Item, and then unloads the asset.
 * IsAssetPreloaded must therefore succeed before the first Instance call, or the table stays
 * empty. The Get methods all go through GetItem and report a miss by returning false with a zero
 * or empty default.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Object = UnityEngine.Object;

// Do NOT modify souce code here.
// Any change of parameters should be done through the corresponding csv file.
public class CSVActivity
{
    /// <summary>
    /// Path passed to TryLoadExternalAsset. The table name in the log messages is a separate
    /// literal, so changing this path does not change them.
    /// </summary>
    private const string ASSET_PATH_NAME = "CSV/CSVActivity";

    /// <summary>
    /// Set on the first Instance call and never reset, so a load that failed or came up empty is
    /// not retried while the program runs.
    /// </summary>
    private static CSVActivity ms_kInstance = null;

    /// <summary>
    /// Set by IsAssetPreloaded and read by InitCSV, whose finally block unloads it and sets it back
    /// to null.
    /// </summary>
    private static AssetResource _asset = null;

    /// <summary>
    /// Rows keyed by the value of their first column. The field is public, so code outside this
    /// class can add or remove rows after loading.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    /// <summary>
    /// Private, so instances come only from Instance. Parsing happens here, once, using whatever
    /// _asset holds at that moment.
    /// </summary>
    private CSVActivity()
    {
        InitCSV();
    }

    /// <summary>
    /// Builds the table on the first call and returns the same object afterwards. If _asset is null
    /// or unloaded at that first call, InitCSV only logs, and the cached instance keeps an empty
    /// m_kItems.
    /// </summary>
    public static CSVActivity Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVActivity();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Returns true only when an asset is held and reports IsLoaded. If none is held, it tries one
    /// load. A failed load is logged and leaves _asset null, so the next call tries again. After
    /// InitCSV has run, _asset is null again, so a later call loads the asset anew even though the
    /// table is already built.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                UnityEngine.Debug.LogError("CSVActivity file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return (_asset != null && _asset.IsLoaded);
    }
    /// <summary>
    /// Returns null for an unknown id instead of throwing. Every field getter below uses this null
    /// as its miss signal.
    /// </summary>
    public Item GetItem(int nIndex)
    {
        Item tItem;
        if (m_kItems.TryGetValue(nIndex, out tItem)) return tItem;
        return null;
    }
    /// <summary>
    /// Parses the held asset into m_kItems and then releases it. The first two guards return before
    /// the try, so on those paths nothing is unloaded and the table stays empty.
    /// </summary>
    private void InitCSV()
    {
        if (_asset == null)
        {
            UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain " + "CSVActivity");
            return;
        }
        if (!_asset.IsLoaded)
        {
            UnityEngine.Debug.LogError(
                " This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // If the asset is not a TextAsset, this returns before the try block, so the finally below
        // does not run and _asset is still held.
        UnityEngine.TextAsset textAsset = _asset.Asset as UnityEngine.TextAsset;
        if (textAsset == null)
            return;

        // Decodes the raw bytes as UTF-8 first, so the inversion below works on characters rather
        // than on bytes.
        char[] chars = Encoding.UTF8.GetChars(textAsset.bytes);
        for (int i = 0; i < chars.Length; i++)
        {
            // Characters 0 and 0xFF are left as they are, because flipping one would turn it into
            // the other. Every other character has its low eight bits inverted: for example 0x41
            // becomes 0xBE, and 0x0141 becomes 0x01BE.
            if (chars[i] == 0xff || chars[i] == 0)
            {
                continue;
            }
            chars[i] ^= (char)(0xff);
        }
        string parseData = new string(chars);

        // Re-encodes the restored text as UTF-8 so that StreamReader can split it into lines.
        byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(parseData);
        MemoryStream stream = new MemoryStream(byteArray);

        StreamReader s_r = null;
        try
        {
            s_r = new StreamReader(stream, System.Text.Encoding.UTF8);

            //Skip the first two lines; the third holds the column headers.
            s_r.ReadLine();
            s_r.ReadLine();
            // The number of fields in the header line becomes the count that each data row is
            // checked against.
            String textTemp = s_r.ReadLine();
            string[] strValues = CSVReader.SplitCsvLine(textTemp);
            int columnNumTemp = strValues.Length;
            textTemp = s_r.ReadLine();
            int nLine = 4;
            while (textTemp != null)//Read by lines.
            {
                strValues = CSVReader.SplitCsvLine(textTemp);

                // A mismatch is only logged and the row is still parsed. Extra columns are
                // ignored, and a short row fails when a missing index is read below.
                if (strValues.Length != columnNumTemp)
                {
                    UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of {1}: {2} != {3}", nLine, "CSVActivity", strValues.Length, columnNumTemp));
                }

                Item tItem = new Item();
                // Each column check only logs, and the index read that follows still runs. A short
                // row therefore throws IndexOutOfRangeException, which the catch logs. That ends
                // the load, keeping only the rows added before it.
                if (0 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} " + "CSVActivity", nLine));
                }
                // Convert.ToInt32 throws FormatException for non-numeric text and
                // OverflowException for values outside the int range. Either one ends the load
                // through the catch below.
                tItem.id = Convert.ToInt32(strValues[0]);
                if (1 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.nType = Convert.ToInt32(strValues[1]);
                if (2 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.nSortID = Convert.ToInt32(strValues[2]);
                if (3 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 4 in Line {0} " + "CSVActivity", nLine));
                }
                // Text columns are trimmed but numeric ones are not; Convert.ToInt32 already
                // accepts surrounding whitespace.
                tItem.strOpenTime = strValues[3].Trim();
                if (4 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 5 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.iHoldTime = Convert.ToInt32(strValues[4]);
                if (5 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 6 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.strCloseTime = strValues[5].Trim();
                // The column at index 6 is length-checked but never read, so Item.bCacheData is
                // not set here and keeps its default of false.
                if (6 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 7 in Line {0} " + "CSVActivity", nLine));
                }
                if (7 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 8 in Line {0} " + "CSVActivity", nLine));
                }
                // Read and trimmed as text, not parsed as a number.
                tItem.strServerID = strValues[7].Trim();
                if (8 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 9 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.strMiniPic = strValues[8].Trim();
                if (9 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 10 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.strGBBasePic = strValues[9].Trim();
                if (10 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 11 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.strGBDynamicPic = strValues[10].Trim();
                if (11 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 12 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.strIcon = strValues[11].Trim();
                if (12 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 13 in Line {0} " + "CSVActivity", nLine));
                }
                // Parsed as an int like the other numeric columns; no range or sign check is made
                // here.
                tItem.nZhanLiLimited = Convert.ToInt32(strValues[12]);
                if (13 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 14 in Line {0} " + "CSVActivity", nLine));
                }
                // nParam1 through nParam10 come from indices 13 through 22, in order.
                tItem.nParam1 = Convert.ToInt32(strValues[13]);
                if (14 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 15 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.nParam2 = Convert.ToInt32(strValues[14]);
                if (15 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 16 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.nParam3 = Convert.ToInt32(strValues[15]);
                if (16 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 17 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.nParam4 = Convert.ToInt32(strValues[16]);
                if (17 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 18 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.nParam5 = Convert.ToInt32(strValues[17]);
                if (18 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 19 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.nParam6 = Convert.ToInt32(strValues[18]);
                if (19 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 20 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.nParam7 = Convert.ToInt32(strValues[19]);
                if (20 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 21 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.nParam8 = Convert.ToInt32(strValues[20]);
                if (21 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 22 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.nParam9 = Convert.ToInt32(strValues[21]);
                if (22 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 23 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.nParam10 = Convert.ToInt32(strValues[22]);
                if (23 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 24 in Line {0} " + "CSVActivity", nLine));
                }
                // The three default text columns at indices 23 to 25 are stored as trimmed text.
                tItem.strDefaultTimeDes = strValues[23].Trim();
                if (24 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 25 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.strDefaultTitle = strValues[24].Trim();
                if (25 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 26 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.strDefaultDes = strValues[25].Trim();

                if (26 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 27 in Line {0} " + "CSVActivity", nLine));
                }
                // strParam1 through strParam5 come from indices 26 through 30, so a complete row
                // needs at least 31 columns.
                tItem.strParam1 = strValues[26].Trim();
                if (27 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 28 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.strParam2 = strValues[27].Trim();
                if (28 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 29 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.strParam3 = strValues[28].Trim();
                if (29 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 30 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.strParam4 = strValues[29].Trim();
                if (30 >= strValues.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 31 in Line {0} " + "CSVActivity", nLine));
                }
                tItem.strParam5 = strValues[30].Trim();

                // A repeated id is logged, and then Dictionary.Add throws ArgumentException, which
                // the catch turns into the end of the load. The earlier row with that id is the
                // one kept.
                if (m_kItems.ContainsKey(tItem.id))
                {
                    UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVActivity, line {1}",tItem.id, nLine));
                }
                m_kItems.Add(tItem.id, tItem);

                // ReadLine returns null at the end of the text, which ends the loop.
                textTemp = s_r.ReadLine();
                nLine++;
            }
            // Closes the reader on the success path. The finally block still runs after this to
            // release the asset.
            s_r.Close(); s_r.Dispose();
        }
        catch (Exception e)
        {
            // Only the message is logged, not the stack trace. Rows added before the failing line
            // stay in m_kItems.
            UnityEngine.Debug.LogError("CSVActivity load failed");
            UnityEngine.Debug.LogError(e.Message);
            s_r.Close(); s_r.Dispose();
        }
        finally 
        {
            // Runs on both success and failure once the try is entered. After this,
            // IsAssetPreloaded will load the asset again if it is called.
            _asset.Unload();
            _asset = null;
        }
    }
    
    /// <summary>
    /// One parsed row. Each field is filled from the column at the matching position in InitCSV,
    /// except bCacheData, which InitCSV does not set.
    /// </summary>
    public class Item
    {
        public int id;
        public int nType;
        public int nSortID;
        public string strOpenTime;
        public int iHoldTime;
        public string strCloseTime;
        public bool bCacheData;
        public string strServerID;
        public string strMiniPic;
        public string strGBBasePic;
        public string strGBDynamicPic;
        public string strIcon;
        public int nZhanLiLimited;
        public int nParam1;
        public int nParam2;
        public int nParam3;
        public int nParam4;
        public int nParam5;
        public int nParam6;
        public int nParam7;
        public int nParam8;
        public int nParam9;
        public int nParam10;
        public string strDefaultTimeDes;
        public string strDefaultTitle;
        public string strDefaultDes;
        public string strParam1;
        public string strParam2;
        public string strParam3;
        public string strParam4;
        public string strParam5;
    }


    /// <summary>
    /// Rows are keyed by their id, so a hit always writes csvid itself. The returned bool is what
    /// shows whether the row exists.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = tItem.id;
        return true;
    }
    /// <summary>
    /// An overload beside object.GetType(), picked only when called with an int and an out int. A
    /// miss writes 0.
    /// </summary>
    public bool GetType(int csvid, out int nValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = tItem.nType;
        return true;
    }
    public bool GetSortID(int csvid, out int nValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = tItem.nSortID;
        return true;
    }
    /// <summary>
    /// On a miss, the string getters write string.Empty rather than null. On a hit, they write the
    /// trimmed column text.
    /// </summary>
    public bool GetOpenTime(int csvid, out string strValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = tItem.strOpenTime;
        return true;
    }
    /// <summary>
    /// A miss writes 0, which a caller cannot tell apart from a stored 0 without checking the
    /// returned bool.
    /// </summary>
    public bool GetHoldTime(int csvid, out int nValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = tItem.iHoldTime;
        return true;
    }
    public bool GetCloseTime(int csvid, out string strValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = tItem.strCloseTime;
        return true;
    }
    public bool GetServerID(int csvid, out string strValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = tItem.strServerID;
        return true;
    }
    public bool GetMiniPic(int csvid, out string strValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = tItem.strMiniPic;
        return true;
    }
    public bool GetGBBasePic(int csvid, out string strValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = tItem.strGBBasePic;
        return true;
    }
    public bool GetGBDynamicPic(int csvid, out string strValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = tItem.strGBDynamicPic;
        return true;
    }
    public bool GetIcon(int csvid, out string strValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = tItem.strIcon;
        return true;
    }
    /// <summary>
    /// Returns the integer from the column at index 12. A miss writes 0 and returns false.
    /// </summary>
    public bool GetZhanLiLimited(int csvid, out int nValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = tItem.nZhanLiLimited;
        return true;
    }
    /// <summary>
    /// The integer getters GetParam1 to GetParam5 share their names with the string getters below.
    /// The compiler picks between them by the type of the out argument.
    /// </summary>
    public bool GetParam1(int csvid, out int nValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = tItem.nParam1;
        return true;
    }
    public bool GetParam2(int csvid, out int nValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = tItem.nParam2;
        return true;
    }
    public bool GetParam3(int csvid, out int nValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = tItem.nParam3;
        return true;
    }
    public bool GetParam4(int csvid, out int nValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = tItem.nParam4;
        return true;
    }
    public bool GetParam5(int csvid, out int nValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = tItem.nParam5;
        return true;
    }
    public bool GetParam6(int csvid, out int nValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = tItem.nParam6;
        return true;
    }
    public bool GetParam7(int csvid, out int nValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = tItem.nParam7;
        return true;
    }
    public bool GetParam8(int csvid, out int nValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = tItem.nParam8;
        return true;
    }
    public bool GetParam9(int csvid, out int nValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = tItem.nParam9;
        return true;
    }
    /// <summary>
    /// Returns nParam10, the integer at index 22. There is no string overload for this name.
    /// </summary>
    public bool GetParam10(int csvid, out int nValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = tItem.nParam10;
        return true;
    }
    /// <summary>
    /// Returns the trimmed text at index 23, or string.Empty on a miss.
    /// </summary>
    public bool GetDefaultTimeDes(int csvid, out string strValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = tItem.strDefaultTimeDes;
        return true;
    }
    public bool GetDefaultTitle(int csvid, out string strValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = tItem.strDefaultTitle;
        return true;
    }
    public bool GetDefaultDes(int csvid, out string strValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = tItem.strDefaultDes;
        return true;
    }
    /// <summary>
    /// The string form of GetParam1, returning strParam1 (index 26). Calling it with an out string
    /// variable selects this overload.
    /// </summary>
    public bool GetParam1(int csvid, out string strValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = tItem.strParam1;
        return true;
    }
    public bool GetParam2(int csvid, out string strValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = tItem.strParam2;
        return true;
    }
    public bool GetParam3(int csvid, out string strValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = tItem.strParam3;
        return true;
    }
    public bool GetParam4(int csvid, out string strValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = tItem.strParam4;
        return true;
    }
    /// <summary>
    /// Returns strParam5, the last column read from each row (index 30).
    /// </summary>
    public bool GetParam5(int csvid, out string strValue)
    {
        Item tItem = GetItem(csvid);
        if (tItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = tItem.strParam5;
        return true;
    }
}

//end of file
