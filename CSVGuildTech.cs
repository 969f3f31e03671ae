/*
 * Builds a lookup table of all-integer rows from a text asset and answers per-column queries by
 * row id. The static IsAssetPreloaded fetches the asset through the AssetLoader singleton into the
 * shared _asset field. That call has to succeed before the first Instance() call, because the
 * private constructor runs InitCSV, which reads _asset. InitCSV reverses a per-character XOR,
 * takes the third line as the header that fixes the column count, and turns each later line into
 * an Item keyed by its first column. Once parsing ends it unloads the asset and clears the field,
 * so the table is built once, by the first Instance() call.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
public class CSVGuildTech
{
	//------------------------------------------------------
	private const string ASSET_PATH_NAME = "CSV/CSVGuildTech";
	//------------------------------------------------------
	// For data
	public System.Collections.Generic.Dictionary<int, Item> m_kItems = new System.Collections.Generic.Dictionary<int, Item>();
	//------------------------------------------------------
	private CSVGuildTech()
	{
		InitCSV();
	}
	//------------------------------------------------------
	private static CSVGuildTech ms_kInstance = null;
	/// <summary>
	/// The first call does all parsing synchronously inside the constructor, and every later call
	/// returns that same object with its filled m_kItems.
	/// </summary>
	public static CSVGuildTech Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVGuildTech();
		}
		return ms_kInstance;
	}
	//------------------------------------------------------
	// Loading
	//--------------------------------------------------------
	private static AssetResource _asset = null;
	/// <summary>
	/// Returns true only when the asset was found and reports IsLoaded. A null result is tried
	/// again on the next call. A found asset stays in the static field until InitCSV unloads it and
	/// sets the field back to null.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
		if (_asset == null)
		{
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null)
			{
				Debug.LogError("CSVGuildTech file is missing, since it is null when IsAssetPreloaded! ");
			}
		}

		return (_asset != null && _asset.IsLoaded);
	}
	//------------------------------------------------------
	public Item GetItem(int nIndex)
	{
		// Returns null for any id not in the table; every Get* accessor below turns that null into
		// a false result.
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

		// _asset is assigned only by IsAssetPreloaded, so that method must be called before the
		// first Instance() for the checks below to pass.
		if (_asset == null)
		{
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVGuildTech");
		}

		if (_asset.IsLoaded == false)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}

		// If the loaded object is not a TextAsset, the method returns before any parsing and
		// m_kItems stays empty.
		TextAsset asset = _asset.Asset as TextAsset;
		if (asset == null)
		{
			return;
		}

		// Decodes the bytes as UTF-8, then XORs every character except 0 and 255 with 255; those
		// two values pass through unchanged. For example, a character of value 190 becomes 65
		// ('A'). The result is encoded back to UTF-8 so that StreamReader can split it into lines.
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
			// The first two lines are skipped without any parsing.
			sr.ReadLine();

			// The third line is the header. Its field count becomes the expected count for every
			// data row.
			String strLine = sr.ReadLine();
			string[] aryItem = CSVReader.SplitCsvLine(strLine);
			int nExpectedColumn = aryItem.Length;

			strLine = sr.ReadLine();
			// Starts at 4 because three lines are already consumed, so messages report the line's
			// one-based position in the file.
			int nLine = 4;
			while (strLine != null)
			{
				aryItem = CSVReader.SplitCsvLine(strLine);
				// A width mismatch is only logged; the row is still parsed.
				if (aryItem.Length != nExpectedColumn)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVGuildTech: {1} != {2}", nLine, aryItem.Length, nExpectedColumn));
				}

				Item item = new Item();
				//
				if (0 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVGuildTech", nLine));
				}
				// Every field goes through Convert.ToInt32, so a non-numeric or empty field throws
				// FormatException. A missing column throws IndexOutOfRangeException right after
				// its log message. Either exception ends the whole load in the catch block.
				item.id = Convert.ToInt32(aryItem[0]);

				if (1 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVGuildTech", nLine));
				}
				item.nLevel = Convert.ToInt32(aryItem[1]);

				if (2 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVGuildTech", nLine));
				}
				item.nResourcePercentCount = Convert.ToInt32(aryItem[2]);

				if (3 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVGuildTech", nLine));
				}
				item.nResourceValue = Convert.ToInt32(aryItem[3]);

				if (4 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVGuildTech", nLine));
				}
				item.nPlunderPercentCount = Convert.ToInt32(aryItem[4]);

				if (5 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVGuildTech", nLine));
				}
				item.nPlunderValue = Convert.ToInt32(aryItem[5]);

				if (6 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVGuildTech", nLine));
				}
				item.nCardDecPercentCount = Convert.ToInt32(aryItem[6]);

				if (7 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVGuildTech", nLine));
				}
				item.nCardDecValue = Convert.ToInt32(aryItem[7]);

				if (8 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVGuildTech", nLine));
				}
				item.nJunlingcPercentCount = Convert.ToInt32(aryItem[8]);

				if (9 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVGuildTech", nLine));
				}
				item.nJunlingValue = Convert.ToInt32(aryItem[9]);

				//
				if (m_kItems.ContainsKey(item.id))
				{
					// Dictionary.Add throws ArgumentException for a key that is already present,
					// so after this log message the catch block ends the load. Rows added before
					// the duplicate are kept.
					Debug.LogError(string.Format("The id {0} is duplicated in CSVGuildTech, line {1}", item.id, nLine));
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
			// Rows parsed before the exception stay in m_kItems, and every row after it is
			// dropped.
			Debug.LogError("CSVGuildTech load failed");
			Debug.LogError(ex.Message);
			sr.Close();
			sr.Dispose();
		}
		finally
		{
			// Runs after both success and failure; the asset is released because only the parsed
			// dictionary is used from here on.
			_asset.Unload();
			_asset = null;
		}
	}
	//------------------------------------------------------------
	public class Item
	{
		/// <summary>
		/// One data row, with fields filled from columns 0 through 9 in this order; id is also its
		/// dictionary key.
		/// </summary>
		public int id;
		public int nLevel;
		public int nResourcePercentCount;
		public int nResourceValue;
		public int nPlunderPercentCount;
		public int nPlunderValue;
		public int nCardDecPercentCount;
		public int nCardDecValue;
		public int nJunlingcPercentCount;
		public int nJunlingValue;
	};
	//------------------------------------------------------------
	public bool Getd(int csvid, out int nValue)
	{
		// Each accessor works the same way: for an unknown id it sets 0 and returns false,
		// otherwise it copies one field and returns true. Getd yields the id itself, which on
		// success equals csvid.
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
	public bool GetLevel(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nLevel;
		return true;
	}
	//------------------------------------------------------------
	public bool GetResourcePercentCount(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nResourcePercentCount;
		return true;
	}
	//------------------------------------------------------------
	public bool GetResourceValue(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nResourceValue;
		return true;
	}
	//------------------------------------------------------------
	public bool GetPlunderPercentCount(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nPlunderPercentCount;
		return true;
	}
	//------------------------------------------------------------
	public bool GetPlunderValue(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nPlunderValue;
		return true;
	}
	//------------------------------------------------------------
	public bool GetCardDecPercentCount(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nCardDecPercentCount;
		return true;
	}
	//------------------------------------------------------------
	public bool GetCardDecValue(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nCardDecValue;
		return true;
	}
	//------------------------------------------------------------
	public bool GetJunlingcPercentCount(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nJunlingcPercentCount;
		return true;
	}
	//------------------------------------------------------------
	public bool GetJunlingValue(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nJunlingValue;
		return true;
	}
	//------------------------------------------------------------
}
