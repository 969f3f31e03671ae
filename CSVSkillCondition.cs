/*
 * Loads a condition table from an encoded CSV text asset into Item rows keyed by the id column,
 * and exposes each column through lookup methods. It follows the same steps as the skill table
 * loader. IsAssetPreloaded must succeed first to set the static _asset. The first Instance() call
 * parses that asset in the constructor and then unloads and clears _asset, and later calls reuse
 * the same instance. Each row needs seven columns: an integer id, five floats and a trimmed
 * description.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVSkillCondition
{
	/// <summary>
	/// Columns in order: id at 0, fBegin through fStepCeof at 1 to 5, and strDesc at 6.
	/// </summary>
	public class Item
	{
		public Int32 id;
		public float fBegin;
		public float fEnd;
		public float fStepRange;
		public float fBaseCeof;
		public float fStepCeof;
		public string strDesc;
	}

	private const string ASSET_PATH_NAME = "CSV/CSVSkillCondition";
	private static CSVSkillCondition ms_kInstance;
	/// <summary>
	/// Filled once by InitCSV. A parse error leaves only the rows read before the failing line.
	/// </summary>
	public Dictionary<int,Item> m_kItems = new Dictionary<int,Item>();

	private CSVSkillCondition()
	{
		InitCSV();
	}

	public static CSVSkillCondition Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVSkillCondition();
		}
		return ms_kInstance;
	}

    private static AssetResource _asset;

	/// <summary>
	/// Returns true only when the resource exists and is loaded. The loader is asked again only
	/// while _asset is null.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVSkillCondition file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
	}

    public Item GetItem(int nIndex)
    {
        Item existItem;
        if (m_kItems.TryGetValue(nIndex, out existItem))
        {
            return existItem;
        }

        return null;
    }
		
	private void InitCSV()
	{
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVSkillCondition");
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

        // decode
        byte[] src = textAsset.bytes;
        char[] chars = System.Text.Encoding.UTF8.GetChars(src);
        for (int i = 0; i < chars.Length; ++i)
        {
            if (chars[i] == (char)255 || chars[i] == (char)0) continue;
            chars[i] = (char)(chars[i] ^ (char)255);
        }

        string text = new string(chars);
        byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(text);
        MemoryStream stream = new MemoryStream(byteArray);
        StreamReader reader = null;
		
		try 
		{
        	reader = new StreamReader(stream, System.Text.Encoding.UTF8);

        	reader.ReadLine();
        	reader.ReadLine();
        	
        	string line = reader.ReadLine();
        	string[] fields = CSVReader.SplitCsvLine(line);
        	Int32 nColumnCount = fields.Length;
        	line = reader.ReadLine();
        	Int32 nCSVLineNum = 4;

			// Read the data
			while (line != null) 
			{
				fields = CSVReader.SplitCsvLine(line);
				if (fields.Length != nColumnCount)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVSkillCondition: {1} != {2}", nCSVLineNum, fields.Length, nColumnCount));
				}
				
				Item item = new Item();
				
				// A short row logs here and then throws on the indexing below, and the catch block
				// turns that into the end of loading.
				if (0 >= fields.Length) Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVSkillCondition", nCSVLineNum));
				item.id = Convert.ToInt32(fields[0]);

				if (1 >= fields.Length) Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVSkillCondition", nCSVLineNum));
				// Float columns use the invariant culture, so a dot is the decimal separator
				// whatever the device locale.
				item.fBegin = float.Parse(fields[1], CultureInfo.InvariantCulture);

				if (2 >= fields.Length) Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVSkillCondition", nCSVLineNum));
				item.fEnd = float.Parse(fields[2], CultureInfo.InvariantCulture);

				if (3 >= fields.Length) Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVSkillCondition", nCSVLineNum));
				item.fStepRange = float.Parse(fields[3], CultureInfo.InvariantCulture);

				if (4 >= fields.Length) Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVSkillCondition", nCSVLineNum));
				item.fBaseCeof = float.Parse(fields[4], CultureInfo.InvariantCulture);

				if (5 >= fields.Length) Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVSkillCondition", nCSVLineNum));
				item.fStepCeof = float.Parse(fields[5], CultureInfo.InvariantCulture);

				if (6 >= fields.Length) Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVSkillCondition", nCSVLineNum));
				item.strDesc = fields[6].Trim();

				// Dictionary.Add throws on a duplicate id right after this log, which ends the
				// load through the catch block.
				if (m_kItems.ContainsKey(item.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVSkillCondition, line {1}", item.id, nCSVLineNum));
				}

				m_kItems.Add(item.id, item);
				line = reader.ReadLine();
				++nCSVLineNum;
			}

			reader.Close();
			reader.Dispose();
		}
		catch (System.Exception e)
		{
			Debug.LogError("CSVSkillCondition load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
		}
		finally
		{
            // Runs whether parsing succeeded or threw, releasing the resource; IsAssetPreloaded
            // would then fetch it anew.
            _asset.Unload();
            _asset = null;
		}
	}
	/// <summary>
	/// Each accessor returns true with one field of the row. When GetItem finds no row for csvid,
	/// it returns false with 0, 0.0f or string.Empty instead.
	/// </summary>
	public bool Getd(int csvid , out int nValue)
	{
		CSVSkillCondition.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;
	}
	public bool GetBegin(int csvid , out float fValue)
	{
		CSVSkillCondition.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fBegin;
		return true;
	}
	public bool GetEnd(int csvid , out float fValue)
	{
		CSVSkillCondition.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fEnd;
		return true;
	}
	public bool GetStepRange(int csvid , out float fValue)
	{
		CSVSkillCondition.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fStepRange;
		return true;
	}
	public bool GetBaseCeof(int csvid , out float fValue)
	{
		CSVSkillCondition.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fBaseCeof;
		return true;
	}
	public bool GetStepCeof(int csvid , out float fValue)
	{
		CSVSkillCondition.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0.0f;
			return false;
		}
		fValue = item.fStepCeof;
		return true;
	}
	/// <summary>
	/// A missing id and an empty description both give string.Empty; only the return value tells
	/// them apart.
	/// </summary>
	public bool GetDesc(int csvid , out string strValue)
	{
		CSVSkillCondition.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strDesc;
		return true;
	}
}
