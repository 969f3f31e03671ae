/*
 * Loads the CSVShop table from a CSV text asset into a dictionary keyed by id and answers lookups
 * against it. IsAssetPreloaded must return true before the first call to Instance. The private
 * constructor runs InitCSV, which reads the static _asset that IsAssetPreloaded fills. InitCSV
 * flips the low byte of every character, splits the text into lines, skips the header rows and
 * turns each later row into an Item. Whether parsing succeeds or fails, it then unloads the asset
 * and clears _asset. The Get methods each find a row by id and copy one column into an out
 * parameter.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Security;
using System.Security.Permissions;
using UnityEngine;

public class CSVShop
{
	private const string ASSET_PATH_NAME = "CSV/CSVShop";
	/// <summary>
	/// Created on the first Instance call only. Later calls return the same object, so the table is
	/// parsed once, and an asset loaded after that point is never read.
	/// </summary>
	private static CSVShop ms_kInstance;
	/// <summary>
	/// Shared by IsAssetPreloaded, which sets it, and InitCSV, which unloads it and sets it back to
	/// null when parsing ends.
	/// </summary>
	private static AssetResource _asset = null;

	/// <summary>
	/// One data row. Its five fields take the first five cells of the row in order, and any further
	/// cells are not read.
	/// </summary>
	public class Item
	{
		public int id;
		public int nType;
		public int nCount;
		public int nPrice;
		public int nDaily;
		public Item(){}
	}

	private CSVShop() {InitCSV();}
	public static CSVShop Instance() {
		if (ms_kInstance == null) {
			ms_kInstance = new CSVShop();
        }
		return ms_kInstance;
	}

	public static bool IsAssetPreloaded()
	{
		// Loads only when no asset is held, so repeated calls before Instance reuse one load. Once
		// InitCSV has cleared _asset, the next call loads the file again.
		if(_asset == null) {
			_asset = AssetLoader.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if(_asset == null) {
				Debug.LogError(string.Format("CSVShop file is missing, since it is null when IsAssetPreloaded! "));
			}
		}
		return _asset != null && _asset.IsLoaded;
	}


	/// <summary>
	/// Filled by InitCSV and keyed by the first column. It is public, so callers can also read or
	/// change it directly.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	public Item GetItem(int nIndex)
	{
		Item kItem;
		// An unknown id gives null rather than an exception, and every Get wrapper below tests for
		// that null.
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
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVShop");
		}
		if(!_asset.IsLoaded) {
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		TextAsset textAsset = _asset.Asset as TextAsset;
		if(null == textAsset) {
			return;
		}
		// XOR with 0xFF flips the low eight bits and keeps the high ones. For example, 0x41
		// becomes 0xBE and 0xBE becomes 0x41, so applying the step twice gives back the input. The
		// characters 0 and 0xFF are left as they are.
		char[] copy = System.Text.Encoding.UTF8.GetChars(textAsset.bytes);
		for(int i=0; i<copy.Length; ++i)
		{
			if(copy[i] == 0xFF || copy[i] == 0) continue;
			copy[i] ^= (char)0xFF;
		}
		string copyStr = new string(copy);
		// The flipped characters are encoded back to UTF-8 bytes so that StreamReader can read the
		// text line by line.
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
				// A mismatch is only logged and the row is still parsed. If a needed cell is
				// absent, indexing it throws and control passes to the catch block.
				if(arrayData.Length != columnNum) {
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVShop: {1} != {2}", lineNum, arrayData.Length, columnNum));
				}
				Item kItem = new Item();
				if(0 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVShop", lineNum));
				}
				// Convert.ToInt32 throws FormatException on a cell that is not a whole number,
				// including an empty one, and the catch block then ends the load.
				kItem.id = System.Convert.ToInt32(arrayData[0]);
				if(1 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVShop", lineNum));
				}
				kItem.nType = System.Convert.ToInt32(arrayData[1]);
				if(2 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVShop", lineNum));
				}
				kItem.nCount = System.Convert.ToInt32(arrayData[2]);
				if(3 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVShop", lineNum));
				}
				kItem.nPrice = System.Convert.ToInt32(arrayData[3]);
				if(4 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVShop", lineNum));
				}
				kItem.nDaily = System.Convert.ToInt32(arrayData[4]);
				// Dictionary.Add throws on a key that is already present. After this log the catch
				// block runs, so rows after the duplicate are not loaded, while rows added earlier
				// stay in m_kItems.
				if (m_kItems.ContainsKey(kItem.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVShop, line {1}", kItem.id, lineNum));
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
			Debug.LogError("CSVShop load failed");
			Debug.LogError(ex.Message);
			reader.Close();
			reader.Dispose();
		}
		finally {
			// A finally block runs on success and on failure alike, so the asset is released in
			// both cases.
			_asset.Unload();
			_asset = null;
		}
	}

	/// <summary>
	/// On a hit this returns the id itself, which equals csvid. On a miss it sets nValue to 0 and
	/// returns false, like the other accessors.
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
	public bool GetType(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nType;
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
	public bool GetPrice(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nPrice;
		return true;
	}
	public bool GetDaily(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nDaily;
		return true;
	}
}
