/*
 * Reads invite reward settings from a CSV text asset into a dictionary of integer-only rows keyed
 * by id. Each row carries a value named nZhanliLevel, a needed count, a reward type and three
 * reward parameters. The static asset must be loaded through IsAssetPreloaded before the first
 * Instance() call, because the singleton's constructor parses it once and unloads it afterwards.
 * Parsing stops at the first row that fails a number conversion or repeats an id, and the rows
 * added before it stay available. The getters wrap GetItem and return false with 0 when the id is
 * absent.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;

public class CSVInviteConfig
{
	private const string ASSET_PATH_NAME = @"CSV/CSVInviteConfig";
	private static CSVInviteConfig ms_kInstance = null;
	/// <summary>
	/// This is filled by IsAssetPreloaded and consumed by InitCSV, whose finally block unloads it
	/// and sets it back to null.
	/// </summary>
	private static AssetResource _asset = null;
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	
	private CSVInviteConfig()
	{
		InitCSV();
	}
	
	public static CSVInviteConfig Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVInviteConfig();
		}


		return ms_kInstance;
	}
	
	/// <summary>
	/// The asset is requested from the loader only while none is held. Later calls just report
	/// whether the held asset has finished loading.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
		if(_asset == null)
		{
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if(_asset == null)
			{
				Debug.LogError("CSVInviteConfig file is missing, since it is null when IsAssetPreloaded! ");
			}
		}

		return _asset != null && _asset.IsLoaded;
	}
	
	public Item GetItem(int nIndex)
	{
		Item item;
		
		if(m_kItems.TryGetValue(nIndex, out item))
		{
			return item;
		}

		return null;
	}

	void InitCSV()
	{
		// When preloading was skipped or failed, the table stays empty, because the singleton that
		// owns it is never rebuilt.
		if(_asset == null)
		{
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVInviteConfig");
			return;
		}

		if(!_asset.IsLoaded)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		// Bind dictionary
		TextAsset text = _asset.Asset as TextAsset;
		if(text == null)
		{
			return;
		}
		byte[] rawByte = text.bytes;
		Encoding enc = Encoding.UTF8;
		char[] chars = enc.GetChars(rawByte);
	    // Each decoded char other than 0 and 0xff has its low eight bits inverted, for example
	    // 0x41 to 0xBE. The result is re-encoded as UTF-8 and read as text lines.
	    for(int i = 0;i < chars.Length;++i)
		{
			if (chars[i] == (char)0xff || chars[i] == (char)0)
			{
				continue;
			}
			chars[i] ^= (char)0xff;
		}
		string result = new string(chars);
		byte[] newBytes = enc.GetBytes(result);
	    MemoryStream _s = new MemoryStream(newBytes);
		StreamReader _r = null;
		try
		{
            _r = new StreamReader(_s, Encoding.UTF8);
            _r.ReadLine(); // desc line
            _r.ReadLine(); // name line
            // Three header rows come first. Only the field count of the third one is used, as the
            // width each data row is checked against.
            string line = _r.ReadLine();

            string[] names = CSVReader.SplitCsvLine(line);
            int capacity = names.Length;
            line = _r.ReadLine(); // data start
            int lineNum = 4;       // line num

            while (line != null)
            {
                string[] words;
                words = CSVReader.SplitCsvLine(line);
                // A width mismatch is reported but the row is still parsed. A row wider than the
                // header simply has its extra fields ignored.
                if (words.Length != capacity)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVInviteConfig: {1} != {2}", lineNum, words.Length, capacity));
                }
                Item newItem = new Item();
                Item item = newItem;
                if (0 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVInviteConfig", lineNum));
                }
                // Seven columns are read by fixed position in the same order as the Item fields,
                // from id at index 0 to nRewardParam3 at index 6. Every column goes through
                // Convert.ToInt32, so a single non-numeric field in any of them throws and ends
                // the whole load in the catch block.
                item.id = Convert.ToInt32(words[0]);
                if (1 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVInviteConfig", lineNum));
                }
                item.nZhanliLevel = Convert.ToInt32(words[1]);
                if (2 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVInviteConfig", lineNum));
                }
                item.nNeedCount = Convert.ToInt32(words[2]);
                if (3 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVInviteConfig", lineNum));
                }
                item.nRewardType = Convert.ToInt32(words[3]);
                if (4 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVInviteConfig", lineNum));
                }
                item.nRewardParam1 = Convert.ToInt32(words[4]);
                if (5 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVInviteConfig", lineNum));
                }
                item.nRewardParam2 = Convert.ToInt32(words[5]);
                if (6 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVInviteConfig", lineNum));
                }
                item.nRewardParam3 = Convert.ToInt32(words[6]);

                // The duplicate is logged and Add then throws, so the first row with that id stays
                // and parsing stops there.
                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVInviteConfig, line {1}", item.id, lineNum));
                }
                m_kItems.Add(item.id, item);
                line = _r.ReadLine();
                ++lineNum;
            }
            _r.Close();
            _r.Dispose();
        }
		catch(Exception e)
		{
			Debug.LogError("CSVInviteConfig load failed");
			Debug.LogError(e.Message);
            _r.Close();
            _r.Dispose();
		}
		finally
		{
			// This runs on both the success and failure paths, so the asset never outlives
			// parsing.
			_asset.Unload();
			_asset = null;
		}
	}		
	
	/// <summary>
	/// All columns of a row are integers. The meaning of nRewardParam1 to nRewardParam3 is not set
	/// by this class, and callers read them alongside nRewardType.
	/// </summary>
	public class Item
	{
		public int id; // id
		public int nZhanliLevel; // nZhanliLevel
		public int nNeedCount; // nNeedCount
		public int nRewardType; // nRewardType
		public int nRewardParam1; // nRewardParam1
		public int nRewardParam2; // nRewardParam2
		public int nRewardParam3; // nRewardParam3
	}
	
	// get:int id
	public bool Getd(int csvid, out int nValue)
	{
		// On a hit this returns the id that was passed in, so it serves as a check that the row
		// exists.
		Item item = GetItem(csvid);
		if (item == null) 
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;
		
	}
	// get:int nZhanliLevel
	public bool GetZhanliLevel(int csvid, out int nValue)
	{
		// Each typed getter below follows the same pattern: 0 and false for an unknown id. Callers
		// must test the return value, because 0 may also be a real stored value.
		Item item = GetItem(csvid);
		if (item == null) 
		{
			nValue = 0;
			return false;
		}
		nValue = item.nZhanliLevel;
		return true;
		
	}
	// get:int nNeedCount
	public bool GetNeedCount(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null) 
		{
			nValue = 0;
			return false;
		}
		nValue = item.nNeedCount;
		return true;
		
	}
	// get:int nRewardType
	public bool GetRewardType(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null) 
		{
			nValue = 0;
			return false;
		}
		nValue = item.nRewardType;
		return true;
		
	}
	// get:int nRewardParam1
	public bool GetRewardParam1(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null) 
		{
			nValue = 0;
			return false;
		}
		nValue = item.nRewardParam1;
		return true;
		
	}
	// get:int nRewardParam2
	public bool GetRewardParam2(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null) 
		{
			nValue = 0;
			return false;
		}
		nValue = item.nRewardParam2;
		return true;
		
	}
	// get:int nRewardParam3
	public bool GetRewardParam3(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null) 
		{
			nValue = 0;
			return false;
		}
		nValue = item.nRewardParam3;
		return true;
		
	}
	
}
