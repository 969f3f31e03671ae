/*
 * Parses a five-column table from a text asset into Items keyed by their first column and answers
 * single-field lookups by id. Loading follows a fixed order through the shared static _asset.
 * IsAssetPreloaded fetches the asset from the AssetLoader singleton, and the first Instance() call
 * runs InitCSV from the private constructor. InitCSV reverses a per-character XOR, uses the third
 * line as a header, parses each later line, and unloads the asset in its finally block. Only
 * column 1 is a string (trimmed); the other four are integers.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
public class CSVGuildWarBuildings
{
	//------------------------------------------------------
	private const string ASSET_PATH_NAME = "CSV/CSVGuildWarBuildings";
	//------------------------------------------------------
	// For data
	public System.Collections.Generic.Dictionary<int, Item> m_kItems = new System.Collections.Generic.Dictionary<int, Item>();
	//------------------------------------------------------
	private CSVGuildWarBuildings()
	{
		InitCSV();
	}
	//------------------------------------------------------
	private static CSVGuildWarBuildings ms_kInstance = null;
	/// <summary>
	/// Creates the instance on first use, which parses the whole table at that moment; later calls
	/// reuse it.
	/// </summary>
	public static CSVGuildWarBuildings Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVGuildWarBuildings();
		}
		return ms_kInstance;
	}
	//------------------------------------------------------
	// Loading
	//--------------------------------------------------------
	private static AssetResource _asset = null;
	/// <summary>
	/// Returns true only for a found, loaded asset; a missing one is logged and retried on the next
	/// call.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
		if (_asset == null)
		{
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null)
			{
				Debug.LogError("CSVGuildWarBuildings file is missing, since it is null when IsAssetPreloaded! ");
			}
		}

		return (_asset != null && _asset.IsLoaded);
	}
	//------------------------------------------------------
	public Item GetItem(int nIndex)
	{
		// Unknown ids give null, which the accessors report as false.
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

		// Needs IsAssetPreloaded to have stored the asset first, since that is the only assignment
		// to _asset.
		if (_asset == null)
		{
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVGuildWarBuildings");
		}

		if (_asset.IsLoaded == false)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}

		TextAsset asset = _asset.Asset as TextAsset;
		if (asset == null)
		{
			return;
		}

		// XORs each decoded character with 255 except values 0 and 255; for example, 207 becomes
		// 48 ('0'). The text is re-encoded to UTF-8 for line reading.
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
			sr.ReadLine();

			// After two skipped lines, the header's field count becomes the width expected of
			// every data row.
			String strLine = sr.ReadLine();
			string[] aryItem = CSVReader.SplitCsvLine(strLine);
			int nExpectedColumn = aryItem.Length;

			strLine = sr.ReadLine();
			// Three lines are already read, so numbering for messages starts at 4.
			int nLine = 4;
			while (strLine != null)
			{
				aryItem = CSVReader.SplitCsvLine(strLine);
				// A width mismatch only produces a log message; a row with fewer than five fields
				// then throws when indexed.
				if (aryItem.Length != nExpectedColumn)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVGuildWarBuildings: {1} != {2}", nLine, aryItem.Length, nExpectedColumn));
				}

				Item item = new Item();
				//
				if (0 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVGuildWarBuildings", nLine));
				}
				item.id = Convert.ToInt32(aryItem[0]);

				if (1 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVGuildWarBuildings", nLine));
				}
				// The name is trimmed, so leading and trailing white space in the cell is dropped.
				item.strName = aryItem[1].Trim();

				if (2 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVGuildWarBuildings", nLine));
				}
				// Integer cells that are empty or non-numeric throw FormatException, which ends
				// the load.
				item.nScore = Convert.ToInt32(aryItem[2]);

				if (3 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVGuildWarBuildings", nLine));
				}
				item.nMemCount = Convert.ToInt32(aryItem[3]);

				if (4 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVGuildWarBuildings", nLine));
				}
				item.nConquereTime = Convert.ToInt32(aryItem[4]);

				//
				if (m_kItems.ContainsKey(item.id))
				{
					// Add throws after this message, so a repeated id ends parsing with the
					// earlier rows kept.
					Debug.LogError(string.Format("The id {0} is duplicated in CSVGuildWarBuildings, line {1}", item.id, nLine));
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
			// Rows read before the failing line remain usable through GetItem.
			Debug.LogError("CSVGuildWarBuildings load failed");
			Debug.LogError(ex.Message);
			sr.Close();
			sr.Dispose();
		}
		finally
		{
			// The asset is released after success or failure; the parsed dictionary is all that
			// remains.
			_asset.Unload();
			_asset = null;
		}
	}
	//------------------------------------------------------------
	public class Item
	{
		/// <summary>
		/// One row in file column order 0 through 4; id doubles as the key.
		/// </summary>
		public int id;
		public string strName;
		public int nScore;
		public int nMemCount;
		public int nConquereTime;
	};
	//------------------------------------------------------------
	public bool Getd(int csvid, out int nValue)
	{
		// For a missing id, int accessors give 0 and false; on a hit they give the field and true.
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
	public bool GetName(int csvid, out string strValue)
	{
		// For a missing id, this gives string.Empty and false; on a hit it gives the trimmed name
		// and true.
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
	public bool GetScore(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nScore;
		return true;
	}
	//------------------------------------------------------------
	public bool GetMemCount(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nMemCount;
		return true;
	}
	//------------------------------------------------------------
	public bool GetConquereTime(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nConquereTime;
		return true;
	}
	//------------------------------------------------------------
}
