/*
 * Loads a table of text and icon-name rows from a CSV text asset into an id-keyed dictionary and
 * serves per-column string lookups. IsAssetPreloaded fills the static _asset, the first Instance()
 * call parses it in InitCSV, and the finally block unloads and clears it, so preloading must
 * succeed before the first Instance() call. Each row needs seven columns: the integer id and six
 * trimmed strings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;


public class CSVResources
{
    /// <summary>
    /// Filled by column position: id from column 0, then strTitle, strDesc, strBorder,
    /// strIconSmall, strIconBig and strIconHoliday from columns 1 to 6.
    /// </summary>
    public class Item
    {
        public int id;
        public string strTitle;
        public string strDesc;
        public string strBorder;
        public string strIconSmall;
        public string strIconBig;
        public string strIconHoliday;
    }

    private const string ASSET_PATH_NAME = "CSV/CSVResources";
    //singleton
    private static CSVResources ms_kInstance;
	
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	/// <summary>
	/// Non-null only between a successful IsAssetPreloaded and the parse run by the first
	/// Instance() call, which consumes and clears it.
	/// </summary>
	private static AssetResource _asset = null;

    private CSVResources()
    {
        InitCSV();
    }

    static public CSVResources Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVResources();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Reuses an asset that was already requested; returns true only when the asset exists and
    /// reports IsLoaded.
    /// </summary>
    static public bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVResources file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }

    public Item GetItem(int nIndex)
	{
		Item item;
		if (this.m_kItems.TryGetValue(nIndex, out item))
		{
			return item;
		}
		else
		{
			return null;
		}
	}

    private void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVResources");
        }

        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        TextAsset ta = _asset.Asset as TextAsset;

        if (ta == null)
        {
            return;
        }

        //xor 255
        char[] charArray = Encoding.UTF8.GetChars(ta.bytes);
        // Each char other than 0 and 255 has its low eight bits flipped, and applying this twice
        // returns the original; for example, 't' (116) becomes 139 and then 116 again.
        for (int i = 0; i < charArray.Length; i++)
        {
            if (charArray[i] == 255 || charArray[i] == 0)
                continue;

            charArray[i] ^= (char)255;
        }

        string text = new string(charArray);
        var pattern = Encoding.UTF8.GetBytes(text);
        MemoryStream stream = new MemoryStream(pattern);
        StreamReader streamReader = null;

        try
        {
            streamReader = new StreamReader(stream, System.Text.Encoding.UTF8);
            streamReader.ReadLine();
            streamReader.ReadLine();

            string line = streamReader.ReadLine();
            string[] splitStr = CSVReader.SplitCsvLine(line);
            int nFirstColumnNum = splitStr.Length;

            line = streamReader.ReadLine();
            int nRowNum = 4;
            while (line != null)
            {
                splitStr = CSVReader.SplitCsvLine(line);
                if (splitStr.Length != nFirstColumnNum)
                {
                    Debug.LogError(String.Format("ColumnNum is not equal in line {0} of CSVResources: {1} != {2}",
                        nRowNum, splitStr.Length, nFirstColumnNum));
                }

                Item tmpItem = new Item();

				if (0 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 1 in Line {0} CSVResources", nRowNum));
				tmpItem.id = Convert.ToInt32(splitStr[0]);
				if (1 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 2 in Line {0} CSVResources", nRowNum));
				// All six text columns are trimmed, so surrounding spaces in titles and icon names
				// are dropped. Only the id goes through Convert.ToInt32, which throws on empty or
				// non-numeric text and ends the load in the catch block.
				tmpItem.strTitle = splitStr[1].Trim();
				if (2 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 3 in Line {0} CSVResources", nRowNum));
				tmpItem.strDesc = splitStr[2].Trim();
				if (3 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 4 in Line {0} CSVResources", nRowNum));
				tmpItem.strBorder = splitStr[3].Trim();
				if (4 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 5 in Line {0} CSVResources", nRowNum));
				tmpItem.strIconSmall = splitStr[4].Trim();
				if (5 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 6 in Line {0} CSVResources", nRowNum));
				tmpItem.strIconBig = splitStr[5].Trim();
				if (6 >= splitStr.Length)
					Debug.LogError(String.Format("Column is less than 7 in Line {0} CSVResources", nRowNum));
				tmpItem.strIconHoliday = splitStr[6].Trim();
				

				// A duplicate id is logged and then makes Add throw, which stops loading at that
				// row and keeps only the earlier rows.
				if (m_kItems.ContainsKey(tmpItem.id))
				{
					Debug.LogError(String.Format("The id {0} is duplicated in CSVResources, line {1}", tmpItem.id, nRowNum));
				}
				m_kItems.Add(tmpItem.id, tmpItem);

                line = streamReader.ReadLine();
                nRowNum++;
            }

            streamReader.Close();
            streamReader.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVResources load failed");
            Debug.LogError(e.Message);

            streamReader.Close();
            streamReader.Dispose();
        }
        finally
        {
            // Releases the asset after the single parse attempt, whatever its outcome.
            _asset.Unload();
            _asset = null;
        }
    }

	/// <summary>
	/// Writes the id back when the row exists, so it serves only as an existence check.
	/// </summary>
	public bool Getd(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue=0;
			return false;
		}
		nValue = item.id;
		return true;
	}
	/// <summary>
	/// Each string accessor returns string.Empty with false for an unknown id, so callers must
	/// check the bool to tell that apart from an empty column.
	/// </summary>
	public bool GetTitle(int csvid, out string strValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			strValue=string.Empty;
			return false;
		}
		strValue = item.strTitle;
		return true;
	}
	public bool GetDesc(int csvid, out string strValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			strValue=string.Empty;
			return false;
		}
		strValue = item.strDesc;
		return true;
	}
	public bool GetBorder(int csvid, out string strValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			strValue=string.Empty;
			return false;
		}
		strValue = item.strBorder;
		return true;
	}
	public bool GetIconSmall(int csvid, out string strValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			strValue=string.Empty;
			return false;
		}
		strValue = item.strIconSmall;
		return true;
	}
	public bool GetIconBig(int csvid, out string strValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			strValue=string.Empty;
			return false;
		}
		strValue = item.strIconBig;
		return true;
	}
	public bool GetIconHoliday(int csvid, out string strValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			strValue=string.Empty;
			return false;
		}
		strValue = item.strIconHoliday;
		return true;
	}
}
