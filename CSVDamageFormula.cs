/*
 * Loads a table of damage coefficients from an external masked CSV asset into a dictionary keyed
 * by integer id, then serves single fields by id. IsAssetPreloaded must first have loaded the
 * static _asset. The first Instance() call then runs the private constructor, which unmasks and
 * parses that asset, unloads it, and clears _asset. Every getter goes through GetItem and reports
 * an unknown id by returning false with a zero out value. Parsing stops at the first exception,
 * and rows added before it are kept.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class CSVDamageFormula
{
	private const string ASSET_PATH_NAME = "CSV/CSVDamageFormula";

	/// <summary>
	/// Created lazily by the first Instance() call and never reset here, so the table is parsed at
	/// most once per run.
	/// </summary>
	private static CSVDamageFormula ms_kInstance = null;
	/// <summary>
	/// Shared by IsAssetPreloaded and InitCSV; it holds a value only between a preload and the end
	/// of the first load attempt.
	/// </summary>
	private static AssetResource _asset = null;

	/// <summary>
	/// Filled once by InitCSV and keyed by the first CSV column; an id that already exists is never
	/// replaced.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	private CSVDamageFormula()
	{
		InitCSV();
	}

	/// <summary>
	/// Call only after IsAssetPreloaded has returned true; a table that loaded partly or not at all
	/// is still cached and returned on every later call.
	/// </summary>
	public static CSVDamageFormula Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVDamageFormula();
		}

		return ms_kInstance;
	}

	/// <summary>
	/// Starts a load only while _asset is null and reports true once that load has finished.
	/// Because InitCSV clears _asset, calling this again after Instance() loads the asset a second
	/// time.
	/// </summary>
	public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null)
				Debug.LogError("CSVDamageFormula file is missing, since it is null when IsAssetPreloaded! ");
        }
        return (_asset != null && _asset.IsLoaded);
    }

	/// <summary>
	/// Returns null for an unknown id instead of throwing; every getter below relies on that.
	/// </summary>
	public Item GetItem(int nIndex)
	{
		Item item = null;

		if (m_kItems.TryGetValue(nIndex, out item))
		{
			return item;
		}

		return null;
	}

	private void InitCSV()
	{
		if (_asset == null) {
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVDamageFormula");
		}

		// Returning here leaves _asset in place and the dictionary empty, and Instance() will not
		// call InitCSV again.
		if (!_asset.IsLoaded)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}

		TextAsset csvText = _asset.Asset as TextAsset;
		// This return also happens before the try, so the finally block does not run and _asset is
		// not unloaded.
		if(csvText == null)
            return;

		// Decrypt data
		char[] data = System.Text.Encoding.UTF8.GetChars(csvText.bytes);
		// Each UTF-16 char except 0x00 and 0xFF has its low eight bits flipped, for example 0x9E
		// becomes 0x61. Applying the same XOR again restores the input.
		for (int i = 0; i < data.Length; ++i)
		{
			if (data[i] == 0xFF || data[i] == 0x0)
				continue;
			data[i] ^= (char)0xFF;
		}
		string decodedCharText = new string(data);

		// Parse csv data file end.
		byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(decodedCharText);
		// The unmasked text is re-encoded as UTF-8 so that StreamReader can split it into lines.
		System.IO.MemoryStream stream = new System.IO.MemoryStream(byteArray);
		StreamReader reader = null;
		try
		{
			reader = new StreamReader(stream, System.Text.Encoding.UTF8);
			// Drop chinese comments line
			string Line = reader.ReadLine();
			// Drop original header line
			Line = reader.ReadLine();
			// Get column line
			Line = reader.ReadLine();
			// The third line sets the column count that every data row is compared against.
			string[] columns = CSVReader.SplitCsvLine(Line);	
			int columnNum = columns.Length;
			
			Line = reader.ReadLine();
			int currentLine = 4;
			while (Line != null)
			{
				columns = CSVReader.SplitCsvLine(Line);
				// A mismatch is only logged and the row is still parsed. Extra columns are
				// ignored, while a short row throws when a missing index is read.
				if (columns.Length != columnNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVDamageFormula: {1} != {2}", currentLine, columns.Length, columnNum));
				}
				Item item = new Item();
				// These length checks only log, and the indexing that follows still runs. A row
				// with, say, 10 cells therefore throws at columns[10], and the catch ends the
				// load.
				if (0 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVDamageFormula", currentLine));
				}
				// Convert.ToInt32 uses the current culture and float.Parse the invariant one.
				// Malformed or empty cells throw, ending the load with the rows read so far kept.
				item.id = System.Convert.ToInt32(columns[0]);
				if (1 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVDamageFormula", currentLine));
				}
					item.fDefForceCoef = float.Parse(columns[1], System.Globalization.CultureInfo.InvariantCulture);
				if (2 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVDamageFormula", currentLine));
				}
					item.fHPTroopsCoef = float.Parse(columns[2], System.Globalization.CultureInfo.InvariantCulture);
				if (3 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVDamageFormula", currentLine));
				}
					item.fHand2HandRadius = float.Parse(columns[3], System.Globalization.CultureInfo.InvariantCulture);
				if (4 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVDamageFormula", currentLine));
				}
					item.fArcherShootRadius = float.Parse(columns[4], System.Globalization.CultureInfo.InvariantCulture);
				if (5 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVDamageFormula", currentLine));
				}
					item.fArcherShootRadiusLong = float.Parse(columns[5], System.Globalization.CultureInfo.InvariantCulture);
				if (6 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVDamageFormula", currentLine));
				}
					item.fSkillRadius = float.Parse(columns[6], System.Globalization.CultureInfo.InvariantCulture);
				if (7 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVDamageFormula", currentLine));
				}
					item.fMoralIncrease = float.Parse(columns[7], System.Globalization.CultureInfo.InvariantCulture);
				if (8 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVDamageFormula", currentLine));
				}
					item.fQiangjianRadius = float.Parse(columns[8], System.Globalization.CultureInfo.InvariantCulture);
				if (9 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVDamageFormula", currentLine));
				}
					item.fIntelBaseLevelParam1 = float.Parse(columns[9], System.Globalization.CultureInfo.InvariantCulture);
				if (10 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVDamageFormula", currentLine));
				}
					item.fIntelBaseLevelParam2 = float.Parse(columns[10], System.Globalization.CultureInfo.InvariantCulture);
				if (11 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVDamageFormula", currentLine));
				}
					item.fIntelBaseLevelParam3 = float.Parse(columns[11], System.Globalization.CultureInfo.InvariantCulture);
				if (12 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVDamageFormula", currentLine));
				}
					item.fIntelSkillRatio = float.Parse(columns[12], System.Globalization.CultureInfo.InvariantCulture);
				if (13 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVDamageFormula", currentLine));
				}
					item.fSputterRadius = float.Parse(columns[13], System.Globalization.CultureInfo.InvariantCulture);
				if (14 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 15 in Line {0} CSVDamageFormula", currentLine));
				}
					item.fRealDamageCeof = float.Parse(columns[14], System.Globalization.CultureInfo.InvariantCulture);
				// A duplicate id is logged, and then Dictionary.Add throws ArgumentException. The
				// catch stops loading, and the first row with that id stays.
				if (m_kItems.ContainsKey(item.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVDamageFormula, line {1}", item.id, currentLine));
				}
				m_kItems.Add(item.id, item);
				Line = reader.ReadLine();
				currentLine++;
			}
			
			// Closing the StreamReader also closes the MemoryStream beneath it.
			reader.Close();
			reader.Dispose();
		}	
		catch (System.Exception ex)
		{
			// Only the message is logged; rows parsed before the failing one remain usable.
			Debug.LogError("CSVDamageFormula load failed");
			Debug.LogError(ex.Message);
			reader.Close();
			reader.Dispose();
		}
        finally
        {
            // Runs after success or failure alike, so the asset is released after a single attempt
            // and IsAssetPreloaded would have to load it again.
            _asset.Unload();
            _asset = null;
        }
	}

	/// <summary>
	/// Returns the id it was given when the row exists, so it only tests whether that row is
	/// present.
	/// </summary>
	public bool Getd(int csvid, out int nValue)
    {
        Item item;
        if (null == (item = GetItem(csvid)))
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;
    }

	/// <summary>
	/// If row 7 holds 1.5 in its second column, GetDefForceCoef(7, out f) sets f to 1.5 and returns
	/// true. For an id with no row, f is 0 and the result is false.
	/// </summary>
	public bool GetDefForceCoef(int csvid, out float fValue)
    {
        Item item;
        if (null == (item = GetItem(csvid)))
		{
			fValue = 0;
			return false;
		}
		fValue = item.fDefForceCoef;
		return true;
    }

	/// <summary>
	/// Reads the third column; the same miss rule applies, so a stored 0 is told apart from a
	/// missing id only by the return value.
	/// </summary>
	public bool GetHPTroopsCoef(int csvid, out float fValue)
    {
        Item item;
        if (null == (item = GetItem(csvid)))
		{
			fValue = 0;
			return false;
		}
		fValue = item.fHPTroopsCoef;
		return true;
    }

	public bool GetHand2HandRadius(int csvid, out float fValue)
    {
        Item item;
        if (null == (item = GetItem(csvid)))
		{
			fValue = 0;
			return false;
		}
		fValue = item.fHand2HandRadius;
		return true;
    }

	public bool GetArcherShootRadius(int csvid, out float fValue)
    {
        Item item;
        if (null == (item = GetItem(csvid)))
		{
			fValue = 0;
			return false;
		}
		fValue = item.fArcherShootRadius;
		return true;
    }

	public bool GetArcherShootRadiusLong(int csvid, out float fValue)
    {
        Item item;
        if (null == (item = GetItem(csvid)))
		{
			fValue = 0;
			return false;
		}
		fValue = item.fArcherShootRadiusLong;
		return true;
    }

	public bool GetSkillRadius(int csvid, out float fValue)
    {
        Item item;
        if (null == (item = GetItem(csvid)))
		{
			fValue = 0;
			return false;
		}
		fValue = item.fSkillRadius;
		return true;
    }

	public bool GetMoralIncrease(int csvid, out float fValue)
    {
        Item item;
        if (null == (item = GetItem(csvid)))
		{
			fValue = 0;
			return false;
		}
		fValue = item.fMoralIncrease;
		return true;
    }

	/// <summary>
	/// Reads the ninth column of the row.
	/// </summary>
	public bool GetQiangjianRadius(int csvid, out float fValue)
    {
        Item item;
        if (null == (item = GetItem(csvid)))
		{
			fValue = 0;
			return false;
		}
		fValue = item.fQiangjianRadius;
		return true;
    }

	/// <summary>
	/// The three Param getters read columns ten to twelve in order.
	/// </summary>
	public bool GetIntelBaseLevelParam1(int csvid, out float fValue)
    {
        Item item;
        if (null == (item = GetItem(csvid)))
		{
			fValue = 0;
			return false;
		}
		fValue = item.fIntelBaseLevelParam1;
		return true;
    }

	public bool GetIntelBaseLevelParam2(int csvid, out float fValue)
    {
        Item item;
        if (null == (item = GetItem(csvid)))
		{
			fValue = 0;
			return false;
		}
		fValue = item.fIntelBaseLevelParam2;
		return true;
    }

	public bool GetIntelBaseLevelParam3(int csvid, out float fValue)
    {
        Item item;
        if (null == (item = GetItem(csvid)))
		{
			fValue = 0;
			return false;
		}
		fValue = item.fIntelBaseLevelParam3;
		return true;
    }

	public bool GetIntelSkillRatio(int csvid, out float fValue)
    {
        Item item;
        if (null == (item = GetItem(csvid)))
		{
			fValue = 0;
			return false;
		}
		fValue = item.fIntelSkillRatio;
		return true;
    }

	/// <summary>
	/// Reads the fourteenth column of the row.
	/// </summary>
	public bool GetSputterRadius(int csvid, out float fValue)
    {
        Item item;
        if (null == (item = GetItem(csvid)))
		{
			fValue = 0;
			return false;
		}
		fValue = item.fSputterRadius;
		return true;
    }

	/// <summary>
	/// Reads the fifteenth and last column parsed per row.
	/// </summary>
	public bool GetRealDamageCeof(int csvid, out float fValue)
    {
        Item item;
        if (null == (item = GetItem(csvid)))
		{
			fValue = 0;
			return false;
		}
		fValue = item.fRealDamageCeof;
		return true;
    }

	/// <summary>
	/// One parsed row; the fields follow the CSV columns 0 to 14 in the order InitCSV assigns them.
	/// </summary>
	public class Item
	{
		public int id;    //id
		public float fDefForceCoef;    //防御兵力系数
		public float fHPTroopsCoef;    //HP兵力系数
		public float fHand2HandRadius;    //近战作用半径
		public float fArcherShootRadius;    //弓箭攻击作用半径
		public float fArcherShootRadiusLong;    //弓箭攻击作用半径(攻击远距离)
		public float fSkillRadius;    //技能作用半径
		public float fMoralIncrease;    //士气增幅
		public float fQiangjianRadius;    //枪兵克制距离
		public float fIntelBaseLevelParam1;    //统率系数1
		public float fIntelBaseLevelParam2;    //统率系数2
		public float fIntelBaseLevelParam3;    //统率系数3
		public float fIntelSkillRatio;    //策略系数
		public float fSputterRadius;    //溅射系数
		public float fRealDamageCeof;    //真实伤害系数
	}
}
