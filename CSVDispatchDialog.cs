/*
 * Loads dialog entries, each an id, an integer type and a text, from an external masked CSV asset
 * into a dictionary keyed by id, and looks them up by id. IsAssetPreloaded must have loaded the
 * static _asset before the first Instance() call, whose constructor unmasks and parses the asset,
 * then unloads it and clears _asset. Lookups of an unknown id return false with 0 or an empty
 * string.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class CSVDispatchDialog
{
	private const string ASSET_PATH_NAME = "CSV/CSVDispatchDialog";

	private static CSVDispatchDialog ms_kInstance = null;
	private static AssetResource _asset = null;

	/// <summary>
	/// Keyed by the first column and filled once; rows after the first failing one are missing.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	private CSVDispatchDialog()
	{
		InitCSV();
	}

	public static CSVDispatchDialog Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVDispatchDialog();
		}

		return ms_kInstance;
	}

	public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null)
				Debug.LogError("CSVDispatchDialog file is missing, since it is null when IsAssetPreloaded! ");
        }
        return (_asset != null && _asset.IsLoaded);
    }

	public Item GetItem(int nIndex)
	{
		Item item = null;

		if (m_kItems.TryGetValue(nIndex, out item))
		{
			return item;
		}

		return null;
	}

	/// <summary>
	/// Follows the same sequence as the damage table: check the asset, unmask it, skip two lines,
	/// take the column count from the third, then read rows until the end.
	/// </summary>
	private void InitCSV()
	{
		if (_asset == null) {
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVDispatchDialog");
		}

		if (!_asset.IsLoaded)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}

		TextAsset csvText = _asset.Asset as TextAsset;
		if(csvText == null)
            return;

		// Decrypt data
		char[] data = System.Text.Encoding.UTF8.GetChars(csvText.bytes);
		// Flips the low eight bits of every char other than 0x00 and 0xFF, which undoes the same
		// masking.
		for (int i = 0; i < data.Length; ++i)
		{
			if (data[i] == 0xFF || data[i] == 0x0)
				continue;
			data[i] ^= (char)0xFF;
		}
		string decodedCharText = new string(data);

		// Parse csv data file end.
		byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(decodedCharText);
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
			string[] columns = CSVReader.SplitCsvLine(Line);	
			int columnNum = columns.Length;
			
			Line = reader.ReadLine();
			int currentLine = 4;
			while (Line != null)
			{
				columns = CSVReader.SplitCsvLine(Line);
				if (columns.Length != columnNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVDispatchDialog: {1} != {2}", currentLine, columns.Length, columnNum));
				}
				Item item = new Item();
				if (0 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVDispatchDialog", currentLine));
				}
				// Both integer cells go through Convert.ToInt32, so an empty or non-numeric cell
				// throws and the catch ends the load.
				item.id = System.Convert.ToInt32(columns[0]);
				if (1 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVDispatchDialog", currentLine));
				}
				item.nType = System.Convert.ToInt32(columns[1]);
				if (2 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVDispatchDialog", currentLine));
				}
					// Surrounding whitespace is trimmed from the text; any commas or quotes inside
					// it depend on how SplitCsvLine splits the line.
					item.strContent = columns[2].Trim();
				// After logging, Add throws on the duplicate and the load stops, keeping the first
				// entry.
				if (m_kItems.ContainsKey(item.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVDispatchDialog, line {1}", item.id, currentLine));
				}
				m_kItems.Add(item.id, item);
				Line = reader.ReadLine();
				currentLine++;
			}
			
			reader.Close();
			reader.Dispose();
		}	
		catch (System.Exception ex)
		{
			Debug.LogError("CSVDispatchDialog load failed");
			Debug.LogError(ex.Message);
			reader.Close();
			reader.Dispose();
		}
        finally
        {
            // The asset is released after one attempt whether or not parsing succeeded.
            _asset.Unload();
            _asset = null;
        }
	}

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
	/// Its parameters differ from object.GetType(), so this is an overload and both remain
	/// callable.
	/// </summary>
	public bool GetType(int csvid, out int nValue)
    {
        Item item;
        if (null == (item = GetItem(csvid)))
		{
			nValue = 0;
			return false;
		}
		nValue = item.nType;
		return true;
    }

	/// <summary>
	/// A found row may still yield an empty string if its text cell was blank, so check the return
	/// value rather than the text.
	/// </summary>
	public bool GetContent(int csvid, out string strValue)
    {
        Item item;
        if (null == (item = GetItem(csvid)))
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strContent;
		return true;
    }

	/// <summary>
	/// The three fields follow CSV columns 0, 1 and 2.
	/// </summary>
	public class Item
	{
		public int id;    //提示ID
		public int nType;    //提示类型
		public string strContent;    //提示内容
	}
}
