/*
 * Loads a table of card recommendations from a text asset once and keeps each row as an Item keyed
 * by its first column. Before parsing, each char except 0 and 255 is XOR-ed with 255.
 * IsAssetPreloaded must have loaded the asset before the first Instance() call. The private
 * constructor runs InitCSV, which reads the shared static _asset and then unloads and clears it.
 * After that, lookups go through GetItem and the Get* accessors, which report a missing id by
 * returning false with a zero value.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;
using System.Text;
public class CSVCardRecommend
{
	private const string ASSET_PATH_NAME = "CSV/CSVCardRecommend";
	/// <summary>
	/// One parsed data row; its six fields are filled from columns 0 to 5 in declaration order.
	/// </summary>
	public class Item {
		public Int32 id;
		public Int32 nCardId;
		public Int32 nRecommendId1;
		public Int32 nRecommendId2;
		public Int32 nRecommendId3;
		public Int32 nRecommendId4;
	}
	/// <summary>
	/// Filled only by InitCSV; a repeated id never overwrites an earlier row, because
	/// Dictionary.Add throws instead.
	/// </summary>
	public Dictionary<Int32, Item> m_kItems = new Dictionary<Int32, Item>();
	private static CSVCardRecommend ms_kInstance = null;
	/// <summary>
	/// Shared state: IsAssetPreloaded sets it, and InitCSV releases it and sets it back to null in
	/// its finally block.
	/// </summary>
	private static AssetResource _asset = null;
	/// Use Singleton instead
	private CSVCardRecommend(){
		InitCSV();
	}
	/// <summary>
	/// Builds the instance on the first call only, so the CSV is parsed once; later calls return
	/// the same object even if the asset is loaded again.
	/// </summary>
	public static CSVCardRecommend Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVCardRecommend();
		}
		return ms_kInstance;
	}
	
	public static bool IsAssetPreloaded()
	{
		// Loads only when nothing is cached, so repeated calls before Instance() reuse one
		// resource; once InitCSV has cleared it, a call loads it anew.
		if (_asset == null) {
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null) {
				Debug.LogError("CSVCardRecommend file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		// True only when the resource exists and reports itself loaded; a resource that exists but
		// is not yet loaded gives false.
		return ((_asset != null) && (_asset.IsLoaded));
	}
	public Item GetItem(int nIndex)
	{
		Item kItem;
		// Returns null rather than throwing for an unknown id; every Get* accessor relies on this
		// to return false.
		if (m_kItems.TryGetValue(nIndex, out kItem))
		{
			return kItem;
		}
		return null;
	}
	private void InitCSV()
    { 
		if (_asset == null) {
			Debug.LogError ("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCardRecommend");
		}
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
		
		// The bytes are decoded once as UTF-8, then the low 8 bits of each UTF-16 char are
		// flipped. For example, 0x41 ^ 0xFF is 0xBE, and applying it again gives 0x41 back. A char
		// 0x4E2D becomes 0x4ED2, keeping its high byte. Chars equal to 0 or 255 stay as they are.
		char[] chars = Encoding.UTF8.GetChars(allBytes);
		for (int i = 0; i < chars.Length; i++)
		{
			if (chars[i] == (char)255 || chars[i] == (char)0) continue;
			chars[i] = (char)(chars[i] ^ 255);
		}
		string csv = new string(chars);
 
		// Re-encoding to UTF-8 lets the StreamReader below split the decoded text into lines.
		byte[] allChars = Encoding.UTF8.GetBytes(csv);
		
		MemoryStream memoryStream = new MemoryStream(allChars);
		StreamReader streamreader = null;
        try
        {
			streamreader = new StreamReader(memoryStream, Encoding.UTF8);
			string text = streamreader.ReadLine();	// 去掉类型行
			text = streamreader.ReadLine();	// 去掉注解
			
			// The third line sets the column count that every later row is compared against.
			text = streamreader.ReadLine();
			string[] words = CSVReader.SplitCsvLine(text);
			int columnNum = words.Length;
			
			text = streamreader.ReadLine();
			
			// Starts at 4 because three lines are already consumed, so the counter matches the
			// first data line's 1-based position in the file.
			int nLineCounter = 4;
			while (text != null)
			{
				words = CSVReader.SplitCsvLine(text);
				// A mismatch is only logged; the row is still parsed with whatever columns it has.
				if (words.Length != columnNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVCardRecommend: {1} != {2}", nLineCounter, words.Length, columnNum));
				}

				Item item = new Item();

				if (0 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 1, nLineCounter, "CSVCardRecommend" ));
				}
				// Convert.ToInt32 throws on text that is not an integer; the catch then ends the
				// whole load, keeping the rows added so far.
				item.id = Convert.ToInt32(words[0]);
				

				if (1 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 2, nLineCounter, "CSVCardRecommend" ));
				}
				item.nCardId = Convert.ToInt32(words[1]);
				

				if (2 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 3, nLineCounter, "CSVCardRecommend" ));
				}
				item.nRecommendId1 = Convert.ToInt32(words[2]);
				

				if (3 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 4, nLineCounter, "CSVCardRecommend" ));
				}
				item.nRecommendId2 = Convert.ToInt32(words[3]);
				

				if (4 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 5, nLineCounter, "CSVCardRecommend" ));
				}
				item.nRecommendId3 = Convert.ToInt32(words[4]);
				

				if (5 >= words.Length) {
					Debug.LogError(string.Format("Column is less than {0} in Line {1} {2}", 6, nLineCounter, "CSVCardRecommend" ));
				}
				item.nRecommendId4 = Convert.ToInt32(words[5]);
				

				// The error is logged first because the Add below throws on the repeated key, so
				// the catch ends the load and later rows are not read.
				if (m_kItems.ContainsKey(item.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVCardRecommend, line {1}", item.id, nLineCounter));
				}
				m_kItems.Add(item.id, item);
			
				text = streamreader.ReadLine();
				++nLineCounter;
			}
			
			streamreader.Close();
        }
        catch(Exception e)
        {
			Debug.LogError("CSVCardRecommend load failed");
			Debug.LogError(e.Message);
			streamreader.Close();
        }
		finally
		{
			// Runs after the try on success or failure, so the asset is released once parsing
			// starts; the returns before the try do not reach it.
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
        // Returns the stored id, which equals csvid whenever the row exists.
        nValue = item.id;
		return true;
    }
    public bool GetCardId(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nCardId;
		return true;
    }
    public bool GetRecommendId1(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nRecommendId1;
		return true;
    }
    public bool GetRecommendId2(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nRecommendId2;
		return true;
    }
    public bool GetRecommendId3(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nRecommendId3;
		return true;
    }
    public bool GetRecommendId4(int csvid, out Int32 nValue)
    {
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
        nValue = item.nRecommendId4;
		return true;
    }
}
