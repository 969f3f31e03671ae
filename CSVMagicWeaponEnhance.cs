/*
 * Reads an enhancement table from a text asset into a dictionary of rows keyed by integer id and
 * answers lookups from it. IsAssetPreloaded loads the asset into the static _asset field. The
 * first Instance call runs InitCSV, which reads _asset, flips the text back with XOR 0xFF and
 * parses rows from the fourth line on; it then unloads the asset and sets _asset to null.
 * IsAssetPreloaded therefore has to return true before Instance is first called. Afterwards
 * GetItem and the Get methods only read m_kItems, and they report a missing id by returning false.
 */
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;

/// <summary>
/// 内存数据结构
/// </summary>
public class CSVMagicWeaponEnhance 
{
	/// <summary>
	/// One data row. Its fields take the columns in declaration order, from id in column 0 through
	/// nLevDown in column 10.
	/// </summary>
	public class Item
	{
		public int id;
		public int[] arrKnife = new int[3];
		public int[] arrSword = new int[3];
		public int[] arrSpear = new int[3];
		public int[] arrBow = new int[3];
		public int[] arrFdFan = new int[3];
		public int[] arrCommon = new int[3];
		public int nCostCardSoul;
		public int nCostBlood;
		public float fRate;
		public int nLevDown;
	}

	/// <summary>
	/// Each value is the highest slot the parser writes in that array: 3 - 1 = 2, so it fills slots
	/// 0 to 2. These values must match the array sizes in Item.
	/// </summary>
	public static readonly int Max_arrKnifeIndex = 3 - 1;
	public static readonly int Max_arrSwordIndex = 3 - 1;
	public static readonly int Max_arrSpearIndex = 3 - 1;
	public static readonly int Max_arrBowIndex = 3 - 1;
	public static readonly int Max_arrFdFanIndex = 3 - 1;
	public static readonly int Max_arrCommonIndex = 3 - 1;

	private const string ASSET_PATH_NAME = "CSV/CSVMagicWeaponEnhance";
	private static CSVMagicWeaponEnhance ms_kInstance = null;
	/// <summary>
	/// Only InitCSV fills this, using Item.id as the key; rows read before a parse exception stay
	/// in it.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	/// <summary>
	/// This is static so it can be loaded before the instance exists; IsAssetPreloaded sets it and
	/// InitCSV clears it.
	/// </summary>
	private static AssetResource _asset;

	private CSVMagicWeaponEnhance()
	{	
		InitCSV();
	}

	// 获取CSV文件的实例
	public static CSVMagicWeaponEnhance Instance()
	{ 
		// The first call builds the object and parses the table, so the asset must be loaded by
		// then. Later calls return the same object without reading the asset again.
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVMagicWeaponEnhance();
		}
		return ms_kInstance;
	}
	
	public static bool IsAssetPreloaded()
	{
		// The asset loads only while _asset is null, so repeated calls reuse one resource. Once
		// InitCSV has cleared it, another call loads it again.
		if(_asset == null) {
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME); //异常捕获 
			if(_asset == null) {
				UnityEngine.Debug.LogError("CSVMagicWeaponEnhance file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		
		return _asset != null && _asset.IsLoaded;
	}

	public Item GetItem(int nIndex)    
	{
		Item pkItem;
		// A missing id gives null, so callers must check the result before using it.
		if (m_kItems.TryGetValue(nIndex, out pkItem) == false)
		{
			return null;
		}
		return pkItem;
	} 
	
	/// <summary>
	/// 从csv文本文件中初始化静态数据
	/// </summary>		
	private void InitCSV()
	{
		if (_asset == null) { //异常捕获 
			UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVMagicWeaponEnhance"); //异常捕获 
		}

		if (!_asset.IsLoaded) { //异常捕获 
			UnityEngine.Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}

		// When the asset is not a TextAsset, the method returns before the try block and m_kItems
		// stays empty.
		UnityEngine.TextAsset text_asset = _asset.Asset as UnityEngine.TextAsset;
		if (text_asset == null)
		{
			return;
		}

		char[] chars = ASCIIEncoding.UTF8.GetChars(text_asset.bytes);
		// Each character except 0x00 and 0xFF is XORed with 0xFF, which flips its low eight bits.
		// Doing it twice restores the value, so 0x41 goes to 0xBE and back again. Skipping 0x00
		// and 0xFF keeps those two from turning into each other.
		for (int i = 0; i < chars.Length; ++i)
		{
			if (chars[i] == 0xFF || chars[i] == 0x00)
			{
				continue;
			}
			chars[i] ^= (char)0xFF;
		}
		string text = new string(chars);
		// Re-encoding the text to UTF-8 bytes lets a StreamReader hand it out line by line.
		byte[] byteArray = Encoding.UTF8.GetBytes(text);

		MemoryStream ms = new MemoryStream(byteArray);
		StreamReader sr = null;
		try{
			sr = new StreamReader(ms, Encoding.UTF8);
			//文件前面有2行为注释
			sr.ReadLine();
			sr.ReadLine();
			string strRead = sr.ReadLine();

			//通过表格第1列的值，计算出CSV文件列数
			string[] astrSplit = CSVReader.SplitCsvLine(strRead);
			int iColumnNum = astrSplit.Length;

			//开始逐行读取CSV文件。第4行开始是数据列表，所以iLine从4开始，以方便读取异常时报错
			strRead = sr.ReadLine();

			int iLine = 4;
			while (strRead != null)
			{
				astrSplit = CSVReader.SplitCsvLine(strRead);
				//检查每行的值与第1行是否都相同
				if (astrSplit.Length != iColumnNum)
				{
					// A column-count mismatch is only logged; the row is still parsed.
					UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVMagicWeaponEnhance: {1} != {2}", iLine, astrSplit.Length, iColumnNum));
				}

				Item pkItem = new Item();
				// id Line
				if (0 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVMagicWeaponEnhance", iLine)); //异常捕获
				}
				// Convert.ToInt32 throws on an empty or non-numeric cell. That sends control to
				// the catch block, which ends the load but keeps the rows already added.
				pkItem.id = System.Convert.ToInt32(astrSplit[0]);

				// arrKnife Line
				if (1 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVMagicWeaponEnhance", iLine)); //异常捕获
				}
				// Cells hold up to 3 values split by '|'. For example, "5|7" fills [0]=5 and [1]=7
				// and leaves [2] at 0; an empty value, as in "5||7", leaves its own slot at 0.
				// Values after the third are ignored.
				string[] arrKnife = astrSplit[1].Trim().Split('|');
				// The Length > 0 test is what turns an empty slot into 0, because Convert.ToInt32
				// would throw on an empty string.
				for (int i = 0; i <= Max_arrKnifeIndex && i < arrKnife.Length; i++)
				{
					pkItem.arrKnife[i] = arrKnife[i].Length > 0 ? System.Convert.ToInt32(arrKnife[i]) : 0;
				}

				// arrSword Line
				if (2 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVMagicWeaponEnhance", iLine)); //异常捕获
				}
				string[] arrSword = astrSplit[2].Trim().Split('|');
				for (int i = 0; i <= Max_arrSwordIndex && i < arrSword.Length; i++)
				{
					pkItem.arrSword[i] = arrSword[i].Length > 0 ? System.Convert.ToInt32(arrSword[i]) : 0;
				}

				// arrSpear Line
				if (3 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVMagicWeaponEnhance", iLine)); //异常捕获
				}
				string[] arrSpear = astrSplit[3].Trim().Split('|');
				for (int i = 0; i <= Max_arrSpearIndex && i < arrSpear.Length; i++)
				{
					pkItem.arrSpear[i] = arrSpear[i].Length > 0 ? System.Convert.ToInt32(arrSpear[i]) : 0;
				}

				// arrBow Line
				if (4 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVMagicWeaponEnhance", iLine)); //异常捕获
				}
				string[] arrBow = astrSplit[4].Trim().Split('|');
				for (int i = 0; i <= Max_arrBowIndex && i < arrBow.Length; i++)
				{
					pkItem.arrBow[i] = arrBow[i].Length > 0 ? System.Convert.ToInt32(arrBow[i]) : 0;
				}

				// arrFdFan Line
				if (5 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVMagicWeaponEnhance", iLine)); //异常捕获
				}
				string[] arrFdFan = astrSplit[5].Trim().Split('|');
				for (int i = 0; i <= Max_arrFdFanIndex && i < arrFdFan.Length; i++)
				{
					pkItem.arrFdFan[i] = arrFdFan[i].Length > 0 ? System.Convert.ToInt32(arrFdFan[i]) : 0;
				}

				// arrCommon Line
				if (6 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVMagicWeaponEnhance", iLine)); //异常捕获
				}
				string[] arrCommon = astrSplit[6].Trim().Split('|');
				for (int i = 0; i <= Max_arrCommonIndex && i < arrCommon.Length; i++)
				{
					pkItem.arrCommon[i] = arrCommon[i].Length > 0 ? System.Convert.ToInt32(arrCommon[i]) : 0;
				}

				// nCostCardSoul Line
				if (7 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVMagicWeaponEnhance", iLine)); //异常捕获
				}
				pkItem.nCostCardSoul = System.Convert.ToInt32(astrSplit[7]);

				// nCostBlood Line
				if (8 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVMagicWeaponEnhance", iLine)); //异常捕获
				}
				pkItem.nCostBlood = System.Convert.ToInt32(astrSplit[8]);

				// fRate Line
				if (9 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVMagicWeaponEnhance", iLine)); //异常捕获
				}
				// float.Parse uses the invariant culture, so the data uses '.' as the decimal
				// separator.
				pkItem.fRate = float.Parse(astrSplit[9], System.Globalization.CultureInfo.InvariantCulture);

				// nLevDown Line
				if (10 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVMagicWeaponEnhance", iLine)); //异常捕获
				}
				pkItem.nLevDown = System.Convert.ToInt32(astrSplit[10]);

				if (m_kItems.ContainsKey(pkItem.id))
				{
					UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVMagicWeaponEnhance, line {1}", pkItem.id, iLine)); //异常捕获
				}
				m_kItems.Add(pkItem.id, pkItem);
				strRead = sr.ReadLine();
				iLine++;
			}

			sr.Close();
			sr.Dispose();
		} catch(Exception e){
			// The return after logging still runs the finally block, so the asset is released on
			// this path too.
			UnityEngine.Debug.LogError("CSVMagicWeaponEnhance load failed");
			UnityEngine.Debug.LogError(e.Message);
			sr.Close();
			sr.Dispose();
			return;
		} finally {
			// This runs after both the normal end and the catch. Any load that entered the try
			// therefore unloads the resource and leaves _asset null, while the parsed rows stay.
			_asset.Unload();
			_asset = null;
		}
	}



	///<summary>
	/// Getd
	///@param csvid 索引
	///@param nValue 出参
	///</summary>
	public bool Getd(int csvid, out int nValue)
	{
		// Each row is stored under its own id, so a hit returns the same number it was given. The
		// method thus serves as an existence check.
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			nValue = default(int);
			return false;
		}
		nValue = csvItem.id;
		return true;
	}

	///<summary>
	/// GetCostCardSoul
	///@param csvid 索引
	///@param nValue 出参
	///</summary>
	public bool GetCostCardSoul(int csvid, out int nValue)
	{
		// Like the other Get methods, a miss gives false and 0. Test the returned bool, since 0
		// can also be a real cell value.
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			nValue = default(int);
			return false;
		}
		nValue = csvItem.nCostCardSoul;
		return true;
	}

	///<summary>
	/// GetCostBlood
	///@param csvid 索引
	///@param nValue 出参
	///</summary>
	public bool GetCostBlood(int csvid, out int nValue)
	{
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			nValue = default(int);
			return false;
		}
		nValue = csvItem.nCostBlood;
		return true;
	}

	///<summary>
	/// GetRate
	///@param csvid 索引
	///@param fValue 出参
	///</summary>
	public bool GetRate(int csvid, out float fValue)
	{
		// A miss sets fValue to 0.0f.
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			fValue = default(float);
			return false;
		}
		fValue = csvItem.fRate;
		return true;
	}

	///<summary>
	/// GetLevDown
	///@param csvid 索引
	///@param nValue 出参
	///</summary>
	public bool GetLevDown(int csvid, out int nValue)
	{
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			nValue = default(int);
			return false;
		}
		nValue = csvItem.nLevDown;
		return true;
	}
}
