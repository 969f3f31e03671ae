/*
 * Loads a table whose rows hold an integer id, three integer columns and one trimmed string into a
 * dictionary keyed by id, and serves a getter per column. The static IsAssetPreloaded puts the
 * asset into a shared static field. The private constructor, run by the first Instance call, then
 * parses it line by line and unloads it. The preload must therefore come first, or the table stays
 * empty. Getters go through GetItem, and on a missing id they return false with 0 or string.Empty.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

public  class CSVMailAttachment
{
    public class Item
    {
        public int id;
        public int nType;
        public int nGoodsType;
        public int nGoodsCount;
        public string sParam;
    }

    private const string ASSET_PATH_NAME = @"CSV/CSVMailAttachment";
    private static CSVMailAttachment ms_kInstance = null;
    /// <summary>
    /// Keyed by the id column; later Instance calls return this same dictionary without reparsing.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>(); 

    private static AssetResource _asset = null;

    private CSVMailAttachment() { InitCSV(); }
    static public CSVMailAttachment Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVMailAttachment();
        }

        return ms_kInstance;
    }

    /// <summary>
    /// Returns true only when the asset exists and reports IsLoaded. Call it before Instance,
    /// because the constructor reads _asset directly.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVMailAttachment file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }

    public Item GetItem(int nIndex)
    {
        Item kValue;
        if (m_kItems.TryGetValue(nIndex, out kValue))
        {
            return kValue;
        }
        
        return null; 
    }

    private void InitCSV()
    {
        // A null _asset here means the preload was skipped or failed. The method returns with an
        // empty table before the try, so the finally block does not run.
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVMailAttachment");
            return;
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

        // CSV deciphering
        Char[] chars = Encoding.UTF8.GetChars(ta.bytes);
        // Char values 0x00 and 0xFF pass through; every other char is XORed with 0xFF, so 0x20
        // becomes 0xDF. Re-encoding to UTF-8 lets StreamReader read the result as lines.
        for (int j = 0; j < chars.Length; j++)
        {
            if (0xFF != chars[j] && 0x0 != chars[j])
            {
                chars[j] ^= (char)0xFF;
            }
        }

        string textString = new string(chars);

        byte[] barray = System.Text.Encoding.UTF8.GetBytes(textString);

        MemoryStream ms = new MemoryStream(barray);
        StreamReader sr = null;

        try
        {
            sr = new StreamReader(ms, System.Text.Encoding.UTF8);
            sr.ReadLine();
            sr.ReadLine();
            string str = sr.ReadLine();
            string[] csv_title = CSVReader.SplitCsvLine(str);
            int totalColumnCount = csv_title.Length;

            str = sr.ReadLine();
            int line = 4;
            while (str != null)
            {
                csv_title = CSVReader.SplitCsvLine(str);
                // A row with fewer fields than the header logs here and again at the first missing
                // index. Reading that index then throws, and the catch stops the load with earlier
                // rows kept.
                if (csv_title.Length != totalColumnCount)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVMailAttachment: {1} != {2}", line, csv_title.Length, totalColumnCount));
                }
                Item item = new Item();

                // id		
            	if (0 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVMailAttachment", line));
            	}
            	item.id = System.Convert.ToInt32(csv_title[0]);
            	
                // Type		
            	if (1 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVMailAttachment", line));
            	}
            	// For a row like 12,2,5,30,x the fields map to id 12, type 2, goods type 5, goods
            	// count 30 and parameter "x".
            	item.nType = System.Convert.ToInt32(csv_title[1]);
            	
                // GoodsType		
            	if (2 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVMailAttachment", line));
            	}
            	item.nGoodsType = System.Convert.ToInt32(csv_title[2]);
            	
                // GoodsCount		
            	if (3 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVMailAttachment", line));
            	}
            	item.nGoodsCount = System.Convert.ToInt32(csv_title[3]);
            	
                // sParam		
            	if (4 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVMailAttachment", line));
            	}
            	// This is the only string column; Trim strips surrounding whitespace, so " abc "
            	// is stored as "abc".
            	item.sParam = csv_title[4].Trim();
                // A repeated id is logged, then Dictionary.Add throws ArgumentException and the
                // catch ends the load; the first row with that id stays.
                if (m_kItems.ContainsKey(item.id))
                {                    
                    Debug.LogError(String.Format("The id {0} is duplicated in CSVMailAttachment, line {1}", item.id, line));
                }
                m_kItems.Add(item.id, item);
                str = sr.ReadLine();
                ++line;
            }
            sr.Close();
            sr.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVMailAttachment load failed");
            Debug.LogError(e.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Releases the asset after success or failure and clears the static, so the resource
            // is not held once the table is built.
            _asset.Unload();
            _asset = null;
        }
    }

    public bool Getd(int csvid, out int nValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kValue.id;
        return true;            
    }
    public bool GetType(int csvid, out int nValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kValue.nType;
        return true;            
    }
    public bool GetGoodsType(int csvid, out int nValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kValue.nGoodsType;
        return true;            
    }
    public bool GetGoodsCount(int csvid, out int nValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kValue.nGoodsCount;
        return true;            
    }
    /// <summary>
    /// Returns the fifth column's trimmed string, or false and string.Empty for an unknown id.
    /// </summary>
    public bool Getram(int csvid, out string strValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kValue.sParam;
        return true;            
    }
}
