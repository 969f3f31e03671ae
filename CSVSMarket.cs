/*
 * Loads the masked shop table from a text asset into an id-keyed dictionary and serves its fields
 * through getters. Callers poll IsAssetPreloaded until it returns true, then call Instance(),
 * whose private constructor runs InitCSV once. InitCSV unmasks the characters, skips two lines,
 * takes the third as the header width, and parses each later row into an Item before adding it to
 * m_kItems. The static _asset is shared by the preload and parse steps and is released and cleared
 * after parsing. Each Get* method wraps GetItem and returns false with a default value when the id
 * is unknown.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shop definitions. Four columns hold lists separated by '|' and are stored in fixed-size arrays;
/// each Max_*Index constant is the last valid index of its array.
/// </summary>
public class  CSVSMarket
{
    /// <summary>
    /// The loops use &lt;=, so each array holds its constant plus one slots (19 gives 20, matching
    /// new int[20]); the constants and the array sizes must change together.
    /// </summary>
    public static readonly int Max_nDropBagIndex = 20 - 1;
    public static readonly int Max_nCanBuyCountIndex = 20 - 1;
    public static readonly int Max_attRefreshClassIndex = 2 - 1;
    public static readonly int Max_attPriceCountIndex = 2 - 1;
    /// <summary>
    /// Each Item allocates its own zero-filled arrays, so list slots that a row does not supply
    /// read as 0 rather than as values from another row.
    /// </summary>
    public class Item
    {
        public int id;
        public string strRefreshTime;
        /// <summary>
        /// A short list leaves the trailing slots at 0, and entries past the 20th are ignored.
        /// </summary>
        public int[] nDropBag = new int[20];
        /// <summary>
        /// Filled from column 3 in the same way as nDropBag, with index j taking the j-th '|'
        /// value; nothing checks that the two lists have the same length.
        /// </summary>
        public int[] nCanBuyCount = new int[20];
        public string strName;
        public int nShowClass;
        public int nShowType;
        /// <summary>
        /// Only the first two '|' values are kept; with "3|5|7", the 7 is dropped.
        /// </summary>
        public int[] attRefreshClass = new int[2];
        /// <summary>
        /// Two slots filled from column 8; a cell of "100" gives {100, 0}.
        /// </summary>
        public int[] attPriceCount = new int[2];
        public int activityID;
        public float fDiscount;
        public int nShowItemList;
        public string strBackground;
        public string strActivityIcon;
        public Item()
        {
        }
    }
    
    private const string  ASSET_PATH_NAME = "CSV/CSVSMarket";

    /// <summary>
    /// Filled only by InitCSV; if the asset was not ready, the table stays empty for the life of
    /// the singleton, and if a row throws, it keeps only the rows before that row.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    private static CSVSMarket ms_kInstance;
    /// <summary>
    /// After InitCSV clears this field, a later IsAssetPreloaded call requests the asset again,
    /// even though the table is never rebuilt.
    /// </summary>
    private static AssetResource _asset;

    /// <summary>
    /// The constructor is private, so the table can only be built through Instance().
    /// </summary>
    private CSVSMarket()
    {
        InitCSV();
    }
    
    /// <summary>
    /// Lazy singleton with no locking; call only after IsAssetPreloaded() returns true.
    /// </summary>
    public static CSVSMarket Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVSMarket();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// A new load is requested only while _asset is null, and the method returns true only once the
    /// loader reports IsLoaded; a null result is logged and is requested again on the next call.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null)
			{
				Debug.LogError("CSVSMarket file is missing, since it is null when IsAssetPreloaded! ");
			}
        }

        return _asset != null && _asset.IsLoaded;
    }

    /// <summary>
    /// Returns the stored Item reference itself, so any change a caller makes to its fields or
    /// arrays shows up in every later lookup.
    /// </summary>
    public Item GetItem(int nIndex)
    {
        Item kItem;
        if (m_kItems.TryGetValue(nIndex, out kItem))
        {
            return kItem;
        }
        return null;
    }
    
    /// <summary>
    /// The three early returns skip the try/finally, so in those cases the table stays empty and
    /// _asset is not unloaded or cleared.
    /// </summary>
    void   InitCSV()
    {
        if (_asset == null)
        {
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVSMarket");
            return;
        }
        
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // The 'as' cast yields null for a non-text asset, and that case returns without logging
        // anything.
        TextAsset ta = _asset.Asset as TextAsset;
        if (ta == null)
        {
            return;
        }
        
        // Decode first, then XOR with 0xFF, skipping characters that are 0 or 0xFF.
        char[] csvBytesInString = Encoding.UTF8.GetChars(ta.bytes);

        for (int i = 0; i < csvBytesInString.Length; ++i)
        {
            if (csvBytesInString[i] == 0xFF || csvBytesInString[i] == 0)
            {
                continue;
            }
            csvBytesInString[i] = (char)(csvBytesInString[i] ^ (char)0xFF);
        }

        TextReader  myreader = null;
        string[] items = null;

        string temp = new string(csvBytesInString);
        // The rebuilt string is re-encoded only so StreamReader can split it; ReadLine accepts \n,
        // \r\n or \r as line endings.
        byte[]sjisbytes = Encoding.UTF8.GetBytes(temp);
        myreader = new StreamReader(new MemoryStream(sjisbytes), Encoding.UTF8);

        try
        {
            // read line1 and line2
            myreader.ReadLine();
            // Skip two lines; the third is the header whose width sets the expected column count.
            myreader.ReadLine();

            var strLine = myreader.ReadLine();
            items = CSVReader.SplitCsvLine(strLine);
            int columnNum = items.Length;

            strLine = myreader.ReadLine();
            // Starts at 4 because three lines have already been read; it is used only in log
            // messages.
            int nLine = 4;
            while (strLine != null)
            {
                items = CSVReader.SplitCsvLine(strLine);
                if (items.Length != columnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVSMarket: {1} != {2}", nLine, items.Length, columnNum));
                }
                Item item = new Item();

                // Each bounds check only logs: the indexing that follows still throws on a short
                // row, and the catch then ends the whole load.
                if (0 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVSMarket", nLine));
                }
                // Convert.ToInt32 accepts surrounding whitespace but throws FormatException on
                // empty or non-numeric text, which stops the load at this row.
                item.id = Convert.ToInt32(items[0]);

                if (1 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVSMarket", nLine));
                }
                // Only trimmed, never parsed as a time, so any text is accepted here.
                item.strRefreshTime = items[1].Trim();
                if (2 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVSMarket", nLine));
                }
                // An empty cell splits into a single empty string, and Convert.ToInt32 throws on
                // it, which ends the load. The cell must hold at least one number.
                string[] strs_nDropBag = items[2].Trim().Split('|');
                // The index bound comes first, so the array is never written past slot 19.
                for (int j = 0; j <= Max_nDropBagIndex && j < strs_nDropBag.Length; ++j)
                {
                    item.nDropBag[j] = Convert.ToInt32(strs_nDropBag[j]);
                }
                if (3 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVSMarket", nLine));
                }
                // Has the same rules as nDropBag: a trailing separator such as "5|" yields an
                // empty last piece, and converting that piece throws.
                string[] strs_nCanBuyCount = items[3].Trim().Split('|');
                for (int j = 0; j <= Max_nCanBuyCountIndex && j < strs_nCanBuyCount.Length; ++j)
                {
                    item.nCanBuyCount[j] = Convert.ToInt32(strs_nCanBuyCount[j]);
                }
                if (4 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVSMarket", nLine));
                }
                item.strName = items[4].Trim();

                if (5 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVSMarket", nLine));
                }
                // Integer cells are not trimmed first; Convert.ToInt32 tolerates surrounding
                // spaces anyway.
                item.nShowClass = Convert.ToInt32(items[5]);

                if (6 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVSMarket", nLine));
                }
                item.nShowType = Convert.ToInt32(items[6]);

                if (7 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVSMarket", nLine));
                }
                // At most two values are read into attRefreshClass; any extra are ignored.
                string[] strs_attRefreshClass = items[7].Trim().Split('|');
                for (int j = 0; j <= Max_attRefreshClassIndex && j < strs_attRefreshClass.Length; ++j)
                {
                    item.attRefreshClass[j] = Convert.ToInt32(strs_attRefreshClass[j]);
                }
                if (8 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVSMarket", nLine));
                }
                // Split on '|' and capped at two values by Max_attPriceCountIndex, in the same way
                // as attRefreshClass.
                string[] strs_attPriceCount = items[8].Trim().Split('|');
                for (int j = 0; j <= Max_attPriceCountIndex && j < strs_attPriceCount.Length; ++j)
                {
                    item.attPriceCount[j] = Convert.ToInt32(strs_attPriceCount[j]);
                }
                if (9 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVSMarket", nLine));
                }
                item.activityID = Convert.ToInt32(items[9]);

                if (10 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVSMarket", nLine));
                }
                // float.Parse uses the invariant culture, so the decimal separator is always '.'
                // whatever the device culture.
                item.fDiscount = float.Parse(items[10], System.Globalization.CultureInfo.InvariantCulture);

                if (11 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVSMarket", nLine));
                }
                // Unlike the '|' list columns, this is a single integer, so a cell such as "1|2"
                // throws here.
                item.nShowItemList = Convert.ToInt32(items[11]);

                if (12 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVSMarket", nLine));
                }
                item.strBackground = items[12].Trim();

                if (13 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVSMarket", nLine));
                }
                item.strActivityIcon = items[13].Trim();

                // This check only adds a log line that carries the row number; it does not prevent
                // the throw from Add.
                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVSMarket, line {1}", item.id, nLine));
                }
                // A duplicate id is logged and then Add throws, so loading stops at that row.
                m_kItems.Add(item.id, item);

                // ReadLine returns "" for a blank line, not null, so only the end of the stream
                // ends the loop; a blank line in the middle is parsed like any other row.
                strLine = myreader.ReadLine();
                ++nLine;
            }

            myreader.Close();
            myreader.Dispose();
        }
        catch (Exception e)
        {
            // Rows added before the failing row stay in m_kItems, and the singleton is still
            // created with that partial table.
            Debug.LogError("CSVSMarket load failed");
            Debug.LogError(e.Message);
            // myreader is assigned before the try, so it is never null here.
            myreader.Close();
            myreader.Dispose();
        }
        finally
        {
            // Always releases the asset, whether parsing succeeded or not.
            _asset.Unload();
            _asset = null;
        }
    }
	/// <summary>
	/// Returns the id that was passed in, so in practice it only reports whether the row exists.
	/// </summary>
	public bool  Getd(int csvid,out int nValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue =  item.id;
		return true;
	}
	/// <summary>
	/// A missing id gives string.Empty; a found row always holds a trimmed, non-null string, so the
	/// return value is the only way to tell the two apart.
	/// </summary>
	public bool  GetRefreshTime(int csvid,out string strValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue =  item.strRefreshTime;
		return true;
	}
	public bool  GetName(int csvid,out string strValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue =  item.strName;
		return true;
	}
	public bool  GetShowClass(int csvid,out int nValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue =  item.nShowClass;
		return true;
	}
	public bool  GetShowType(int csvid,out int nValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue =  item.nShowType;
		return true;
	}
	/// <summary>
	/// Returns activityID, or 0 and false when the id is missing.
	/// </summary>
	public bool  GetctivityID(int csvid,out int nValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue =  item.activityID;
		return true;
	}
	/// <summary>
	/// The discount is returned exactly as parsed, with no range check; a missing id yields 0f, so
	/// callers must check the bool to tell it from a real 0.
	/// </summary>
	public bool  GetDiscount(int csvid,out float fValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue =  item.fDiscount;
		return true;
	}
	public bool  GetShowItemList(int csvid,out int nValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue =  item.nShowItemList;
		return true;
	}
	public bool  GetBackground(int csvid,out string strValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue =  item.strBackground;
		return true;
	}
	/// <summary>
	/// Like GetBackground, this returns trimmed text taken from the row, or string.Empty with false
	/// when the id is unknown.
	/// </summary>
	public bool  GetActivityIcon(int csvid,out string strValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue =  item.strActivityIcon;
		return true;
	}
}
