/*
 * Reads a table of rows that mix integers and trimmed strings from a text asset into a dictionary
 * keyed by the first column, with one accessor per column. Loading has two steps that share the
 * static _asset field. IsAssetPreloaded fetches the asset via the AssetLoader singleton, and the
 * first Instance() call then constructs the object, whose InitCSV parses the asset and finally
 * unloads it. A header on the third line sets the expected width of every later row. Columns 1, 3
 * and 8 are kept as strings and the rest are converted to int.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
public class CSVGuildWar
{
	//------------------------------------------------------
	private const string ASSET_PATH_NAME = "CSV/CSVGuildWar";
	//------------------------------------------------------
	// For data
	public System.Collections.Generic.Dictionary<int, Item> m_kItems = new System.Collections.Generic.Dictionary<int, Item>();
	//------------------------------------------------------
	private CSVGuildWar()
	{
		InitCSV();
	}
	//------------------------------------------------------
	private static CSVGuildWar ms_kInstance = null;
	/// <summary>
	/// Lazily creates the one instance; the first call pays the full parsing cost inside the
	/// constructor.
	/// </summary>
	public static CSVGuildWar Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVGuildWar();
		}
		return ms_kInstance;
	}
	//------------------------------------------------------
	// Loading
	//--------------------------------------------------------
	private static AssetResource _asset = null;
	/// <summary>
	/// Succeeds only when the asset was found and IsLoaded is true. A missing asset is logged and
	/// looked up again on the next call.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
		if (_asset == null)
		{
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null)
			{
				Debug.LogError("CSVGuildWar file is missing, since it is null when IsAssetPreloaded! ");
			}
		}

		return (_asset != null && _asset.IsLoaded);
	}
	//------------------------------------------------------
	public Item GetItem(int nIndex)
	{
		// Returns null for an id absent from m_kItems; the accessors below map that to false.
		Item ret = null;
		if (m_kItems.TryGetValue(nIndex, out ret))
		{
			return ret;
		}
		return null;
	}
	//------------------------------------------------------
	private void InitCSV()
	{

		// IsAssetPreloaded is the only place that sets _asset, so it must run before the first
		// Instance() for this path to parse anything.
		if (_asset == null)
		{
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVGuildWar");
		}

		if (_asset.IsLoaded == false)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}

		// A non-TextAsset result makes the method return before the try block, leaving the table
		// empty.
		TextAsset asset = _asset.Asset as TextAsset;
		if (asset == null)
		{
			return;
		}

		// Each character other than 0 and 255 is XORed with 255; for example, 197 becomes 58
		// (':'). The characters are then encoded back to UTF-8 bytes for the StreamReader.
		char[] chars = System.Text.Encoding.UTF8.GetChars(asset.bytes);
		int i;
		for (i = 0; i < chars.Length; i++)
		{
			if (chars[i] != 255 && chars[i] != 0)
			{
				chars[i] ^= (char)255;
			}
		}

		String strResult = new String(chars);
		byte[] array = System.Text.Encoding.UTF8.GetBytes(strResult);
		MemoryStream memoryStream = new MemoryStream(array);

		StreamReader sr = null;

		try
		{
			sr = new StreamReader(memoryStream, System.Text.Encoding.UTF8);
			// skip 2 lines
			sr.ReadLine();
			// Two leading lines are discarded unparsed.
			sr.ReadLine();

			// The third line is the header, and its field count is the expected width for all data
			// rows.
			String strLine = sr.ReadLine();
			string[] aryItem = CSVReader.SplitCsvLine(strLine);
			int nExpectedColumn = aryItem.Length;

			strLine = sr.ReadLine();
			int nLine = 4;
			while (strLine != null)
			{
				aryItem = CSVReader.SplitCsvLine(strLine);
				// A width mismatch is logged but not skipped, so a short row fails later at the
				// first missing index.
				if (aryItem.Length != nExpectedColumn)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVGuildWar: {1} != {2}", nLine, aryItem.Length, nExpectedColumn));
				}

				Item item = new Item();
				//
				if (0 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVGuildWar", nLine));
				}
				// If the id is not numeric, Convert.ToInt32 throws and the catch block ends the
				// load; ids parsed before that row remain.
				item.id = Convert.ToInt32(aryItem[0]);

				if (1 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVGuildWar", nLine));
				}
				// String columns are trimmed of surrounding white space, so a cell such as " 20:00
				// " is stored as "20:00".
				item.strOpenTime = aryItem[1].Trim();

				if (2 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVGuildWar", nLine));
				}
				item.nBidDuration = Convert.ToInt32(aryItem[2]);

				if (3 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVGuildWar", nLine));
				}
				// The column is stored as a trimmed string even though the field name starts with
				// n.
				item.nDeployTime = aryItem[3].Trim();

				if (4 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVGuildWar", nLine));
				}
				item.nMasterServerID = Convert.ToInt32(aryItem[4]);

				if (5 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVGuildWar", nLine));
				}
				item.nPeriod = Convert.ToInt32(aryItem[5]);

				if (6 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVGuildWar", nLine));
				}
				item.nGuildCountPerServer = Convert.ToInt32(aryItem[6]);

				if (7 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVGuildWar", nLine));
				}
				item.nRoundCount = Convert.ToInt32(aryItem[7]);

				if (8 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVGuildWar", nLine));
				}
				item.strName = aryItem[8].Trim();

				if (9 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVGuildWar", nLine));
				}
				item.nMinlevel = Convert.ToInt32(aryItem[9]);

				if (10 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVGuildWar", nLine));
				}
				// The last column read is index 10, so the header needs at least 11 fields for any
				// row to load.
				item.nMincount = Convert.ToInt32(aryItem[10]);

				//
				if (m_kItems.ContainsKey(item.id))
				{
					// The log comes first, and then Add throws on the repeated key; the exception
					// ends the loop in the catch block.
					Debug.LogError(string.Format("The id {0} is duplicated in CSVGuildWar, line {1}", item.id, nLine));
				}
				m_kItems.Add(item.id, item);

				strLine = sr.ReadLine();
				nLine++;
			}
			sr.Close();
			sr.Dispose();
		}
		catch (Exception ex)
		{
			// Both the message and the exception text are logged; rows added so far stay in the
			// dictionary.
			Debug.LogError("CSVGuildWar load failed");
			Debug.LogError(ex.Message);
			sr.Close();
			sr.Dispose();
		}
		finally
		{
			// Runs on success and on failure alike: the asset is released and the field cleared,
			// so the dictionary is the only copy left.
			_asset.Unload();
			_asset = null;
		}
	}
	//------------------------------------------------------------
	public class Item
	{
		/// <summary>
		/// One data row, with fields in file column order 0 through 10; id is the dictionary key.
		/// </summary>
		public int id;
		public string strOpenTime;
		public int nBidDuration;
		public string nDeployTime;
		public int nMasterServerID;
		public int nPeriod;
		public int nGuildCountPerServer;
		public int nRoundCount;
		public string strName;
		public int nMinlevel;
		public int nMincount;
	};
	//------------------------------------------------------------
	public bool Getd(int csvid, out int nValue)
	{
		// For a missing id, the int accessors set 0 and return false; for a present id they copy
		// the field and return true.
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.id;
		return true;
	}
	//------------------------------------------------------------
	public bool GetOpenTime(int csvid, out string strValue)
	{
		// For a missing id, string accessors set string.Empty and return false; a present id gives
		// the trimmed cell, which can itself be empty.
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strOpenTime;
		return true;
	}
	//------------------------------------------------------------
	public bool GetBidDuration(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nBidDuration;
		return true;
	}
	//------------------------------------------------------------
	public bool GetployTime(int csvid, out string strValue)
	{
		// Reads the nDeployTime column.
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.nDeployTime;
		return true;
	}
	//------------------------------------------------------------
	public bool GetMasterServerID(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nMasterServerID;
		return true;
	}
	//------------------------------------------------------------
	public bool GetPeriod(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nPeriod;
		return true;
	}
	//------------------------------------------------------------
	public bool GetGuildCountPerServer(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nGuildCountPerServer;
		return true;
	}
	//------------------------------------------------------------
	public bool GetRoundCount(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nRoundCount;
		return true;
	}
	//------------------------------------------------------------
	public bool GetName(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strName;
		return true;
	}
	//------------------------------------------------------------
	public bool GetMinlevel(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nMinlevel;
		return true;
	}
	//------------------------------------------------------------
	public bool GetMincount(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nMincount;
		return true;
	}
	//------------------------------------------------------------
}
