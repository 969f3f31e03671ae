/*
 * Loads a seventeen-column table of mixed floats and whole numbers from the asset
 * "CSV/CSVResProductConfig" into a dictionary keyed by the first column. Lookups go through
 * GetItem to one getter per column. The asset handle is shared static state: IsAssetPreloaded
 * loads it, and InitCSV reads it once when Instance first builds the object. InitCSV unloads it
 * whatever the outcome, so IsAssetPreloaded has to succeed before that first Instance call.
 * Parsing XORs every character, skips two lines, takes the column count from the third, and
 * converts each later row into an Item.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.IO;
using UnityEngine;

public class CSVResProductConfig
{
	private const string ASSET_PATH_NAME = "CSV/CSVResProductConfig";
	private static CSVResProductConfig ms_kInstance = null;
	/// <summary>
	/// Holds the loaded file only until InitCSV's finally block unloads it and sets it back to
	/// null.
	/// </summary>
	private static AssetResource _asset = null;

	public class Item
	{
		public int id;	//公式参数id
		public float fResProductParam1;	//公式参数1
		public float fResProductParam2;	//公式参数2
		public float fResProductParam3;	//公式参数3
		public float fResProductBase;	//公式基础
		public float fPlunderParam1;	//基础掠夺参数1
		public float fPlunderParam2;	//基础掠夺参数2
		public int fResRate1;	//成功率等级1
		public int fResRate2;	//成功率等级2
		public int fResRate3;	//成功率等级3
		public int fResRate4;	//成功率等级4
		public int fResRate5;	//成功率等级5
		public int fResRate6;	//成功率等级6
		public int fResRate7;	//成功率等级7
		public int fResRate8;	//成功率等级8
		public int fResRate9;	//成功率等级9
		public int fResRate10;	//成功率等级10
	}
	/// <summary>
	/// Keyed by column 0. It may hold only part of the table if a row threw during parsing.
	/// </summary>
	public Dictionary<int, CSVResProductConfig.Item> m_kItems = new Dictionary<int, CSVResProductConfig.Item>();


	private CSVResProductConfig()
	{
		InitCSV();
	}

	public static CSVResProductConfig Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVResProductConfig();
		}
		return ms_kInstance;
	}

	public static bool IsAssetPreloaded()
	{
		if (CSVResProductConfig._asset == null)
		{
			// The load is tried only while the field is null. The method returns true only for a
			// non-null asset that reports IsLoaded.
			CSVResProductConfig._asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset("CSV/CSVResProductConfig");
			if (CSVResProductConfig._asset == null)
			{
				UnityEngine.Debug.LogError("CSVResProductConfig file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		return CSVResProductConfig._asset != null && CSVResProductConfig._asset.IsLoaded;
	}
	
	public CSVResProductConfig.Item GetItem(int nIndex)
	{
		Item item = null;
		if (!m_kItems.TryGetValue(nIndex, out item))
		{
			return null;
		}
		return item;
	}

	void InitCSV()
	{
		if (CSVResProductConfig._asset == null)
		{
			UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVResProductConfig");
		}
		if (!CSVResProductConfig._asset.IsLoaded)
		{
			UnityEngine.Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		TextAsset textAsset = CSVResProductConfig._asset.Asset as TextAsset;
		if (textAsset == null)
		{
			return;
		}
		// Characters are decoded from UTF-8, and each one that is neither 'ÿ' nor '\0' is XORed
		// with 'ÿ'. Characters outside the low eight bits keep their upper bits.
		char[] chars = Encoding.UTF8.GetChars(textAsset.bytes);
		for (int i = 0; i < chars.Length; i++)
		{
			if (chars[i] != 'ÿ' && chars[i] != '\0')
			{
				chars[i] ^= 'ÿ';
			}
		}
		string value = new string(chars);
		byte[] bytes = Encoding.UTF8.GetBytes(value);
		// Re-encoding to UTF-8 lets the changed text be read through StreamReader with the same
		// UTF-8 encoding.
		MemoryStream stream = new MemoryStream(bytes);
		StreamReader streamReader = null;
		try
		{
			streamReader = new StreamReader(stream, Encoding.UTF8);
			// The first two lines are thrown away unread. The third line is split only to count
			// its columns, normally seventeen for this table.
			streamReader.ReadLine();
			streamReader.ReadLine();
			string line = streamReader.ReadLine();
			string[] columns = CSVReader.SplitCsvLine(line);
			int nColumnNum = columns.Length;
			line = streamReader.ReadLine();
			for (int nLine = 4; line != null; nLine++)
			{
				columns = CSVReader.SplitCsvLine(line);
				// A mismatch is logged, and parsing of the row continues anyway.
				if (columns.Length != nColumnNum)
				{
					UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVResProductConfig: {1} != {2}", nLine, columns.Length, nColumnNum));
				}
				CSVResProductConfig.Item item = new CSVResProductConfig.Item();
				if (0 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVResProductConfig", nLine));
				}
				// Column 0 is the key, parsed with Convert.ToInt32. Columns 1 to 6 are parsed as
				// floats below and columns 7 to 16 as whole numbers.
				item.id = Convert.ToInt32(columns[0]);
				if (1 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVResProductConfig", nLine));
				}
				// float.Parse uses the invariant culture, so a value such as 1.5 parses with '.'
				// as the decimal separator whatever the device locale.
				item.fResProductParam1 = float.Parse(columns[1], CultureInfo.InvariantCulture);
				// These checks log when a column is missing but do not skip it. The array access
				// right after throws, and the catch stops the load.
				if (2 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVResProductConfig", nLine));
				}
				item.fResProductParam2 = float.Parse(columns[2], CultureInfo.InvariantCulture);
				if (3 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVResProductConfig", nLine));
				}
				item.fResProductParam3 = float.Parse(columns[3], CultureInfo.InvariantCulture);
				if (4 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVResProductConfig", nLine));
				}
				item.fResProductBase = float.Parse(columns[4], CultureInfo.InvariantCulture);
				if (5 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVResProductConfig", nLine));
				}
				item.fPlunderParam1 = float.Parse(columns[5], CultureInfo.InvariantCulture);
				if (6 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVResProductConfig", nLine));
				}
				item.fPlunderParam2 = float.Parse(columns[6], CultureInfo.InvariantCulture);
				if (7 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVResProductConfig", nLine));
				}
				// Columns 7 to 16 fill fResRate1 to fResRate10 in order, so fResRateN comes from
				// columns[N + 6]. Example: fResRate10 reads columns[16]. They go through
				// Convert.ToInt32, so "1.5" here throws even though the name starts with f.
				item.fResRate1 = Convert.ToInt32(columns[7]);
				if (8 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVResProductConfig", nLine));
				}
				item.fResRate2 = Convert.ToInt32(columns[8]);
				if (9 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVResProductConfig", nLine));
				}
				item.fResRate3 = Convert.ToInt32(columns[9]);
				if (10 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVResProductConfig", nLine));
				}
				item.fResRate4 = Convert.ToInt32(columns[10]);
				if (11 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVResProductConfig", nLine));
				}
				item.fResRate5 = Convert.ToInt32(columns[11]);
				if (12 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVResProductConfig", nLine));
				}
				item.fResRate6 = Convert.ToInt32(columns[12]);
				if (13 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVResProductConfig", nLine));
				}
				item.fResRate7 = Convert.ToInt32(columns[13]);
				if (14 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 15 in Line {0} CSVResProductConfig", nLine));
				}
				item.fResRate8 = Convert.ToInt32(columns[14]);
				if (15 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 16 in Line {0} CSVResProductConfig", nLine));
				}
				item.fResRate9 = Convert.ToInt32(columns[15]);
				if (16 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 17 in Line {0} CSVResProductConfig", nLine));
				}
				item.fResRate10 = Convert.ToInt32(columns[16]);
				// Logged first, then Dictionary.Add throws for the same key. The rest of the file
				// is not read.
				if (m_kItems.ContainsKey(item.id))
				{
					UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVResProductConfig, line {1}", item.id, nLine));
				}
				this.m_kItems.Add(item.id, item);
				line = streamReader.ReadLine();
			}
			// On the normal path the reader is closed here. An exception skips these lines and
			// goes to the catch instead.
			streamReader.Close();
			streamReader.Dispose();
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("CSVResProductConfig load failed");
			UnityEngine.Debug.LogError(ex.Message);
			streamReader.Close();
			streamReader.Dispose();
		}
		finally
		{
			// Runs whether parsing finished or threw, freeing the asset. The early returns before
			// the try do not reach it.
			CSVResProductConfig._asset.Unload();
			CSVResProductConfig._asset = null;
		}
	}

	/// <summary>
	/// Returns the id itself for a present row, so nValue equals csvid whenever the result is true.
	/// </summary>
	public bool Getd(int csvid, out int nValue)
	{
		CSVResProductConfig.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;
	}

	/// <summary>
	/// The float getters return false and 0f when no row has this id. A stored 0 is told apart only
	/// by the true result.
	/// </summary>
	public bool GetResProductParam1(int csvid, out float fValue)
	{
		CSVResProductConfig.Item item = this.GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue = item.fResProductParam1;
		return true;
	}

	public bool GetResProductParam2(int csvid, out float fValue)
	{
		CSVResProductConfig.Item item = this.GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue = item.fResProductParam2;
		return true;
	}

	public bool GetResProductParam3(int csvid, out float fValue)
	{
		CSVResProductConfig.Item item = this.GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue = item.fResProductParam3;
		return true;
	}

	public bool GetResProductBase(int csvid, out float fValue)
	{
		CSVResProductConfig.Item item = this.GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue = item.fResProductBase;
		return true;
	}

	/// <summary>
	/// The two plunder getters read columns 5 and 6. These were parsed with the invariant culture,
	/// like the other float columns.
	/// </summary>
	public bool GetPlunderParam1(int csvid, out float fValue)
	{
		CSVResProductConfig.Item item = this.GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue = item.fPlunderParam1;
		return true;
	}

	public bool GetPlunderParam2(int csvid, out float fValue)
	{
		CSVResProductConfig.Item item = this.GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue = item.fPlunderParam2;
		return true;
	}

	/// <summary>
	/// fResRate1 is column 7 of the row. Like the nine getters after it, this getter returns false
	/// and 0 for an unknown id.
	/// </summary>
	public bool GetResRate1(int csvid, out int nValue)
	{
		CSVResProductConfig.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.fResRate1;
		return true;
	}

	public bool GetResRate2(int csvid, out int nValue)
	{
		CSVResProductConfig.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.fResRate2;
		return true;
	}

	public bool GetResRate3(int csvid, out int nValue)
	{
		CSVResProductConfig.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.fResRate3;
		return true;
	}

	public bool GetResRate4(int csvid, out int nValue)
	{
		CSVResProductConfig.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.fResRate4;
		return true;
	}

	public bool GetResRate5(int csvid, out int nValue)
	{
		CSVResProductConfig.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.fResRate5;
		return true;
	}

	public bool GetResRate6(int csvid, out int nValue)
	{
		CSVResProductConfig.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.fResRate6;
		return true;
	}

	public bool GetResRate7(int csvid, out int nValue)
	{
		CSVResProductConfig.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.fResRate7;
		return true;
	}

	public bool GetResRate8(int csvid, out int nValue)
	{
		CSVResProductConfig.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.fResRate8;
		return true;
	}

	public bool GetResRate9(int csvid, out int nValue)
	{
		CSVResProductConfig.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.fResRate9;
		return true;
	}

	/// <summary>
	/// Reads the last column, index 16. A row with only sixteen columns never reaches the
	/// dictionary, because reading that index throws during parsing.
	/// </summary>
	public bool GetResRate10(int csvid, out int nValue)
	{
		CSVResProductConfig.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.fResRate10;
		return true;
	}
}
