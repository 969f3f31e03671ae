/*
 * Loads a nine-column table of whole numbers from the asset "CSV/CSVResProUnitLevelInfo" into a
 * dictionary keyed by the first column. The class answers one lookup per column. The static asset
 * handle is set by IsAssetPreloaded and consumed once by InitCSV, which runs from the private
 * constructor on the first Instance call. InitCSV XORs each character, splits rows with
 * CSVReader.SplitCsvLine, converts columns 0 to 8 in order into an Item, and unloads the asset in
 * its finally block. Every getter shares GetItem, so each reports false and 0 for an id with no
 * row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;

public class CSVResProUnitLevelInfo
{
	private const string ASSET_PATH_NAME = "CSV/CSVResProUnitLevelInfo";
	private static CSVResProUnitLevelInfo ms_kInstance = null;
	/// <summary>
	/// Non-null only between a successful IsAssetPreloaded call and the end of InitCSV. InitCSV
	/// reads IsLoaded and Asset from it.
	/// </summary>
	private static AssetResource _asset = null;

	public class Item
	{
		public int id;	//城镇等级
		public int nNeedResProduceRate;	//资源征收系数
		public int nAttributeValueQualified;	//满足度临界值1
		public int nAttributeValueGood;	//满足度临界值2
		public int nAttributeValuePerfect;	//满足度临界值3
		public int nIndexValueBad;	//属性满足度系数不合格
		public int nIndexValueQualified;	//属性满足度系数一般
		public int nIndexValueGood;	//属性满足度系数良
		public int nIndexValuePerfect;	//属性满足度系数优
	}
	/// <summary>
	/// Holds one Item per data row, keyed by column 0. It keeps any rows added before an exception
	/// stopped the load.
	/// </summary>
	public Dictionary<int, CSVResProUnitLevelInfo.Item> m_kItems = new Dictionary<int, CSVResProUnitLevelInfo.Item>();


	private CSVResProUnitLevelInfo()
	{
		InitCSV();
	}

	public static CSVResProUnitLevelInfo Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVResProUnitLevelInfo();
		}
		return ms_kInstance;
	}

	public static bool IsAssetPreloaded()
	{
		if (CSVResProUnitLevelInfo._asset == null)
		{
			// A failed load is logged but not retried here. The next call tries again because the
			// field is still null.
			CSVResProUnitLevelInfo._asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset("CSV/CSVResProUnitLevelInfo");
			if (CSVResProUnitLevelInfo._asset == null)
			{
				UnityEngine.Debug.LogError("CSVResProUnitLevelInfo file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		return CSVResProUnitLevelInfo._asset != null && CSVResProUnitLevelInfo._asset.IsLoaded;
	}
	
	public CSVResProUnitLevelInfo.Item GetItem(int nIndex)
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
		if (CSVResProUnitLevelInfo._asset == null)
		{
			UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVResProUnitLevelInfo");
		}
		if (!CSVResProUnitLevelInfo._asset.IsLoaded)
		{
			UnityEngine.Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		TextAsset textAsset = CSVResProUnitLevelInfo._asset.Asset as TextAsset;
		if (textAsset == null)
		{
			return;
		}
		// The byte array is read as UTF-8 characters. Each character other than 'ÿ' or '\0' is
		// XORed with 'ÿ', which flips its lowest eight bits, before the text is parsed.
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
		// The stream wraps the re-encoded bytes, so StreamReader reads the changed text rather
		// than the raw asset bytes.
		MemoryStream stream = new MemoryStream(bytes);
		StreamReader streamReader = null;
		try
		{
			streamReader = new StreamReader(stream, Encoding.UTF8);
			// Two leading lines are skipped, and the third line only supplies nColumnNum. Rows are
			// counted from 4 so that log messages give the file line.
			streamReader.ReadLine();
			streamReader.ReadLine();
			string line = streamReader.ReadLine();
			string[] columns = CSVReader.SplitCsvLine(line);
			int nColumnNum = columns.Length;
			line = streamReader.ReadLine();
			for (int nLine = 4; line != null; nLine++)
			{
				columns = CSVReader.SplitCsvLine(line);
				// For this table the expected count is normally nine. Extra columns are ignored,
				// because only indexes 0 to 8 are read.
				if (columns.Length != nColumnNum)
				{
					UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVResProUnitLevelInfo: {1} != {2}", nLine, columns.Length, nColumnNum));
				}
				CSVResProUnitLevelInfo.Item item = new CSVResProUnitLevelInfo.Item();
				if (0 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVResProUnitLevelInfo", nLine));
				}
				// Columns map by position: 0 to id, 1 to nNeedResProduceRate, 2 to 4 to the three
				// nAttributeValue fields, and 5 to 8 to the four nIndexValue fields. Example:
				// "3,100,10,20,30,1,2,3,4" gives id 3 and nIndexValuePerfect 4.
				item.id = Convert.ToInt32(columns[0]);
				if (1 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVResProUnitLevelInfo", nLine));
				}
				item.nNeedResProduceRate = Convert.ToInt32(columns[1]);
				if (2 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVResProUnitLevelInfo", nLine));
				}
				item.nAttributeValueQualified = Convert.ToInt32(columns[2]);
				// Each of these checks only logs. Reading an index past the row's end then throws,
				// and the catch ends the load at that row.
				if (3 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVResProUnitLevelInfo", nLine));
				}
				item.nAttributeValueGood = Convert.ToInt32(columns[3]);
				if (4 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVResProUnitLevelInfo", nLine));
				}
				item.nAttributeValuePerfect = Convert.ToInt32(columns[4]);
				if (5 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVResProUnitLevelInfo", nLine));
				}
				item.nIndexValueBad = Convert.ToInt32(columns[5]);
				if (6 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVResProUnitLevelInfo", nLine));
				}
				item.nIndexValueQualified = Convert.ToInt32(columns[6]);
				if (7 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVResProUnitLevelInfo", nLine));
				}
				item.nIndexValueGood = Convert.ToInt32(columns[7]);
				if (8 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVResProUnitLevelInfo", nLine));
				}
				item.nIndexValuePerfect = Convert.ToInt32(columns[8]);
				// A duplicate id is logged, and the following Add throws ArgumentException. Only
				// rows before it remain.
				if (m_kItems.ContainsKey(item.id))
				{
					UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVResProUnitLevelInfo, line {1}", item.id, nLine));
				}
				this.m_kItems.Add(item.id, item);
				line = streamReader.ReadLine();
			}
			streamReader.Close();
			streamReader.Dispose();
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("CSVResProUnitLevelInfo load failed");
			UnityEngine.Debug.LogError(ex.Message);
			streamReader.Close();
			streamReader.Dispose();
		}
		finally
		{
			// Reached after both the normal path and the catch. After this, IsAssetPreloaded would
			// load the file anew.
			CSVResProUnitLevelInfo._asset.Unload();
			CSVResProUnitLevelInfo._asset = null;
		}
	}

	/// <summary>
	/// Gives back the key when the row exists, so a true result always pairs with nValue equal to
	/// csvid.
	/// </summary>
	public bool Getd(int csvid, out int nValue)
	{
		CSVResProUnitLevelInfo.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;
	}

	/// <summary>
	/// Reads column 1 of the row for csvid. It returns false and 0 when GetItem finds no row.
	/// </summary>
	public bool GetNeedResProduceRate(int csvid, out int nValue)
	{
		CSVResProUnitLevelInfo.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nNeedResProduceRate;
		return true;
	}

	/// <summary>
	/// The three nAttributeValue getters read columns 2, 3 and 4. Nothing here checks that they
	/// rise in order.
	/// </summary>
	public bool GetAttributeValueQualified(int csvid, out int nValue)
	{
		CSVResProUnitLevelInfo.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nAttributeValueQualified;
		return true;
	}

	public bool GetAttributeValueGood(int csvid, out int nValue)
	{
		CSVResProUnitLevelInfo.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nAttributeValueGood;
		return true;
	}

	public bool GetAttributeValuePerfect(int csvid, out int nValue)
	{
		CSVResProUnitLevelInfo.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nAttributeValuePerfect;
		return true;
	}

	/// <summary>
	/// The four nIndexValue getters read columns 5 to 8. Like the other getters, an id with no row
	/// gives false and 0.
	/// </summary>
	public bool GetIndexValueBad(int csvid, out int nValue)
	{
		CSVResProUnitLevelInfo.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nIndexValueBad;
		return true;
	}

	public bool GetIndexValueQualified(int csvid, out int nValue)
	{
		CSVResProUnitLevelInfo.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nIndexValueQualified;
		return true;
	}

	public bool GetIndexValueGood(int csvid, out int nValue)
	{
		CSVResProUnitLevelInfo.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nIndexValueGood;
		return true;
	}

	public bool GetIndexValuePerfect(int csvid, out int nValue)
	{
		CSVResProUnitLevelInfo.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nIndexValuePerfect;
		return true;
	}
}
