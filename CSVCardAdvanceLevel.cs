/*
 * Parses a text asset whose chars are XORed with 255 into a dictionary of eight integer columns
 * keyed by the first column, and serves single fields by id. IsAssetPreloaded must succeed first,
 * because it fills the static _asset that the private constructor reads when Instance() is first
 * called. Parsing then unloads and clears that asset. Every getter goes through GetItem and
 * reports an unknown id as false with 0 out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
public class CSVCardAdvanceLevel
{
	private CSVCardAdvanceLevel()
	{
		InitCSV();
	}
	/// <summary>
	/// Built once, on the first call; if that parse failed, later calls return the same empty or
	/// partial table without retrying.
	/// </summary>
	public static CSVCardAdvanceLevel Instance()
	{
		if(ms_kInstance == null) {
			ms_kInstance = new CSVCardAdvanceLevel();
		}
		return ms_kInstance;
	}
	public static bool IsAssetPreloaded()
	{
		if (null == _asset) {
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (null == _asset)
				Debug.LogError("CSVCardAdvanceLevel file is missing, since it is null when IsAssetPreloaded! ");
		}
		return (null != _asset && _asset.IsLoaded);
	}
	
	public CSVCardAdvanceLevel.Item GetItem(int nIndex)
	{
		CSVCardAdvanceLevel.Item value;
		if (m_kItems.TryGetValue(nIndex, out value))
		{
			return value;
		}
		return null;
	}
	
	private void InitCSV()
	{
		// Both early returns come before the try, so the finally that unloads _asset does not run
		// and m_kItems stays empty.
		if (null == _asset)
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCardAdvanceLevel");
			if (_asset == null || !_asset.IsLoaded)
			{
				Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
				return;
			}

		TextAsset ta = (_asset.Asset as TextAsset);
		if (null == ta)
			return;
		// Each char except '\0' and 'ÿ' (U+00FF) gets its low eight bits flipped, so 0xBE becomes
		// 'A' (0x41). The two skipped chars are the pair that would swap into each other, since
		// 0x00 ^ 0xFF = 0xFF.
		char[] @char = Encoding.UTF8.GetChars(ta.bytes);
		for (int i = 0; i < @char.Length; i++)
		{
			if (@char[i] != '\0' && @char[i] != 'ÿ')
			{
				@char[i] = (char)((int)@char[i] ^ 255);
			}
		}
		
		string text = new string(@char);
		byte[] bytes = Encoding.UTF8.GetBytes(text);
		MemoryStream stream = new MemoryStream(bytes);
		StreamReader streamReader = null;
		try
		{
			streamReader = new StreamReader(stream,Encoding.UTF8);
			//skip the first row
			streamReader.ReadLine();
			string line = streamReader.ReadLine();
			//Last header line
			line = streamReader.ReadLine();
			string[] columns = CSVReader.SplitCsvLine(line);
			int nColumnNum = columns.Length;
			line = streamReader.ReadLine();
			// 1-based file line of the current row, used only in logs.
			int nLine = 4;
			while (line != null)
			{
				columns = CSVReader.SplitCsvLine(line);
				if (columns.Length != nColumnNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVCardAdvanceLevel: {1} != {2}", nLine, columns.Length, nColumnNum));
				}
				CSVCardAdvanceLevel.Item item = new CSVCardAdvanceLevel.Item();
				// The short-row checks only log, so the index read after a failed check throws,
				// and the catch ends the load while keeping the rows added so far.
				if (0 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVCardAdvanceLevel", nLine));
				}
				// Convert.ToInt32 throws FormatException on an empty or decimal cell such as
				// "3.5", which also stops the load.
				item.id = Convert.ToInt32(columns[0]);
				if (1 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVCardAdvanceLevel", nLine));
				}
				item.nQuality = Convert.ToInt32(columns[1]);
				if (2 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVCardAdvanceLevel", nLine));
				}
				item.nCardLevel = Convert.ToInt32(columns[2]);
				if (3 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVCardAdvanceLevel", nLine));
				}
				item.nStage = Convert.ToInt32(columns[3]);
				if (4 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVCardAdvanceLevel", nLine));
				}
				item.nFinalLevel = Convert.ToInt32(columns[4]);
				if (5 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVCardAdvanceLevel", nLine));
				}
				item.nFinalAdvLevel = Convert.ToInt32(columns[5]);
				if (6 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVCardAdvanceLevel", nLine));
				}
				item.nJade = Convert.ToInt32(columns[6]);
				if (7 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVCardAdvanceLevel", nLine));
				}
				item.nCardSoul = Convert.ToInt32(columns[7]);
				// A duplicate id is logged, then Add throws ArgumentException, so the load stops
				// at the first repeat.
				if (this.m_kItems.ContainsKey(item.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVCardAdvanceLevel, line {1}", item.id, nLine));
				}
				this.m_kItems.Add(item.id, item);
				line = streamReader.ReadLine();
				nLine++;
			}
			streamReader.Close();
			streamReader.Dispose();
		}
		catch (Exception ex)
		{
			Debug.LogError("CSVCardAdvanceLevel load failed");
			Debug.LogError(ex.Message);
			streamReader.Close();
			streamReader.Dispose();
		}
		finally {
			// Runs after success or failure alike, so the asset is released once the table is
			// built.
			_asset.Unload();
			_asset = null;
		}
	}
	
	
	/// <summary>
	/// Echoes the id back, so it works as a presence check.
	/// </summary>
	public bool Getd(int csvid, out int nValue)
	{
		CSVCardAdvanceLevel.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;
	}
	public bool GetQuality(int csvid, out int nValue)
	{
		CSVCardAdvanceLevel.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nQuality;
		return true;
	}
	public bool GetCardLevel(int csvid, out int nValue)
	{
		CSVCardAdvanceLevel.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nCardLevel;
		return true;
	}
	public bool GetStage(int csvid, out int nValue)
	{
		CSVCardAdvanceLevel.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nStage;
		return true;
	}
	public bool GetFinalLevel(int csvid, out int nValue)
	{
		CSVCardAdvanceLevel.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nFinalLevel;
		return true;
	}
	public bool GetFinalAdvLevel(int csvid, out int nValue)
	{
		CSVCardAdvanceLevel.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nFinalAdvLevel;
		return true;
	}
	public bool GetJade(int csvid, out int nValue)
	{
		CSVCardAdvanceLevel.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nJade;
		return true;
	}
	public bool GetCardSoul(int csvid, out int nValue)
	{
		CSVCardAdvanceLevel.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nCardSoul;
		return true;
	}


	private static CSVCardAdvanceLevel ms_kInstance;

	/// <summary>
	/// The key always equals Item.id.
	/// </summary>
	public Dictionary<int, CSVCardAdvanceLevel.Item> m_kItems = new Dictionary<int, CSVCardAdvanceLevel.Item>();
	private const string ASSET_PATH_NAME = "CSV/CSVCardAdvanceLevel";
	/// <summary>
	/// Shared by IsAssetPreloaded and InitCSV; it holds the asset only between preload and the end
	/// of the first parse.
	/// </summary>
	private static AssetResource _asset = null;

	public class Item
	{
		public int id;
		public int nQuality;
		public int nCardLevel;
		public int nStage;
		public int nFinalLevel;
		public int nFinalAdvLevel;
		public int nJade;
		public int nCardSoul;
	}
}
