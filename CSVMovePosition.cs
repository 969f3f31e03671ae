/*
 * Loads a table into a dictionary keyed by id, with one getter per column. Each row holds an
 * integer id, an integer map id, three floats and an integer count. Float columns are parsed with
 * the invariant culture and integers with Convert.ToInt32. Order matters: IsAssetPreloaded must
 * load the shared static asset before the first Instance call, whose constructor parses it once
 * and then unloads it. Getters call GetItem and, on a miss, return false with 0 or 0.0f.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

public  class CSVMovePosition
{
    public class Item
    {
        public int id;
        public int iMapID;
        /// <summary>
        /// Filled from columns 2 and 3 of each row.
        /// </summary>
        public float fX;
        public float fZ;
        public float fMaxTime;
        public int nMaxPerson;
    }

    private const string ASSET_PATH_NAME = @"CSV/CSVMovePosition";
    private static CSVMovePosition ms_kInstance = null;
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>(); 

    /// <summary>
    /// Set by IsAssetPreloaded, read by InitCSV, and cleared in InitCSV's finally block.
    /// </summary>
    private static AssetResource _asset = null;

    private CSVMovePosition() { InitCSV(); }
    /// <summary>
    /// The first call constructs and parses the table; later calls return the cached instance, even
    /// if that first parse produced an empty table.
    /// </summary>
    static public CSVMovePosition Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVMovePosition();
        }

        return ms_kInstance;
    }

    /// <summary>
    /// Returns false when the loader finds nothing or the resource is not yet loaded. In the first
    /// case it also logs and leaves _asset null, so a later call retries.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVMovePosition file is missing, since it is null when IsAssetPreloaded! ");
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
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVMovePosition");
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
        // Applies XOR 0xFF to every char except 0x00 and 0xFF, so 0x2E becomes 0xD1; applying it
        // again restores the original. The re-encoded UTF-8 bytes then feed the line reader.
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
                // A mismatch only logs. With a 5-field row against a 6-field header, the log reads
                // "5 != 6", the index 5 check logs too, and csv_title[5] then throws into the
                // catch, ending the load.
                if (csv_title.Length != totalColumnCount)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVMovePosition: {1} != {2}", line, csv_title.Length, totalColumnCount));
                }
                Item item = new Item();

                // id		
            	if (0 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVMovePosition", line));
            	}
            	item.id = System.Convert.ToInt32(csv_title[0]);
            	
                // MapID		
            	if (1 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVMovePosition", line));
            	}
            	// Convert.ToInt32 throws on empty or non-numeric text. Because the catch ends the
            	// loop, one bad cell discards its own row and every row after it.
            	item.iMapID = System.Convert.ToInt32(csv_title[1]);
            	
                // X		
            	if (2 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVMovePosition", line));
            	}
            	// float.Parse uses the invariant culture, so a value like "1.5" reads the same
            	// on every machine. It throws on text that is not a
            	// number.
            	item.fX = float.Parse(csv_title[2], CultureInfo.InvariantCulture);
            	
                // Z		
            	if (3 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVMovePosition", line));
            	}
            	// Parsed like X; a fraction needs a decimal point, e.g. "12.5" gives 12.5f.
            	item.fZ = float.Parse(csv_title[3], CultureInfo.InvariantCulture);
            	
                // MaxTime		
            	if (4 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVMovePosition", line));
            	}
            	item.fMaxTime = float.Parse(csv_title[4], CultureInfo.InvariantCulture);
            	
                // MaxPerson		
            	if (5 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVMovePosition", line));
            	}
            	item.nMaxPerson = System.Convert.ToInt32(csv_title[5]);
                // A repeated id is logged, and Dictionary.Add then throws ArgumentException, so
                // the catch ends the load with the first row for that id kept.
                if (m_kItems.ContainsKey(item.id))
                {                    
                    Debug.LogError(String.Format("The id {0} is duplicated in CSVMovePosition, line {1}", item.id, line));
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
            Debug.LogError("CSVMovePosition load failed");
            Debug.LogError(e.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Runs whether parsing succeeded or threw, so the asset is released and the static is
            // cleared either way.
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
    public bool GetMapID(int csvid, out int nValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kValue.iMapID;
        return true;            
    }
    /// <summary>
    /// 0.0f on a miss is also a valid coordinate, so callers must check the bool result rather than
    /// the value.
    /// </summary>
    public bool GetX(int csvid, out float fValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            fValue = 0.0f;
            return false;
        }
        
        fValue = kValue.fX;
        return true;            
    }
    public bool GetZ(int csvid, out float fValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            fValue = 0.0f;
            return false;
        }
        
        fValue = kValue.fZ;
        return true;            
    }
    public bool GetMaxTime(int csvid, out float fValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            fValue = 0.0f;
            return false;
        }
        
        fValue = kValue.fMaxTime;
        return true;            
    }
    public bool GetMaxPerson(int csvid, out int nValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kValue.nMaxPerson;
        return true;            
    }
}
