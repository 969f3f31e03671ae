/*
 * Parses a table of eleven-column records from a text asset into a dictionary and exposes each
 * column through a per-id getter. Loading is two-step: IsAssetPreloaded requests the asset and
 * caches its handle in static state until it reports loaded, then the first Instance() call runs
 * the private constructor, which parses that handle once and unloads it. Each data row becomes an
 * Item keyed by its first column, with columns 1 to 7 parsed as integers and 8 to 10 kept as
 * trimmed strings. Getters return false with 0 or string.Empty for ids that were never loaded.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System.IO;

public class CSVTechConfig {
    /// <summary>
    /// One row: id, five SldLevel values, nNormalOperation and nBroadcastID from columns 0 to 7,
    /// then strName, strSmallImg and strBigImg from columns 8 to 10.
    /// </summary>
    public class Item {
        public int id;
        public int SldLevel1;
        public int SldLevel2;
        public int SldLevel3;
        public int SldLevel4;
        public int SldLevel5;
        public int nNormalOperation;
        public int nBroadcastID;
        public string strName;
        public string strSmallImg;
        public string strBigImg;
    }
    /// <summary>
    /// Relative path handed to the asset loader.
    /// </summary>
    private const string ASSET_PATH_NAME = "CSV/CSVTechConfig";

    private static CSVTechConfig ms_kInstance;
    /// <summary>
    /// Static, so the handle cached by IsAssetPreloaded is the one the constructor later parses.
    /// </summary>
    private static AssetResource _asset;
    /// <summary>
    /// Public and mutable; the constructor is its only writer in this class.
    /// </summary>
    public  Dictionary<int, CSVTechConfig.Item> m_kItems = new Dictionary<int, CSVTechConfig.Item>();
    private CSVTechConfig()
    {
        InitCSV();
    } 

    /// <summary>
    /// Parsing happens inside the first call only, so that call carries the full cost of InitCSV.
    /// </summary>
    public static CSVTechConfig Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVTechConfig();
        }

        return ms_kInstance;
    }

    /// <summary>
    /// A false return after a null handle retries the request on the next call; a false return for
    /// a handle still loading reuses it.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);

            if (_asset == null)
            {
                Debug.LogError("CSVTechConfig file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        
        return ((_asset != null) && (_asset.IsLoaded));
    }

	/// <summary>
	/// Returns the stored Item itself, so changes made through it show up in every later getter
	/// call.
	/// </summary>
	public CSVTechConfig.Item GetItem(int nIndex)
	{
		CSVTechConfig.Item kItem = null;
		if (m_kItems.TryGetValue(nIndex, out kItem))
		{
			return kItem;
		}
		else
		{
			return null;
		}
	}
    
    
    /// <summary>
    /// If any early return below is taken, the instance stays empty and _asset keeps its handle.
    /// </summary>
    private void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVTechConfig");
            return;
        }

        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        TextAsset textanst = _asset.Asset as TextAsset;
        if (textanst == null)
        {
            return;
        }

        byte[] bytes = textanst.bytes;
        // Each char that is not 0 or 0xFF is XORed with 0xFF before the text is re-encoded and
        // read line by line.
        char[] chars = Encoding.UTF8.GetChars(bytes);

        for (int i = 0, icnt = chars.Length; i < icnt; i++)
        {
            if (chars[i] != 0xff && chars[i] != 0)
            {
                chars[i] ^= (char) 0xff;
            }
        }

        string total = new string(chars);
        byte[] byteArray = Encoding.UTF8.GetBytes(total);

        MemoryStream memStream = new MemoryStream(byteArray);

        StreamReader sr = null;
        try
        {
            sr = new StreamReader(memStream, Encoding.UTF8);
			
            // Two lines are skipped before the header; rows placed there are never loaded.
            sr.ReadLine();
            sr.ReadLine();

            string line = sr.ReadLine();

            string[] fields = CSVReader.SplitCsvLine(line);
            int columnNum = fields.Length;
		    
            line = sr.ReadLine();
            int lineNo = 4;
            while (line != null)
            {
                fields = CSVReader.SplitCsvLine(line);

                // Column count differences are reported but do not skip the row.
                if (fields.Length != columnNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVTechConfig: {1} != {2}", lineNo, fields.Length, columnNum));
				}				

                Item item = new Item();
                // The log and the IndexOutOfRangeException that follows both happen for a row with
                // no cells; the exception ends parsing.
                if(0 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVTechConfig", lineNo));
				}
				// Any integer column that is empty or not a number throws FormatException,
				// stopping the load at this row.
				item.id = Convert.ToInt32(fields[0]);
                if(1 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVTechConfig", lineNo));
				}
				// Columns 1 to 5 fill SldLevel1 to SldLevel5 in order.
				item.SldLevel1 = Convert.ToInt32(fields[1]);
                if(2 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVTechConfig", lineNo));
				}
				item.SldLevel2 = Convert.ToInt32(fields[2]);
                if(3 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVTechConfig", lineNo));
				}
				item.SldLevel3 = Convert.ToInt32(fields[3]);
                if(4 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVTechConfig", lineNo));
				}
				item.SldLevel4 = Convert.ToInt32(fields[4]);
                if(5 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVTechConfig", lineNo));
				}
				item.SldLevel5 = Convert.ToInt32(fields[5]);
                if(6 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVTechConfig", lineNo));
				}
				// Columns 6 and 7 are the last integer columns.
				item.nNormalOperation = Convert.ToInt32(fields[6]);
                if(7 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVTechConfig", lineNo));
				}
				item.nBroadcastID = Convert.ToInt32(fields[7]);
                if(8 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVTechConfig", lineNo));
				}
				// Columns 8 to 10 are stored trimmed, so surrounding spaces never reach callers.
				item.strName = fields[8].Trim();
                if(9 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVTechConfig", lineNo));
				}
				item.strSmallImg = fields[9].Trim();
                if(10 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVTechConfig", lineNo));
				}
				item.strBigImg = fields[10].Trim();
                // Because Add throws for a repeated key, a duplicate id ends parsing after this
                // message, and the earlier row keeps the id.
                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVTechConfig, line {1}", item.id, lineNo));
                }

                m_kItems.Add(item.id, item);

                line = sr.ReadLine();

                lineNo++;
            }

            // Reached only when every row parsed; the finally block still runs afterwards.
            sr.Close();
            sr.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVTechConfig load failed");
            Debug.LogError(e.Message);
            sr.Close();
            sr.Dispose();
            return;
        }
        finally
        {
            // Dropping the handle here means IsAssetPreloaded would load the asset afresh, though
            // the cached instance never parses again.
            _asset.Unload();
            _asset = null;
        }
    }
    /// <summary>
    /// Echoes csvid back on success, so it acts as an existence test.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        CSVTechConfig.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.id;
        return true;
    }
    /// <summary>
    /// The second column; the getters for levels 2 to 5 read columns 3 to 6 the same way.
    /// </summary>
    public bool GetldLevel1(int csvid, out int nValue)
    {
        CSVTechConfig.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.SldLevel1;
        return true;
    }
    public bool GetldLevel2(int csvid, out int nValue)
    {
        CSVTechConfig.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.SldLevel2;
        return true;
    }
    public bool GetldLevel3(int csvid, out int nValue)
    {
        CSVTechConfig.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.SldLevel3;
        return true;
    }
    public bool GetldLevel4(int csvid, out int nValue)
    {
        CSVTechConfig.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.SldLevel4;
        return true;
    }
    public bool GetldLevel5(int csvid, out int nValue)
    {
        CSVTechConfig.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.SldLevel5;
        return true;
    }
    /// <summary>
    /// The seventh column; 0 and false for an unknown id.
    /// </summary>
    public bool GetNormalOperation(int csvid, out int nValue)
    {
        CSVTechConfig.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nNormalOperation;
        return true;
    }
    /// <summary>
    /// The eighth column, read the same way.
    /// </summary>
    public bool GetBroadcastID(int csvid, out int nValue)
    {
        CSVTechConfig.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nBroadcastID;
        return true;
    }
    /// <summary>
    /// The ninth column, trimmed; string.Empty on a miss.
    /// </summary>
    public bool GetName(int csvid, out string strValue)
    {
        CSVTechConfig.Item item = GetItem(csvid);
        if(item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strName;
        return true;
    }
    /// <summary>
    /// The tenth column, trimmed.
    /// </summary>
    public bool GetSmallImg(int csvid, out string strValue)
    {
        CSVTechConfig.Item item = GetItem(csvid);
        if(item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strSmallImg;
        return true;
    }
    /// <summary>
    /// The eleventh and last column, trimmed.
    /// </summary>
    public bool GetBigImg(int csvid, out string strValue)
    {
        CSVTechConfig.Item item = GetItem(csvid);
        if(item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strBigImg;
        return true;
    }
}
