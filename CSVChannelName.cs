/*
 * Builds an id-to-name table from a two-column CSV asset. Before parsing, each char except 0 and
 * 255 is XOR-ed with 255. The constructor consumes and releases the resource that IsAssetPreloaded
 * cached, so IsAssetPreloaded must return true before Instance() is first called. Getd and Getme
 * read through GetItem and return false for an unknown id.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;
using System.Text;
public class CSVChannelName
{
	private const string ASSET_PATH_NAME = "CSV/CSVChannelName";
	/// <summary>
	/// One row: the integer id from column 0 and the trimmed name from column 1.
	/// </summary>
	public class Item {
		public Int32 id;
		public string sName;
	}
	public Dictionary<Int32, Item> m_kItems = new Dictionary<Int32, Item>();
	private static CSVChannelName ms_kInstance = null;
	private static AssetResource _asset = null;
	/// Use Singleton instead
	private CSVChannelName(){
		InitCSV();
	}
	public static CSVChannelName Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVChannelName();
		}
		return ms_kInstance;
	}
	
	public static bool IsAssetPreloaded()
	{
		// A null cache triggers the load; a cached but unloaded resource is kept and reported as
		// false.
		if (_asset == null) {
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null) {
				Debug.LogError("CSVChannelName file is missing, since it is null when IsAssetPreloaded! ");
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
			Debug.LogError ("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVChannelName");
		}
		// Reached only with a resource in the cache; returning here keeps the resource and leaves
		// m_kItems empty.
		if (!_asset.IsLoaded) {
			Debug.LogError (" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		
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
			// Flips only the low 8 bits of each char, so applying the same step twice gives the
			// original text.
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
			int columnNum = words.Length;
			
			text = streamreader.ReadLine();
			
			// The counter starts at the first data line's 1-based file position, after the type,
			// annotation and header lines.
			int nLineCounter = 4;
			while (text != null)
			{
				words = CSVReader.SplitCsvLine(text);
				if (words.Length != columnNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVChannelName: {1} != {2}", nLineCounter, words.Length, columnNum));
				}

				Item item = new Item();

				if (0 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 1, nLineCounter, "CSVChannelName" ));
				}
				// A non-integer id throws here, and the catch stops the load with the earlier rows
				// kept.
				item.id = Convert.ToInt32(words[0]);
				

				if (1 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 2, nLineCounter, "CSVChannelName" ));
				}
				// Only column 1 is stored; any further columns count only toward the header
				// comparison.
				item.sName = words[1].Trim();
				

				if (m_kItems.ContainsKey(item.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVChannelName, line {1}", item.id, nLineCounter));
				}
				// A repeated id is logged above, and Add then throws, ending the load.
				m_kItems.Add(item.id, item);
			
				text = streamreader.ReadLine();
				++nLineCounter;
			}
			
			streamreader.Close();
        }
        catch(Exception e)
        {
			Debug.LogError("CSVChannelName load failed");
			Debug.LogError(e.Message);
			streamreader.Close();
        }
		finally
		{
			// The cache is released after parsing, so the table cannot be rebuilt without loading
			// the asset again.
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
    /// Returns the trimmed name from column 1, or string.Empty with false when the id is absent.
    /// </summary>
    public bool Getme(int csvid, out string strValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
        strValue = item.sName;
		return true;
    }
}
