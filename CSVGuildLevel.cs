/*
 * Builds a per-id table of guild level data, with level, member count, experience and tech level
 * per row. Use requires IsAssetPreloaded to put the asset in the static _asset before the first
 * Instance() call. That call's constructor runs InitCSV, which flips the low bits of each char
 * back, re-encodes the text, reads it line by line into m_kItems and finally unloads the asset.
 * The getters look up one Item by id and copy one field into their out value.
 */
using System.Text;
using System.IO;
using System.Collections.Generic;
using System;
using UnityEngine;
public class CSVGuildLevel
{
    private const string ASSET_PATH_NAME = "CSV/CSVGuildLevel";
    /// <summary>
    /// Created lazily and never replaced, so if parsing failed the empty or partial table persists
    /// for the rest of the run.
    /// </summary>
    private static CSVGuildLevel ms_kInstance = null;
    public class Item
    { 
        public  int id;          
        public  int nLevel;          
        public  int nMemCount;          
        public  int nExp;          
        public  int nTechLevel;
        public Item()
        {

        }
    }
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    private static AssetResource _asset = null;
    private CSVGuildLevel()
    { 
        InitCSV(); 
    }
    public static CSVGuildLevel Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVGuildLevel();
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
                Debug.LogError("CSVGuildLevel file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        // True only when an asset was found and has finished loading; either failure makes InitCSV
        // log and skip parsing.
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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVGuildLevel");
            return;
        }
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }
         TextAsset textAsset = _asset.Asset as TextAsset;
        if(textAsset==null)return;
         
         // XOR with 0xff flips a char's low byte, so 0x41 becomes 0xBE and back again, while 0x00
         // and 0xff stay as they are because they would trade places.
         char[] chars = Encoding.UTF8.GetChars(textAsset.bytes);
        for (int i=0;i<chars.Length;i++)
        {
            if (chars[i] == '\xff' || chars[i] == '\x00')continue;
            chars[i] ^= '\xff';
        }
        string decstr =new string(chars); 
        // UTF-8 bytes of the restored text feed the MemoryStream that StreamReader reads from.
        byte[] encbytes = Encoding.UTF8.GetBytes(decstr);
        MemoryStream temp = new MemoryStream(encbytes);                        
        StreamReader streamReader=null; 
        try
        {
       streamReader = new StreamReader(temp, Encoding.UTF8);

        // Two lines are dropped and the third gives fieldNum for the per-row column check.
        // tempLine starts at 4 because that is the file line of the first data row.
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
                Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVGuildLevel: {1} != {2}",
                    tempLine, split.Length, fieldNum));
            }
            
            Item temp2 = new Item();
                if (0 >= split.Length)
    {
        Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVGuildLevel",tempLine));
    }    
    temp2.id= System.Convert.ToInt32(split[0]); 

    if (1 >= split.Length)
    {
        Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVGuildLevel",tempLine));
    }    
    temp2.nLevel= System.Convert.ToInt32(split[1]); 

    if (2 >= split.Length)
    {
        Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVGuildLevel",tempLine));
    }    
    temp2.nMemCount= System.Convert.ToInt32(split[2]); 

    if (3 >= split.Length)
    {
        Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVGuildLevel",tempLine));
    }    
    temp2.nExp= System.Convert.ToInt32(split[3]); 

    if (4 >= split.Length)
    {
        Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVGuildLevel",tempLine));
    }    
    temp2.nTechLevel= System.Convert.ToInt32(split[4]); 
            if(m_kItems.ContainsKey(temp2.id ))
            {
                Debug.LogError(string.Format("The id {0} is duplicated in CSVGuildLevel, line {1}", temp2.id, tempLine));
            }
            
            // A second row with the same id makes Add throw after the log above, so the catch ends
            // parsing at that row.
            m_kItems.Add(temp2.id, temp2);
            tempStr = streamReader.ReadLine();
            tempLine++;
        }
        streamReader.Close();
        streamReader.Dispose();
       }
    catch (Exception ex)
    {
        Debug.LogError("CSVGuildLevel load failed");
        Debug.LogError(ex.Message);
        streamReader.Close();
        streamReader.Dispose();
    }
        finally
            {
                // The finally block releases the asset once parsing ends or fails, leaving _asset
                // null.
                _asset.Unload();
                _asset = null;
            }
    }
        
    /// <summary>
    /// Looking up csvid and returning its id gives back csvid itself on a hit, for example 7 for id
    /// 7.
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
    public bool GetLevel(int csvid, out int nValue)
    {
        Item temp = GetItem(csvid);
        if (temp == null)
        {
            nValue = 0;
            return false;
        }
        nValue = temp.nLevel;
        return true;
    }
    public bool GetMemCount(int csvid, out int nValue)
    {
        Item temp = GetItem(csvid);
        if (temp == null)
        {
            nValue = 0;
            return false;
        }
        nValue = temp.nMemCount;
        return true;
    }
    public bool GetExp(int csvid, out int nValue)
    {
        Item temp = GetItem(csvid);
        if (temp == null)
        {
            nValue = 0;
            return false;
        }
        nValue = temp.nExp;
        return true;
    }
    /// <summary>
    /// For an unknown id this gives nValue = 0 and returns false, so test the bool before trusting
    /// a zero tech level.
    /// </summary>
    public bool GetTechLevel(int csvid, out int nValue)
    {
        Item temp = GetItem(csvid);
        if (temp == null)
        {
            nValue = 0;
            return false;
        }
        nValue = temp.nTechLevel;
        return true;
    }
}
