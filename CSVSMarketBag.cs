using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

public class  CSVSMarketBag
{
    public class Item
    {
        /// <summary>
        /// The id column is the dictionary key. The other columns are stored as parsed and none are
        /// range-checked.
        /// </summary>
        public int id;
        public int nEntry;
        public int nItemID;
        public float fChance;
        public Item()
        {
        }
    }
    
    private const string  ASSET_PATH_NAME = "CSV/CSVSMarketBag";

    /// <summary>
    /// Keyed by id, so each id maps to exactly one row. A second row with the same id stops the
    /// load.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    private static CSVSMarketBag ms_kInstance;
    private static AssetResource _asset;

    private CSVSMarketBag()
    {
        InitCSV();
    }
    
    /// <summary>
    /// The parse happens once per process. An empty table from an early call is returned unchanged
    /// afterwards.
    /// </summary>
    public static CSVSMarketBag Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVSMarketBag();
        }
        return ms_kInstance;
    }

    public static bool IsAssetPreloaded()
    {
        // Without a held asset this tries a load each time it is called, and it returns true only
        // once that resource reports IsLoaded.
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null)
			{
				Debug.LogError("CSVSMarketBag file is missing, since it is null when IsAssetPreloaded! ");
			}
        }

        return _asset != null && _asset.IsLoaded;
    }

    /// <summary>
    /// Returns null for an unknown id. The Get methods turn that into false with a zero value.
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
    
    void   InitCSV()
    {
        if (_asset == null)
        {
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVSMarketBag");
            return;
        }
        
        // The resource exists but is not yet loaded, so parsing is skipped, the table stays empty
        // and _asset is kept.
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        TextAsset ta = _asset.Asset as TextAsset;
        if (ta == null)
        {
            return;
        }
        
        // The raw bytes are read as UTF-8 before each char is transformed.
        char[] csvBytesInString = Encoding.UTF8.GetChars(ta.bytes);

        for (int i = 0; i < csvBytesInString.Length; ++i)
        {
            // 0 and 0xFF pass through unchanged. Any other char is XORed with 0xFF, so 0x7F
            // becomes 0x80.
            if (csvBytesInString[i] == 0xFF || csvBytesInString[i] == 0)
            {
                continue;
            }
            csvBytesInString[i] = (char)(csvBytesInString[i] ^ (char)0xFF);
        }

        TextReader  myreader = null;
        string[] items = null;

        string temp = new string(csvBytesInString);
        // The transformed text is encoded back to UTF-8 bytes so that a StreamReader can read it
        // line by line.
        byte[]sjisbytes = Encoding.UTF8.GetBytes(temp);
        myreader = new StreamReader(new MemoryStream(sjisbytes), Encoding.UTF8);

        try
        {
            // read line1 and line2
            myreader.ReadLine();
            myreader.ReadLine();

            var strLine = myreader.ReadLine();
            items = CSVReader.SplitCsvLine(strLine);
            int columnNum = items.Length;

            strLine = myreader.ReadLine();
            int nLine = 4;
            while (strLine != null)
            {
                items = CSVReader.SplitCsvLine(strLine);
                if (items.Length != columnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVSMarketBag: {1} != {2}", nLine, items.Length, columnNum));
                }
                Item item = new Item();

                // These checks only log. A short row then throws on indexing, and the catch ends
                // the load.
                if (0 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVSMarketBag", nLine));
                }
                item.id = Convert.ToInt32(items[0]);

                if (1 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVSMarketBag", nLine));
                }
                // Convert.ToInt32 rejects text that is not an integer with an exception, which
                // stops the load at this row.
                item.nEntry = Convert.ToInt32(items[1]);

                if (2 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVSMarketBag", nLine));
                }
                item.nItemID = Convert.ToInt32(items[2]);

                if (3 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVSMarketBag", nLine));
                }
                // float.Parse uses the invariant culture; a parse failure ends the whole load
                // through the catch.
                item.fChance = float.Parse(items[3], System.Globalization.CultureInfo.InvariantCulture);

                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVSMarketBag, line {1}", item.id, nLine));
                }
                // Rows are added in file order until the end of the text or the first exception.
                m_kItems.Add(item.id, item);

                strLine = myreader.ReadLine();
                ++nLine;
            }

            // On success the reader is closed here; on failure the catch closes it. In both cases
            // the finally block then releases the asset.
            myreader.Close();
            myreader.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVSMarketBag load failed");
            Debug.LogError(e.Message);
            myreader.Close();
            myreader.Dispose();
        }
        finally
        {
            _asset.Unload();
            _asset = null;
        }
    }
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
	public bool  GetEntry(int csvid,out int nValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue =  item.nEntry;
		return true;
	}
	public bool  GetItemID(int csvid,out int nValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue =  item.nItemID;
		return true;
	}
	public bool  GetChance(int csvid,out float fValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		// The float is returned exactly as parsed, without any scaling.
		fValue =  item.fChance;
		return true;
	}
}
