/*
 * Loads a CSV table from a packed text asset into a dictionary keyed by the first column, and
 * serves each row's fields by that id. IsAssetPreloaded fetches the asset into the static _asset.
 * The first Instance() call then runs the private constructor, whose InitCSV transforms the text,
 * parses every data row into an Item and unloads the asset. IsAssetPreloaded must have returned
 * true before that first Instance() call: the singleton is built only once, so a table built
 * without the asset stays empty for the rest of the run. The ACCESS getters wrap GetItem and
 * report an unknown id with a false return.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Text;
public class CSVArenaLevel
{
	private const string ASSET_PATH_NAME = "CSV/CSVArenaLevel";
	/// <summary>
	/// One parsed data row with fields filled in column order 0 to 24; integer columns go through
	/// Convert.ToInt32, and string columns are trimmed.
	/// </summary>
	public class Item
	{
		public int id;
		public int nType;
		public int nSubType;
		public string strName;
		public string strIcon;
		public string strGB;
		public int nTotalBattleCount;
		public int nAdvNeedWinCount;
		public int nAdvNeedPoint;
		public int nAddWinPoint;
		public int nAddLosePoint;
		public int nReduceLosePoint;
		public int nAdvLoseReducePoint;
		public string strNormalTargetRange;
		public string strWeaklTargetRange;
		public string strPowerTargetRange;
		public string strNormalLevel;
		public string strAdvlevel;
		public string strLoserReward;
		public string strNormalWinnerReward;
		public string strEarlyWinnerReward;
		public string strDailyReward;
		public string strDailyStoneReward;
		public string strLevelUpReward;
		public string strLevelUpStoneReward;
	}
	/// <summary>
	/// Created on the first Instance() call and never replaced, so the file is parsed at most once
	/// per run.
	/// </summary>
	private static CSVArenaLevel ms_kInstance;

	/// <summary>
	/// Keyed by Item.id. It is public, so code elsewhere can read or change rows directly,
	/// bypassing the getters.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	/// <summary>
	/// Private, so rows are loaded only through Instance(); the whole parse happens here rather
	/// than on lookup.
	/// </summary>
	private CSVArenaLevel()
	{
		InitCSV();
	}

	/// <summary>
	/// Lazily builds the single instance on the first call and returns that same object on every
	/// later call.
	/// </summary>
	public static CSVArenaLevel Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVArenaLevel();
		}
		return ms_kInstance;
	}

	/// <summary>
	/// Shared by IsAssetPreloaded, which sets it, and InitCSV, which reads it. The finally block in
	/// InitCSV sets it back to null once parsing has started.
	/// </summary>
	private static AssetResource _asset;

	/// <summary>
	/// Safe to poll: it fetches the asset only while _asset is null, then reports whether that
	/// asset has finished loading. Once InitCSV has cleared _asset, a further call fetches the
	/// asset again.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
		if (_asset == null)
		{
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null)
			{
				Debug.LogError("CSVArenaLevel file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		return (_asset != null && _asset.IsLoaded);
	}

	/// <summary>
	/// Returns null for an unknown id instead of throwing, so callers must check the result.
	/// </summary>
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
	/// Checks the asset, transforms the text, skips two lines and takes the expected column count
	/// from the third line. It then parses each later line into an Item. An exception stops the
	/// load, but rows already added are kept.
	/// </summary>
	private void InitCSV()
	{
		// This early return and the two below happen before the try block, so the asset is not
		// unloaded and _asset keeps its value.
		if (_asset == null)
		{
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVArenaLevel");
			return;
		}
		if (!_asset.IsLoaded)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		// An asset that is not a TextAsset gives an empty table without any log message.
		var textAsset = _asset.Asset as TextAsset;
		if (textAsset == null)
		{
			return;
		}
		// Reads the bytes as UTF-8 and XORs every char except 0 and 255 with 255; for example, 'A'
		// (65) becomes 190. The chars are then re-encoded as UTF-8 so that StreamReader can split
		// them into lines.
		char[] allChar = Encoding.UTF8.GetChars(textAsset.bytes);
		for (int byteIndex = 0; byteIndex < allChar.Length; byteIndex++)
		{
			// Chars 0 and 255 pass through unchanged. XOR with 255 is its own inverse, so applying
			// the loop twice restores the original text.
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
			// The first two lines are discarded. The third line only sets nColNum, the field count
			// every later row is compared against.
			sr.ReadLine();
			sr.ReadLine();
			var strLine = sr.ReadLine();
			string[] strArray = CSVReader.SplitCsvLine(strLine);
			int nColNum = strArray.Length;
			strLine = sr.ReadLine();
			// The 1-based file line number of the first data row, used only in log messages.
			int iLine = 4;
			while (strLine != null)
			{
				strArray = CSVReader.SplitCsvLine(strLine);
				// A wrong field count is only logged, and the row is still parsed.
				if (strArray.Length != nColNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVArenaLevel: {1} != {2}", iLine, strArray.Length, nColNum));
				}
				var item = new Item();
				// Each of these checks logs a short row but does not skip it. The index that
				// follows then throws IndexOutOfRangeException, and the catch ends the whole load.
				// For example, a 24-field row logs "less than 25", and then strArray[24] throws.
				if (0 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVArenaLevel",iLine));
				}
				// Convert.ToInt32 throws on non-numeric or out-of-range text, which also ends the
				// load through the catch. Surrounding whitespace is accepted, so integer columns
				// are not trimmed first.
				item.id = System.Convert.ToInt32(strArray[0]);
				if (1 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVArenaLevel",iLine));
				}
				item.nType = System.Convert.ToInt32(strArray[1]);
				if (2 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVArenaLevel",iLine));
				}
				item.nSubType = System.Convert.ToInt32(strArray[2]);
				if (3 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVArenaLevel",iLine));
				}
				item.strName = strArray[3].Trim();
				if (4 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVArenaLevel",iLine));
				}
				item.strIcon = strArray[4].Trim();
				if (5 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVArenaLevel",iLine));
				}
				item.strGB = strArray[5].Trim();
				if (6 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVArenaLevel",iLine));
				}
				item.nTotalBattleCount = System.Convert.ToInt32(strArray[6]);
				if (7 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVArenaLevel",iLine));
				}
				item.nAdvNeedWinCount = System.Convert.ToInt32(strArray[7]);
				if (8 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVArenaLevel",iLine));
				}
				item.nAdvNeedPoint = System.Convert.ToInt32(strArray[8]);
				if (9 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVArenaLevel",iLine));
				}
				item.nAddWinPoint = System.Convert.ToInt32(strArray[9]);
				if (10 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVArenaLevel",iLine));
				}
				item.nAddLosePoint = System.Convert.ToInt32(strArray[10]);
				if (11 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVArenaLevel",iLine));
				}
				item.nReduceLosePoint = System.Convert.ToInt32(strArray[11]);
				if (12 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVArenaLevel",iLine));
				}
				item.nAdvLoseReducePoint = System.Convert.ToInt32(strArray[12]);
				if (13 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVArenaLevel",iLine));
				}
				item.strNormalTargetRange = strArray[13].Trim();
				if (14 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 15 in Line {0} CSVArenaLevel",iLine));
				}
				item.strWeaklTargetRange = strArray[14].Trim();
				if (15 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 16 in Line {0} CSVArenaLevel",iLine));
				}
				item.strPowerTargetRange = strArray[15].Trim();
				if (16 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 17 in Line {0} CSVArenaLevel",iLine));
				}
				item.strNormalLevel = strArray[16].Trim();
				if (17 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 18 in Line {0} CSVArenaLevel",iLine));
				}
				item.strAdvlevel = strArray[17].Trim();
				if (18 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 19 in Line {0} CSVArenaLevel",iLine));
				}
				item.strLoserReward = strArray[18].Trim();
				if (19 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 20 in Line {0} CSVArenaLevel",iLine));
				}
				item.strNormalWinnerReward = strArray[19].Trim();
				if (20 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 21 in Line {0} CSVArenaLevel",iLine));
				}
				item.strEarlyWinnerReward = strArray[20].Trim();
				if (21 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 22 in Line {0} CSVArenaLevel",iLine));
				}
				item.strDailyReward = strArray[21].Trim();
				if (22 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 23 in Line {0} CSVArenaLevel",iLine));
				}
				item.strDailyStoneReward = strArray[22].Trim();
				if (23 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 24 in Line {0} CSVArenaLevel",iLine));
				}
				item.strLevelUpReward = strArray[23].Trim();
				if (24 >= strArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 25 in Line {0} CSVArenaLevel",iLine));
				}
				item.strLevelUpStoneReward = strArray[24].Trim();
				// A repeated id is logged, and then Add throws ArgumentException. The load stops
				// at that line, and the first row with that id is kept.
				if (m_kItems.ContainsKey(item.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVArenaLevel, line {1}", item.id, iLine));
				}
				this.m_kItems.Add(item.id, item);
				strLine = sr.ReadLine();
				iLine++;
			}
		}
		catch (System.Exception e)
		{
			// On failure the reader is closed before the method returns; the finally block still
			// runs and unloads the asset.
			Debug.LogError("CSVArenaLevel load failed");
			Debug.LogError(e.Message);
			sr.Close();
			sr.Dispose();
			return;
		}
		finally
		{
			// Runs on both success and failure, so the asset is released once parsing has begun.
			_asset.Unload();
			_asset = null;
		}
		// Reached only when every line parsed without an exception.
		sr.Close();
		sr.Dispose();
	}

	#region ACCESS

	/// <summary>
	/// Every getter follows the same pattern: true with the field on a hit, or false with 0 or
	/// string.Empty on a miss. On a hit, Getd returns csvid itself, because rows are stored under
	/// their own id.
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
	public bool GetType(int csvid, out int nValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			nValue = data.nType;
			return true;
		}
		nValue = 0;
		return false;
	}
	public bool GetSubType(int csvid, out int nValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			nValue = data.nSubType;
			return true;
		}
		nValue = 0;
		return false;
	}
	/// <summary>
	/// String getters never return null on a hit: every stored string went through Trim, and a null
	/// field would have thrown during the load.
	/// </summary>
	public bool GetName(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strName;
			return true;
		}
		strValue = string.Empty;
		return false;
	}
	public bool GetIcon(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strIcon;
			return true;
		}
		strValue = string.Empty;
		return false;
	}
	public bool GetGB(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strGB;
			return true;
		}
		strValue = string.Empty;
		return false;
	}
	public bool GetTotalBattleCount(int csvid, out int nValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			nValue = data.nTotalBattleCount;
			return true;
		}
		nValue = 0;
		return false;
	}
	public bool GetAdvNeedWinCount(int csvid, out int nValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			nValue = data.nAdvNeedWinCount;
			return true;
		}
		nValue = 0;
		return false;
	}
	public bool GetAdvNeedPoint(int csvid, out int nValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			nValue = data.nAdvNeedPoint;
			return true;
		}
		nValue = 0;
		return false;
	}
	public bool GetAddWinPoint(int csvid, out int nValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			nValue = data.nAddWinPoint;
			return true;
		}
		nValue = 0;
		return false;
	}
	public bool GetAddLosePoint(int csvid, out int nValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			nValue = data.nAddLosePoint;
			return true;
		}
		nValue = 0;
		return false;
	}
	public bool GetReduceLosePoint(int csvid, out int nValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			nValue = data.nReduceLosePoint;
			return true;
		}
		nValue = 0;
		return false;
	}
	public bool GetAdvLoseReducePoint(int csvid, out int nValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			nValue = data.nAdvLoseReducePoint;
			return true;
		}
		nValue = 0;
		return false;
	}
	public bool GetNormalTargetRange(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strNormalTargetRange;
			return true;
		}
		strValue = string.Empty;
		return false;
	}
	public bool GetWeaklTargetRange(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strWeaklTargetRange;
			return true;
		}
		strValue = string.Empty;
		return false;
	}
	public bool GetPowerTargetRange(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strPowerTargetRange;
			return true;
		}
		strValue = string.Empty;
		return false;
	}
	public bool GetNormalLevel(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strNormalLevel;
			return true;
		}
		strValue = string.Empty;
		return false;
	}
	public bool GetAdvlevel(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strAdvlevel;
			return true;
		}
		strValue = string.Empty;
		return false;
	}
	public bool GetLoserReward(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strLoserReward;
			return true;
		}
		strValue = string.Empty;
		return false;
	}
	public bool GetNormalWinnerReward(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strNormalWinnerReward;
			return true;
		}
		strValue = string.Empty;
		return false;
	}
	public bool GetEarlyWinnerReward(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strEarlyWinnerReward;
			return true;
		}
		strValue = string.Empty;
		return false;
	}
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
	public bool GetLevelUpReward(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strLevelUpReward;
			return true;
		}
		strValue = string.Empty;
		return false;
	}
	public bool GetLevelUpStoneReward(int csvid, out string strValue)
	{
		Item data = GetItem(csvid);
		if (data != null)
		{
			strValue = data.strLevelUpStoneReward;
			return true;
		}
		strValue = string.Empty;
		return false;
	}

	#endregion
}
