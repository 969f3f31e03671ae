/*
 * Builds a table of id, title and content rows from the CSV/CSVOnGoingStory text asset, held by a
 * singleton. The asset has to be loaded through IsAssetPreloaded before the first Instance() call,
 * because the constructor parses it straight away and unloads it afterwards. Gettle and Getntent
 * return the two strings for an id, or false and an empty string when the id is unknown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVOnGoingStory 
{
	private const string ASSET_PATH_NAME = "CSV/CSVOnGoingStory";
	private static CSVOnGoingStory ms_kInstance = null;
	
	/// <summary>
	/// One entry per data row, keyed by the column 0 id.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	
	/// <summary>
	/// Columns 0 to 2: an integer id and two trimmed strings.
	/// </summary>
	public class Item
	{
		public int id;
		public string sTitle;
		public string sContent;		
	}
	
	/// <summary>
	/// Set by IsAssetPreloaded, consumed and cleared by InitCSV.
	/// </summary>
	private static AssetResource _asset;
	private CSVOnGoingStory()
	{
		InitCSV();
	}
	
	/// <summary>
	/// Only the first call parses; later calls reuse the same table.
	/// </summary>
	public static CSVOnGoingStory Instance()
	{
		if( ms_kInstance == null )
		{		
			ms_kInstance = new CSVOnGoingStory();
		}
		return ms_kInstance;
	}
                
    /// <summary>
    /// Returns true only when a resource is held and loaded; it is fetched only if none is held
    /// yet.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                UnityEngine.Debug.LogError("CSVOnGoingStory file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }
	
	public Item GetItem(int nIndex)
	{
		Item result;
		if (m_kItems.TryGetValue(nIndex, out result))
		{
			return result;
		}
		return null;
	}	
	
	private void InitCSV()
	{
		if (_asset == null)
        {
            UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVOnGoingStory");
        }
        // An asset that is not yet loaded leaves the table empty, without unloading.
        if (!_asset.IsLoaded)
        {
            // This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.    
            UnityEngine.Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }  

        TextAsset textImp = _asset.Asset as TextAsset;
		
		if(textImp == null)
		{
			return;
		}
		// Inverts the low eight bits of every char other than 0x00 and 0xFF, then re-encodes to
		// UTF-8 for line reading.
		char[] _chars = Encoding.UTF8.GetChars(textImp.bytes);
		for (int i = 0; i < _chars.Length; ++i)
		{
		    if (_chars[i] == (char)0xFF || _chars[i] == (char)0x0)
		        continue;
		    _chars[i] ^= (char)0xFF;
		}
		string szData = new string(_chars);
		byte[] byteArry = Encoding.UTF8.GetBytes(szData);
		MemoryStream stream = new MemoryStream(byteArry);
		StreamReader sr = null;
		try
		{
		   
			sr = new StreamReader(stream, Encoding.UTF8);
			//comment
			sr.ReadLine();
			//type
			sr.ReadLine();
			//column
			String s = sr.ReadLine();
			string[] columns = CSVReader.SplitCsvLine(s);
			int nColumNum = columns.Length;
			//table data
			s = sr.ReadLine();
			int nLineCnt = 4;
			while (s != null)
			{
				columns = CSVReader.SplitCsvLine(s);
				// A mismatch is logged, and a row shorter than three cells then throws and aborts
				// the load.
				if(columns.Length != nColumNum)
				{
					UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVOnGoingStory: {1} != {2}", nLineCnt, columns.Length, nColumNum));
				}
				Item item = new Item();
				if (0 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVOnGoingStory", nLineCnt));
				}
				item.id = System.Convert.ToInt32(columns[0]);

				if (1 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVOnGoingStory", nLineCnt));
				}
				// Surrounding whitespace is removed from both text cells.
				item.sTitle = columns[1].Trim();

				if (2 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVOnGoingStory", nLineCnt));
				}
				item.sContent = columns[2].Trim();
				// A repeated id is logged, and then Add throws, ending the load.
				if(m_kItems.ContainsKey(item.id))
				{
					UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVOnGoingStory, line {1}", item.id, nLineCnt));
				}
				m_kItems.Add(item.id, item);
				s = sr.ReadLine();
				++nLineCnt;
			}
			sr.Close();
            sr.Dispose();
		}
		catch(Exception e)
		{
			UnityEngine.Debug.LogError("CSVOnGoingStory load failed");
            UnityEngine.Debug.LogError(e.Message);
            sr.Close();
            sr.Dispose();
		}
        finally
        {
            // Always unloads once the try block has been entered, whether it succeeded or not.
            _asset.Unload();
            _asset = null;
        }
	}

	/// <summary>
	/// Echoes the id back as proof that the row exists.
	/// </summary>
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
	public bool Gettle(int csvid, out string strValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.sTitle;
		return true;
	}
	public bool Getntent(int csvid, out string strValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.sContent;
		return true;
	}
	
}
