/*
 * Reads the guild donation table into m_kItems, one Item of five ints per row, keyed by the first
 * column. Loading is split in two steps that must run in order. First the static IsAssetPreloaded
 * fetches the asset into _asset. Then the first Instance() call constructs the singleton, and
 * InitCSV reverses the per-char bit flip, parses the lines and unloads the asset. Later calls to
 * Instance() reuse the same object, and the Get methods only read the dictionary through GetItem.
 */
using System.Text;
using System.IO;
using System.Collections.Generic;
using System;
using UnityEngine;
public class CSVGuildDonation
{
    private const string ASSET_PATH_NAME = "CSV/CSVGuildDonation";
    /// <summary>
    /// Set by the first Instance() call and kept even if loading failed, in which case m_kItems
    /// stays empty and every getter returns false.
    /// </summary>
    private static CSVGuildDonation ms_kInstance = null;
    public class Item
    { 
        public  int id;          
        public  int nDonationType;          
        public  int nDonationCount;          
        public  int nDonationValue;          
        public  int nDonationExp;
        public Item()
        {

        }
    }
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    private static AssetResource _asset = null;
    private CSVGuildDonation()
    { 
        InitCSV(); 
    }
    public static CSVGuildDonation Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVGuildDonation();
        }
        return ms_kInstance;
    }
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVGuildDonation file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        // Returns false both when the loader found nothing and when the asset exists but is not
        // loaded yet; InitCSV would then log and return without reading any rows.
        return _asset != null && _asset.IsLoaded;
    }
    public Item GetItem(int nIndex)
    {
        Item temp;
        if (m_kItems.TryGetValue(nIndex, out temp))
        {
            return temp;
        }
        return null;
    }
     private void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVGuildDonation");
            return;
        }
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }
         TextAsset textAsset = _asset.Asset as TextAsset;
        if(textAsset==null)return;
         
         // The bytes are read as UTF-8 chars, each char other than 0x00 and 0xff is XORed with
         // 0xff, and the result is re-encoded as UTF-8 below for StreamReader. For example, 0xBE
         // turns into 0x41.
         char[] chars = Encoding.UTF8.GetChars(textAsset.bytes);
        for (int i=0;i<chars.Length;i++)
        {
            if (chars[i] == '\xff' || chars[i] == '\x00')continue;
            chars[i] ^= '\xff';
        }
        string decstr =new string(chars); 
        byte[] encbytes = Encoding.UTF8.GetBytes(decstr);
        MemoryStream temp = new MemoryStream(encbytes);                        
        StreamReader streamReader=null; 
        try
        {
       streamReader = new StreamReader(temp, Encoding.UTF8);

        // Lines one and two are discarded and line three only fixes fieldNum. A column-count
        // mismatch in a data row is logged with its line number, and the row is still parsed.
        streamReader.ReadLine();
        streamReader.ReadLine();
        string tempStr = streamReader.ReadLine();
        string[] split = CSVReader.SplitCsvLine(tempStr);
        int fieldNum = split.Length;
        tempStr = streamReader.ReadLine();
        int tempLine = 4;
        while (tempStr != null)
        {
            split = CSVReader.SplitCsvLine(tempStr);
            if (split.Length != fieldNum)
            {
                Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVGuildDonation: {1} != {2}",
                    tempLine, split.Length, fieldNum));
            }
            
            Item temp2 = new Item();
                if (0 >= split.Length)
    {
        Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVGuildDonation",tempLine));
    }    
    temp2.id= System.Convert.ToInt32(split[0]); 

    if (1 >= split.Length)
    {
        Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVGuildDonation",tempLine));
    }    
    temp2.nDonationType= System.Convert.ToInt32(split[1]); 

    if (2 >= split.Length)
    {
        Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVGuildDonation",tempLine));
    }    
    temp2.nDonationCount= System.Convert.ToInt32(split[2]); 

    if (3 >= split.Length)
    {
        Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVGuildDonation",tempLine));
    }    
    temp2.nDonationValue= System.Convert.ToInt32(split[3]); 

    if (4 >= split.Length)
    {
        Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVGuildDonation",tempLine));
    }    
    temp2.nDonationExp= System.Convert.ToInt32(split[4]); 
            if(m_kItems.ContainsKey(temp2.id ))
            {
                Debug.LogError(string.Format("The id {0} is duplicated in CSVGuildDonation, line {1}", temp2.id, tempLine));
            }
            
            // Add throws on an id already present, so after the log above the catch ends the load
            // and the rows below it are not read.
            m_kItems.Add(temp2.id, temp2);
            tempStr = streamReader.ReadLine();
            tempLine++;
        }
        streamReader.Close();
        streamReader.Dispose();
       }
    catch (Exception ex)
    {
        Debug.LogError("CSVGuildDonation load failed");
        Debug.LogError(ex.Message);
        streamReader.Close();
        streamReader.Dispose();
    }
        finally
            {
                // Because this sits in finally, the asset is unloaded and cleared on both the
                // success path and the failure path.
                _asset.Unload();
                _asset = null;
            }
    }
        
    /// <summary>
    /// Yields the id column, which equals the key used, so a hit simply echoes csvid back.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        Item temp = GetItem(csvid);
        if (temp == null)
        {
            nValue = 0;
            return false;
        }
        nValue = temp.id;
        return true;
    }
    public bool GetDonationType(int csvid, out int nValue)
    {
        Item temp = GetItem(csvid);
        if (temp == null)
        {
            nValue = 0;
            return false;
        }
        nValue = temp.nDonationType;
        return true;
    }
    public bool GetDonationCount(int csvid, out int nValue)
    {
        Item temp = GetItem(csvid);
        if (temp == null)
        {
            nValue = 0;
            return false;
        }
        nValue = temp.nDonationCount;
        return true;
    }
    public bool GetDonationValue(int csvid, out int nValue)
    {
        Item temp = GetItem(csvid);
        if (temp == null)
        {
            nValue = 0;
            return false;
        }
        nValue = temp.nDonationValue;
        return true;
    }
    /// <summary>
    /// Like the other getters, a miss gives nValue = 0 and false, so a real zero experience value
    /// can only be told apart by the return value.
    /// </summary>
    public bool GetDonationExp(int csvid, out int nValue)
    {
        Item temp = GetItem(csvid);
        if (temp == null)
        {
            nValue = 0;
            return false;
        }
        nValue = temp.nDonationExp;
        return true;
    }
}
