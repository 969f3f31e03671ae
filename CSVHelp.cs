/*
 * Parses a CSV text asset of help entries, each with a title and content text, into a dictionary
 * keyed by integer id. The work happens in a fixed order: IsAssetPreloaded loads the shared static
 * asset, the first Instance() call builds the singleton whose constructor parses it, and parsing
 * then unloads the asset. If Instance() is reached before a successful preload, the cached
 * singleton holds an empty table. Lookups go through GetItem, and the typed getters return false
 * with a default value for unknown ids.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;

public class CSVHelp
{
	private const string ASSET_PATH_NAME = @"CSV/CSVHelp";
	private static CSVHelp ms_kInstance = null;
	/// <summary>
	/// This shared reference passes the loaded resource from IsAssetPreloaded to InitCSV, which
	/// nulls it in its finally block.
	/// </summary>
	private static AssetResource _asset = null;
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	
	private CSVHelp()
	{
		InitCSV();
	}
	
	public static CSVHelp Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVHelp();
		}


		return ms_kInstance;
	}
	
	/// <summary>
	/// A second call reuses the held asset instead of loading again, and it returns true only once
	/// that asset reports IsLoaded.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
		if(_asset == null)
		{
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if(_asset == null)
			{
				Debug.LogError("CSVHelp file is missing, since it is null when IsAssetPreloaded! ");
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
		// An early return here leaves m_kItems empty for the life of the singleton.
		if(_asset == null)
		{
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVHelp");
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
	    // Every char is XORed with 0xff except 0 and 0xff themselves, so 0x41 turns into 0xBE. The
	    // text is then re-encoded as UTF-8 for line reading.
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
            // The first two header rows are skipped, and only the column count of this third row
            // is kept, as the expected width of each data row.
            string line = _r.ReadLine();

            string[] names = CSVReader.SplitCsvLine(line);
            int capacity = names.Length;
            line = _r.ReadLine(); // data start
            // This counts physical file lines, and the first data row is the fourth.
            int lineNum = 4;       // line num

            while (line != null)
            {
                string[] words;
                words = CSVReader.SplitCsvLine(line);
                // A wrong width is logged but does not skip the row.
                if (words.Length != capacity)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVHelp: {1} != {2}", lineNum, words.Length, capacity));
                }
                Item newItem = new Item();
                Item item = newItem;
                if (0 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVHelp", lineNum));
                }
                // Column 0 must hold an integer id, since non-numeric text throws into the catch
                // block and stops the load, while rows already added remain.
                item.id = Convert.ToInt32(words[0]);
                if (1 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVHelp", lineNum));
                }
                // Both text columns are trimmed, so spaces around a field are dropped.
                item.strTitle = words[1].Trim();
                if (2 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVHelp", lineNum));
                }
                item.strContent = words[2].Trim();

                // A duplicate id is logged and then Add throws, which ends parsing at that row.
                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVHelp, line {1}", item.id, lineNum));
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
			Debug.LogError("CSVHelp load failed");
			Debug.LogError(e.Message);
            _r.Close();
            _r.Dispose();
		}
		finally
		{
			// The asset is released whether parsing finished or failed, and clearing the field
			// lets IsAssetPreloaded load it again.
			_asset.Unload();
			_asset = null;
		}
	}		
	
	public class Item
	{
		public int id; // id
		public string strTitle; // strTitle
		public string strContent; // strContent
	}
	
	// get:int id
	public bool Getd(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null) 
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;
		
	}
	// get:string strTitle
	public bool GetTitle(int csvid, out string strValue)
	{
		// An unknown id gives string.Empty and false, so an empty title and a missing row can only
		// be told apart by the return value.
		Item item = GetItem(csvid);
		if (item == null) 
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strTitle;
		return true;
		
	}
	// get:string strContent
	public bool GetContent(int csvid, out string strValue)
	{
		Item item = GetItem(csvid);
		if (item == null) 
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strContent;
		return true;
		
	}
	
}
