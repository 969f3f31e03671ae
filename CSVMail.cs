/*
 * Loads a table of eight-column rows into a dictionary keyed by id and exposes one getter per
 * column. Each row holds an integer id, type and text id, three trimmed strings, and two integer
 * attachment fields. IsAssetPreloaded must load the shared static asset before the first Instance
 * call, because the private constructor parses that asset straight away and then unloads it. If
 * the asset is absent at that point, the singleton stays empty for good. Every getter looks the id
 * up through GetItem and, on a miss, returns false with 0 or string.Empty.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

public  class CSVMail
{
    /// <summary>
    /// One parsed row; the field order matches column indexes 0 to 7 as read in InitCSV.
    /// </summary>
    public class Item
    {
        public int id;
        public int nType;
        public int nTextID;
        public string strTitle;
        public string strText;
        public string strSendName;
        public int nAttachmentType;
        public int nAttachmentCount;
    }

    private const string ASSET_PATH_NAME = @"CSV/CSVMail";
    private static CSVMail ms_kInstance = null;
    /// <summary>
    /// Filled by InitCSV during construction and keyed by the id column.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>(); 

    private static AssetResource _asset = null;

    private CSVMail() { InitCSV(); }
    static public CSVMail Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVMail();
        }

        return ms_kInstance;
    }

    /// <summary>
    /// Returns true only when the asset is present and IsLoaded. A null result from
    /// TryLoadExternalAsset is logged and leaves _asset null, so the next call tries again.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVMail file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }

    /// <summary>
    /// Returns null rather than throwing for an unknown id; the getters turn that into a false
    /// result.
    /// </summary>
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
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVMail");
            return;
        }

        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // If the resource does not hold a TextAsset, the method returns silently and the table
        // stays empty.
        TextAsset ta = _asset.Asset as TextAsset;
        if (ta == null)
        {
            return;
        }

        // CSV deciphering
        Char[] chars = Encoding.UTF8.GetChars(ta.bytes);
        // Flips the low eight bits of each char except 0x00 and 0xFF. Applying the same XOR twice
        // gives back the input, e.g. 0x41 becomes 0xBE and then 0x41 again.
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
            // The header row's field count, e.g. 8 when it names the eight columns read below, is
            // the expected width for each data row.
            int totalColumnCount = csv_title.Length;

            str = sr.ReadLine();
            int line = 4;
            while (str != null)
            {
                csv_title = CSVReader.SplitCsvLine(str);
                // A width mismatch only logs, and parsing continues. Worked case: a 7-field row
                // logs "7 != 8", then the index 7 check logs as well, and csv_title[7] throws
                // IndexOutOfRangeException. The catch reports it, and that ends the whole load.
                if (csv_title.Length != totalColumnCount)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVMail: {1} != {2}", line, csv_title.Length, totalColumnCount));
                }
                Item item = new Item();

                // id		
            	if (0 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVMail", line));
            	}
            	// Convert.ToInt32 accepts a sign and surrounding whitespace. It throws
            	// FormatException on empty or non-numeric text and OverflowException beyond the
            	// int range; either one ends the load through the catch.
            	item.id = System.Convert.ToInt32(csv_title[0]);
            	
                // Type		
            	if (1 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVMail", line));
            	}
            	item.nType = System.Convert.ToInt32(csv_title[1]);
            	
                // TextID		
            	if (2 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVMail", line));
            	}
            	item.nTextID = System.Convert.ToInt32(csv_title[2]);
            	
                // Title		
            	if (3 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVMail", line));
            	}
            	item.strTitle = csv_title[3].Trim();
            	
                // Text		
            	if (4 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVMail", line));
            	}
            	item.strText = csv_title[4].Trim();
            	
                // SendName		
            	if (5 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVMail", line));
            	}
            	item.strSendName = csv_title[5].Trim();
            	
                // AttachmentType		
            	if (6 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVMail", line));
            	}
            	item.nAttachmentType = System.Convert.ToInt32(csv_title[6]);
            	
                // AttachmentCount		
            	if (7 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVMail", line));
            	}
            	item.nAttachmentCount = System.Convert.ToInt32(csv_title[7]);
                // Dictionary.Add throws ArgumentException on a repeated id after this log, so a
                // duplicate stops the load and the first row with that id is kept.
                if (m_kItems.ContainsKey(item.id))
                {                    
                    Debug.LogError(String.Format("The id {0} is duplicated in CSVMail, line {1}", item.id, line));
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
            Debug.LogError("CSVMail load failed");
            Debug.LogError(e.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Runs after both success and failure, so the asset is released and _asset is cleared
            // once the parse attempt ends; a later IsAssetPreloaded call would load it again.
            _asset.Unload();
            _asset = null;
        }
    }

    /// <summary>
    /// Returns the stored id, which equals csvid for rows added by InitCSV.
    /// </summary>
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
    public bool GetTextID(int csvid, out int nValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kValue.nTextID;
        return true;            
    }
    public bool GetTitle(int csvid, out string strValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kValue.strTitle;
        return true;            
    }
    public bool GetText(int csvid, out string strValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kValue.strText;
        return true;            
    }
    public bool GetSendName(int csvid, out string strValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kValue.strSendName;
        return true;            
    }
    public bool GetAttachmentType(int csvid, out int nValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kValue.nAttachmentType;
        return true;            
    }
    public bool GetAttachmentCount(int csvid, out int nValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kValue.nAttachmentCount;
        return true;            
    }
}
