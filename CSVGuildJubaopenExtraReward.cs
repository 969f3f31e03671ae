/*
 * Holds the guild extra-reward rows, each with an id, a member count and one more int, loaded once
 * into a dictionary keyed by id. The static IsAssetPreloaded loads the asset into _asset, and the
 * first Instance() call builds the singleton, whose constructor parses it through InitCSV. InitCSV
 * undoes a per-char XOR with 0xff, skips two header lines, takes the column count from the third,
 * and then converts each later row to ints. The getters wrap GetItem and return false with a zero
 * value for unknown ids.
 */
using System.Text;
using System.IO;
using System.Collections.Generic;
using System;
using UnityEngine;
public class CSVGuildJubaopenExtraReward
{
    private const string ASSET_PATH_NAME = "CSV/CSVGuildJubaopenExtraReward";
    private static CSVGuildJubaopenExtraReward ms_kInstance = null;
    public class Item
    { 
        public  int id;          
        public  int nMemCount;          
        public  int nJunling;
        public Item()
        {

        }
    }
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    /// <summary>
    /// Shared between IsAssetPreloaded and the constructor; if it is null when Instance() is first
    /// called, the singleton is built with an empty table.
    /// </summary>
    private static AssetResource _asset = null;
    private CSVGuildJubaopenExtraReward()
    { 
        InitCSV(); 
    }
    public static CSVGuildJubaopenExtraReward Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVGuildJubaopenExtraReward();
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
                Debug.LogError("CSVGuildJubaopenExtraReward file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }
    public Item GetItem(int nIndex)
    {
        Item temp;
        // TryGetValue gives null for an unknown id instead of throwing, and every Get method
        // checks for that null.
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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVGuildJubaopenExtraReward");
            return;
        }
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }
         TextAsset textAsset = _asset.Asset as TextAsset;
        if(textAsset==null)return;
         
         // Only chars other than NUL and 0xff are flipped, since flipping would turn each of those
         // two into the other; for instance 0x30 becomes 0xCF.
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
                Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVGuildJubaopenExtraReward: {1} != {2}",
                    tempLine, split.Length, fieldNum));
            }
            
            Item temp2 = new Item();
                if (0 >= split.Length)
    {
        Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVGuildJubaopenExtraReward",tempLine));
    }    
    temp2.id= System.Convert.ToInt32(split[0]); 

    if (1 >= split.Length)
    {
        Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVGuildJubaopenExtraReward",tempLine));
    }    
    // A field that is not a whole number makes Convert.ToInt32 throw, which stops the loop; rows
    // added before it stay in m_kItems.
    temp2.nMemCount= System.Convert.ToInt32(split[1]); 

    if (2 >= split.Length)
    {
        Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVGuildJubaopenExtraReward",tempLine));
    }    
    temp2.nJunling= System.Convert.ToInt32(split[2]); 
            if(m_kItems.ContainsKey(temp2.id ))
            {
                Debug.LogError(string.Format("The id {0} is duplicated in CSVGuildJubaopenExtraReward, line {1}", temp2.id, tempLine));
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
        Debug.LogError("CSVGuildJubaopenExtraReward load failed");
        Debug.LogError(ex.Message);
        streamReader.Close();
        streamReader.Dispose();
    }
        finally
            {
                // Releases the asset after the single parse attempt, whatever its outcome, and
                // resets _asset so nothing stays loaded.
                _asset.Unload();
                _asset = null;
            }
    }
        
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
    /// <summary>
    /// A miss leaves nValue at 0 and returns false, so a stored 0 is only distinguishable by the
    /// bool.
    /// </summary>
    public bool GetJunling(int csvid, out int nValue)
    {
        Item temp = GetItem(csvid);
        if (temp == null)
        {
            nValue = 0;
            return false;
        }
        nValue = temp.nJunling;
        return true;
    }
}
