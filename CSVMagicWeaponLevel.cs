/*
 * Reads a level table with three integer columns per row from a text asset into a dictionary keyed
 * by id. IsAssetPreloaded loads the static _asset, and the first Instance call must come after it.
 * That call's InitCSV flips the text back with XOR 0xFF and parses rows from the fourth line on.
 * It then unloads the asset and clears _asset. The getters return false with 0 for an id that has
 * no row.
 */
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;

/// <summary>
/// 内存数据结构
/// </summary>
public class CSVMagicWeaponLevel 
{
	/// <summary>
	/// One row: id comes from column 0, nAttrExp from column 1 and nPassiveSkillExp from column 2.
	/// Cells beyond the third are not read.
	/// </summary>
	public class Item
	{
		public int id;
		public int nAttrExp;
		public int nPassiveSkillExp;
	}


	private const string ASSET_PATH_NAME = "CSV/CSVMagicWeaponLevel";
	private static CSVMagicWeaponLevel ms_kInstance = null;
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	/// <summary>
	/// IsAssetPreloaded sets this and InitCSV's finally block clears it, so it holds the resource
	/// only between those two calls.
	/// </summary>
	private static AssetResource _asset;

	private CSVMagicWeaponLevel()
	{	
		InitCSV();
	}

	// 获取CSV文件的实例
	public static CSVMagicWeaponLevel Instance()
	{ 
		// The first call parses the table. After that the cached object is returned, so the table
		// is parsed only once.
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVMagicWeaponLevel();
		}
		return ms_kInstance;
	}
	
	public static bool IsAssetPreloaded()
	{
		// The asset loads only when nothing is held. The result is true only for a resource that
		// came back and is loaded.
		if(_asset == null) {
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME); //异常捕获 
			if(_asset == null) {
				UnityEngine.Debug.LogError("CSVMagicWeaponLevel file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		
		return _asset != null && _asset.IsLoaded;
	}

	public Item GetItem(int nIndex)    
	{
		Item pkItem;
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
			UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVMagicWeaponLevel"); //异常捕获 
		}

		if (!_asset.IsLoaded) { //异常捕获 
			UnityEngine.Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}

		UnityEngine.TextAsset text_asset = _asset.Asset as UnityEngine.TextAsset;
		if (text_asset == null)
		{
			return;
		}

		char[] chars = ASCIIEncoding.UTF8.GetChars(text_asset.bytes);
		// Each character other than 0x00 and 0xFF is XORed with 0xFF. This flips its low eight
		// bits and undoes itself; for example, 0x31 goes to 0xCE and back.
		for (int i = 0; i < chars.Length; ++i)
		{
			if (chars[i] == 0xFF || chars[i] == 0x00)
			{
				continue;
			}
			chars[i] ^= (char)0xFF;
		}
		string text = new string(chars);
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
					UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVMagicWeaponLevel: {1} != {2}", iLine, astrSplit.Length, iColumnNum));
				}

				Item pkItem = new Item();
				// id Line
				if (0 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVMagicWeaponLevel", iLine)); //异常捕获
				}
				// Convert.ToInt32 throws on an empty or non-numeric cell. The catch block then
				// stops the load, and rows already added stay.
				pkItem.id = System.Convert.ToInt32(astrSplit[0]);

				// nAttrExp Line
				if (1 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVMagicWeaponLevel", iLine)); //异常捕获
				}
				pkItem.nAttrExp = System.Convert.ToInt32(astrSplit[1]);

				// nPassiveSkillExp Line
				if (2 >= astrSplit.Length) {
					UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVMagicWeaponLevel", iLine)); //异常捕获
				}
				pkItem.nPassiveSkillExp = System.Convert.ToInt32(astrSplit[2]);

				if (m_kItems.ContainsKey(pkItem.id))
				{
					UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVMagicWeaponLevel, line {1}", pkItem.id, iLine)); //异常捕获
				}
				m_kItems.Add(pkItem.id, pkItem);
				strRead = sr.ReadLine();
				iLine++;
			}

			sr.Close();
			sr.Dispose();
		} catch(Exception e){
			UnityEngine.Debug.LogError("CSVMagicWeaponLevel load failed");
			UnityEngine.Debug.LogError(e.Message);
			sr.Close();
			sr.Dispose();
			return;
		} finally {
			// This runs after success and after the catch alike. It releases the resource and
			// nulls _asset, while m_kItems keeps what was parsed.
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
		// Each row is stored under its own id, so a hit returns the number passed in.
		nValue = csvItem.id;
		return true;
	}

	///<summary>
	/// GetAttrExp
	///@param csvid 索引
	///@param nValue 出参
	///</summary>
	public bool GetAttrExp(int csvid, out int nValue)
	{
		// A miss gives false and 0, so the returned bool, not the value, says whether the row
		// exists.
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			nValue = default(int);
			return false;
		}
		nValue = csvItem.nAttrExp;
		return true;
	}

	///<summary>
	/// GetPassiveSkillExp
	///@param csvid 索引
	///@param nValue 出参
	///</summary>
	public bool GetPassiveSkillExp(int csvid, out int nValue)
	{
		Item csvItem = GetItem(csvid);
		if (csvItem == null)
		{
			nValue = default(int);
			return false;
		}
		nValue = csvItem.nPassiveSkillExp;
		return true;
	}
}
