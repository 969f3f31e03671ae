/*
 * Parses a text asset whose chars are XORed with 255 into a dictionary of twelve columns
 * (integers, invariant-culture floats and a trimmed string) keyed by the first column, and serves
 * each field by id. IsAssetPreloaded must succeed before the first Instance() call, because the
 * private constructor reads the static _asset it fills. Parsing then unloads and nulls that asset.
 * Each getter returns false with 0, 0f or string.Empty when GetItem finds no row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;
public class CSVCardAdvanced
{
	private CSVCardAdvanced()
	{
		InitCSV();
	}
	/// <summary>
	/// Lazy singleton: the table is parsed once, and a failed parse is not retried on later calls.
	/// </summary>
	public static CSVCardAdvanced Instance()
	{
		if(ms_kInstance == null) {
			ms_kInstance = new CSVCardAdvanced();
		}
		return ms_kInstance;
	}
	/// <summary>
	/// Loads only when no asset is held, and returns true only if the asset exists and is loaded.
	/// After InitCSV clears _asset, a new call loads the file again.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
		if (null == _asset) {
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (null == _asset)
				Debug.LogError("CSVCardAdvanced file is missing, since it is null when IsAssetPreloaded! ");
		}
		return (null != _asset && _asset.IsLoaded);
	}
	
	public CSVCardAdvanced.Item GetItem(int nIndex)
	{
		CSVCardAdvanced.Item value;
		if (m_kItems.TryGetValue(nIndex, out value))
		{
			return value;
		}
		return null;
	}
	
	private void InitCSV()
	{
		// The early returns here and after the TextAsset cast skip the finally, so _asset is
		// neither unloaded nor cleared and the table stays empty.
		if (null == _asset)
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCardAdvanced");
			if (_asset == null || !_asset.IsLoaded)
			{
				Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
				return;
			}

		TextAsset ta = (_asset.Asset as TextAsset);
		if (null == ta)
			return;
		// Unmasking flips the low byte of every char except '\0' and 'ÿ'. A char above U+00FF
		// keeps its high byte, so U+30BD becomes U+3042.
		char[] @char = Encoding.UTF8.GetChars(ta.bytes);
		for (int i = 0; i < @char.Length; i++)
		{
			if (@char[i] != '\0' && @char[i] != 'ÿ')
			{
				@char[i] = (char)((int)@char[i] ^ 255);
			}
		}
		
		string text = new string(@char);
		// The unmasked text is re-encoded as UTF-8 so StreamReader can split it into lines.
		byte[] bytes = Encoding.UTF8.GetBytes(text);
		MemoryStream stream = new MemoryStream(bytes);
		StreamReader streamReader = null;
		try
		{
			streamReader = new StreamReader(stream,Encoding.UTF8);
			//skip the first row
			streamReader.ReadLine();
			// There are three header lines. The column count comes from the third, and nLine = 4 is
			// the file line of the first data row.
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
				// A width mismatch is only logged; parsing goes on with the row.
				if (columns.Length != nColumnNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVCardAdvanced: {1} != {2}", nLine, columns.Length, nColumnNum));
				}
				CSVCardAdvanced.Item item = new CSVCardAdvanced.Item();
				// These short-row checks only log. The index read that follows then throws
				// IndexOutOfRangeException, and the catch ends the load with earlier rows kept.
				if (0 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVCardAdvanced", nLine));
				}
				item.id = Convert.ToInt32(columns[0]);
				if (1 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVCardAdvanced", nLine));
				}
				// This column is read with Convert.ToInt32 into an int field, so a cell such as
				// "1.5" throws FormatException and stops the load. GetDAbility also hands it out
				// as an int.
				item.fDAbility = Convert.ToInt32(columns[1]);
				if (2 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVCardAdvanced", nLine));
				}
				// Integer and float columns alternate from here: columns 5, 7 and 9 are integers,
				// and columns 4, 6, 8 and 10 are floats parsed the same way as column 4.
				item.nOCardUpgSoul = Convert.ToInt32(columns[2]);
				if (3 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVCardAdvanced", nLine));
				}
				item.nCardDecBlood = Convert.ToInt32(columns[3]);
				if (4 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVCardAdvanced", nLine));
				}
				// Single.Parse uses the invariant culture, so the decimal separator is a dot
				// on every device locale. An empty cell throws.
				item.fOAbility = Single.Parse(columns[4], CultureInfo.InvariantCulture);
				if (5 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVCardAdvanced", nLine));
				}
				item.nVCardUpgSoul = Convert.ToInt32(columns[5]);
				if (6 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVCardAdvanced", nLine));
				}
				item.fVAbility = Single.Parse(columns[6], CultureInfo.InvariantCulture);
				if (7 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVCardAdvanced", nLine));
				}
				item.nBCardUpgSoul = Convert.ToInt32(columns[7]);
				if (8 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVCardAdvanced", nLine));
				}
				item.fBAbility = Single.Parse(columns[8], CultureInfo.InvariantCulture);
				if (9 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVCardAdvanced", nLine));
				}
				item.nGCardUpgSoul = Convert.ToInt32(columns[9]);
				if (10 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVCardAdvanced", nLine));
				}
				item.fGAbility = Single.Parse(columns[10], CultureInfo.InvariantCulture);
				if (11 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVCardAdvanced", nLine));
				}
				// Trim strips surrounding whitespace, so a blank cell becomes an empty prefix.
				item.strPrefix = columns[11].Trim();
				// A repeated id is logged, then Add throws ArgumentException, ending the load at
				// that row.
				if (this.m_kItems.ContainsKey(item.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVCardAdvanced, line {1}", item.id, nLine));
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
			Debug.LogError("CSVCardAdvanced load failed");
			Debug.LogError(ex.Message);
			streamReader.Close();
			streamReader.Dispose();
		}
		finally {
			// Runs on success and failure alike, so the asset is released once parsing ends either
			// way.
			_asset.Unload();
			_asset = null;
		}
	}
	
	
	/// <summary>
	/// Returns the id itself, so it only confirms that the row exists.
	/// </summary>
	public bool Getd(int csvid, out int nValue)
	{
		CSVCardAdvanced.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;
	}
	public bool GetDAbility(int csvid, out int nValue)
	{
		CSVCardAdvanced.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.fDAbility;
		return true;
	}
	public bool GetOCardUpgSoul(int csvid, out int nValue)
	{
		CSVCardAdvanced.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nOCardUpgSoul;
		return true;
	}
	public bool GetCardDecBlood(int csvid, out int nValue)
	{
		CSVCardAdvanced.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nCardDecBlood;
		return true;
	}
	/// <summary>
	/// The float getters return 0f on a miss, and a row can also hold 0f, so check the bool.
	/// </summary>
	public bool GetOAbility(int csvid, out float fValue)
	{
		CSVCardAdvanced.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue = item.fOAbility;
		return true;
	}
	public bool GetVCardUpgSoul(int csvid, out int nValue)
	{
		CSVCardAdvanced.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nVCardUpgSoul;
		return true;
	}
	public bool GetVAbility(int csvid, out float fValue)
	{
		CSVCardAdvanced.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue = item.fVAbility;
		return true;
	}
	public bool GetBCardUpgSoul(int csvid, out int nValue)
	{
		CSVCardAdvanced.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nBCardUpgSoul;
		return true;
	}
	public bool GetBAbility(int csvid, out float fValue)
	{
		CSVCardAdvanced.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue = item.fBAbility;
		return true;
	}
	public bool GetGCardUpgSoul(int csvid, out int nValue)
	{
		CSVCardAdvanced.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nGCardUpgSoul;
		return true;
	}
	public bool GetGAbility(int csvid, out float fValue)
	{
		CSVCardAdvanced.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue = item.fGAbility;
		return true;
	}
	/// <summary>
	/// A found row may also hold an empty prefix, since blank cells trim to empty, so only the bool
	/// tells a miss apart.
	/// </summary>
	public bool GetPrefix(int csvid, out string strValue)
	{
		CSVCardAdvanced.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strPrefix;
		return true;
	}


	private static CSVCardAdvanced ms_kInstance;

	/// <summary>
	/// Keyed by Item.id; the field is public, so other code can read or change the parsed rows.
	/// </summary>
	public Dictionary<int, CSVCardAdvanced.Item> m_kItems = new Dictionary<int, CSVCardAdvanced.Item>();
	private const string ASSET_PATH_NAME = "CSV/CSVCardAdvanced";
	/// <summary>
	/// Shared by IsAssetPreloaded and InitCSV; non-null only from preload until the first parse
	/// ends.
	/// </summary>
	private static AssetResource _asset = null;

	/// <summary>
	/// One row, with fields in column order 0 to 11.
	/// </summary>
	public class Item
	{
		public int id;
		public int fDAbility;
		public int nOCardUpgSoul;
		public int nCardDecBlood;
		public float fOAbility;
		public int nVCardUpgSoul;
		public float fVAbility;
		public int nBCardUpgSoul;
		public float fBAbility;
		public int nGCardUpgSoul;
		public float fGAbility;
		public string strPrefix;
	}
}
