/*
 * Loads a skill table from an encoded CSV text asset into a dictionary of Item rows keyed by the
 * id column, and exposes each column through lookup methods. A caller must first call
 * IsAssetPreloaded, which fetches the asset into the static _asset field. The first Instance()
 * call then builds the single instance, whose constructor runs InitCSV to decode and parse that
 * asset and then unload and clear _asset. Later Instance() calls return the same object without
 * reloading. GetItem and the Get accessors only read m_kItems, returning false with a default
 * value when the id has no row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVSkill
{
	/// <summary>
	/// One parsed data row. Fields are filled in column order, from id at column 0 to strDesc at
	/// column 36, so each row needs at least 37 columns.
	/// </summary>
	public class Item
	{
		public Int32 id;
		public string strName;
		public float fNeedMoral;
		public string strMainFX;
		public Int32 nWeatherID;
		public Int32 nExType;
		public Int32 nExCondition;
		public Int32 nMainTarget;
		public Int32 nMainDisplayType;
		public Int32 nDamageType;
		public Int32 nMainType;
		public Int32 nMainRange;
		public Int32 nMainLifeRound;
		public float fMainSpeed;
		public float fMainBaseCureValue;
		public float fMainBaseDamageValue1;
		public float fMainBaseDamageValue2;
		public float fMainForceEffect;
		public float fMainIntelligenceEffect;
		public string strSubFX;
		public Int32 nSubWeatherID;
		public Int32 nSubExType;
		public Int32 nExSubCondition;
		public Int32 nSubTarget;
		public Int32 nSubDisplayType;
		public Int32 nSubDamageType;
		public Int32 nSubType;
		public Int32 nSubRange;
		public Int32 nSubLifeRound;
		public float fSubSpeed;
		public float fSubBaseCureValue;
		public float fSubBaseDamageValue1;
		public float fSubBaseDamageValue2;
		public float fSubForceEffect;
		public float fSubIntelligenceEffect;
		public string strBrife;
		public string strDesc;
	}

	/// <summary>
	/// Path handed to AssetLoader.TryLoadExternalAsset in IsAssetPreloaded.
	/// </summary>
	private const string ASSET_PATH_NAME = "CSV/CSVSkill";
	/// <summary>
	/// Created on the first Instance() call; no code in this class sets it back to null.
	/// </summary>
	private static CSVSkill ms_kInstance;
	/// <summary>
	/// Rows keyed by their id column, filled once by InitCSV. After a parse error it holds only the
	/// rows read before the failing line.
	/// </summary>
	public Dictionary<int,Item> m_kItems = new Dictionary<int,Item>();

	/// <summary>
	/// Private, so instances come only from Instance(). The constructor parses the table at once,
	/// so IsAssetPreloaded must already have returned true.
	/// </summary>
	private CSVSkill()
	{
		InitCSV();
	}

	/// <summary>
	/// Creates the instance lazily on first use. If that first load failed, the instance is kept
	/// anyway with whatever rows were read, and later calls do not retry.
	/// </summary>
	public static CSVSkill Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVSkill();
		}
		return ms_kInstance;
	}

    /// <summary>
    /// Shared by IsAssetPreloaded and InitCSV. IsAssetPreloaded sets it, and InitCSV unloads it and
    /// sets it back to null once parsing has started.
    /// </summary>
    private static AssetResource _asset;

	/// <summary>
	/// Returns true only when the loader returned a resource and that resource reports IsLoaded.
	/// The loader is asked only while _asset is null, so repeated calls reuse one resource until
	/// InitCSV clears it; a call after that fetches the asset again.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVSkill file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
	}

    /// <summary>
    /// Returns the row for the given id, or null when no row has that id; every accessor below is
    /// built on this.
    /// </summary>
    public Item GetItem(int nIndex)
    {
        Item existItem;
        if (m_kItems.TryGetValue(nIndex, out existItem))
        {
            return existItem;
        }

        return null;
    }
		
	/// <summary>
	/// Turns the asset's bytes into rows in m_kItems. It reverses a per-character XOR, re-encodes
	/// the text as UTF-8 and reads it line by line, skipping two lines and taking the column count
	/// from the third.
	/// </summary>
	private void InitCSV()
	{
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVSkill");
        }

        // If the resource exists but is not loaded, no rows are produced and m_kItems stays empty.
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

		TextAsset textAsset = _asset.Asset as TextAsset;
		
		// If the asset is not a TextAsset, nothing is parsed. This return and the one above come
		// before the try, so the finally that unloads _asset is not reached from either of them.
		if (textAsset == null)
		{
			return;
		}

        // decode
        byte[] src = textAsset.bytes;
        // The bytes are decoded as UTF-8 first, so the XOR below works on UTF-16 chars rather than
        // on raw bytes.
        char[] chars = System.Text.Encoding.UTF8.GetChars(src);
        for (int i = 0; i < chars.Length; ++i)
        {
            // Chars 0 and 255 are left as they are, since XOR with 255 would swap one for the
            // other. Every other char has its low eight bits flipped, so 0x41 becomes 0xBE and
            // 0xBE becomes 0x41; chars above 0xFF keep their high byte.
            if (chars[i] == (char)255 || chars[i] == (char)0) continue;
            chars[i] = (char)(chars[i] ^ (char)255);
        }

        string text = new string(chars);
        // The restored text is encoded back to UTF-8 so StreamReader can split it into lines.
        byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(text);
        MemoryStream stream = new MemoryStream(byteArray);
        StreamReader reader = null;
		
		try 
		{
        	reader = new StreamReader(stream, System.Text.Encoding.UTF8);

        	// The first two lines are discarded without being split.
        	reader.ReadLine();
        	reader.ReadLine();
        	
        	// The third line is split only to set nColumnCount; its values are not stored.
        	string line = reader.ReadLine();
        	string[] fields = CSVReader.SplitCsvLine(line);
        	Int32 nColumnCount = fields.Length;
        	line = reader.ReadLine();
        	Int32 nCSVLineNum = 4;

			// Read the data
			while (line != null) 
			{
				fields = CSVReader.SplitCsvLine(line);
				// A count mismatch is only logged. Fields past column 36 are ignored, while too
				// few fields make the indexing below throw.
				if (fields.Length != nColumnCount)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVSkill: {1} != {2}", nCSVLineNum, fields.Length, nColumnCount));
				}
				
				Item item = new Item();
				
				// Each column check logs when the row is too short, but execution continues. The
				// following fields[k] then throws IndexOutOfRangeException, and the catch block
				// ends the load.
				if (0 >= fields.Length) Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVSkill", nCSVLineNum));
				// Convert.ToInt32 and float.Parse throw on empty or non-numeric text, and
				// float.Parse reads the invariant culture's decimal point. Only string fields
				// are trimmed; numeric fields are converted as they are.
				item.id = Convert.ToInt32(fields[0]);

				if (1 >= fields.Length) Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVSkill", nCSVLineNum));
				item.strName = fields[1].Trim();

				if (2 >= fields.Length) Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVSkill", nCSVLineNum));
				// Convert.ToInt32 and float.Parse accept leading and trailing whitespace, so an
				// untrimmed numeric cell such as " 12 " still parses.
				item.fNeedMoral = float.Parse(fields[2], CultureInfo.InvariantCulture);

				if (3 >= fields.Length) Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVSkill", nCSVLineNum));
				item.strMainFX = fields[3].Trim();

				if (4 >= fields.Length) Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVSkill", nCSVLineNum));
				item.nWeatherID = Convert.ToInt32(fields[4]);

				if (5 >= fields.Length) Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVSkill", nCSVLineNum));
				item.nExType = Convert.ToInt32(fields[5]);

				if (6 >= fields.Length) Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVSkill", nCSVLineNum));
				item.nExCondition = Convert.ToInt32(fields[6]);

				if (7 >= fields.Length) Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVSkill", nCSVLineNum));
				item.nMainTarget = Convert.ToInt32(fields[7]);

				if (8 >= fields.Length) Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVSkill", nCSVLineNum));
				item.nMainDisplayType = Convert.ToInt32(fields[8]);

				if (9 >= fields.Length) Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVSkill", nCSVLineNum));
				item.nDamageType = Convert.ToInt32(fields[9]);

				if (10 >= fields.Length) Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVSkill", nCSVLineNum));
				item.nMainType = Convert.ToInt32(fields[10]);

				if (11 >= fields.Length) Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVSkill", nCSVLineNum));
				item.nMainRange = Convert.ToInt32(fields[11]);

				if (12 >= fields.Length) Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVSkill", nCSVLineNum));
				item.nMainLifeRound = Convert.ToInt32(fields[12]);

				if (13 >= fields.Length) Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVSkill", nCSVLineNum));
				item.fMainSpeed = float.Parse(fields[13], CultureInfo.InvariantCulture);

				if (14 >= fields.Length) Debug.LogError(string.Format("Column is less than 15 in Line {0} CSVSkill", nCSVLineNum));
				item.fMainBaseCureValue = float.Parse(fields[14], CultureInfo.InvariantCulture);

				if (15 >= fields.Length) Debug.LogError(string.Format("Column is less than 16 in Line {0} CSVSkill", nCSVLineNum));
				item.fMainBaseDamageValue1 = float.Parse(fields[15], CultureInfo.InvariantCulture);

				if (16 >= fields.Length) Debug.LogError(string.Format("Column is less than 17 in Line {0} CSVSkill", nCSVLineNum));
				item.fMainBaseDamageValue2 = float.Parse(fields[16], CultureInfo.InvariantCulture);

				if (17 >= fields.Length) Debug.LogError(string.Format("Column is less than 18 in Line {0} CSVSkill", nCSVLineNum));
				item.fMainForceEffect = float.Parse(fields[17], CultureInfo.InvariantCulture);

				if (18 >= fields.Length) Debug.LogError(string.Format("Column is less than 19 in Line {0} CSVSkill", nCSVLineNum));
				item.fMainIntelligenceEffect = float.Parse(fields[18], CultureInfo.InvariantCulture);

				if (19 >= fields.Length) Debug.LogError(string.Format("Column is less than 20 in Line {0} CSVSkill", nCSVLineNum));
				// Column 19 starts the sub block. It repeats the main block's layout: columns 19
				// to 34 match columns 3 to 18 in the same order, 16 columns each.
				item.strSubFX = fields[19].Trim();

				if (20 >= fields.Length) Debug.LogError(string.Format("Column is less than 21 in Line {0} CSVSkill", nCSVLineNum));
				item.nSubWeatherID = Convert.ToInt32(fields[20]);

				if (21 >= fields.Length) Debug.LogError(string.Format("Column is less than 22 in Line {0} CSVSkill", nCSVLineNum));
				item.nSubExType = Convert.ToInt32(fields[21]);

				if (22 >= fields.Length) Debug.LogError(string.Format("Column is less than 23 in Line {0} CSVSkill", nCSVLineNum));
				item.nExSubCondition = Convert.ToInt32(fields[22]);

				if (23 >= fields.Length) Debug.LogError(string.Format("Column is less than 24 in Line {0} CSVSkill", nCSVLineNum));
				item.nSubTarget = Convert.ToInt32(fields[23]);

				if (24 >= fields.Length) Debug.LogError(string.Format("Column is less than 25 in Line {0} CSVSkill", nCSVLineNum));
				item.nSubDisplayType = Convert.ToInt32(fields[24]);

				if (25 >= fields.Length) Debug.LogError(string.Format("Column is less than 26 in Line {0} CSVSkill", nCSVLineNum));
				item.nSubDamageType = Convert.ToInt32(fields[25]);

				if (26 >= fields.Length) Debug.LogError(string.Format("Column is less than 27 in Line {0} CSVSkill", nCSVLineNum));
				item.nSubType = Convert.ToInt32(fields[26]);

				if (27 >= fields.Length) Debug.LogError(string.Format("Column is less than 28 in Line {0} CSVSkill", nCSVLineNum));
				item.nSubRange = Convert.ToInt32(fields[27]);

				if (28 >= fields.Length) Debug.LogError(string.Format("Column is less than 29 in Line {0} CSVSkill", nCSVLineNum));
				item.nSubLifeRound = Convert.ToInt32(fields[28]);

				if (29 >= fields.Length) Debug.LogError(string.Format("Column is less than 30 in Line {0} CSVSkill", nCSVLineNum));
				item.fSubSpeed = float.Parse(fields[29], CultureInfo.InvariantCulture);

				if (30 >= fields.Length) Debug.LogError(string.Format("Column is less than 31 in Line {0} CSVSkill", nCSVLineNum));
				item.fSubBaseCureValue = float.Parse(fields[30], CultureInfo.InvariantCulture);

				if (31 >= fields.Length) Debug.LogError(string.Format("Column is less than 32 in Line {0} CSVSkill", nCSVLineNum));
				item.fSubBaseDamageValue1 = float.Parse(fields[31], CultureInfo.InvariantCulture);

				if (32 >= fields.Length) Debug.LogError(string.Format("Column is less than 33 in Line {0} CSVSkill", nCSVLineNum));
				item.fSubBaseDamageValue2 = float.Parse(fields[32], CultureInfo.InvariantCulture);

				if (33 >= fields.Length) Debug.LogError(string.Format("Column is less than 34 in Line {0} CSVSkill", nCSVLineNum));
				item.fSubForceEffect = float.Parse(fields[33], CultureInfo.InvariantCulture);

				if (34 >= fields.Length) Debug.LogError(string.Format("Column is less than 35 in Line {0} CSVSkill", nCSVLineNum));
				item.fSubIntelligenceEffect = float.Parse(fields[34], CultureInfo.InvariantCulture);

				if (35 >= fields.Length) Debug.LogError(string.Format("Column is less than 36 in Line {0} CSVSkill", nCSVLineNum));
				// Columns 35 and 36 are the last ones read, so a row must have at least 37 fields
				// to get this far.
				item.strBrife = fields[35].Trim();

				if (36 >= fields.Length) Debug.LogError(string.Format("Column is less than 37 in Line {0} CSVSkill", nCSVLineNum));
				item.strDesc = fields[36].Trim();

				// Dictionary.Add throws on a duplicate key, so this log is followed by an
				// exception that reaches the catch block. No later rows are loaded, and rows added
				// earlier stay.
				if (m_kItems.ContainsKey(item.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVSkill, line {1}", item.id, nCSVLineNum));
				}

				m_kItems.Add(item.id, item);
				// Reading the next line at the end of the loop lets the while condition stop at
				// end of stream.
				line = reader.ReadLine();
				++nCSVLineNum;
			}

			reader.Close();
			reader.Dispose();
		}
		catch (System.Exception e)
		{
			// Any format, index or duplicate-key error ends up here. The message is logged, and
			// m_kItems keeps the rows added before the failing line.
			Debug.LogError("CSVSkill load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
		}
		finally
		{
            // Runs after success or failure, so the resource is released once parsing has started.
            // A later IsAssetPreloaded call would load it anew.
            _asset.Unload();
            _asset = null;
		}
	}
	/// <summary>
	/// Each accessor below looks the id up through GetItem and copies one field of the row into the
	/// out parameter. When no row exists, it returns false and sets the out value to 0, 0.0f or
	/// string.Empty according to type. This one yields the row's id, which equals csvid when found.
	/// </summary>
	public bool Getd(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;
	}
	/// <summary>
	/// String fields were trimmed at load. A missing id also yields string.Empty, so only the
	/// return value tells a missing row from an empty cell.
	/// </summary>
	public bool GetName(int csvid , out string strValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strName;
		return true;
	}
	/// <summary>
	/// On a miss fValue is 0.0f, the same as a stored zero, so callers need the return value to
	/// tell the two apart.
	/// </summary>
	public bool GetNeedMoral(int csvid , out float fValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fNeedMoral;
		return true;
	}
	public bool GetMainFX(int csvid , out string strValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strMainFX;
		return true;
	}
	public bool GetWeatherID(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nWeatherID;
		return true;
	}
	public bool GetExType(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nExType;
		return true;
	}
	public bool GetExCondition(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nExCondition;
		return true;
	}
	public bool GetMainTarget(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nMainTarget;
		return true;
	}
	public bool GetMainDisplayType(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nMainDisplayType;
		return true;
	}
	public bool GetDamageType(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nDamageType;
		return true;
	}
	public bool GetMainType(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nMainType;
		return true;
	}
	public bool GetMainRange(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nMainRange;
		return true;
	}
	public bool GetMainLifeRound(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nMainLifeRound;
		return true;
	}
	public bool GetMainSpeed(int csvid , out float fValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fMainSpeed;
		return true;
	}
	public bool GetMainBaseCureValue(int csvid , out float fValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fMainBaseCureValue;
		return true;
	}
	public bool GetMainBaseDamageValue1(int csvid , out float fValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fMainBaseDamageValue1;
		return true;
	}
	public bool GetMainBaseDamageValue2(int csvid , out float fValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fMainBaseDamageValue2;
		return true;
	}
	public bool GetMainForceEffect(int csvid , out float fValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fMainForceEffect;
		return true;
	}
	public bool GetMainIntelligenceEffect(int csvid , out float fValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fMainIntelligenceEffect;
		return true;
	}
	/// <summary>
	/// The sub accessors from here down read columns 19 to 34 and mirror the main accessors above.
	/// </summary>
	public bool GetSubFX(int csvid , out string strValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strSubFX;
		return true;
	}
	public bool GetSubWeatherID(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nSubWeatherID;
		return true;
	}
	public bool GetSubExType(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nSubExType;
		return true;
	}
	public bool GetExSubCondition(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nExSubCondition;
		return true;
	}
	public bool GetSubTarget(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nSubTarget;
		return true;
	}
	public bool GetSubDisplayType(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nSubDisplayType;
		return true;
	}
	public bool GetSubDamageType(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nSubDamageType;
		return true;
	}
	public bool GetSubType(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nSubType;
		return true;
	}
	public bool GetSubRange(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nSubRange;
		return true;
	}
	public bool GetSubLifeRound(int csvid , out int nValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nSubLifeRound;
		return true;
	}
	public bool GetSubSpeed(int csvid , out float fValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fSubSpeed;
		return true;
	}
	public bool GetSubBaseCureValue(int csvid , out float fValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fSubBaseCureValue;
		return true;
	}
	public bool GetSubBaseDamageValue1(int csvid , out float fValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fSubBaseDamageValue1;
		return true;
	}
	public bool GetSubBaseDamageValue2(int csvid , out float fValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fSubBaseDamageValue2;
		return true;
	}
	public bool GetSubForceEffect(int csvid , out float fValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fSubForceEffect;
		return true;
	}
	public bool GetSubIntelligenceEffect(int csvid , out float fValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fSubIntelligenceEffect;
		return true;
	}
	public bool GetBrife(int csvid , out string strValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strBrife;
		return true;
	}
	/// <summary>
	/// Reads column 36, the last column parsed into a row.
	/// </summary>
	public bool GetDesc(int csvid , out string strValue)
	{
		CSVSkill.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strDesc;
		return true;
	}
}
