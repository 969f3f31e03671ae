/*
 * Loads an encoded CSV table from an external asset into a dictionary of Item rows keyed by the
 * first column, and serves lookups through one lazily created instance. IsAssetPreloaded must be
 * called first and return true, because it fills the shared static _asset that the private
 * constructor's InitCSV reads. InitCSV flips the low byte of each character, parses data rows from
 * the fourth line on, and then unloads the asset and clears _asset. Each Get method goes through
 * GetItem and returns false with a zero or empty value when the id is absent.
 */
using System.IO;
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class CSVEquipmentGolem
{
	private const string ASSET_PATH_NAME = "CSV/CSVEquipmentGolem";
	/// <summary>
	/// Set on the first Instance call and never replaced, so the table is parsed at most once; a
	/// load that stopped early keeps its partial or empty dictionary for the life of the instance.
	/// </summary>
	private static CSVEquipmentGolem ms_kInstance = null;
	/// <summary>
	/// Shared asset handle: filled by IsAssetPreloaded and released by InitCSV's finally block once
	/// parsing has started.
	/// </summary>
	static AssetResource _asset = null;

	//类对象数组
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	//类构造函数
	private CSVEquipmentGolem() 
	{
		InitCSV();
	}

	// 类实例函数
	public static CSVEquipmentGolem Instance() 
	{
		// The first call runs the constructor and so the whole parse, synchronously, on the
		// calling thread.
		if( ms_kInstance == null ) 
		{
			ms_kInstance = new CSVEquipmentGolem();
		}
		return ms_kInstance;
	}
	public static bool IsAssetPreloaded(){
		// A load is only tried when no handle is held, so repeated calls reuse the same handle
		// until InitCSV clears it.
		if (_asset == null){
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null){
				Debug.LogError("CSVEquipmentGolem file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		// A handle that exists but is not yet loaded gives false, so a caller can keep calling
		// this until it returns true.
		return _asset != null && _asset.IsLoaded;
	}

	public Item GetItem(int nIndex)
	{
		Item kItem = null;
		// An unknown id gives null instead of throwing; the Get methods below turn that into a
		// false result.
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
		// This return and the two below happen before the try block, so the finally that unloads
		// and clears _asset does not run for them.
		if (_asset == null){
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVEquipmentGolem");
			return;
		}
		
		if(_asset.IsLoaded == false)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		
		TextAsset text = _asset.Asset as TextAsset;
		if (text == null)
			return;

		// The bytes are decoded as UTF-8 into UTF-16 chars, and the loop below works on those
		// chars, not on the raw bytes.
		char [] Info = Encoding.UTF8.GetChars(text.bytes);
		for( int nIndex = 0; nIndex < Info.Length; nIndex++ )
		{
	        // Chars 0x00 and 0xFF are left as they are; every other char has its low 8 bits
	        // flipped, e.g. 0x41 becomes 0xBE and back again, while a char above 0xFF keeps its
	        // high byte.
	        if( Info[ nIndex ] == 0xFF || Info[ nIndex ] == 0x00 )
	            continue;
	        Info[ nIndex ] ^= ( char )0xFF;
    	}
    	string strInfo = new string(Info);
    	// The flipped text is encoded back to UTF-8 so that StreamReader can read it line by line.
    	byte[] btCodes = Encoding.UTF8.GetBytes(strInfo);
        MemoryStream kStream = new MemoryStream(btCodes);
		StreamReader sr = null;
		// i is the file line number of the row being parsed and is used only in log messages.
		int i = 1;
		try
		{
			sr = new StreamReader(kStream, System.Text.Encoding.UTF8);
			// The first two lines are skipped; the third sets linecount, the column count that
			// every data row is compared against.
			sr.ReadLine();
			sr.ReadLine();
			string ln = sr.ReadLine();
			string[] line = CSVReader.SplitCsvLine(ln); 
			int linecount = line.Length;
			ln = sr.ReadLine();
			i = 4;
			while (ln != null) 
			{
				line = CSVReader.SplitCsvLine(ln);
				// A mismatch is only logged; the row is still parsed field by field.
				if (line.Length != linecount)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVEquipmentGolem: {1} != {2}", i, line.Length, linecount));
				}
				Item kItem = new Item();//在此修改配置表字段名称
				// Each check only logs which column is absent; the index after it then throws, and
				// the catch ends the load with earlier rows kept. Example: a row with 11 fields
				// passes the checks through column 11, logs "less than 12", and line[11] throws.
				if (0 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVEquipmentGolem", i));
                }
				// Convert.ToInt32 throws FormatException on a field that is not an integer,
				// including an empty one, which also ends the load through the catch.
				kItem.id = Convert.ToInt32(line[0]);
				if (1 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVEquipmentGolem", i));
                }
				kItem.strDesc = line[1].Trim( ); 
				if (2 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVEquipmentGolem", i));
                }
				kItem.nMilitype = Convert.ToInt32(line[2]); 
				if (3 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVEquipmentGolem", i));
                }
				kItem.nAbility = Convert.ToInt32(line[3]); 
				if (4 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVEquipmentGolem", i));
                }
				kItem.nWu = Convert.ToInt32(line[4]); 
				if (5 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVEquipmentGolem", i));
                }
				kItem.nZhi = Convert.ToInt32(line[5]); 
				if (6 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVEquipmentGolem", i));
                }
				kItem.nBing = Convert.ToInt32(line[6]); 
				if (7 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVEquipmentGolem", i));
                }
				kItem.nSpeed = Convert.ToInt32(line[7]); 
				if (8 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVEquipmentGolem", i));
                }
				kItem.nAttackRange = Convert.ToInt32(line[8]); 
				if (9 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVEquipmentGolem", i));
                }
				kItem.nSkill = Convert.ToInt32(line[9]); 
				if (10 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVEquipmentGolem", i));
                }
				kItem.strModel = line[10].Trim( ); 
				if (11 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVEquipmentGolem", i));
                }
				// Single.Parse uses the invariant culture's decimal separator.
				kItem.fAttackHeight = System.Single.Parse(line[11], System.Globalization.CultureInfo.InvariantCulture); 
				// A duplicate id is logged, then Dictionary.Add throws ArgumentException, so
				// loading stops at that row and the first row with that id is kept.
				if (m_kItems.ContainsKey(kItem.id))//在此修改关键字
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVEquipmentGolem, line {1}", kItem.id, i));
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
			Debug.LogError("CSVEquipmentGolem load failed");
			Debug.LogError(ex.Message);
			sr.Close();
			sr.Dispose();
		}
		finally
		{
			// Runs whether or not parsing threw. With _asset cleared, a later IsAssetPreloaded
			// call loads the asset again, but Instance does not parse it again.
			_asset.Unload();
			_asset = null;
		}
	}
    
	//C#描述 ， 一个档位的所有数据
	public class Item
	{
		/// <summary>
		/// Key column, also used as the dictionary key.
		/// </summary>
		public int id;
		public string strDesc;
		public int nMilitype;
		public int nAbility;
		public int nWu;
		public int nZhi;
		public int nBing;
		public int nSpeed;
		public int nAttackRange;
		public int nSkill;
		public string strModel;
		/// <summary>
		/// Example: a field "2.5" is stored as 2.5f whatever the device locale.
		/// </summary>
		public float fAttackHeight;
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
		// The value returned is the id that was passed in, so a true result only confirms that the
		// row exists.
		nValue = kItem.id ;
		return true;
	}
	public bool GetDesc(int csvid, out string strValue)
	{
		// Every accessor works the same way: look up by id, return false with 0 or string.Empty on
		// a miss, otherwise copy out one field.
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strDesc ;
		return true;
	}
	public bool GetMilitype(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nMilitype ;
		return true;
	}
	public bool GetAbility(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nAbility ;
		return true;
	}
	public bool GetWu(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nWu ;
		return true;
	}
	public bool GetZhi(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nZhi ;
		return true;
	}
	public bool GetBing(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nBing ;
		return true;
	}
	public bool GetSpeed(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nSpeed ;
		return true;
	}
	public bool GetAttackRange(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nAttackRange ;
		return true;
	}
	public bool GetSkill(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nSkill ;
		return true;
	}
	public bool GetModel(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strModel ;
		return true;
	}
	public bool GetAttackHeight(int csvid, out float fValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			// On a miss the out value is 0, which only the false return tells apart from a stored
			// 0.
			fValue = 0;
			return false;
		}
		fValue = kItem.fAttackHeight ;
		return true;
	}
}
