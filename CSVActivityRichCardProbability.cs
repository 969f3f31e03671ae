/*
 * Loads a CSV table from an external asset into a dictionary of rows keyed by integer id, held by
 * one lazily created instance. IsAssetPreloaded has to run first and return true, because it fills
 * the static asset field that the private constructor's InitCSV reads, and InitCSV unloads and
 * clears that field when it finishes. If Instance is called before the asset is loaded, InitCSV
 * logs and returns, and the cached instance keeps an empty dictionary for the rest of the run. The
 * Get methods each read one field of a row by id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class CSVActivityRichCardProbability
{
	public class Item
	{
		public int id;

		public int nMultiplier;

		public float fPercent;
	}

	private const string ASSET_PATH_NAME = "CSV/CSVActivityRichCardProbability";

	/// <summary>
	/// Created once by Instance and never replaced, so the table is parsed at most once.
	/// </summary>
	private static CSVActivityRichCardProbability ms_kInstance;

	/// <summary>
	/// Set by IsAssetPreloaded and cleared by InitCSV, so after parsing, another IsAssetPreloaded
	/// call loads the asset again.
	/// </summary>
	private static AssetResource _asset;

	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	private CSVActivityRichCardProbability()
	{
		InitCSV();
	}

	public static CSVActivityRichCardProbability Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVActivityRichCardProbability();
		}
		return ms_kInstance;
	}

	public static bool IsAssetPreloaded()
	{
		if (_asset == null)
		{
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset("CSV/CSVActivityRichCardProbability");
			if (_asset == null)
			{
				Debug.LogError("CSVActivityRichCardProbability file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		// False both when the asset was not found and when it is found but not yet loaded; a later
		// call checks IsLoaded on the same resource without requesting it again.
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
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVActivityRichCardProbability");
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
		// Each decoded char except U+00FF and NUL is XORed with U+00FF, and the result is
		// re-encoded as UTF-8 so a StreamReader can split it into lines.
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
			streamReader.ReadLine();
			streamReader.ReadLine();
			string line = streamReader.ReadLine();
			string[] columns = CSVReader.SplitCsvLine(line);
			int nColumnNum = columns.Length;
			line = streamReader.ReadLine();
			int nLine = 4;
			while (line != null)
			{
				columns = CSVReader.SplitCsvLine(line);
				// A mismatch is only logged; the row is still parsed.
				if (columns.Length != nColumnNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVActivityRichCardProbability: {1} != {2}", nLine, columns.Length, nColumnNum));
				}
				Item item = new Item();
				if (0 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVActivityRichCardProbability", nLine));
				}
				// A missing column is logged, then indexing it throws into the catch below, ending
				// the load; rows already added stay in the dictionary.
				item.id = Convert.ToInt32(columns[0]);
				if (1 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVActivityRichCardProbability", nLine));
				}
				item.nMultiplier = Convert.ToInt32(columns[1]);
				if (2 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVActivityRichCardProbability", nLine));
				}
				// Invariant culture makes "0.25" parse the same on any device locale; the row
				// "7,3,0.25" gives id 7, multiplier 3 and percent 0.25.
				item.fPercent = float.Parse(columns[2], System.Globalization.CultureInfo.InvariantCulture);
				if (m_kItems.ContainsKey(item.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVActivityRichCardProbability, line {1}", item.id, nLine));
				}
				// On a duplicate id, Add throws after the log, so the first row with that id is
				// kept and no later rows are read.
				m_kItems.Add(item.id, item);
				line = streamReader.ReadLine();
				nLine++;
			}
			streamReader.Close();
			streamReader.Dispose();
		}
		catch (Exception ex)
		{
			Debug.LogError("CSVActivityRichCardProbability load failed");
			Debug.LogError(ex.Message);
			streamReader.Close();
			streamReader.Dispose();
		}
		finally
		{
			// Runs after success or failure, so the asset is released and only the parsed
			// dictionary remains.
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
		// Rows are keyed by their id, so on success this equals csvid.
		nValue = item.id;
		return true;
	}

	public bool GetMultiplier(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nMultiplier;
		return true;
	}

	public bool GetPercent(int csvid, out float fValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue = item.fPercent;
		return true;
	}
}
