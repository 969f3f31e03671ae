/*
 * Parses a style-bonus table into one Item per row, keyed by an integer id, with a trimmed name
 * and three integer bonus columns. IsAssetPreloaded caches the text asset, and the first
 * Instance() call consumes it. The constructor turns it back into readable CSV by XOR-ing every
 * char other than 0 and 255 with 255. It then reads the text line by line and releases the asset.
 * Accessors look rows up through GetItem and return false when the id is absent.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;
using System.Text;
public class CSVCardStyleBonus
{
	private const string ASSET_PATH_NAME = "CSV/CSVCardStyleBonus";
	/// <summary>
	/// Row layout: id in column 0, style name in column 1, then the three bonuses in columns 2 to
	/// 4.
	/// </summary>
	public class Item {
		public Int32 id;
		public string strStyleName;
		public Int32 nWuliBonus;
		public Int32 nZhiliBonus;
		public Int32 nBingliBonus;
	}
	/// <summary>
	/// Public, so callers can read or change rows directly; every entry comes from the single
	/// InitCSV run.
	/// </summary>
	public Dictionary<Int32, Item> m_kItems = new Dictionary<Int32, Item>();
	private static CSVCardStyleBonus ms_kInstance = null;
	private static AssetResource _asset = null;
	/// Use Singleton instead
	private CSVCardStyleBonus(){
		InitCSV();
	}
	public static CSVCardStyleBonus Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVCardStyleBonus();
		}
		return ms_kInstance;
	}
	
	/// <summary>
	/// Safe to poll repeatedly: while no resource is cached, each call tries the load again and
	/// logs again if it is still missing.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
		if (_asset == null) {
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null) {
				Debug.LogError("CSVCardStyleBonus file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		return ((_asset != null) && (_asset.IsLoaded));
	}
	public Item GetItem(int nIndex)
	{
		Item kItem;
		if (m_kItems.TryGetValue(nIndex, out kItem))
		{
			return kItem;
		}
		return null;
	}
	private void InitCSV()
    { 
		if (_asset == null) {
			Debug.LogError ("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCardStyleBonus");
		}
		// Returning here leaves the table empty and the asset still cached, because the finally
		// block below is not reached.
		if (!_asset.IsLoaded) {
			Debug.LogError (" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		
		// A resource whose asset is not a TextAsset also yields an empty table without releasing
		// the resource.
		TextAsset assetCSV = _asset.Asset as TextAsset;
		if (assetCSV == null)
		{
			return;
		}
		byte[] allBytes = assetCSV.bytes;
		
		char[] chars = Encoding.UTF8.GetChars(allBytes);
		for (int i = 0; i < chars.Length; i++)
		{
			if (chars[i] == (char)255 || chars[i] == (char)0) continue;
			// XOR with 255 is its own inverse, so the same step maps a char both ways; only the
			// low byte changes.
			chars[i] = (char)(chars[i] ^ 255);
		}
		string csv = new string(chars);
 
		byte[] allChars = Encoding.UTF8.GetBytes(csv);
		
		MemoryStream memoryStream = new MemoryStream(allChars);
		StreamReader streamreader = null;
        try
        {
			streamreader = new StreamReader(memoryStream, Encoding.UTF8);
			string text = streamreader.ReadLine();	// 去掉类型行
			text = streamreader.ReadLine();	// 去掉注解
			
			text = streamreader.ReadLine();
			string[] words = CSVReader.SplitCsvLine(text);
			// Every data row is compared with this header count, not with the five columns the
			// parser reads.
			int columnNum = words.Length;
			
			text = streamreader.ReadLine();
			
			// Line numbers in the messages below are 1-based file lines, counting the three lines
			// before the data.
			int nLineCounter = 4;
			while (text != null)
			{
				words = CSVReader.SplitCsvLine(text);
				if (words.Length != columnNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVCardStyleBonus: {1} != {2}", nLineCounter, words.Length, columnNum));
				}

				Item item = new Item();

				if (0 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 1, nLineCounter, "CSVCardStyleBonus" ));
				}
				item.id = Convert.ToInt32(words[0]);
				

				if (1 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 2, nLineCounter, "CSVCardStyleBonus" ));
				}
				// Trim strips surrounding whitespace from the name; the numeric columns need no
				// Trim because Convert.ToInt32 already accepts leading and trailing whitespace.
				item.strStyleName = words[1].Trim();
				

				if (2 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 3, nLineCounter, "CSVCardStyleBonus" ));
				}
				item.nWuliBonus = Convert.ToInt32(words[2]);
				

				if (3 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 4, nLineCounter, "CSVCardStyleBonus" ));
				}
				item.nZhiliBonus = Convert.ToInt32(words[3]);
				

				if (4 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 5, nLineCounter, "CSVCardStyleBonus" ));
				}
				item.nBingliBonus = Convert.ToInt32(words[4]);
				

				if (m_kItems.ContainsKey(item.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVCardStyleBonus, line {1}", item.id, nLineCounter));
				}
				// The constructor leaves the instance with whatever rows were added before any
				// exception.
				m_kItems.Add(item.id, item);
			
				text = streamreader.ReadLine();
				++nLineCounter;
			}
			
			streamreader.Close();
        }
        catch(Exception e)
        {
			Debug.LogError("CSVCardStyleBonus load failed");
			Debug.LogError(e.Message);
			streamreader.Close();
        }
		finally
		{
			// Clearing the field means a later IsAssetPreloaded call loads the file again, but the
			// already-built instance does not reparse it.
			_asset.Unload();
			_asset = null;
		}
    }
	
    public bool Getd(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.id;
		return true;
    }
    /// <summary>
    /// On a miss the name is string.Empty, not null, so callers can use the string even when false
    /// is returned.
    /// </summary>
    public bool GetStyleName(int csvid, out string strValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
        strValue = item.strStyleName;
		return true;
    }
    /// <summary>
    /// Like the other accessors, 0 on a miss matches a stored 0, so only the returned bool tells
    /// them apart.
    /// </summary>
    public bool GetWuliBonus(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nWuliBonus;
		return true;
    }
    public bool GetZhiliBonus(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nZhiliBonus;
		return true;
    }
    public bool GetBingliBonus(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nBingliBonus;
		return true;
    }
}
