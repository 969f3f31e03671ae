/*
 * Loads an eight-column CSV table from a packed text asset into a dictionary keyed by id. Each row
 * holds integers and strings, and the two time columns are kept as trimmed strings with no date
 * parsing. IsAssetPreloaded must fetch the asset into _asset before the first Instance() call,
 * which parses the file once and then unloads the asset. If no asset was ready on that call, the
 * singleton keeps an empty table. Getters return false with 0 or string.Empty for unknown ids.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Text;
public class CSVArenaSeasonInfo
{
	private const string ASSET_PATH_NAME = "CSV/CSVArenaSeasonInfo";
	/// <summary>
	/// Fields are filled from columns 0 to 7 in declaration order. strOpenTime and strCloseTime
	/// hold the raw cell text, and callers must parse it themselves.
	/// </summary>
	public class Item
	{
		public int id;
		public int nUIndex;
		public string strOpenTime;
		public int iHoldTime;
		public string strCloseTime;
		public string strSeasonReward;
		public int nSeasonRewardType;
		public int nBuyChanceCount;
	}
	/// <summary>
	/// Created once, by the first Instance() call; its rows are never reloaded.
	/// </summary>
	private static CSVArenaSeasonInfo ms_kInstance;

	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	private CSVArenaSeasonInfo()
	{
		InitCSV();
	}

	public static CSVArenaSeasonInfo Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVArenaSeasonInfo();
		}
		return ms_kInstance;
	}

	/// <summary>
	/// Filled by IsAssetPreloaded and reset to null by the finally block in InitCSV after parsing
	/// begins.
	/// </summary>
	private static AssetResource _asset;

	/// <summary>
	/// Can be polled: it fetches only while _asset is null and returns true once the asset reports
	/// it is loaded.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
		if (_asset == null)
		{
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null)
			{
				Debug.LogError("CSVArenaSeasonInfo file is missing, since it is null when IsAssetPreloaded! ");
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
	/// Returns early, without unloading the asset, if it is missing, not loaded or not text.
	/// Otherwise any exception during parsing ends the load, and earlier rows are kept.
	/// </summary>
	private void InitCSV()
	{
		if (_asset == null)
		{
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVArenaSeasonInfo");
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
		// Every char other than 0 and 255 is XORed with 255, and the result is re-encoded as UTF-8
		// for line reading.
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
			// The first two lines are skipped, and the third fixes the expected column count; row
			// numbers in logs start at 4.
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
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVArenaSeasonInfo: {1} != {2}", iLine, strArray.Length, nColNum));
				}
				var item = new Item();
				// A short row is only logged; the following index throws, and the catch stops the
				// whole load.
				if (0 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVArenaSeasonInfo",iLine));
				}
				item.id = System.Convert.ToInt32(strArray[0]);
				if (1 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVArenaSeasonInfo",iLine));
				}
				item.nUIndex = System.Convert.ToInt32(strArray[1]);
				if (2 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVArenaSeasonInfo",iLine));
				}
				item.strOpenTime = strArray[2].Trim();
				if (3 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVArenaSeasonInfo",iLine));
				}
				// Convert.ToInt32 accepts surrounding whitespace but throws on text such as "3.5"
				// or an empty cell, which ends the load.
				item.iHoldTime = System.Convert.ToInt32(strArray[3]);
				if (4 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVArenaSeasonInfo",iLine));
				}
				item.strCloseTime = strArray[4].Trim();
				if (5 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVArenaSeasonInfo",iLine));
				}
				item.strSeasonReward = strArray[5].Trim();
				if (6 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVArenaSeasonInfo",iLine));
				}
				item.nSeasonRewardType = System.Convert.ToInt32(strArray[6]);
				if (7 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVArenaSeasonInfo",iLine));
				}
				item.nBuyChanceCount = System.Convert.ToInt32(strArray[7]);
				// A repeated id is logged, then Add throws, so parsing stops at that row.
				if (m_kItems.ContainsKey(item.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVArenaSeasonInfo, line {1}", item.id, iLine));
				}
				this.m_kItems.Add(item.id, item);
				strLine = sr.ReadLine();
				iLine++;
			}
		}
		catch (System.Exception e)
		{
			// Closes the reader after a failure; the finally block still releases the asset.
			Debug.LogError("CSVArenaSeasonInfo load failed");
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
	/// On a hit, Getd returns csvid itself, because each row is stored under its own id.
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
	public bool GetUIndex(int csvid, out int nValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			nValue = data.nUIndex;
			return true;
		}
		nValue = 0;
		return false;
	}
	/// <summary>
	/// On a hit the string is never null, because it passed through Trim during the load.
	/// </summary>
	public bool GetOpenTime(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strOpenTime;
			return true;
		}
		strValue = string.Empty;
		return false;
	}
	public bool GetHoldTime(int csvid, out int nValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			nValue = data.iHoldTime;
			return true;
		}
		nValue = 0;
		return false;
	}
	public bool GetCloseTime(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strCloseTime;
			return true;
		}
		strValue = string.Empty;
		return false;
	}
	public bool GetSeasonReward(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strSeasonReward;
			return true;
		}
		strValue = string.Empty;
		return false;
	}
	public bool GetSeasonRewardType(int csvid, out int nValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			nValue = data.nSeasonRewardType;
			return true;
		}
		nValue = 0;
		return false;
	}
	public bool GetBuyChanceCount(int csvid, out int nValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			nValue = data.nBuyChanceCount;
			return true;
		}
		nValue = 0;
		return false;
	}

	#endregion
}
