/*
 * Reads a formula table from a text asset into a dictionary of rows keyed by integer id. Each row
 * holds integers, four fixed-size arrays and three text columns. IsAssetPreloaded must load the
 * static _asset before the first Instance call. That call's InitCSV reads _asset, restores the
 * text by XOR with 0xFF, parses each row from the fourth line on and then unloads the asset.
 * Afterwards the Get methods look rows up through GetItem. For an id with no row they return false
 * and give 0 or string.Empty.
 */
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;

/// <summary>
/// 内存数据结构
/// </summary>
public class CSVMagicWeaponFormula 
{
	/// <summary>
	/// One data row, with fields taken from the columns in declaration order. id comes from column
	/// 0 and nTarCsvID from column 8. The four arrays come from columns 9 to 12 and the three
	/// strings from columns 13 to 15.
	/// </summary>
	public class Item
	{
		public int id;
		public int nType;
		public int nQuality;
		public int nSubType;
		public int nLevel;
		public int nCostSoul;
		public int nMaterialType;
		public int nMaterialValue;
		public int nTarCsvID;
		/// <summary>
		/// Each array has six slots. Slots that the cell doesn't fill keep 0, or 0.0f in
		/// arrBaseEnhance.
		/// </summary>
		public int[] arrTargets = new int[6];
		public float[] arrBaseEnhance = new float[6];
		public int[] arrPassiveIDs = new int[6];
		public int[] arrPassiveLevs = new int[6];
		public string strName;
		public string strSprite;
		public string strDesc11;
	}

	/// <summary>
	/// Each value is 6 - 1 = 5, so the parser fills slots 0 to 5. If an array size in Item changes,
	/// the matching value here must change with it.
	/// </summary>
	public static readonly int Max_arrTargetsIndex = 6 - 1;
	public static readonly int Max_arrBaseEnhanceIndex = 6 - 1;
	public static readonly int Max_arrPassiveIDsIndex = 6 - 1;
	public static readonly int Max_arrPassiveLevsIndex = 6 - 1;

	private const string ASSET_PATH_NAME = "CSV/CSVMagicWeaponFormula";
	private static CSVMagicWeaponFormula ms_kInstance = null;
	/// <summary>
	/// Only InitCSV writes this, using Item.id as the key. If an exception stops the parse, the
	/// earlier rows remain.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	/// <summary>
	/// This is static so it can be loaded before any instance exists. It holds the resource from
	/// IsAssetPreloaded until InitCSV's finally block sets it back to null.
	/// </summary>
	private static AssetResource _asset;

	private CSVMagicWeaponFormula()
	{	
		InitCSV();
	}

	// 获取CSV文件的实例
	public static CSVMagicWeaponFormula Instance()
	{ 
		// The first call constructs the object and parses the table. Later calls return the cached
		// object, so the table is parsed only once.
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVMagicWeaponFormula();
		}
		return ms_kInstance;
	}
	
	public static bool IsAssetPreloaded()
	{
		// The asset loads only when _asset is null. The result is true only when a resource came
		// back and it reports IsLoaded.
		if(_asset == null) {
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME); //异常捕获 
			if(_asset == null) {
				UnityEngine.Debug.LogError("CSVMagicWeaponFormula file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		
		return _asset != null && _asset.IsLoaded;
	}

	public Item GetItem(int nIndex)    
	{
		Item pkItem;
		// TryGetValue leaves pkItem null on a miss, so an unknown id gives null.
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
			UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVMagicWeaponFormula"); //异常捕获 
		}

		if (!_asset.IsLoaded) { //异常捕获 
			UnityEngine.Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}

		// If the asset is not a TextAsset, the method ends before the try block with no rows
		// loaded.
		UnityEngine.TextAsset text_asset = _asset.Asset as UnityEngine.TextAsset;
		if (text_asset == null)
		{
			return;
		}

		char[] chars = ASCIIEncoding.UTF8.GetChars(text_asset.bytes);
		// Each character except 0x00 and 0xFF is XORed with 0xFF, which flips its low eight bits.
		// The operation undoes itself: 0x30 becomes 0xCF, and 0xCF becomes 0x30. Without the skip,
		// the two excluded values would swap with each other.
		for (int i = 0; i < chars.Length; ++i)
		{
			if (chars[i] == 0xFF || chars[i] == 0x00)
			{
				continue;
			}
			chars[i] ^= (char)0xFF;
		}
		string text = new string(chars);
		// The restored string is turned back into UTF-8 bytes so that StreamReader can split it
		// into lines.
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
					// A mismatch is only logged; the row is still parsed.
					UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVMagicWeaponFormula: {1} != {2}", iLine, astrSplit.Length, iColumnNum));
				}

				Item pkItem = new Item();
				// id Line
				if (0 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVMagicWeaponFormula", iLine)); //异常捕获
				}
				// Scalar int cells go straight to Convert.ToInt32, which throws on empty or
				// non-numeric text. The catch block then ends the load but keeps the rows already
				// added.
				pkItem.id = System.Convert.ToInt32(astrSplit[0]);

				// nType Line
				if (1 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVMagicWeaponFormula", iLine)); //异常捕获
				}
				pkItem.nType = System.Convert.ToInt32(astrSplit[1]);

				// nQuality Line
				if (2 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVMagicWeaponFormula", iLine)); //异常捕获
				}
				pkItem.nQuality = System.Convert.ToInt32(astrSplit[2]);

				// nSubType Line
				if (3 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVMagicWeaponFormula", iLine)); //异常捕获
				}
				pkItem.nSubType = System.Convert.ToInt32(astrSplit[3]);

				// nLevel Line
				if (4 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVMagicWeaponFormula", iLine)); //异常捕获
				}
				pkItem.nLevel = System.Convert.ToInt32(astrSplit[4]);

				// nCostSoul Line
				if (5 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVMagicWeaponFormula", iLine)); //异常捕获
				}
				pkItem.nCostSoul = System.Convert.ToInt32(astrSplit[5]);

				// nMaterialType Line
				if (6 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVMagicWeaponFormula", iLine)); //异常捕获
				}
				pkItem.nMaterialType = System.Convert.ToInt32(astrSplit[6]);

				// nMaterialValue Line
				if (7 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVMagicWeaponFormula", iLine)); //异常捕获
				}
				pkItem.nMaterialValue = System.Convert.ToInt32(astrSplit[7]);

				// nTarCsvID Line
				if (8 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVMagicWeaponFormula", iLine)); //异常捕获
				}
				pkItem.nTarCsvID = System.Convert.ToInt32(astrSplit[8]);

				// arrTargets Line
				if (9 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVMagicWeaponFormula", iLine)); //异常捕获
				}
				// The cell is trimmed and split on '|', and at most six pieces are used. For
				// example, "4|9" puts 4 and 9 in slots 0 and 1 and leaves slots 2 to 5 at 0. An
				// empty piece, as in the middle of "4||9", leaves its own slot at 0.
				string[] arrTargets = astrSplit[9].Trim().Split('|');
				for (int i = 0; i <= Max_arrTargetsIndex && i < arrTargets.Length; i++)
				{
					// Checking Length > 0 first keeps an empty piece away from Convert.ToInt32,
					// which would throw on it.
					pkItem.arrTargets[i] = arrTargets[i].Length > 0 ? System.Convert.ToInt32(arrTargets[i]) : 0;
				}

				// arrBaseEnhance Line
				if (10 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVMagicWeaponFormula", iLine)); //异常捕获
				}
				string[] arrBaseEnhance = astrSplit[10].Trim().Split('|');
				// This uses the same splitting as arrTargets, but each non-empty piece is parsed
				// as a float. So "1.5|2" gives 1.5f and 2f.
				for (int i = 0; i <= Max_arrBaseEnhanceIndex && i < arrBaseEnhance.Length; i++)
				{
					// float.Parse uses the invariant culture's decimal separator.
					pkItem.arrBaseEnhance[i] = arrBaseEnhance[i].Length > 0 ? float.Parse(arrBaseEnhance[i], System.Globalization.CultureInfo.InvariantCulture) : 0;
				}

				// arrPassiveIDs Line
				if (11 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVMagicWeaponFormula", iLine)); //异常捕获
				}
				// Slot i here comes from piece i of this cell, and slot i of arrPassiveLevs comes
				// from piece i of the next cell.
				string[] arrPassiveIDs = astrSplit[11].Trim().Split('|');
				for (int i = 0; i <= Max_arrPassiveIDsIndex && i < arrPassiveIDs.Length; i++)
				{
					pkItem.arrPassiveIDs[i] = arrPassiveIDs[i].Length > 0 ? System.Convert.ToInt32(arrPassiveIDs[i]) : 0;
				}

				// arrPassiveLevs Line
				if (12 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVMagicWeaponFormula", iLine)); //异常捕获
				}
				string[] arrPassiveLevs = astrSplit[12].Trim().Split('|');
				for (int i = 0; i <= Max_arrPassiveLevsIndex && i < arrPassiveLevs.Length; i++)
				{
					pkItem.arrPassiveLevs[i] = arrPassiveLevs[i].Length > 0 ? System.Convert.ToInt32(arrPassiveLevs[i]) : 0;
				}

				// strName Line
				if (13 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVMagicWeaponFormula", iLine)); //异常捕获
				}
				// Text cells are only trimmed of surrounding white space; no number parsing
				// applies to them.
				pkItem.strName = astrSplit[13].Trim();

				// strSprite Line
				if (14 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 15 in Line {0} CSVMagicWeaponFormula", iLine)); //异常捕获
				}
				pkItem.strSprite = astrSplit[14].Trim();

				// strDesc11 Line
				if (15 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 16 in Line {0} CSVMagicWeaponFormula", iLine)); //异常捕获
				}
				pkItem.strDesc11 = astrSplit[15].Trim();

				if (m_kItems.ContainsKey(pkItem.id))
				{
					UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVMagicWeaponFormula, line {1}", pkItem.id, iLine)); //异常捕获
				}
				m_kItems.Add(pkItem.id, pkItem);
				strRead = sr.ReadLine();
				iLine++;
			}

			sr.Close();
			sr.Dispose();
		} catch(Exception e){
			// The return after logging still runs the finally block, so the asset is released on
			// failure as well.
			UnityEngine.Debug.LogError("CSVMagicWeaponFormula load failed");
			UnityEngine.Debug.LogError(e.Message);
			sr.Close();
			sr.Dispose();
			return;
		} finally {
			// This is reached after success and after the catch. After any load that entered the
			// try, the resource is unloaded and _asset is null, while the parsed rows stay in
			// m_kItems.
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
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			nValue = default(int);
			return false;
		}
		// Rows are stored under their own id, so a hit returns the number passed in. The method
		// therefore acts as an existence test.
		nValue = csvItem.id;
		return true;
	}

	///<summary>
	/// GetType
	///@param csvid 索引
	///@param nValue 出参
	///</summary>
	public bool GetType(int csvid, out int nValue)
	{
		// GetType(int, out int) is an overload beside object.GetType(), which takes no arguments,
		// so both stay callable.
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			nValue = default(int);
			return false;
		}
		nValue = csvItem.nType;
		return true;
	}

	///<summary>
	/// GetQuality
	///@param csvid 索引
	///@param nValue 出参
	///</summary>
	public bool GetQuality(int csvid, out int nValue)
	{
		// A miss gives false and 0. Because 0 may be a real value in the table, callers should
		// rely on the returned bool.
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			nValue = default(int);
			return false;
		}
		nValue = csvItem.nQuality;
		return true;
	}

	///<summary>
	/// GetSubType
	///@param csvid 索引
	///@param nValue 出参
	///</summary>
	public bool GetSubType(int csvid, out int nValue)
	{
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			nValue = default(int);
			return false;
		}
		nValue = csvItem.nSubType;
		return true;
	}

	///<summary>
	/// GetLevel
	///@param csvid 索引
	///@param nValue 出参
	///</summary>
	public bool GetLevel(int csvid, out int nValue)
	{
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			nValue = default(int);
			return false;
		}
		nValue = csvItem.nLevel;
		return true;
	}

	///<summary>
	/// GetCostSoul
	///@param csvid 索引
	///@param nValue 出参
	///</summary>
	public bool GetCostSoul(int csvid, out int nValue)
	{
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			nValue = default(int);
			return false;
		}
		nValue = csvItem.nCostSoul;
		return true;
	}

	///<summary>
	/// GetMaterialType
	///@param csvid 索引
	///@param nValue 出参
	///</summary>
	public bool GetMaterialType(int csvid, out int nValue)
	{
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			nValue = default(int);
			return false;
		}
		nValue = csvItem.nMaterialType;
		return true;
	}

	///<summary>
	/// GetMaterialValue
	///@param csvid 索引
	///@param nValue 出参
	///</summary>
	public bool GetMaterialValue(int csvid, out int nValue)
	{
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			nValue = default(int);
			return false;
		}
		nValue = csvItem.nMaterialValue;
		return true;
	}

	///<summary>
	/// GetTarCsvID
	///@param csvid 索引
	///@param nValue 出参
	///</summary>
	public bool GetTarCsvID(int csvid, out int nValue)
	{
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			nValue = default(int);
			return false;
		}
		nValue = csvItem.nTarCsvID;
		return true;
	}

	///<summary>
	/// GetName
	///@param csvid 索引
	///@param strValue 出参
	///</summary>
	public bool GetName(int csvid, out string strValue)
	{
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			// On a miss, strValue is string.Empty rather than null. The returned bool, not the
			// string, tells whether the id exists.
			strValue = string.Empty;
			return false;
		}
		strValue = csvItem.strName;
		return true;
	}

	///<summary>
	/// GetSprite
	///@param csvid 索引
	///@param strValue 出参
	///</summary>
	public bool GetSprite(int csvid, out string strValue)
	{
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = csvItem.strSprite;
		return true;
	}

	///<summary>
	/// GetDesc11
	///@param csvid 索引
	///@param strValue 出参
	///</summary>
	public bool GetDesc11(int csvid, out string strValue)
	{
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = csvItem.strDesc11;
		return true;
	}
}
