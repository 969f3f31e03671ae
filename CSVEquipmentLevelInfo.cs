/*
 * Loads an encoded CSV table of fourteen columns from an external asset into a dictionary of Item
 * rows keyed by the integer first column, and answers per-field lookups through one lazily created
 * instance. A caller first calls IsAssetPreloaded until it returns true, filling the static
 * _asset; the first Instance call then runs InitCSV through the private constructor. InitCSV flips
 * the low byte of each character, takes the column count from the third line, parses every later
 * line, and finally unloads the asset and clears _asset. Lookups go through GetItem, and each Get
 * method reports a missing id with false and a default value.
 */
using System.IO;
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class CSVEquipmentLevelInfo
{
	private const string ASSET_PATH_NAME = "CSV/CSVEquipmentLevelInfo";
	/// <summary>
	/// Created once by Instance and never reset, so a later call never reparses, even if the first
	/// parse ended early.
	/// </summary>
	private static CSVEquipmentLevelInfo ms_kInstance = null;
	/// <summary>
	/// Static handle shared between IsAssetPreloaded, which loads it, and InitCSV, which reads and
	/// then releases it.
	/// </summary>
	static AssetResource _asset = null;

	//类对象数组
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	//类构造函数
	private CSVEquipmentLevelInfo() 
	{
		InitCSV();
	}

	// 类实例函数
	public static CSVEquipmentLevelInfo Instance() 
	{
		// Calling this before IsAssetPreloaded has returned true makes InitCSV log and return,
		// leaving an empty table for good.
		if( ms_kInstance == null ) 
		{
			ms_kInstance = new CSVEquipmentLevelInfo();
		}
		return ms_kInstance;
	}
	public static bool IsAssetPreloaded(){
		// A load is only started when no handle is held; while the handle exists, later calls just
		// report its IsLoaded state.
		if (_asset == null){
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null){
				Debug.LogError("CSVEquipmentLevelInfo file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		return _asset != null && _asset.IsLoaded;
	}

	public Item GetItem(int nIndex)
	{
		Item kItem = null;
		// Misses return null; callers that index m_kItems directly get an exception instead.
		if (m_kItems.TryGetValue(nIndex, out kItem))
		{
			return kItem;
		}
		else
		{
			return null;
		}
	}
	//整表加载并解密
	private void InitCSV()
	{
		// These early returns come before the try, so the finally block does not run and _asset
		// keeps its value.
		if (_asset == null){
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVEquipmentLevelInfo");
			return;
		}
		
		if(_asset.IsLoaded == false)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		
		TextAsset text = _asset.Asset as TextAsset;
		// A non-text asset makes the method return without logging, and the asset stays loaded.
		if (text == null)
			return;

		// Decoding UTF-8 first means the XOR below is applied per UTF-16 char, not per file byte.
		char [] Info = Encoding.UTF8.GetChars(text.bytes);
		for( int nIndex = 0; nIndex < Info.Length; nIndex++ )
		{
	        // 0x00 and 0xFF are skipped; any other char is XORed with 0xFF, so applying the loop
	        // twice gives back the same text, e.g. 0x30 becomes 0xCF and 0xCF becomes 0x30.
	        if( Info[ nIndex ] == 0xFF || Info[ nIndex ] == 0x00 )
	            continue;
	        Info[ nIndex ] ^= ( char )0xFF;
    	}
    	string strInfo = new string(Info);
    	// Encoding back to UTF-8 lets the text be read line by line through a StreamReader.
    	byte[] btCodes = Encoding.UTF8.GetBytes(strInfo);
        MemoryStream kStream = new MemoryStream(btCodes);
		StreamReader sr = null;
		int i = 1;
		try
		{
			sr = new StreamReader(kStream, System.Text.Encoding.UTF8);
			sr.ReadLine();
			sr.ReadLine();
			string ln = sr.ReadLine();
			string[] line = CSVReader.SplitCsvLine(ln); 
			int linecount = line.Length;
			ln = sr.ReadLine();
			// i now matches the file line number of the first data row and grows with each row
			// read.
			i = 4;
			while (ln != null) 
			{
				line = CSVReader.SplitCsvLine(ln);
				if (line.Length != linecount)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVEquipmentLevelInfo: {1} != {2}", i, line.Length, linecount));
				}
				Item kItem = new Item();//在此修改配置表字段名称
				// Each check logs the missing column and then the index on the next line throws,
				// so the catch ends the load with rows added so far kept. Example: a 13-field row
				// logs "less than 14" and then line[13] throws.
				if (0 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVEquipmentLevelInfo", i));
                }
				// A non-integer or empty field makes Convert.ToInt32 throw, which also ends the
				// load.
				kItem.id = Convert.ToInt32(line[0]);
				if (1 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVEquipmentLevelInfo", i));
                }
				kItem.strName = line[1].Trim( ); 
				if (2 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVEquipmentLevelInfo", i));
                }
				kItem.nType = Convert.ToInt32(line[2]); 
				if (3 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVEquipmentLevelInfo", i));
                }
				kItem.strTypeName = line[3].Trim( ); 
				if (4 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVEquipmentLevelInfo", i));
                }
				kItem.nSubType = Convert.ToInt32(line[4]); 
				if (5 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVEquipmentLevelInfo", i));
                }
				kItem.strSubTypeName = line[5].Trim( ); 
				if (6 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVEquipmentLevelInfo", i));
                }
				kItem.strIcon = line[6].Trim( ); 
				if (7 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVEquipmentLevelInfo", i));
                }
				kItem.strBroder = line[7].Trim( ); 
				if (8 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVEquipmentLevelInfo", i));
                }
				kItem.nAreaIndex = Convert.ToInt32(line[8]); 
				if (9 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVEquipmentLevelInfo", i));
                }
				// Stored as trimmed text rather than parsed, so any content, including an empty
				// field, is accepted.
				kItem.nLimitID = line[9].Trim( ); 
				if (10 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVEquipmentLevelInfo", i));
                }
				kItem.nLimitZhanli = Convert.ToInt32(line[10]); 
				if (11 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVEquipmentLevelInfo", i));
                }
				kItem.nPosType = Convert.ToInt32(line[11]); 
				if (12 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVEquipmentLevelInfo", i));
                }
				kItem.nPosIndex = Convert.ToInt32(line[12]); 
				if (13 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVEquipmentLevelInfo", i));
                }
				kItem.nPreId = Convert.ToInt32(line[13]); 
				// The duplicate is logged, then Add throws ArgumentException; the first row with
				// that id stays, and no row after the duplicate is loaded.
				if (m_kItems.ContainsKey(kItem.id))//在此修改关键字
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVEquipmentLevelInfo, line {1}", kItem.id, i));
                }
				m_kItems.Add(kItem.id, kItem);//在此修改关键字

				ln = sr.ReadLine();
				++i;
			}
			sr.Close();
			sr.Dispose();
		}
		catch (Exception ex)
		{
			Debug.LogError("CSVEquipmentLevelInfo load failed");
			Debug.LogError(ex.Message);
			sr.Close();
			sr.Dispose();
		}
		finally
		{
			// Runs once the try has started, whether or not it threw; a later IsAssetPreloaded
			// would load the asset again, but Instance would not parse it again.
			_asset.Unload();
			_asset = null;
		}
	}
    
	//C#描述 ， 一个档位的所有数据
	public class Item
	{
		/// <summary>
		/// Key column, used as the dictionary key.
		/// </summary>
		public int id;
		public string strName;
		public int nType;
		public string strTypeName;
		public int nSubType;
		public string strSubTypeName;
		public string strIcon;
		public string strBroder;
		public int nAreaIndex;
		/// <summary>
		/// Holds the raw trimmed text of column 10, not a number.
		/// </summary>
		public string nLimitID;
		public int nLimitZhanli;
		public int nPosType;
		public int nPosIndex;
		public int nPreId;
	};
	//索引访问：  值主键。列名
	public bool Getd(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		// Returns the id that was passed in, so this only tells whether the row exists.
		nValue = kItem.id ;
		return true;
	}
	public bool GetName(int csvid, out string strValue)
	{
		// Same pattern for each accessor: on a miss the out value is 0 or string.Empty and the
		// result is false.
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strName ;
		return true;
	}
	public bool GetType(int csvid, out int nValue)
	{
		// This overload has parameters, so the parameterless object.GetType() is still reachable
		// and still returns the runtime type.
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nType ;
		return true;
	}
	public bool GetTypeName(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strTypeName ;
		return true;
	}
	public bool GetSubType(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nSubType ;
		return true;
	}
	public bool GetSubTypeName(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strSubTypeName ;
		return true;
	}
	public bool GetIcon(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strIcon ;
		return true;
	}
	public bool GetBroder(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strBroder ;
		return true;
	}
	public bool GetAreaIndex(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nAreaIndex ;
		return true;
	}
	public bool GetmitID(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		// Returns the nLimitID text as stored, with no parsing.
		strValue = kItem.nLimitID ;
		return true;
	}
	public bool GetLimitZhanli(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nLimitZhanli ;
		return true;
	}
	public bool GetPosType(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nPosType ;
		return true;
	}
	public bool GetPosIndex(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nPosIndex ;
		return true;
	}
	public bool GetPreId(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nPreId ;
		return true;
	}
}
