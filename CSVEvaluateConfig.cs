/*
 * Loads an encoded three-column CSV table from an external asset into a dictionary of Item rows
 * keyed by the integer first column, and serves lookups through one lazily created instance.
 * IsAssetPreloaded must have returned true before the first Instance call, because the
 * constructor's InitCSV reads the static _asset it fills. InitCSV flips the low byte of each
 * character, parses every line after the third, and then unloads the asset and clears _asset. The
 * two text columns are kept as trimmed strings, so any further parsing is left to callers.
 */
using System.IO;
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class CSVEvaluateConfig
{
	private const string ASSET_PATH_NAME = "CSV/CSVEvaluateConfig";
	/// <summary>
	/// Set once; later Instance calls never reparse, even after a failed or empty load.
	/// </summary>
	private static CSVEvaluateConfig ms_kInstance = null;
	static AssetResource _asset = null;

	//类对象数组
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	//类构造函数
	private CSVEvaluateConfig() 
	{
		InitCSV();
	}

	// 类实例函数
	public static CSVEvaluateConfig Instance() 
	{
		if( ms_kInstance == null ) 
		{
			ms_kInstance = new CSVEvaluateConfig();
		}
		return ms_kInstance;
	}
	public static bool IsAssetPreloaded(){
		if (_asset == null){
			// Only loaded while no handle is held; InitCSV clears the handle after parsing, so a
			// later call loads the asset again.
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null){
				Debug.LogError("CSVEvaluateConfig file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		return _asset != null && _asset.IsLoaded;
	}

	public Item GetItem(int nIndex)
	{
		Item kItem = null;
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
		// Returning here skips the try/finally, so nothing is unloaded.
		if (_asset == null){
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVEvaluateConfig");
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

		char [] Info = Encoding.UTF8.GetChars(text.bytes);
		for( int nIndex = 0; nIndex < Info.Length; nIndex++ )
		{
	        // 0x00 and 0xFF are kept; any other char has its low byte flipped, e.g. 0x20 becomes
	        // 0xDF.
	        if( Info[ nIndex ] == 0xFF || Info[ nIndex ] == 0x00 )
	            continue;
	        Info[ nIndex ] ^= ( char )0xFF;
    	}
    	string strInfo = new string(Info);
    	byte[] btCodes = Encoding.UTF8.GetBytes(strInfo);
        MemoryStream kStream = new MemoryStream(btCodes);
		StreamReader sr = null;
		int i = 1;
		try
		{
			sr = new StreamReader(kStream, System.Text.Encoding.UTF8);
			sr.ReadLine();
			sr.ReadLine();
			// The third line fixes linecount; rows with more fields are logged but still parsed,
			// since only the first three fields are read.
			string ln = sr.ReadLine();
			string[] line = CSVReader.SplitCsvLine(ln); 
			int linecount = line.Length;
			ln = sr.ReadLine();
			i = 4;
			while (ln != null) 
			{
				line = CSVReader.SplitCsvLine(ln);
				if (line.Length != linecount)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVEvaluateConfig: {1} != {2}", i, line.Length, linecount));
				}
				Item kItem = new Item();//在此修改配置表字段名称
				// Each check logs the absent column, then the index throws and the catch ends the
				// load, keeping rows already added.
				if (0 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVEvaluateConfig", i));
                }
				kItem.id = Convert.ToInt32(line[0]);
				if (1 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVEvaluateConfig", i));
                }
				// Only trimmed, never parsed, so e.g. " 1000 " is stored as "1000" and an empty
				// field as "".
				kItem.strZhanliLimit = line[1].Trim( ); 
				if (2 >= line.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVEvaluateConfig", i));
                }
				kItem.strReward = line[2].Trim( ); 
				// After the log, Add throws on the duplicate key, which stops the load at that
				// row.
				if (m_kItems.ContainsKey(kItem.id))//在此修改关键字
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVEvaluateConfig, line {1}", kItem.id, i));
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
			Debug.LogError("CSVEvaluateConfig load failed");
			Debug.LogError(ex.Message);
			sr.Close();
			sr.Dispose();
		}
		finally
		{
			// Releases the asset whether or not parsing threw.
			_asset.Unload();
			_asset = null;
		}
	}
    
	//C#描述 ， 一个档位的所有数据
	public class Item
	{
		public int id;
		public string strZhanliLimit;
		public string strReward;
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
		nValue = kItem.id ;
		return true;
	}
	public bool GetZhanliLimit(int csvid, out string strValue)
	{
		// A miss gives string.Empty and false; a stored empty field gives string.Empty and true.
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strZhanliLimit ;
		return true;
	}
	public bool GetReward(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strReward ;
		return true;
	}
}
