/*
 * Loads one table of per-id limit records from a text asset into a dictionary and answers lookups
 * by id. IsAssetPreloaded must have returned true before the first Instance() call, because the
 * private constructor parses only the handle that IsAssetPreloaded cached in the static _asset.
 * InitCSV reverses a per-character transform, skips two lines, takes the column count from the
 * third, and turns every later line into an Item keyed by its first column. It then unloads the
 * asset, so the getters read only m_kItems.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System.IO;

public class CSVSystemLimit {
    /// <summary>
    /// One parsed row. Columns are read in the order id, bOpen, zhanliLimit, taskLimit,
    /// guanQiaLimit, sendMessage, strDesc, which differs from the declaration order here.
    /// </summary>
    public class Item {
        public int id;
        public int bOpen;
        /// <summary>
        /// Filled from the fifth column; any slot the cell does not supply stays 0.
        /// </summary>
        public int[] guanQiaLimit = new int[2];
        public int zhanliLimit;
        public int taskLimit;
        public int sendMessage;
        public string strDesc;
    }
    private const string ASSET_PATH_NAME = "CSV/CSVSystemLimit";

    private static CSVSystemLimit ms_kInstance;
    /// <summary>
    /// Shared by IsAssetPreloaded and InitCSV; it is non-null only between a successful load
    /// request and the end of InitCSV.
    /// </summary>
    private static AssetResource _asset;
    /// <summary>
    /// Keyed by the first column and filled once, by the constructor; callers that change it change
    /// what every later lookup sees.
    /// </summary>
    public  Dictionary<int, CSVSystemLimit.Item> m_kItems = new Dictionary<int, CSVSystemLimit.Item>();
    /// <summary>
    /// Highest slot index written into guanQiaLimit, so it must stay below that array's length of
    /// 2.
    /// </summary>
    public static readonly int Max_guanQiaLimitIndex = 1;
    private CSVSystemLimit()
    {
        InitCSV();
    } 

    /// <summary>
    /// The first call builds and parses; if InitCSV returned early, the empty instance is still
    /// cached and returned from then on.
    /// </summary>
    public static CSVSystemLimit Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVSystemLimit();
        }

        return ms_kInstance;
    }

    /// <summary>
    /// Requests the asset only while no handle is cached, so repeated calls until it reports loaded
    /// reuse one request; returns false on a null handle or one still loading.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);

            if (_asset == null)
            {
                Debug.LogError("CSVSystemLimit file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        
        return ((_asset != null) && (_asset.IsLoaded));
    }

	/// <summary>
	/// Unknown ids give null; every Get* method below turns that into a false return.
	/// </summary>
	public CSVSystemLimit.Item GetItem(int nIndex)
	{
		CSVSystemLimit.Item kItem = null;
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
    /// The early returns before the try leave m_kItems empty and skip the unload in the finally
    /// block.
    /// </summary>
    private void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVSystemLimit");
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
        char[] chars = Encoding.UTF8.GetChars(bytes);

        // Flips the low 8 bits of every char except 0 and 0xFF (0x41 becomes 0xBE); chars above
        // 0xFF keep their high byte.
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
			
            // The first two lines are discarded; the third is used only for its column count.
            sr.ReadLine();
            sr.ReadLine();

            string line = sr.ReadLine();

            string[] fields = CSVReader.SplitCsvLine(line);
            int columnNum = fields.Length;
		    
            line = sr.ReadLine();
            // 4 is the 1-based text line of the first data row, used only in log messages.
            int lineNo = 4;
            while (line != null)
            {
                fields = CSVReader.SplitCsvLine(line);

                // A mismatch is only logged; the row is still parsed.
                if (fields.Length != columnNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVSystemLimit: {1} != {2}", lineNo, fields.Length, columnNum));
				}				

                Item item = new Item();
                // These checks only log: indexing the missing column right after throws, the catch
                // ends the load, and rows added earlier stay.
                if(0 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVSystemLimit", lineNo));
				}
				// Convert.ToInt32 throws FormatException on an empty or non-numeric cell, which
				// also ends the load.
				item.id = Convert.ToInt32(fields[0]);
                if(1 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVSystemLimit", lineNo));
				}
				item.bOpen = Convert.ToInt32(fields[1]);
                if(2 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVSystemLimit", lineNo));
				}
				item.zhanliLimit = Convert.ToInt32(fields[2]);
                if(3 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVSystemLimit", lineNo));
				}
				item.taskLimit = Convert.ToInt32(fields[3]);
                if(4 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVSystemLimit", lineNo));
				}
				// "3|12" gives {3,12}, "5" gives {5,0}, "|7" gives {0,7}; pieces past index 1 are
				// ignored.
				string[] s5 = fields[4].Trim().Split('|');
				for(int j = 0; j <= CSVSystemLimit.Max_guanQiaLimitIndex && j < s5.Length; j++)
				{
				    item.guanQiaLimit[j] = s5[j].Length > 0 ? Convert.ToInt32(s5[j]) : 0;
				}
                if(5 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVSystemLimit", lineNo));
				}
				item.sendMessage = Convert.ToInt32(fields[5]);
                if(6 >= fields.Length)
				{
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVSystemLimit", lineNo));
				}
				item.strDesc = fields[6].Trim();
                // A duplicate is only logged; Add then throws ArgumentException, so the first row
                // with that id is kept and no later line is read.
                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVSystemLimit, line {1}", item.id, lineNo));
                }

                m_kItems.Add(item.id, item);

                line = sr.ReadLine();

                lineNo++;
            }

            sr.Close();
            sr.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVSystemLimit load failed");
            Debug.LogError(e.Message);
            sr.Close();
            sr.Dispose();
            return;
        }
        finally
        {
            // Runs after a normal finish and after the catch's return; clearing _asset makes a
            // later IsAssetPreloaded request the asset again.
            _asset.Unload();
            _asset = null;
        }
    }
    /// <summary>
    /// On a hit the value equals csvid, so the result mainly reports whether the id exists.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        CSVSystemLimit.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.id;
        return true;
    }
    public bool GetOpen(int csvid, out int nValue)
    {
        CSVSystemLimit.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.bOpen;
        return true;
    }
    public bool GethanliLimit(int csvid, out int nValue)
    {
        CSVSystemLimit.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.zhanliLimit;
        return true;
    }
    public bool GetaskLimit(int csvid, out int nValue)
    {
        CSVSystemLimit.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.taskLimit;
        return true;
    }
    public bool GetendMessage(int csvid, out int nValue)
    {
        CSVSystemLimit.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.sendMessage;
        return true;
    }
    /// <summary>
    /// On a hit this is the trimmed seventh column; on a miss it is string.Empty.
    /// </summary>
    public bool GetDesc(int csvid, out string strValue)
    {
        CSVSystemLimit.Item item = GetItem(csvid);
        if(item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strDesc;
        return true;
    }
}
