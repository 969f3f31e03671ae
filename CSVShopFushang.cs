/*
 * Parses the CSVShopFushang text asset into Items of nine integer columns keyed by id, and exposes
 * each column through a lookup that reports whether the id exists. Loading happens in two steps
 * that share the static _asset. IsAssetPreloaded fetches the asset through AssetLoader, and the
 * first Instance call then constructs the singleton, whose InitCSV parses that asset. InitCSV
 * undoes a per-character XOR with 0xFF, skips three header lines and checks each row's cell count
 * against the third line. It converts the row's cells in order and stores them, and finally
 * unloads the asset.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Security;
using System.Security.Permissions;
using UnityEngine;

public class CSVShopFushang
{
	private const string ASSET_PATH_NAME = "CSV/CSVShopFushang";
	/// <summary>
	/// Set once by Instance. Because InitCSV runs only in the constructor, the table is never
	/// reloaded during the run.
	/// </summary>
	private static CSVShopFushang ms_kInstance;
	/// <summary>
	/// Held only between a successful IsAssetPreloaded call and the end of InitCSV, which unloads
	/// it and resets it to null.
	/// </summary>
	private static AssetResource _asset = null;

	/// <summary>
	/// Fields map to cells 0 through 8 of a row: id, nCardID, nCount, nType, nNum and then nParam1
	/// to nParam4.
	/// </summary>
	public class Item
	{
		public int id;
		public int nCardID;
		public int nCount;
		public int nType;
		public int nNum;
		public int nParam1;
		public int nParam2;
		public int nParam3;
		public int nParam4;
		public Item(){}
	}

	private CSVShopFushang() {InitCSV();}
	public static CSVShopFushang Instance() {
		if (ms_kInstance == null) {
			ms_kInstance = new CSVShopFushang();
        }
		return ms_kInstance;
	}

	public static bool IsAssetPreloaded()
	{
		// Skips the load when an asset is already held. A null result from TryLoadExternalAsset is
		// logged and makes the method return false.
		if(_asset == null) {
			_asset = AssetLoader.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if(_asset == null) {
				Debug.LogError(string.Format("CSVShopFushang file is missing, since it is null when IsAssetPreloaded! "));
			}
		}
		return _asset != null && _asset.IsLoaded;
	}


	/// <summary>
	/// Public map from the id column to its row. It stays empty if parsing throws before the first
	/// Add.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	public Item GetItem(int nIndex)
	{
		Item kItem;
		// Gives null for an id with no row, and each accessor below turns that into a false
		// return.
		if (m_kItems.TryGetValue(nIndex, out kItem))
		{
			return kItem;
		}
		else
		{
			return null;
		}
	}

	void InitCSV()
	{
		if(_asset == null) {
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVShopFushang");
		}
		if(!_asset.IsLoaded) {
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		TextAsset textAsset = _asset.Asset as TextAsset;
		if(null == textAsset) {
			return;
		}
		// The text is decoded as UTF-8 before flipping. For example, the character 0x41 becomes
		// 0xBE, and flipping 0xBE yields 0x41 again.
		char[] copy = System.Text.Encoding.UTF8.GetChars(textAsset.bytes);
		for(int i=0; i<copy.Length; ++i)
		{
			// Characters 0 and 0xFF are left unchanged and all others are flipped, so the step
			// changes the text only where a character lies outside those two values.
			if(copy[i] == 0xFF || copy[i] == 0) continue;
			copy[i] ^= (char)0xFF;
		}
		string copyStr = new string(copy);
		// Re-encoding as UTF-8 lets StreamReader split the flipped text into lines.
		byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(copyStr);
		MemoryStream stream = new MemoryStream(byteArray);
		StreamReader reader = null;
		try
		{
			reader = new StreamReader(stream, System.Text.Encoding.UTF8);
			// skip first line and second line, third line gives the column count
			reader.ReadLine();
			reader.ReadLine();
			string tmpBuf = reader.ReadLine();
			string[] arrayData = CSVReader.SplitCsvLine(tmpBuf);
			int columnNum = arrayData.Length;
			tmpBuf = reader.ReadLine();
			int lineNum = 4;
			while(tmpBuf != null)
			{ 
				arrayData = CSVReader.SplitCsvLine(tmpBuf);
				// The third line sets the expected cell count. A row with a different count is
				// logged here but still parsed.
				if(arrayData.Length != columnNum) {
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVShopFushang: {1} != {2}", lineNum, arrayData.Length, columnNum));
				}
				Item kItem = new Item();
				if(0 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVShopFushang", lineNum));
				}
				// Each cell goes through Convert.ToInt32, which throws FormatException for text
				// that is not an integer, such as an empty cell. The catch block then ends the
				// load.
				kItem.id = System.Convert.ToInt32(arrayData[0]);
				if(1 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVShopFushang", lineNum));
				}
				kItem.nCardID = System.Convert.ToInt32(arrayData[1]);
				if(2 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVShopFushang", lineNum));
				}
				kItem.nCount = System.Convert.ToInt32(arrayData[2]);
				if(3 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVShopFushang", lineNum));
				}
				kItem.nType = System.Convert.ToInt32(arrayData[3]);
				if(4 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVShopFushang", lineNum));
				}
				kItem.nNum = System.Convert.ToInt32(arrayData[4]);
				if(5 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVShopFushang", lineNum));
				}
				kItem.nParam1 = System.Convert.ToInt32(arrayData[5]);
				if(6 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVShopFushang", lineNum));
				}
				kItem.nParam2 = System.Convert.ToInt32(arrayData[6]);
				if(7 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVShopFushang", lineNum));
				}
				kItem.nParam3 = System.Convert.ToInt32(arrayData[7]);
				if(8 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVShopFushang", lineNum));
				}
				// Needs at least nine cells. With eight, this read throws IndexOutOfRangeException
				// after the log above, and no further rows are read.
				kItem.nParam4 = System.Convert.ToInt32(arrayData[8]);
				// Dictionary.Add throws on a repeated id, so parsing stops at the duplicate row
				// while earlier rows stay in m_kItems.
				if (m_kItems.ContainsKey(kItem.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVShopFushang, line {1}", kItem.id, lineNum));
				}
				m_kItems.Add(kItem.id, kItem);

				tmpBuf = reader.ReadLine();
				lineNum++;
			}
			reader.Close();
			reader.Dispose();

		}
		catch (Exception ex)
		{
			Debug.LogError("CSVShopFushang load failed");
			Debug.LogError(ex.Message);
			reader.Close();
			reader.Dispose();
		}
		finally {
			// Runs after success and failure alike, so the asset is always released and _asset
			// reset.
			_asset.Unload();
			_asset = null;
		}
	}

	/// <summary>
	/// Returns the id column of the found row, which is the same value as csvid.
	/// </summary>
	public bool Getd(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.id;
		return true;
	}
	public bool GetCardID(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nCardID;
		return true;
	}
	public bool GetCount(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nCount;
		return true;
	}
	public bool GetType(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nType;
		return true;
	}
	public bool GetNum(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nNum;
		return true;
	}
	/// <summary>
	/// The Param accessors follow the same pattern as the others: 0 and false for an unknown id,
	/// otherwise true with the stored cell.
	/// </summary>
	public bool GetParam1(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nParam1;
		return true;
	}
	public bool GetParam2(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nParam2;
		return true;
	}
	public bool GetParam3(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nParam3;
		return true;
	}
	public bool GetParam4(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nParam4;
		return true;
	}
}
