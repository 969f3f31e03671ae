/*
 * Loads a table of guild-creation costs into a dictionary keyed by id and serves lookups from it.
 * IsAssetPreloaded must be called first, because it fetches the asset into the shared static
 * _asset. The first Instance() call then runs the private constructor, whose InitCSV reads that
 * asset, fills m_kItems and unloads it. Each row becomes an Item of three ints, and every getter
 * reports through its bool whether the id was found.
 */
using System.Text;
using System.IO;
using System.Collections.Generic;
using System;
using UnityEngine;
public class CSVGuildCreateCost
{
    private const string ASSET_PATH_NAME = "CSV/CSVGuildCreateCost";
    private static CSVGuildCreateCost ms_kInstance = null;
    public class Item
    { 
        public  int id;          
        public  int nCostType;          
        public  int nCostCount;
        public Item()
        {

        }
    }
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    /// <summary>
    /// Static so that IsAssetPreloaded can fill it before any instance exists; InitCSV sets it back
    /// to null, so it holds the raw asset only between those two calls.
    /// </summary>
    private static AssetResource _asset = null;
    private CSVGuildCreateCost()
    { 
        InitCSV(); 
    }
    public static CSVGuildCreateCost Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVGuildCreateCost();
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
                Debug.LogError("CSVGuildCreateCost file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVGuildCreateCost");
            return;
        }
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }
         TextAsset textAsset = _asset.Asset as TextAsset;
        if(textAsset==null)return;

         // Every char except 0x00 and 0xff has its low 8 bits flipped, so 0x41 becomes 0xBE. Those
         // two values are skipped because XOR with 0xff would swap them with each other.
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
                Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVGuildCreateCost: {1} != {2}",
                    tempLine, split.Length, fieldNum));
            }
            
            Item temp2 = new Item();
                if (0 >= split.Length)
    {
        Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVGuildCreateCost",tempLine));
    }    
    // Convert.ToInt32 throws FormatException on non-numeric text. The catch below logs it and ends
    // the load, and the rows already added are kept.
    temp2.id= System.Convert.ToInt32(split[0]); 

    if (1 >= split.Length)
    {
        Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVGuildCreateCost",tempLine));
    }    
    temp2.nCostType= System.Convert.ToInt32(split[1]); 

    if (2 >= split.Length)
    {
        Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVGuildCreateCost",tempLine));
    }    
    temp2.nCostCount= System.Convert.ToInt32(split[2]); 
            if(m_kItems.ContainsKey(temp2.id ))
            {
                Debug.LogError(string.Format("The id {0} is duplicated in CSVGuildCreateCost, line {1}", temp2.id, tempLine));
            }
            
            m_kItems.Add(temp2.id, temp2);
            tempStr = streamReader.ReadLine();
            tempLine++;
        }
        streamReader.Close();
        streamReader.Dispose();
       }
    catch (Exception ex)
    {
        Debug.LogError("CSVGuildCreateCost load failed");
        Debug.LogError(ex.Message);
        streamReader.Close();
        streamReader.Dispose();
    }
        finally
            {
                // Runs whether parsing succeeded or not, so the asset is released after one load
                // and a later IsAssetPreloaded call would fetch it again.
                _asset.Unload();
                _asset = null;
            }
    }
        
    /// <summary>
    /// Returns the row's own id, so on success nValue equals csvid: Getd(3, out v) gives v = 3 when
    /// id 3 was loaded.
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
    public bool GetCostType(int csvid, out int nValue)
    {
        Item temp = GetItem(csvid);
        if (temp == null)
        {
            nValue = 0;
            return false;
        }
        nValue = temp.nCostType;
        return true;
    }
    /// <summary>
    /// On a missing row nValue is 0 and false is returned, so check the result to tell an absent
    /// row from a zero count.
    /// </summary>
    public bool GetCostCount(int csvid, out int nValue)
    {
        Item temp = GetItem(csvid);
        if (temp == null)
        {
            nValue = 0;
            return false;
        }
        nValue = temp.nCostCount;
        return true;
    }
}
