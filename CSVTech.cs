/*
 * Reads a table of entries, each with an id, four level ids and three trimmed text columns, from a
 * text asset and serves them by id. The caller must first get true from IsAssetPreloaded, which
 * caches the asset handle in static state; the first Instance() call then builds the singleton,
 * whose constructor parses that handle and unloads it. Rows go into m_kItems keyed by their first
 * column, and every getter is a lookup in that dictionary that reports a miss with false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System.IO;

public class CSVTech {
    /// <summary>
    /// One row; its fields are read from columns 0 to 7 in declaration order, the first five as
    /// integers and the last three as trimmed strings.
    /// </summary>
    public class Item {
        public int id;
        public int nLevel1ID;
        public int nLevel2ID;
        public int nLevel3ID;
        public int nLevel4ID;
        public string strTechName;
        public string strTechImg;
        public string strDesc;
    }
    private const string ASSET_PATH_NAME = "CSV/CSVTech";

    private static CSVTech ms_kInstance;
    /// <summary>
    /// Set by IsAssetPreloaded and cleared in InitCSV's finally block once parsing ends.
    /// </summary>
    private static AssetResource _asset;
    /// <summary>
    /// Filled only while the constructor runs; its contents never change again through this class.
    /// </summary>
    public  Dictionary<int, CSVTech.Item> m_kItems = new Dictionary<int, CSVTech.Item>();
    private CSVTech()
    {
        InitCSV();
    } 

    /// <summary>
    /// Lazily creates the single instance; an instance whose parsing stopped early stays cached
    /// with whatever rows it had read.
    /// </summary>
    public static CSVTech Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVTech();
        }

        return ms_kInstance;
    }

    /// <summary>
    /// A true result means the constructor can parse right away; false means the loader gave
    /// nothing (logged) or the asset is not loaded yet.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);

            if (_asset == null)
            {
                Debug.LogError("CSVTech file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        
        return ((_asset != null) && (_asset.IsLoaded));
    }

	/// <summary>
	/// Plain dictionary lookup that returns null instead of throwing for an unknown id.
	/// </summary>
	public CSVTech.Item GetItem(int nIndex)
	{
		CSVTech.Item kItem = null;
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
    /// Relies on IsAssetPreloaded having left a loaded handle in _asset; otherwise it logs, returns
    /// with no rows, and leaves the handle in place.
    /// </summary>
    private void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVTech");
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
        // The bytes are decoded as UTF-8 before the transform and encoded again after it, so the
        // reader below sees the transformed text as UTF-8.
        char[] chars = Encoding.UTF8.GetChars(bytes);

        for (int i = 0, icnt = chars.Length; i < icnt; i++)
        {
            // 0 and 0xFF are left unchanged, because XOR with 0xFF would map each onto the other.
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
			
            sr.ReadLine();
            sr.ReadLine();

            // The third line sets the column count every data row is compared against.
            string line = sr.ReadLine();

            string[] fields = CSVReader.SplitCsvLine(line);
            int columnNum = fields.Length;
		    
            line = sr.ReadLine();
            int lineNo = 4;
            while (line != null)
            {
                fields = CSVReader.SplitCsvLine(line);

                // Only logged; a longer row parses normally and its extra cells are ignored.
                if (fields.Length != columnNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVTech: {1} != {2}", lineNo, fields.Length, columnNum));
				}				

                Item item = new Item();
                // A short row is logged, then fails on the array index, so loading stops in the
                // catch below.
                if(0 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVTech", lineNo));
				}
				// An empty or non-numeric id cell throws FormatException and ends the load with
				// the rows read so far.
				item.id = Convert.ToInt32(fields[0]);
                if(1 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVTech", lineNo));
				}
				item.nLevel1ID = Convert.ToInt32(fields[1]);
                if(2 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVTech", lineNo));
				}
				item.nLevel2ID = Convert.ToInt32(fields[2]);
                if(3 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVTech", lineNo));
				}
				item.nLevel3ID = Convert.ToInt32(fields[3]);
                if(4 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVTech", lineNo));
				}
				item.nLevel4ID = Convert.ToInt32(fields[4]);
                if(5 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVTech", lineNo));
				}
				// Text columns are trimmed, so cells that hold only spaces become empty strings.
				item.strTechName = fields[5].Trim();
                if(6 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVTech", lineNo));
				}
				item.strTechImg = fields[6].Trim();
                if(7 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVTech", lineNo));
				}
				item.strDesc = fields[7].Trim();
                // Add throws on a repeated id right after this log, so parsing stops at the second
                // occurrence.
                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVTech, line {1}", item.id, lineNo));
                }

                m_kItems.Add(item.id, item);

                line = sr.ReadLine();

                // Keeps the logged line number in step with the reader position.
                lineNo++;
            }

            sr.Close();
            sr.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVTech load failed");
            Debug.LogError(e.Message);
            sr.Close();
            sr.Dispose();
            return;
        }
        finally
        {
            // Unloads whether parsing finished or failed, so the asset is never held after the
            // constructor.
            _asset.Unload();
            _asset = null;
        }
    }
    /// <summary>
    /// Returns the stored id, which on a hit is csvid itself.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        CSVTech.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.id;
        return true;
    }
    /// <summary>
    /// Reads the second column of the row for csvid; 0 and false when the id is absent.
    /// </summary>
    public bool GetLevel1ID(int csvid, out int nValue)
    {
        CSVTech.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nLevel1ID;
        return true;
    }
    public bool GetLevel2ID(int csvid, out int nValue)
    {
        CSVTech.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nLevel2ID;
        return true;
    }
    public bool GetLevel3ID(int csvid, out int nValue)
    {
        CSVTech.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nLevel3ID;
        return true;
    }
    /// <summary>
    /// The fifth column; all four level getters share the same miss behaviour.
    /// </summary>
    public bool GetLevel4ID(int csvid, out int nValue)
    {
        CSVTech.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nLevel4ID;
        return true;
    }
    /// <summary>
    /// The sixth column, trimmed; string.Empty and false on a miss.
    /// </summary>
    public bool GetTechName(int csvid, out string strValue)
    {
        CSVTech.Item item = GetItem(csvid);
        if(item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strTechName;
        return true;
    }
    /// <summary>
    /// The seventh column, trimmed.
    /// </summary>
    public bool GetTechImg(int csvid, out string strValue)
    {
        CSVTech.Item item = GetItem(csvid);
        if(item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strTechImg;
        return true;
    }
    /// <summary>
    /// The eighth and last column, trimmed.
    /// </summary>
    public bool GetDesc(int csvid, out string strValue)
    {
        CSVTech.Item item = GetItem(csvid);
        if(item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strDesc;
        return true;
    }
}
