/*
 * Loads a table of product-unit rows from a CSV text asset into an id-keyed dictionary and serves
 * per-column lookups on it. IsAssetPreloaded fetches the asset through AssetLoader into the shared
 * static _asset. The first Instance() call then runs the private constructor, whose InitCSV
 * reverses a character XOR, parses the rows into Item objects, and finally unloads and clears
 * _asset. Because InitCSV reads _asset, IsAssetPreloaded has to have succeeded before the first
 * Instance() call. Every Get accessor goes through GetItem and uses its bool result to report
 * whether the id was present.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;


public class CSVResProductUnit
{
    /// <summary>
    /// One parsed data row, filled strictly by column position rather than by header name. Columns
    /// 0 to 6 hold id, strName, nNeedLevel, nNeedTaskID and the unsuffixed
    /// nCardSoul/nMoney/nPayMode triple. Suffix k (1 to 10) occupies columns 4+3k to 6+3k, so
    /// nCardSoul3, nMoney3 and nPayMode3 come from columns 13, 14 and 15, and a row needs 37
    /// columns in all.
    /// </summary>
    public class Item
    {
        public int id;
        public string strName;
        public int nNeedLevel;
        public int nNeedTaskID;
        public int nCardSoul;
        public int nMoney;
        public int nPayMode;
        public int nCardSoul1;
        public int nMoney1;
        public int nPayMode1;
        public int nCardSoul2;
        public int nMoney2;
        public int nPayMode2;
        public int nCardSoul3;
        public int nMoney3;
        public int nPayMode3;
        public int nCardSoul4;
        public int nMoney4;
        public int nPayMode4;
        public int nCardSoul5;
        public int nMoney5;
        public int nPayMode5;
        public int nCardSoul6;
        public int nMoney6;
        public int nPayMode6;
        public int nCardSoul7;
        public int nMoney7;
        public int nPayMode7;
        public int nCardSoul8;
        public int nMoney8;
        public int nPayMode8;
        public int nCardSoul9;
        public int nMoney9;
        public int nPayMode9;
        public int nCardSoul10;
        public int nMoney10;
        public int nPayMode10;
    }

    /// <summary>
    /// Path handed to AssetLoader.TryLoadExternalAsset; the asset it names must hold a TextAsset,
    /// or InitCSV parses nothing.
    /// </summary>
    private const string ASSET_PATH_NAME = "CSV/CSVResProductUnit";
    //singleton
    private static CSVResProductUnit ms_kInstance;
	
	/// <summary>
	/// Rows keyed by the id column, filled once in the constructor in file order; an id can appear
	/// only once, because Add rejects a repeated key.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	/// <summary>
	/// Shared between IsAssetPreloaded, which loads it, and InitCSV, which consumes it and sets it
	/// back to null in its finally block, so it holds a value only between preloading and the end
	/// of the parse.
	/// </summary>
	private static AssetResource _asset = null;

    /// <summary>
    /// Private so that the only instance is the one Instance() creates, and parsing happens here
    /// exactly once.
    /// </summary>
    private CSVResProductUnit()
    {
        InitCSV();
    }

    /// <summary>
    /// Lazily creates the single instance on the first call; that first call is when the CSV is
    /// parsed, so it must follow a successful IsAssetPreloaded.
    /// </summary>
    static public CSVResProductUnit Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVResProductUnit();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Requests the asset only while _asset is null, so repeated calls before parsing reuse the
    /// same AssetResource. Returns true only when an asset was obtained and reports IsLoaded; a
    /// missing asset is logged and yields false. After InitCSV has cleared _asset, a later call
    /// requests the asset again.
    /// </summary>
    static public bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVResProductUnit file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }

    /// <summary>
    /// Returns the row for the id, or null when it is absent; every Get accessor below turns this
    /// null into a false result.
    /// </summary>
    public Item GetItem(int nIndex)
	{
		Item item;
		if (this.m_kItems.TryGetValue(nIndex, out item))
		{
			return item;
		}
		else
		{
			return null;
		}
	}

    /// <summary>
    /// Turns the preloaded text asset into Item rows: undo the XOR on the decoded characters,
    /// re-encode them to UTF-8 so StreamReader can split lines, skip two lines, take the third
    /// line's field count as the expected width, then parse each further line into m_kItems. The
    /// early returns for an unloaded asset or a non-text asset happen before the try, so _asset is
    /// left in place in those cases.
    /// </summary>
    private void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVResProductUnit");
        }

        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // The as-cast yields null for a non-text asset, and the method then returns with m_kItems
        // empty.
        TextAsset ta = _asset.Asset as TextAsset;

        if (ta == null)
        {
            return;
        }

        //xor 255
        char[] charArray = Encoding.UTF8.GetChars(ta.bytes);
        // XOR with 255 flips the low eight bits of each char, so 'A' (65) becomes 190, and 190
        // becomes 65 again. Chars 0 and 255 are left as they are instead of being swapped into
        // each other.
        for (int i = 0; i < charArray.Length; i++)
        {
            if (charArray[i] == 255 || charArray[i] == 0)
                continue;

            charArray[i] ^= (char)255;
        }

        // The restored characters are encoded back to UTF-8 bytes only to feed a MemoryStream, so
        // the rows can be read line by line through StreamReader.
        string text = new string(charArray);
        var pattern = Encoding.UTF8.GetBytes(text);
        MemoryStream stream = new MemoryStream(pattern);
        StreamReader streamReader = null;

        try
        {
            streamReader = new StreamReader(stream, System.Text.Encoding.UTF8);
            // The first two lines are discarded unread; the third line, read next, sets the column
            // count that every data row is compared against.
            streamReader.ReadLine();
            streamReader.ReadLine();

            string line = streamReader.ReadLine();
            string[] splitStr = CSVReader.SplitCsvLine(line);
            int nFirstColumnNum = splitStr.Length;

            line = streamReader.ReadLine();
            int nRowNum = 4;
            while (line != null)
            {
                splitStr = CSVReader.SplitCsvLine(line);
                // A width mismatch is only logged. A short row then throws
                // IndexOutOfRangeException at its first missing column, which ends the whole load
                // in the catch block; extra columns are ignored.
                if (splitStr.Length != nFirstColumnNum)
                {
                    Debug.LogError(String.Format("ColumnNum is not equal in line {0} of CSVResProductUnit: {1} != {2}",
                        nRowNum, splitStr.Length, nFirstColumnNum));
                }

                Item tmpItem = new Item();

				// Each column check only logs before the index is read, so it names the missing
				// column but does not prevent the exception that follows. Convert.ToInt32 throws
				// FormatException on empty or non-numeric text, which also ends the load.
				if (0 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 1 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.id = Convert.ToInt32(splitStr[0]);
				if (1 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 2 in Line {0} CSVResProductUnit", nRowNum));
				// Only this string column is trimmed; the integer columns go to Convert.ToInt32
				// exactly as split.
				tmpItem.strName = splitStr[1].Trim();
				if (2 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 3 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nNeedLevel = Convert.ToInt32(splitStr[2]);
				if (3 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 4 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nNeedTaskID = Convert.ToInt32(splitStr[3]);
				if (4 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 5 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nCardSoul = Convert.ToInt32(splitStr[4]);
				if (5 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 6 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nMoney = Convert.ToInt32(splitStr[5]);
				if (6 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 7 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nPayMode = Convert.ToInt32(splitStr[6]);
				if (7 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 8 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nCardSoul1 = Convert.ToInt32(splitStr[7]);
				if (8 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 9 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nMoney1 = Convert.ToInt32(splitStr[8]);
				if (9 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 10 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nPayMode1 = Convert.ToInt32(splitStr[9]);
				if (10 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 11 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nCardSoul2 = Convert.ToInt32(splitStr[10]);
				if (11 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 12 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nMoney2 = Convert.ToInt32(splitStr[11]);
				if (12 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 13 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nPayMode2 = Convert.ToInt32(splitStr[12]);
				if (13 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 14 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nCardSoul3 = Convert.ToInt32(splitStr[13]);
				if (14 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 15 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nMoney3 = Convert.ToInt32(splitStr[14]);
				if (15 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 16 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nPayMode3 = Convert.ToInt32(splitStr[15]);
				if (16 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 17 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nCardSoul4 = Convert.ToInt32(splitStr[16]);
				if (17 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 18 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nMoney4 = Convert.ToInt32(splitStr[17]);
				if (18 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 19 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nPayMode4 = Convert.ToInt32(splitStr[18]);
				if (19 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 20 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nCardSoul5 = Convert.ToInt32(splitStr[19]);
				if (20 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 21 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nMoney5 = Convert.ToInt32(splitStr[20]);
				if (21 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 22 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nPayMode5 = Convert.ToInt32(splitStr[21]);
				if (22 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 23 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nCardSoul6 = Convert.ToInt32(splitStr[22]);
				if (23 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 24 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nMoney6 = Convert.ToInt32(splitStr[23]);
				if (24 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 25 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nPayMode6 = Convert.ToInt32(splitStr[24]);
				if (25 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 26 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nCardSoul7 = Convert.ToInt32(splitStr[25]);
				if (26 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 27 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nMoney7 = Convert.ToInt32(splitStr[26]);
				if (27 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 28 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nPayMode7 = Convert.ToInt32(splitStr[27]);
				if (28 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 29 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nCardSoul8 = Convert.ToInt32(splitStr[28]);
				if (29 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 30 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nMoney8 = Convert.ToInt32(splitStr[29]);
				if (30 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 31 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nPayMode8 = Convert.ToInt32(splitStr[30]);
				if (31 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 32 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nCardSoul9 = Convert.ToInt32(splitStr[31]);
				if (32 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 33 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nMoney9 = Convert.ToInt32(splitStr[32]);
				if (33 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 34 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nPayMode9 = Convert.ToInt32(splitStr[33]);
				if (34 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 35 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nCardSoul10 = Convert.ToInt32(splitStr[34]);
				if (35 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 36 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nMoney10 = Convert.ToInt32(splitStr[35]);
				if (36 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 37 in Line {0} CSVResProductUnit", nRowNum));
				tmpItem.nPayMode10 = Convert.ToInt32(splitStr[36]);
				

				// A repeated id is logged, and Add then throws ArgumentException, so the catch
				// ends the load there: rows before it stay in m_kItems, and later rows are not
				// read.
				if (m_kItems.ContainsKey(tmpItem.id))
				{
					Debug.LogError(String.Format("The id {0} is duplicated in CSVResProductUnit, line {1}", tmpItem.id, nRowNum));
				}
				m_kItems.Add(tmpItem.id, tmpItem);

                line = streamReader.ReadLine();
                nRowNum++;
            }

            streamReader.Close();
            streamReader.Dispose();
        }
        catch (Exception e)
        {
            // Any parse failure lands here: the message is logged, the reader is closed, and
            // m_kItems keeps whatever rows were added before the failing line.
            Debug.LogError("CSVResProductUnit load failed");
            Debug.LogError(e.Message);

            streamReader.Close();
            streamReader.Dispose();
        }
        finally
        {
            // Runs on success and on failure, so the asset is released after one parse attempt,
            // and IsAssetPreloaded would have to load it again.
            _asset.Unload();
            _asset = null;
        }
    }

	/// <summary>
	/// Like every accessor below, looks the id up via GetItem, writes the column value and returns
	/// true, or writes 0 and returns false when the id is absent. Here the value written is the id
	/// itself, so a true result only confirms that the row exists.
	/// </summary>
	public bool Getd(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.id;
		return true;
	}
	/// <summary>
	/// A missing id gives string.Empty and false, while a present row with an empty name column
	/// gives string.Empty and true, so only the bool tells the two apart.
	/// </summary>
	public bool GetName(int csvid, out string strValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			strValue=string.Empty;
			return false;
		}
		strValue = item.strName;
		return true;
	}
	public bool GetNeedLevel(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nNeedLevel;
		return true;
	}
	public bool GetNeedTaskID(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nNeedTaskID;
		return true;
	}
	/// <summary>
	/// The unsuffixed accessors GetCardSoul, GetMoney and GetPayMode read columns 4 to 6. Each
	/// numbered accessor k reads column 4+3k, 5+3k or 6+3k; for example, GetMoney10 returns column
	/// 35.
	/// </summary>
	public bool GetCardSoul(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nCardSoul;
		return true;
	}
	public bool GetMoney(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nMoney;
		return true;
	}
	public bool GetPayMode(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nPayMode;
		return true;
	}
	public bool GetCardSoul1(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nCardSoul1;
		return true;
	}
	public bool GetMoney1(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nMoney1;
		return true;
	}
	public bool GetPayMode1(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nPayMode1;
		return true;
	}
	public bool GetCardSoul2(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nCardSoul2;
		return true;
	}
	public bool GetMoney2(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nMoney2;
		return true;
	}
	public bool GetPayMode2(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nPayMode2;
		return true;
	}
	public bool GetCardSoul3(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nCardSoul3;
		return true;
	}
	public bool GetMoney3(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nMoney3;
		return true;
	}
	public bool GetPayMode3(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nPayMode3;
		return true;
	}
	public bool GetCardSoul4(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nCardSoul4;
		return true;
	}
	public bool GetMoney4(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nMoney4;
		return true;
	}
	public bool GetPayMode4(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nPayMode4;
		return true;
	}
	public bool GetCardSoul5(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nCardSoul5;
		return true;
	}
	public bool GetMoney5(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nMoney5;
		return true;
	}
	public bool GetPayMode5(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nPayMode5;
		return true;
	}
	public bool GetCardSoul6(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nCardSoul6;
		return true;
	}
	public bool GetMoney6(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nMoney6;
		return true;
	}
	public bool GetPayMode6(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nPayMode6;
		return true;
	}
	public bool GetCardSoul7(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nCardSoul7;
		return true;
	}
	public bool GetMoney7(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nMoney7;
		return true;
	}
	public bool GetPayMode7(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nPayMode7;
		return true;
	}
	public bool GetCardSoul8(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nCardSoul8;
		return true;
	}
	public bool GetMoney8(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nMoney8;
		return true;
	}
	public bool GetPayMode8(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nPayMode8;
		return true;
	}
	public bool GetCardSoul9(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nCardSoul9;
		return true;
	}
	public bool GetMoney9(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nMoney9;
		return true;
	}
	public bool GetPayMode9(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nPayMode9;
		return true;
	}
	public bool GetCardSoul10(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nCardSoul10;
		return true;
	}
	public bool GetMoney10(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nMoney10;
		return true;
	}
	/// <summary>
	/// Reads column 36, the highest index the parser requires of each row.
	/// </summary>
	public bool GetPayMode10(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.nPayMode10;
		return true;
	}
}
