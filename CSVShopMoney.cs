/*
 * Turns the CSVShopMoney text asset into Items keyed by id, each holding integer, string and float
 * columns, and answers per-column lookups. IsAssetPreloaded and InitCSV share the static _asset.
 * The first must report a loaded asset before the first Instance call, because the singleton's
 * constructor parses it immediately. InitCSV flips the low byte of every character, skips three
 * header lines and reads thirteen cells per row. It trims the string cells, parses one float with
 * the invariant culture and stores the row. The asset is unloaded whether parsing succeeds or
 * fails.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Security;
using System.Security.Permissions;
using UnityEngine;

public class CSVShopMoney
{
	private const string ASSET_PATH_NAME = "CSV/CSVShopMoney";
	/// <summary>
	/// Built on the first Instance call. Because the table is parsed in the constructor, it is read
	/// only once per run.
	/// </summary>
	private static CSVShopMoney ms_kInstance;
	/// <summary>
	/// Filled by IsAssetPreloaded and released and nulled by InitCSV, so it is non-null only in the
	/// gap between those calls.
	/// </summary>
	private static AssetResource _asset = null;

	/// <summary>
	/// One row of thirteen cells. Cells 6, 8, 9 and 10 are kept as trimmed strings, cell 11 as a
	/// float and the rest as integers.
	/// </summary>
	public class Item
	{
		public int id;
		public int nMoneyValue;
		public int nExtraMoney;
		public int nPlatformType;
		public int nPlatformMoneyValue;
		public int nRMBValue;
		public string sGoodsName;
		public int nOperaterID;
		public string sCenterIcon;
		public string sExtraIcon;
		public string sPriceIcon;
		public float fActualPrice;
		public int iIsLunaCard;
		public Item(){}
	}

	private CSVShopMoney() {InitCSV();}
	public static CSVShopMoney Instance() {
		if (ms_kInstance == null) {
			ms_kInstance = new CSVShopMoney();
                }
		return ms_kInstance;
	}

	/// <summary>
	/// Reuses an asset that is already held. Otherwise it loads the asset and logs when the loader
	/// returns null. True requires the asset to report IsLoaded.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
		if(_asset == null) {
			_asset = AssetLoader.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if(_asset == null) {
				Debug.LogError(string.Format("CSVShopMoney file is missing, since it is null when IsAssetPreloaded! "));
			}
		}
		return _asset != null && _asset.IsLoaded;
	}


	/// <summary>
	/// Public dictionary from the id column to its row. It is filled only inside InitCSV.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	public Item GetItem(int nIndex)
	{
		Item kItem;
		// A missing id yields null, and every accessor below converts that null into a false
		// result.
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
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVShopMoney");
		}
		if(!_asset.IsLoaded) {
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		TextAsset textAsset = _asset.Asset as TextAsset;
		if(null == textAsset) {
			return;
		}
		// The bytes are decoded as UTF-8 first. Each character other than 0 and 0xFF is then XORed
		// with 0xFF, so 0x41 becomes 0xBE and 0xBE becomes 0x41, and characters above 0xFF keep
		// their high byte.
		char[] copy = System.Text.Encoding.UTF8.GetChars(textAsset.bytes);
		for(int i=0; i<copy.Length; ++i)
		{
			if(copy[i] == 0xFF || copy[i] == 0) continue;
			copy[i] ^= (char)0xFF;
		}
		string copyStr = new string(copy);
		// Encoding the flipped characters back to UTF-8 lets StreamReader read them as lines.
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
				// The column count comes from the third line. A mismatch is logged and the row is
				// still read.
				if(arrayData.Length != columnNum) {
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVShopMoney: {1} != {2}", lineNum, arrayData.Length, columnNum));
				}
				Item kItem = new Item();
				if(0 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVShopMoney", lineNum));
				}
				// Convert.ToInt32 throws FormatException on a non-integer cell, such as an empty
				// one, and the catch block then stops the load.
				kItem.id = System.Convert.ToInt32(arrayData[0]);
				if(1 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVShopMoney", lineNum));
				}
				kItem.nMoneyValue = System.Convert.ToInt32(arrayData[1]);
				if(2 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVShopMoney", lineNum));
				}
				kItem.nExtraMoney = System.Convert.ToInt32(arrayData[2]);
				if(3 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVShopMoney", lineNum));
				}
				kItem.nPlatformType = System.Convert.ToInt32(arrayData[3]);
				if(4 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVShopMoney", lineNum));
				}
				kItem.nPlatformMoneyValue = System.Convert.ToInt32(arrayData[4]);
				if(5 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVShopMoney", lineNum));
				}
				kItem.nRMBValue = System.Convert.ToInt32(arrayData[5]);
				if(6 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVShopMoney", lineNum));
				}
				// Trim removes leading and trailing white space from the cell, so a cell holding
				// only spaces is stored as an empty string.
				kItem.sGoodsName = arrayData[6].Trim();
				if(7 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVShopMoney", lineNum));
				}
				kItem.nOperaterID = System.Convert.ToInt32(arrayData[7]);
				if(8 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVShopMoney", lineNum));
				}
				kItem.sCenterIcon = arrayData[8].Trim();
				if(9 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVShopMoney", lineNum));
				}
				kItem.sExtraIcon = arrayData[9].Trim();
				if(10 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVShopMoney", lineNum));
				}
				kItem.sPriceIcon = arrayData[10].Trim();
				if(11 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVShopMoney", lineNum));
				}
				// float.Parse uses the invariant culture, so the decimal separator expected here
				// is a point whatever the device locale. An empty cell throws.
				kItem.fActualPrice = float.Parse(arrayData[11], System.Globalization.CultureInfo.InvariantCulture);
				if(12 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVShopMoney", lineNum));
				}
				// Needs a thirteenth cell. On a shorter row this read throws
				// IndexOutOfRangeException after the log above, and loading stops.
				kItem.iIsLunaCard = System.Convert.ToInt32(arrayData[12]);
				// Dictionary.Add throws when the id is already a key, so a duplicate ends parsing
				// at this row while earlier rows stay loaded.
				if (m_kItems.ContainsKey(kItem.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVShopMoney, line {1}", kItem.id, lineNum));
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
			Debug.LogError("CSVShopMoney load failed");
			Debug.LogError(ex.Message);
			reader.Close();
			reader.Dispose();
		}
		finally {
			// Runs after both the normal path and the catch block, so the asset is released either
			// way and a later IsAssetPreloaded call must load it again.
			_asset.Unload();
			_asset = null;
		}
	}

	/// <summary>
	/// Returns the row's id, the same value as csvid, or 0 and false when there is no such row.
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
	public bool GetMoneyValue(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nMoneyValue;
		return true;
	}
	public bool GetExtraMoney(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nExtraMoney;
		return true;
	}
	public bool GetPlatformType(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nPlatformType;
		return true;
	}
	public bool GetPlatformMoneyValue(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nPlatformMoneyValue;
		return true;
	}
	public bool GetRMBValue(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nRMBValue;
		return true;
	}
	/// <summary>
	/// The string accessors return string.Empty and false for an unknown id. On a hit they return
	/// true and the trimmed cell, which can itself be empty.
	/// </summary>
	public bool GetodsName(int csvid, out string strValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			strValue=string.Empty;
			return false;
		}
		strValue = v.sGoodsName;
		return true;
	}
	public bool GetOperaterID(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nOperaterID;
		return true;
	}
	public bool GetnterIcon(int csvid, out string strValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			strValue=string.Empty;
			return false;
		}
		strValue = v.sCenterIcon;
		return true;
	}
	public bool GettraIcon(int csvid, out string strValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			strValue=string.Empty;
			return false;
		}
		strValue = v.sExtraIcon;
		return true;
	}
	public bool GeticeIcon(int csvid, out string strValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			strValue=string.Empty;
			return false;
		}
		strValue = v.sPriceIcon;
		return true;
	}
	/// <summary>
	/// For an unknown id this sets fValue to 0f and returns false. Otherwise it gives the float
	/// parsed from cell 11.
	/// </summary>
	public bool GetActualPrice(int csvid, out float fValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			fValue = 0f;
			return false;
		}
		fValue = v.fActualPrice;
		return true;
	}
	/// <summary>
	/// Same pattern for the last column: 0 and false when csvid has no row.
	/// </summary>
	public bool GetIsLunaCard(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.iIsLunaCard;
		return true;
	}
}
