/*
 * Loads a table of guild war server rows from a CSV text asset into a dictionary keyed by id, and
 * serves lookups for each column. IsAssetPreloaded fills the shared static _asset, and it must
 * have returned true before the first Instance() call. The private constructor runs InitCSV only
 * once, and the singleton is then cached, so a failed first load is never retried. InitCSV reads
 * _asset and then unloads it, which leaves the parsed dictionary as the only copy of the data.
 * Each getter goes through GetItem and reports a miss as false plus a default value.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;

public class CSVGuildWarServerList
{
	private const string ASSET_PATH_NAME = @"CSV/CSVGuildWarServerList";
	private static CSVGuildWarServerList ms_kInstance = null;
	/// <summary>
	/// This is set by IsAssetPreloaded and held only until InitCSV runs, whose finally block
	/// unloads the asset and clears this field.
	/// </summary>
	private static AssetResource _asset = null;
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	
	private CSVGuildWarServerList()
	{
		InitCSV();
	}
	
	public static CSVGuildWarServerList Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVGuildWarServerList();
		}


		return ms_kInstance;
	}
	
	/// <summary>
	/// The asset is loaded only while none is held, so repeated calls reuse the same resource. The
	/// method returns false while the asset is absent or not yet fully loaded.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
		if(_asset == null)
		{
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if(_asset == null)
			{
				Debug.LogError("CSVGuildWarServerList file is missing, since it is null when IsAssetPreloaded! ");
			}
		}

		return _asset != null && _asset.IsLoaded;
	}
	
	/// <summary>
	/// An unknown id gives null instead of throwing, and the Get* accessors turn that into a false
	/// result.
	/// </summary>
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
		// With no preloaded asset the dictionary stays empty, and since Instance() keeps this
		// object, it stays empty for the rest of the run.
		if(_asset == null)
		{
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVGuildWarServerList");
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
	    // Flips the low eight bits of every decoded char except 0 and 0xff, which are left as they
	    // are; for example 0x41 becomes 0xBE. The result is re-encoded as UTF-8 so the
	    // StreamReader can parse it line by line.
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
            // Of the three header rows, only this third one is split, and its field count becomes
            // the expected column count for every data row.
            string line = _r.ReadLine();

            string[] names = CSVReader.SplitCsvLine(line);
            int capacity = names.Length;
            line = _r.ReadLine(); // data start
            // Data starts on the fourth physical line, so error messages carry file line numbers.
            int lineNum = 4;       // line num

            while (line != null)
            {
                string[] words;
                words = CSVReader.SplitCsvLine(line);
                // A mismatch is only logged, and the row is still read by fixed column positions.
                if (words.Length != capacity)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVGuildWarServerList: {1} != {2}", lineNum, words.Length, capacity));
                }
                Item newItem = new Item();
                Item item = newItem;
                if (0 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVGuildWarServerList", lineNum));
                }
                // Columns are read by position: 0 is the id, 1 the server index, 2 the group id
                // and 3 the name. Non-numeric text makes Convert.ToInt32 throw, which ends the
                // load in the catch block and keeps the rows added so far.
                item.id = Convert.ToInt32(words[0]);
                if (1 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVGuildWarServerList", lineNum));
                }
                item.nServerIndex = Convert.ToInt32(words[1]);
                if (2 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVGuildWarServerList", lineNum));
                }
                item.nGuildWarGroupID = Convert.ToInt32(words[2]);
                if (3 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVGuildWarServerList", lineNum));
                }
                item.strName = words[3].Trim();

                // A repeated id is logged, then Add throws, so parsing stops at that row.
                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVGuildWarServerList, line {1}", item.id, lineNum));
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
			Debug.LogError("CSVGuildWarServerList load failed");
			Debug.LogError(e.Message);
            _r.Close();
            _r.Dispose();
		}
		finally
		{
			// This runs after success and failure alike, so the asset is released once parsing
			// ends.
			_asset.Unload();
			_asset = null;
		}
	}		
	
	public class Item
	{
		public int id; // id
		public int nServerIndex; // nServerIndex
		public int nGuildWarGroupID; // nGuildWarGroupID
		public string strName; // strName
	}
	
	// get:int id
	public bool Getd(int csvid, out int nValue)
	{
		// A hit yields the stored id, which equals csvid, so this call mainly tells whether the
		// row exists.
		Item item = GetItem(csvid);
		if (item == null) 
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;
		
	}
	// get:int nServerIndex
	public bool GetServerIndex(int csvid, out int nValue)
	{
		// A miss gives 0 and false, so callers have to check the return value before treating 0 as
		// real data.
		Item item = GetItem(csvid);
		if (item == null) 
		{
			nValue = 0;
			return false;
		}
		nValue = item.nServerIndex;
		return true;
		
	}
	// get:int nGuildWarGroupID
	public bool GetGuildWarGroupID(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null) 
		{
			nValue = 0;
			return false;
		}
		nValue = item.nGuildWarGroupID;
		return true;
		
	}
	// get:string strName
	public bool GetName(int csvid, out string strValue)
	{
		Item item = GetItem(csvid);
		if (item == null) 
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strName;
		return true;
		
	}
	
}
