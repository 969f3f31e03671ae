/*
 * Reads a seven-column CSV table from an external asset into a dictionary keyed by id, each row
 * holding a trigger type and value, two size numbers, and trimmed title and text strings.
 * IsAssetPreloaded fills the static asset field and must report true before the first Instance
 * call, since the private constructor parses from that field and InitCSV unloads and nulls it
 * afterwards. The instance is built once, so a too-early Instance call leaves an empty table
 * cached. Typed getters look up one row and give false plus 0 or an empty string for an unknown
 * id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class CSVAdventure
{
	public class Item
	{
		public int id;

		public int nTriggerType;

		public int nTriggerValue;

		public int nSize;

		public int nSizeID;

		public string strTitle;

		public string strText;
	}

	private const string ASSET_PATH_NAME = "CSV/CSVAdventure";

	private static CSVAdventure ms_kInstance;

	/// <summary>
	/// Shared between IsAssetPreloaded, which loads it, and InitCSV, which unloads it and sets it
	/// back to null.
	/// </summary>
	private static AssetResource _asset;

	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	private CSVAdventure()
	{
		InitCSV();
	}

	public static CSVAdventure Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVAdventure();
		}
		return ms_kInstance;
	}

	public static bool IsAssetPreloaded()
	{
		if (_asset == null)
		{
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset("CSV/CSVAdventure");
			if (_asset == null)
			{
				Debug.LogError("CSVAdventure file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		// A found but still loading asset yields false; repeated calls re-check IsLoaded on the
		// same resource.
		return _asset != null && _asset.IsLoaded;
	}

	public Item GetItem(int nIndex)
	{
		Item value;
		if (m_kItems.TryGetValue(nIndex, out value))
		{
			return value;
		}
		return null;
	}

	private void InitCSV()
	{
		if (_asset == null)
		{
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVAdventure");
			return;
		}
		if (!_asset.IsLoaded)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		TextAsset textAsset = _asset.Asset as TextAsset;
		if (textAsset == null)
		{
			return;
		}
		// Chars other than U+00FF and NUL are XORed with U+00FF before the text is re-encoded for
		// line reading.
		char[] chars = System.Text.Encoding.UTF8.GetChars(textAsset.bytes);
		for (int i = 0; i < chars.Length; i++)
		{
			if (chars[i] != '\u00ff' && chars[i] != 0)
			{
				chars[i] ^= 'ÿ';
			}
		}
		string s = new string(chars);
		byte[] bytes = System.Text.Encoding.UTF8.GetBytes(s);
		MemoryStream stream = new MemoryStream(bytes);
		StreamReader streamReader = null;
		try
		{
			streamReader = new StreamReader(stream, System.Text.Encoding.UTF8);
			// Two lines are skipped and the third gives the expected column count; with seven
			// columns expected, a data row of six is logged here and then fails when column 6 is
			// read.
			streamReader.ReadLine();
			streamReader.ReadLine();
			string line = streamReader.ReadLine();
			string[] columns = CSVReader.SplitCsvLine(line);
			int nColumnNum = columns.Length;
			line = streamReader.ReadLine();
			// Starts at 4 because three lines were already consumed, so messages name the file
			// line of the row.
			int nLine = 4;
			while (line != null)
			{
				columns = CSVReader.SplitCsvLine(line);
				if (columns.Length != nColumnNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVAdventure: {1} != {2}", nLine, columns.Length, nColumnNum));
				}
				Item item = new Item();
				if (0 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVAdventure", nLine));
				}
				// Convert.ToInt32 throws on a non-numeric cell, which ends the whole load through
				// the catch below.
				item.id = Convert.ToInt32(columns[0]);
				if (1 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVAdventure", nLine));
				}
				item.nTriggerType = Convert.ToInt32(columns[1]);
				if (2 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVAdventure", nLine));
				}
				item.nTriggerValue = Convert.ToInt32(columns[2]);
				if (3 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVAdventure", nLine));
				}
				item.nSize = Convert.ToInt32(columns[3]);
				if (4 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVAdventure", nLine));
				}
				item.nSizeID = Convert.ToInt32(columns[4]);
				if (5 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVAdventure", nLine));
				}
				// Trim drops surrounding whitespace, so " Cave " is stored as "Cave"; unlike the
				// numeric columns, an empty cell is accepted and stored as an empty string.
				item.strTitle = columns[5].Trim();
				if (6 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVAdventure", nLine));
				}
				item.strText = columns[6].Trim();
				if (m_kItems.ContainsKey(item.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVAdventure, line {1}", item.id, nLine));
				}
				// Add throws on a duplicate id after it is logged, keeping the earlier row and
				// stopping the read.
				m_kItems.Add(item.id, item);
				line = streamReader.ReadLine();
				nLine++;
			}
			streamReader.Close();
			streamReader.Dispose();
		}
		catch (Exception ex)
		{
			// Rows parsed before the failure remain in m_kItems, so the table can be partly
			// filled.
			Debug.LogError("CSVAdventure load failed");
			Debug.LogError(ex.Message);
			streamReader.Close();
			streamReader.Dispose();
		}
		finally
		{
			// Runs on every path, so the asset is unloaded whether parsing succeeded or not.
			_asset.Unload();
			_asset = null;
		}
	}

	public bool Getd(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		// Equals csvid on success, since the dictionary key is the row id.
		nValue = item.id;
		return true;
	}

	public bool GetTriggerType(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nTriggerType;
		return true;
	}

	public bool GetTriggerValue(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nTriggerValue;
		return true;
	}

	public bool GetSize(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nSize;
		return true;
	}

	public bool GetSizeID(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nSizeID;
		return true;
	}

	/// <summary>
	/// A stored title can itself be empty, so only the returned bool tells a missing row apart.
	/// </summary>
	public bool GetTitle(int csvid, out string strValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strTitle;
		return true;
	}

	/// <summary>
	/// Same lookup as GetTitle; an unknown id yields false and string.Empty.
	/// </summary>
	public bool GetText(int csvid, out string strValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strText;
		return true;
	}
}
