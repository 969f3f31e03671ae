/*
 * Reads a challenge table whose rows hold an id, an item name, a card id, a required item count
 * and fifteen level indices, and stores the rows by id. A caller must get true from
 * IsAssetPreloaded before building the instance. The constructor's InitCSV reads the shared cached
 * resource and decodes it by XOR-ing each char except 0 and 255 with 255. It parses the lines
 * after the three header lines, then unloads and clears the resource. After construction the table
 * is fixed. Every accessor goes through GetItem and returns false with a zero or empty value for
 * an absent id.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;
using System.Text;
public class CSVChallenge
{
	private const string ASSET_PATH_NAME = "CSV/CSVChallenge";
	/// <summary>
	/// The nineteen fields map one-to-one onto columns 0 to 18, so a row needs at least 19 columns
	/// to parse fully.
	/// </summary>
	public class Item {
		public Int32 id;
		public string strItemName;
		public Int32 nCardID;
		public Int32 nNeedItemNum;
		public Int32 nLevelIndex1;
		public Int32 nLevelIndex2;
		public Int32 nLevelIndex3;
		public Int32 nLevelIndex4;
		public Int32 nLevelIndex5;
		public Int32 nLevelIndex6;
		public Int32 nLevelIndex7;
		public Int32 nLevelIndex8;
		public Int32 nLevelIndex9;
		public Int32 nLevelIndex10;
		public Int32 nLevelIndex11;
		public Int32 nLevelIndex12;
		public Int32 nLevelIndex13;
		public Int32 nLevelIndex14;
		public Int32 nLevelIndex15;
	}
	/// <summary>
	/// Keys come from column 0 and stay unique, because a repeated id stops the load before it is
	/// added.
	/// </summary>
	public Dictionary<Int32, Item> m_kItems = new Dictionary<Int32, Item>();
	private static CSVChallenge ms_kInstance = null;
	/// <summary>
	/// Static, so IsAssetPreloaded, also static, can fill it before any instance exists.
	/// </summary>
	private static AssetResource _asset = null;
	/// Use Singleton instead
	private CSVChallenge(){
		InitCSV();
	}
	/// <summary>
	/// The whole parse runs inside this first call, so its cost falls on whichever caller reaches
	/// it first.
	/// </summary>
	public static CSVChallenge Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVChallenge();
		}
		return ms_kInstance;
	}
	
	public static bool IsAssetPreloaded()
	{
		if (_asset == null) {
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null) {
				Debug.LogError("CSVChallenge file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		return ((_asset != null) && (_asset.IsLoaded));
	}
	/// <summary>
	/// Lookup is by id, not by row position, so ids need not be contiguous or start at any
	/// particular value.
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
	private void InitCSV()
    { 
		if (_asset == null) {
			Debug.LogError ("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVChallenge");
		}
		if (!_asset.IsLoaded) {
			Debug.LogError (" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		
		TextAsset assetCSV = _asset.Asset as TextAsset;
		if (assetCSV == null)
		{
			return;
		}
		byte[] allBytes = assetCSV.bytes;
		
		// The decoded chars are transformed in place, and the array is then turned back into a
		// string for line reading.
		char[] chars = Encoding.UTF8.GetChars(allBytes);
		for (int i = 0; i < chars.Length; i++)
		{
			if (chars[i] == (char)255 || chars[i] == (char)0) continue;
			chars[i] = (char)(chars[i] ^ 255);
		}
		string csv = new string(chars);
 
		// The round trip through UTF-8 bytes gives StreamReader a stream; the two header lines it
		// skips next are never split.
		byte[] allChars = Encoding.UTF8.GetBytes(csv);
		
		MemoryStream memoryStream = new MemoryStream(allChars);
		StreamReader streamreader = null;
        try
        {
			streamreader = new StreamReader(memoryStream, Encoding.UTF8);
			string text = streamreader.ReadLine();	// 去掉类型行
			text = streamreader.ReadLine();	// 去掉注解
			
			text = streamreader.ReadLine();
			string[] words = CSVReader.SplitCsvLine(text);
			// This header count is fixed once; data rows are checked against it but still parsed
			// when they differ.
			int columnNum = words.Length;
			
			text = streamreader.ReadLine();
			
			// Starts at 4 so that messages name the 1-based file line of each data row.
			int nLineCounter = 4;
			while (text != null)
			{
				words = CSVReader.SplitCsvLine(text);
				if (words.Length != columnNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVChallenge: {1} != {2}", nLineCounter, words.Length, columnNum));
				}

				Item item = new Item();

				// Each check logs the 1-based count of the column it needs before indexing, and
				// the index then throws if that column is absent. For example, a 10-column row
				// logs "less than 11" and then throws on words[10]. The catch stops the load
				// there.
				if (0 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 1, nLineCounter, "CSVChallenge" ));
				}
				item.id = Convert.ToInt32(words[0]);
				

				if (1 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 2, nLineCounter, "CSVChallenge" ));
				}
				// The name is trimmed and accepted even when empty, unlike the numeric columns,
				// where empty text makes Convert.ToInt32 throw.
				item.strItemName = words[1].Trim();
				

				if (2 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 3, nLineCounter, "CSVChallenge" ));
				}
				item.nCardID = Convert.ToInt32(words[2]);
				

				if (3 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 4, nLineCounter, "CSVChallenge" ));
				}
				// Column 3 is the required item count.
				item.nNeedItemNum = Convert.ToInt32(words[3]);
				

				if (4 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 5, nLineCounter, "CSVChallenge" ));
				}
				// Columns 4 to 18 fill nLevelIndex1 to nLevelIndex15 in order, so column k holds
				// nLevelIndex(k - 3). For example, column 10 fills nLevelIndex7.
				item.nLevelIndex1 = Convert.ToInt32(words[4]);
				

				if (5 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 6, nLineCounter, "CSVChallenge" ));
				}
				item.nLevelIndex2 = Convert.ToInt32(words[5]);
				

				if (6 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 7, nLineCounter, "CSVChallenge" ));
				}
				item.nLevelIndex3 = Convert.ToInt32(words[6]);
				

				if (7 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 8, nLineCounter, "CSVChallenge" ));
				}
				item.nLevelIndex4 = Convert.ToInt32(words[7]);
				

				if (8 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 9, nLineCounter, "CSVChallenge" ));
				}
				item.nLevelIndex5 = Convert.ToInt32(words[8]);
				

				if (9 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 10, nLineCounter, "CSVChallenge" ));
				}
				item.nLevelIndex6 = Convert.ToInt32(words[9]);
				

				if (10 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 11, nLineCounter, "CSVChallenge" ));
				}
				item.nLevelIndex7 = Convert.ToInt32(words[10]);
				

				if (11 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 12, nLineCounter, "CSVChallenge" ));
				}
				item.nLevelIndex8 = Convert.ToInt32(words[11]);
				

				if (12 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 13, nLineCounter, "CSVChallenge" ));
				}
				item.nLevelIndex9 = Convert.ToInt32(words[12]);
				

				if (13 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 14, nLineCounter, "CSVChallenge" ));
				}
				item.nLevelIndex10 = Convert.ToInt32(words[13]);
				

				if (14 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 15, nLineCounter, "CSVChallenge" ));
				}
				item.nLevelIndex11 = Convert.ToInt32(words[14]);
				

				if (15 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 16, nLineCounter, "CSVChallenge" ));
				}
				item.nLevelIndex12 = Convert.ToInt32(words[15]);
				

				if (16 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 17, nLineCounter, "CSVChallenge" ));
				}
				item.nLevelIndex13 = Convert.ToInt32(words[16]);
				

				if (17 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 18, nLineCounter, "CSVChallenge" ));
				}
				item.nLevelIndex14 = Convert.ToInt32(words[17]);
				

				if (18 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 19, nLineCounter, "CSVChallenge" ));
				}
				// This is the last column read; columns past index 18 affect only the column-count
				// check.
				item.nLevelIndex15 = Convert.ToInt32(words[18]);
				

				if (m_kItems.ContainsKey(item.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVChallenge, line {1}", item.id, nLineCounter));
				}
				// Add throws on a repeated id after the message above, so rows after a duplicate
				// are not loaded.
				m_kItems.Add(item.id, item);
			
				text = streamreader.ReadLine();
				++nLineCounter;
			}
			
			// Reached only when every line parsed; on an exception the catch closes the reader
			// instead.
			streamreader.Close();
        }
        catch(Exception e)
        {
			Debug.LogError("CSVChallenge load failed");
			Debug.LogError(e.Message);
			streamreader.Close();
        }
		finally
		{
			// The cache is cleared whether parsing succeeded or not, so a failed parse is not
			// retried by this instance.
			_asset.Unload();
			_asset = null;
		}
    }
	
    public bool Getd(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        // The returned id equals csvid whenever the row exists, so the value mainly confirms the
        // row is present.
        nValue = item.id;
		return true;
    }
    /// <summary>
    /// A miss gives string.Empty rather than null.
    /// </summary>
    public bool GetItemName(int csvid, out string strValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
        strValue = item.strItemName;
		return true;
    }
    /// <summary>
    /// Column 2 of the row, as an integer.
    /// </summary>
    public bool GetCardID(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nCardID;
		return true;
    }
    /// <summary>
    /// A stored count of 0 and a missing row both give 0; only the bool tells them apart.
    /// </summary>
    public bool GetNeedItemNum(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nNeedItemNum;
		return true;
    }
    /// <summary>
    /// Each level-index accessor reads one of columns 4 to 18; this one reads column 4.
    /// </summary>
    public bool GetLevelIndex1(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nLevelIndex1;
		return true;
    }
    public bool GetLevelIndex2(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nLevelIndex2;
		return true;
    }
    public bool GetLevelIndex3(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nLevelIndex3;
		return true;
    }
    public bool GetLevelIndex4(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nLevelIndex4;
		return true;
    }
    public bool GetLevelIndex5(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nLevelIndex5;
		return true;
    }
    /// <summary>
    /// Reads column 9, following the column k to nLevelIndex(k - 3) mapping.
    /// </summary>
    public bool GetLevelIndex6(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nLevelIndex6;
		return true;
    }
    public bool GetLevelIndex7(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nLevelIndex7;
		return true;
    }
    public bool GetLevelIndex8(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nLevelIndex8;
		return true;
    }
    public bool GetLevelIndex9(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nLevelIndex9;
		return true;
    }
    public bool GetLevelIndex10(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nLevelIndex10;
		return true;
    }
    /// <summary>
    /// Reads column 14.
    /// </summary>
    public bool GetLevelIndex11(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nLevelIndex11;
		return true;
    }
    public bool GetLevelIndex12(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nLevelIndex12;
		return true;
    }
    public bool GetLevelIndex13(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nLevelIndex13;
		return true;
    }
    public bool GetLevelIndex14(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nLevelIndex14;
		return true;
    }
    /// <summary>
    /// Reads column 18. Like the others, it looks the row up on every call, so direct changes to
    /// m_kItems are seen.
    /// </summary>
    public bool GetLevelIndex15(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nLevelIndex15;
		return true;
    }
}
