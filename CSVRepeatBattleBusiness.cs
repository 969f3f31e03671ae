/*
 * Loads a three-column table from the asset "CSV/CSVRepeatBattleBusiness" into a dictionary keyed
 * by the first column, and answers per-field lookups. Instance builds the single instance on its
 * first call, and its constructor parses the asset through InitCSV. For that reason
 * IsAssetPreloaded must have returned true beforehand. InitCSV XORs the characters, reads the
 * rows, then unloads the asset. Every Get method goes through GetItem, so an unknown id gives
 * false and 0.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;

public class CSVRepeatBattleBusiness
{
	private const string ASSET_PATH_NAME = "CSV/CSVRepeatBattleBusiness";
	private static CSVRepeatBattleBusiness ms_kInstance = null;
	/// <summary>
	/// Filled by IsAssetPreloaded and emptied by InitCSV's finally block. Between those two calls
	/// it is the only link to the loaded file.
	/// </summary>
	private static AssetResource _asset = null;

	public class Item
	{
		public int id;	//开启扫荡次数id
		public int nNeedMoney;	//扫荡所需钻石数
		public int nGetCount;	//该次数id可以获得扫荡次数
	}
	/// <summary>
	/// Keyed by Item.id, which is column 0 of each row. It stays empty if InitCSV returns before
	/// parsing.
	/// </summary>
	public Dictionary<int, CSVRepeatBattleBusiness.Item> m_kItems = new Dictionary<int, CSVRepeatBattleBusiness.Item>();


	private CSVRepeatBattleBusiness()
	{
		InitCSV();
	}

	public static CSVRepeatBattleBusiness Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVRepeatBattleBusiness();
		}
		return ms_kInstance;
	}

	public static bool IsAssetPreloaded()
	{
		if (CSVRepeatBattleBusiness._asset == null)
		{
			// Only loads when nothing is held. A null result is logged and the method returns
			// false.
			CSVRepeatBattleBusiness._asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset("CSV/CSVRepeatBattleBusiness");
			if (CSVRepeatBattleBusiness._asset == null)
			{
				UnityEngine.Debug.LogError("CSVRepeatBattleBusiness file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		return CSVRepeatBattleBusiness._asset != null && CSVRepeatBattleBusiness._asset.IsLoaded;
	}
	
	public CSVRepeatBattleBusiness.Item GetItem(int nIndex)
	{
		Item item = null;
		if (!m_kItems.TryGetValue(nIndex, out item))
		{
			return null;
		}
		return item;
	}

	void InitCSV()
	{
		if (CSVRepeatBattleBusiness._asset == null)
		{
			UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVRepeatBattleBusiness");
		}
		if (!CSVRepeatBattleBusiness._asset.IsLoaded)
		{
			UnityEngine.Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		TextAsset textAsset = CSVRepeatBattleBusiness._asset.Asset as TextAsset;
		if (textAsset == null)
		{
			return;
		}
		// 'ÿ' and '\0' are left as they are, and every other character is XORed with 'ÿ'. The
		// result is turned back into UTF-8 bytes for the reader.
		char[] chars = Encoding.UTF8.GetChars(textAsset.bytes);
		for (int i = 0; i < chars.Length; i++)
		{
			if (chars[i] != 'ÿ' && chars[i] != '\0')
			{
				chars[i] ^= 'ÿ';
			}
		}
		string value = new string(chars);
		byte[] bytes = Encoding.UTF8.GetBytes(value);
		MemoryStream stream = new MemoryStream(bytes);
		StreamReader streamReader = null;
		try
		{
			streamReader = new StreamReader(stream, Encoding.UTF8);
			streamReader.ReadLine();
			streamReader.ReadLine();
			string line = streamReader.ReadLine();
			string[] columns = CSVReader.SplitCsvLine(line);
			int nColumnNum = columns.Length;
			line = streamReader.ReadLine();
			for (int nLine = 4; line != null; nLine++)
			{
				columns = CSVReader.SplitCsvLine(line);
				// A row with a different number of columns is logged but still parsed. Parsing
				// only fails if an index below goes past the end of the row.
				if (columns.Length != nColumnNum)
				{
					UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVRepeatBattleBusiness: {1} != {2}", nLine, columns.Length, nColumnNum));
				}
				CSVRepeatBattleBusiness.Item item = new CSVRepeatBattleBusiness.Item();
				if (0 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVRepeatBattleBusiness", nLine));
				}
				// Example: a row split into "2", "50" and "1" gives id 2, nNeedMoney 50 and
				// nGetCount 1. Convert.ToInt32 throws on non-numeric or out-of-range text, and the
				// catch then ends the load.
				item.id = Convert.ToInt32(columns[0]);
				if (1 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVRepeatBattleBusiness", nLine));
				}
				item.nNeedMoney = Convert.ToInt32(columns[1]);
				if (2 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVRepeatBattleBusiness", nLine));
				}
				item.nGetCount = Convert.ToInt32(columns[2]);
				// Dictionary.Add throws on the duplicate right after this log, so rows after it
				// are not read.
				if (m_kItems.ContainsKey(item.id))
				{
					UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVRepeatBattleBusiness, line {1}", item.id, nLine));
				}
				this.m_kItems.Add(item.id, item);
				line = streamReader.ReadLine();
			}
			streamReader.Close();
			streamReader.Dispose();
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("CSVRepeatBattleBusiness load failed");
			UnityEngine.Debug.LogError(ex.Message);
			streamReader.Close();
			streamReader.Dispose();
		}
		finally
		{
			// Unloading here means the file text is no longer held after parsing. Only m_kItems
			// keeps the data.
			CSVRepeatBattleBusiness._asset.Unload();
			CSVRepeatBattleBusiness._asset = null;
		}
	}

	/// <summary>
	/// Returns the key itself. It gives true with nValue equal to csvid whenever that row exists.
	/// </summary>
	public bool Getd(int csvid, out int nValue)
	{
		CSVRepeatBattleBusiness.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;
	}

	/// <summary>
	/// An unknown id gives false and 0. A row that really holds 0 gives true, so check the bool
	/// rather than the value.
	/// </summary>
	public bool GetNeedMoney(int csvid, out int nValue)
	{
		CSVRepeatBattleBusiness.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nNeedMoney;
		return true;
	}

	public bool GetGetCount(int csvid, out int nValue)
	{
		CSVRepeatBattleBusiness.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nGetCount;
		return true;
	}
}
