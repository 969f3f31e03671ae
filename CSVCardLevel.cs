/*
 * Parses a text asset whose chars are XORed with 255 into a dictionary of seven integer columns
 * keyed by the first column, and serves each field by id. The static _asset must be loaded through
 * IsAssetPreloaded before the first Instance() call, because the private constructor parses it
 * once and then unloads and nulls it. Each getter returns false and 0 when GetItem finds no row,
 * so a 0 out value alone does not show a miss.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
public class CSVCardLevel
{
	private CSVCardLevel()
	{
		InitCSV();
	}
	/// <summary>
	/// Created on the first call only; a failed parse leaves an empty or partial table that later
	/// calls keep returning.
	/// </summary>
	public static CSVCardLevel Instance()
	{
		if(ms_kInstance == null) {
			ms_kInstance = new CSVCardLevel();
		}
		return ms_kInstance;
	}
	/// <summary>
	/// Reuses a held asset and loads one otherwise; returns true only for a non-null, loaded asset.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
		if (null == _asset) {
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (null == _asset)
				Debug.LogError("CSVCardLevel file is missing, since it is null when IsAssetPreloaded! ");
		}
		return (null != _asset && _asset.IsLoaded);
	}
	
	public CSVCardLevel.Item GetItem(int nIndex)
	{
		CSVCardLevel.Item value;
		if (m_kItems.TryGetValue(nIndex, out value))
		{
			return value;
		}
		return null;
	}
	
	private void InitCSV()
	{
		// This return and the one after the TextAsset cast both come before the try, so the
		// finally does not unload or clear _asset.
		if (null == _asset)
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCardLevel");
			if (_asset == null || !_asset.IsLoaded)
			{
				Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
				return;
			}

		TextAsset ta = (_asset.Asset as TextAsset);
		if (null == ta)
			return;
		// Unmasking flips the low eight bits of each char other than '\0' and 'ÿ'. Those two map
		// onto each other under ^ 255, so they are left as they are.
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
			// Three header lines are read. The column count comes from the third, and nLine = 4
			// numbers the first data row in logs.
			string line = streamReader.ReadLine();
			//Last header line
			line = streamReader.ReadLine();
			string[] columns = CSVReader.SplitCsvLine(line);
			int nColumnNum = columns.Length;
			line = streamReader.ReadLine();
			int nLine = 4;
			while (line != null)
			{
				columns = CSVReader.SplitCsvLine(line);
				// A mismatch against the header width is logged, but the row is still parsed.
				if (columns.Length != nColumnNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVCardLevel: {1} != {2}", nLine, columns.Length, nColumnNum));
				}
				CSVCardLevel.Item item = new CSVCardLevel.Item();
				// Each short-row check only logs; the index read after it then throws, and the
				// catch ends the load, keeping earlier rows.
				if (0 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVCardLevel", nLine));
				}
				item.id = Convert.ToInt32(columns[0]);
				if (1 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVCardLevel", nLine));
				}
				// Convert.ToInt32 throws FormatException on an empty or decimal cell, which also
				// ends the load.
				item.nNeedCardSoul = Convert.ToInt32(columns[1]);
				if (2 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVCardLevel", nLine));
				}
				item.nTotalCardSoul = Convert.ToInt32(columns[2]);
				if (3 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVCardLevel", nLine));
				}
				item.nFSNeedCardSoul = Convert.ToInt32(columns[3]);
				if (4 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVCardLevel", nLine));
				}
				item.nFSTotalCardSoul = Convert.ToInt32(columns[4]);
				if (5 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVCardLevel", nLine));
				}
				item.nNeedBloodJade = Convert.ToInt32(columns[5]);
				if (6 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVCardLevel", nLine));
				}
				item.nTotalBloodJade = Convert.ToInt32(columns[6]);
				// A logged duplicate id is followed by Add throwing ArgumentException, which ends
				// the load at that row.
				if (this.m_kItems.ContainsKey(item.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVCardLevel, line {1}", item.id, nLine));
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
			Debug.LogError("CSVCardLevel load failed");
			Debug.LogError(ex.Message);
			streamReader.Close();
			streamReader.Dispose();
		}
		finally {
			// Runs whether parsing finished or failed, releasing the asset and clearing the static
			// field.
			_asset.Unload();
			_asset = null;
		}
	}
	
	
	/// <summary>
	/// Echoes the id back, so it only confirms that the row exists.
	/// </summary>
	public bool Getd(int csvid, out int nValue)
	{
		CSVCardLevel.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;
	}
	public bool GetNeedCardSoul(int csvid, out int nValue)
	{
		CSVCardLevel.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nNeedCardSoul;
		return true;
	}
	public bool GetTotalCardSoul(int csvid, out int nValue)
	{
		CSVCardLevel.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nTotalCardSoul;
		return true;
	}
	public bool GetFSNeedCardSoul(int csvid, out int nValue)
	{
		CSVCardLevel.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nFSNeedCardSoul;
		return true;
	}
	public bool GetFSTotalCardSoul(int csvid, out int nValue)
	{
		CSVCardLevel.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nFSTotalCardSoul;
		return true;
	}
	public bool GetNeedBloodJade(int csvid, out int nValue)
	{
		CSVCardLevel.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nNeedBloodJade;
		return true;
	}
	public bool GetTotalBloodJade(int csvid, out int nValue)
	{
		CSVCardLevel.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nTotalBloodJade;
		return true;
	}


	private static CSVCardLevel ms_kInstance;

	/// <summary>
	/// The key always equals the row's Item.id; the field is public, so other code can alter the
	/// table.
	/// </summary>
	public Dictionary<int, CSVCardLevel.Item> m_kItems = new Dictionary<int, CSVCardLevel.Item>();
	private const string ASSET_PATH_NAME = "CSV/CSVCardLevel";
	/// <summary>
	/// Shared by IsAssetPreloaded and InitCSV; set only between preload and the end of the first
	/// parse.
	/// </summary>
	private static AssetResource _asset = null;

	/// <summary>
	/// One row, with fields in column order 0 to 6.
	/// </summary>
	public class Item
	{
		public int id;
		public int nNeedCardSoul;
		public int nTotalCardSoul;
		public int nFSNeedCardSoul;
		public int nFSTotalCardSoul;
		public int nNeedBloodJade;
		public int nTotalBloodJade;
	}
}
