/*
 * Loads a five-column CSV table (id, two trimmed strings and two integers) from a packed text
 * asset into a dictionary keyed by id. The steps match the other tables: IsAssetPreloaded fetches
 * the asset into _asset, then the first Instance() call parses it once and unloads it.
 * IsAssetPreloaded therefore has to succeed before the first Instance() call, or the table stays
 * empty. The getters return false with 0 or string.Empty for an unknown id.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Text;
public class CSVArenaLevelReward
{
	private const string ASSET_PATH_NAME = "CSV/CSVArenaLevelReward";
	public class Item
	{
		public int id;
		public string strDailyReward;
		public string strDailyStoneReward;
		public int nRewardLevel;
		public int nStoneTotalNum;
	}
	/// <summary>
	/// Built once, on the first Instance() call; a later preload does not refill it.
	/// </summary>
	private static CSVArenaLevelReward ms_kInstance;

	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	private CSVArenaLevelReward()
	{
		InitCSV();
	}

	public static CSVArenaLevelReward Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVArenaLevelReward();
		}
		return ms_kInstance;
	}

	/// <summary>
	/// Set by IsAssetPreloaded and cleared by the finally block in InitCSV once parsing has begun.
	/// </summary>
	private static AssetResource _asset;

	/// <summary>
	/// Fetches only while _asset is null, then reports whether the asset has finished loading.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
		if (_asset == null)
		{
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null)
			{
				Debug.LogError("CSVArenaLevelReward file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		return (_asset != null && _asset.IsLoaded);
	}

	public Item GetItem(int nIndex)
	{
		Item temp = null;
		if (m_kItems.TryGetValue(nIndex, out temp))
		{
			return temp;
		}
		return null;
	}

	/// <summary>
	/// Any exception ends the parse but keeps rows already added. The early returns before the try
	/// block leave _asset set.
	/// </summary>
	private void InitCSV()
	{
		if (_asset == null)
		{
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVArenaLevelReward");
			return;
		}
		if (!_asset.IsLoaded)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		var textAsset = _asset.Asset as TextAsset;
		if (textAsset == null)
		{
			return;
		}
		// Every char except 0 and 255 is XORed with 255 before the text is read line by line.
		char[] allChar = Encoding.UTF8.GetChars(textAsset.bytes);
		for (int byteIndex = 0; byteIndex < allChar.Length; byteIndex++)
		{
			if (allChar[byteIndex] == 255 || allChar[byteIndex] == 0)
			{
				continue;
			}
			allChar[byteIndex] ^= (char)255;
		}
		string allString = new string(allChar);
		byte[] allByte = Encoding.UTF8.GetBytes(allString);
		MemoryStream allStream = new MemoryStream(allByte);
		StreamReader sr = null;
		try
		{
			sr = new StreamReader(allStream, Encoding.UTF8);
			sr.ReadLine();
			sr.ReadLine();
			var strLine = sr.ReadLine();
			string[] strArray = CSVReader.SplitCsvLine(strLine);
			int nColNum = strArray.Length;
			strLine = sr.ReadLine();
			int iLine = 4;
			while (strLine != null)
			{
				strArray = CSVReader.SplitCsvLine(strLine);
				if (strArray.Length != nColNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVArenaLevelReward: {1} != {2}", iLine, strArray.Length, nColNum));
				}
				var item = new Item();
				// A short row is only logged here; the index that follows then throws, and the
				// catch stops the load.
				if (0 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVArenaLevelReward",iLine));
				}
				item.id = System.Convert.ToInt32(strArray[0]);
				if (1 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVArenaLevelReward",iLine));
				}
				item.strDailyReward = strArray[1].Trim();
				if (2 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVArenaLevelReward",iLine));
				}
				item.strDailyStoneReward = strArray[2].Trim();
				if (3 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVArenaLevelReward",iLine));
				}
				// Convert.ToInt32 throws on non-numeric or out-of-range text, which ends the load.
				item.nRewardLevel = System.Convert.ToInt32(strArray[3]);
				if (4 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVArenaLevelReward",iLine));
				}
				item.nStoneTotalNum = System.Convert.ToInt32(strArray[4]);
				// After this log, Add throws on the duplicate id, so loading stops at that row.
				if (m_kItems.ContainsKey(item.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVArenaLevelReward, line {1}", item.id, iLine));
				}
				this.m_kItems.Add(item.id, item);
				strLine = sr.ReadLine();
				iLine++;
			}
		}
		catch (System.Exception e)
		{
			// Closes the reader on failure; the finally block still unloads the asset.
			Debug.LogError("CSVArenaLevelReward load failed");
			Debug.LogError(e.Message);
			sr.Close();
			sr.Dispose();
			return;
		}
		finally
		{
			_asset.Unload();
			_asset = null;
		}
		sr.Close();
		sr.Dispose();
	}

	#region ACCESS

	/// <summary>
	/// On a hit, Getd yields csvid itself, since rows are stored under their own id.
	/// </summary>
	public bool Getd(int csvid, out int nValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			nValue = data.id;
			return true;
		}
		nValue = 0;
		return false;
	}
	/// <summary>
	/// A hit never yields null, because each stored string has passed through Trim.
	/// </summary>
	public bool GetDailyReward(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strDailyReward;
			return true;
		}
		strValue = string.Empty;
		return false;
	}
	public bool GetDailyStoneReward(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strDailyStoneReward;
			return true;
		}
		strValue = string.Empty;
		return false;
	}
	public bool GetRewardLevel(int csvid, out int nValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			nValue = data.nRewardLevel;
			return true;
		}
		nValue = 0;
		return false;
	}
	public bool GetStoneTotalNum(int csvid, out int nValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			nValue = data.nStoneTotalNum;
			return true;
		}
		nValue = 0;
		return false;
	}

	#endregion
}
