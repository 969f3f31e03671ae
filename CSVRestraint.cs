/*
 * Loads a table of integer ids, each with three float values, from a preloaded asset into m_kItems
 * and answers lookups by id. IsAssetPreloaded fetches the asset and holds it in the static _asset.
 * The first Instance call builds the single instance, whose constructor runs InitCSV to transform
 * and parse the text and then unload and clear _asset. IsAssetPreloaded must report true before
 * that first Instance call; otherwise the instance is cached with an empty table. The Get methods
 * wrap GetItem and return false with a zero value when the id is absent.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class  CSVRestraint
{
    public class Item
    {
        public int id;
        public float fRestraint0;
        public float fRestraint1;
        public float fRestraint2;
        public Item()
        {
        }
    }
    
    private const string  ASSET_PATH_NAME = "CSV/CSVRestraint";

    /// <summary>
    /// Filled once by InitCSV and keyed by id. It stays empty if loading was skipped, and it keeps
    /// the rows added before a row that failed.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    private static CSVRestraint ms_kInstance;
    /// <summary>
    /// Set by IsAssetPreloaded and read once by InitCSV, which unloads it and sets it back to null
    /// whatever the parse outcome.
    /// </summary>
    private static AssetResource _asset;

    private CSVRestraint()
    {
        InitCSV();
    }
    
    /// <summary>
    /// Creation is lazy and has no locking. Every later call returns the same instance even when
    /// its table is empty, because nothing runs InitCSV again.
    /// </summary>
    public static CSVRestraint Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVRestraint();
        }
        return ms_kInstance;
    }

    public static bool IsAssetPreloaded()
    {
        // A load is attempted only while _asset is null, so repeated calls reuse the held resource
        // until InitCSV releases it.
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null)
			{
				Debug.LogError("CSVRestraint file is missing, since it is null when IsAssetPreloaded! ");
			}
        }

        return _asset != null && _asset.IsLoaded;
    }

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
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVRestraint");
            return;
        }
        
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
        
        char[] csvBytesInString = Encoding.UTF8.GetChars(ta.bytes);

        for (int i = 0; i < csvBytesInString.Length; ++i)
        {
            // Chars equal to 0xFF or 0 are left unchanged. Every other char has its low eight bits
            // flipped by the XOR, so 0x41 becomes 0xBE, and applying the step twice restores the
            // input.
            if (csvBytesInString[i] == 0xFF || csvBytesInString[i] == 0)
            {
                continue;
            }
            csvBytesInString[i] = (char)(csvBytesInString[i] ^ (char)0xFF);
        }

        TextReader  myreader = null;
        string[] items = null;

        string temp = new string(csvBytesInString);
        // The transformed chars are encoded back to UTF-8 so that the StreamReader can split them
        // into lines.
        byte[]sjisbytes = Encoding.UTF8.GetBytes(temp);
        myreader = new StreamReader(new MemoryStream(sjisbytes), Encoding.UTF8);

        try
        {
            // read line1 and line2
            myreader.ReadLine();
            myreader.ReadLine();

            // The third line only sets the expected column count; its values are not stored.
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
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVRestraint: {1} != {2}", nLine, items.Length, columnNum));
                }
                Item item = new Item();

                // These length checks only log. Indexing past the end then throws, the catch logs
                // the message, and no further rows are read.
                if (0 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVRestraint", nLine));
                }
                item.id = Convert.ToInt32(items[0]);

                if (1 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVRestraint", nLine));
                }
                // The invariant culture means a dot is the decimal separator whatever the device
                // locale. Text that is not a number throws into the catch.
                item.fRestraint0 = float.Parse(items[1], CultureInfo.InvariantCulture);

                if (2 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVRestraint", nLine));
                }
                item.fRestraint1 = float.Parse(items[2], CultureInfo.InvariantCulture);

                if (3 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVRestraint", nLine));
                }
                item.fRestraint2 = float.Parse(items[3], CultureInfo.InvariantCulture);

                // After the duplicate is logged, Add throws, so the earlier row is kept and
                // loading stops at this line.
                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVRestraint, line {1}", item.id, nLine));
                }
                m_kItems.Add(item.id, item);

                strLine = myreader.ReadLine();
                ++nLine;
            }

            myreader.Close();
            myreader.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVRestraint load failed");
            Debug.LogError(e.Message);
            myreader.Close();
            myreader.Dispose();
        }
        finally
        {
            // This runs after success and after failure alike, so the asset is released after a
            // single parse attempt.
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
	public bool  GetRestraint0(int csvid,out float fValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue =  item.fRestraint0;
		return true;
	}
	public bool  GetRestraint1(int csvid,out float fValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue =  item.fRestraint1;
		return true;
	}
	public bool  GetRestraint2(int csvid,out float fValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue =  item.fRestraint2;
		return true;
	}
}
