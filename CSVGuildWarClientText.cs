/*
 * Turns a six-column text asset into Items keyed by their first column, with two integer columns
 * and three trimmed string columns, and serves lookups by id. IsAssetPreloaded loads the asset
 * into the static _asset through the AssetLoader singleton. It must succeed before the first
 * Instance() call, whose constructor runs InitCSV against that field. InitCSV reverses a
 * per-character XOR, discards two lines, reads the header width, parses every following line, and
 * unloads the asset when done. Each accessor reports through its bool result whether the id
 * exists.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
public class CSVGuildWarClientText
{
	//------------------------------------------------------
	private const string ASSET_PATH_NAME = "CSV/CSVGuildWarClientText";
	//------------------------------------------------------
	// For data
	public System.Collections.Generic.Dictionary<int, Item> m_kItems = new System.Collections.Generic.Dictionary<int, Item>();
	//------------------------------------------------------
	private CSVGuildWarClientText()
	{
		InitCSV();
	}
	//------------------------------------------------------
	private static CSVGuildWarClientText ms_kInstance = null;
	/// <summary>
	/// The first call builds and fills the table inside the constructor; every later call returns
	/// that same instance.
	/// </summary>
	public static CSVGuildWarClientText Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVGuildWarClientText();
		}
		return ms_kInstance;
	}
	//------------------------------------------------------
	// Loading
	//--------------------------------------------------------
	private static AssetResource _asset = null;
	/// <summary>
	/// True only when the asset is present and loaded; a null lookup is logged and attempted again
	/// on the next call.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
		if (_asset == null)
		{
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null)
			{
				Debug.LogError("CSVGuildWarClientText file is missing, since it is null when IsAssetPreloaded! ");
			}
		}

		return (_asset != null && _asset.IsLoaded);
	}
	//------------------------------------------------------
	public Item GetItem(int nIndex)
	{
		// A missing id yields null; every Get* method converts that to a false return.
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

		// _asset is filled only by IsAssetPreloaded, which therefore has to be called before the
		// first Instance().
		if (_asset == null)
		{
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVGuildWarClientText");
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

		// Characters other than 0 and 255 are XORed with 255; for example, 206 becomes 49 ('1').
		// Values 0 and 255 pass through unchanged, and the text is then re-encoded to UTF-8 for
		// reading.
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

			// The header is the third line, read after two unparsed lines; its field count is the
			// width expected of each data row.
			String strLine = sr.ReadLine();
			string[] aryItem = CSVReader.SplitCsvLine(strLine);
			int nExpectedColumn = aryItem.Length;

			strLine = sr.ReadLine();
			// Starts at 4 so messages match the file line, counting the three lines consumed
			// above.
			int nLine = 4;
			while (strLine != null)
			{
				aryItem = CSVReader.SplitCsvLine(strLine);
				// A mismatch is logged and parsing continues; a row with fewer than six fields
				// throws at its first missing index.
				if (aryItem.Length != nExpectedColumn)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVGuildWarClientText: {1} != {2}", nLine, aryItem.Length, nExpectedColumn));
				}

				Item item = new Item();
				//
				if (0 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVGuildWarClientText", nLine));
				}
				item.id = Convert.ToInt32(aryItem[0]);

				if (1 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVGuildWarClientText", nLine));
				}
				item.nType = Convert.ToInt32(aryItem[1]);

				if (2 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVGuildWarClientText", nLine));
				}
				// Non-numeric or empty text here throws FormatException, which stops the load and
				// keeps only earlier rows.
				item.nParam = Convert.ToInt32(aryItem[2]);

				if (3 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVGuildWarClientText", nLine));
				}
				// Time and text cells are trimmed strings and are not parsed or validated here.
				item.strStartTime = aryItem[3].Trim();

				if (4 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVGuildWarClientText", nLine));
				}
				item.strEndTime = aryItem[4].Trim();

				if (5 >= aryItem.Length)
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVGuildWarClientText", nLine));
				}
				item.strText = aryItem[5].Trim();

				//
				if (m_kItems.ContainsKey(item.id))
				{
					// Dictionary.Add throws right after this message, so a repeated id ends the
					// load.
					Debug.LogError(string.Format("The id {0} is duplicated in CSVGuildWarClientText, line {1}", item.id, nLine));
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
			// Earlier rows stay in m_kItems after a failure; the current row and all later ones
			// are missing.
			Debug.LogError("CSVGuildWarClientText load failed");
			Debug.LogError(ex.Message);
			sr.Close();
			sr.Dispose();
		}
		finally
		{
			// Runs on both success and failure, releasing the asset once its rows are in the
			// dictionary.
			_asset.Unload();
			_asset = null;
		}
	}
	//------------------------------------------------------------
	public class Item
	{
		/// <summary>
		/// One row in file column order 0 through 5; id is the key in m_kItems.
		/// </summary>
		public int id;
		public int nType;
		public int nParam;
		public string strStartTime;
		public string strEndTime;
		public string strText;
	};
	//------------------------------------------------------------
	public bool Getd(int csvid, out int nValue)
	{
		// An unknown id gives 0 and false; a known one gives the id, equal to csvid, and true.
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
	public bool GetType(int csvid, out int nValue)
	{
		// Overloads the parameterless object.GetType(); a call without arguments still returns the
		// runtime type, not a row value.
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nType;
		return true;
	}
	//------------------------------------------------------------
	public bool GetParam(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nParam;
		return true;
	}
	//------------------------------------------------------------
	public bool GetStartTime(int csvid, out string strValue)
	{
		// The string accessors set string.Empty and return false for an unknown id; a known id
		// gives the trimmed cell and true.
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strStartTime;
		return true;
	}
	//------------------------------------------------------------
	public bool GetEndTime(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strEndTime;
		return true;
	}
	//------------------------------------------------------------
	public bool GetText(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strText;
		return true;
	}
	//------------------------------------------------------------
}
