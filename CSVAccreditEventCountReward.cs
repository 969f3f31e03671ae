/*
 * Loads a reward table of id, count and resource-reward text rows from a CSV asset into a
 * dictionary keyed by id, then answers lookups by id. Callers must first call IsAssetPreloaded
 * until it returns true, because the private constructor reached through Instance() parses
 * whatever _asset holds at that moment. InitCSV reverses a per-character transform on the asset
 * text, skips a header, reads rows line by line and unloads the asset afterwards. Each getter goes
 * through GetItem and reports a miss by returning false with a default value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVAccreditEventCountReward
{
    /// <summary>
    /// Created on the first Instance() call and kept even when loading failed, so a failed load is
    /// never retried and the table simply stays empty.
    /// </summary>
    private static CSVAccreditEventCountReward ms_kInstance;

    private const string ASSET_PATH_NAME = "CSV/CSVAccreditEventCountReward";

    /// <summary>
    /// Filled by IsAssetPreloaded and consumed by InitCSV, which unloads it and sets it back to
    /// null once parsing has started.
    /// </summary>
    private static AssetResource _asset = null;

    public class Item
    {
        public int id;
        public int nCount;
        public string strResourceReward;
    }

    /// <summary>
    /// Keyed by the first CSV column, so at most one row is kept per id.
    /// </summary>
    public Dictionary<int,CSVAccreditEventCountReward.Item> m_kItems = new Dictionary<int,CSVAccreditEventCountReward.Item>();
    
    private CSVAccreditEventCountReward()
    {
        InitCSV();
    }

    /// <summary>
    /// The first call parses the CSV, so it must come after IsAssetPreloaded has returned true;
    /// otherwise InitCSV logs an error and the instance starts with no rows.
    /// </summary>
    public static CSVAccreditEventCountReward Instance()
    {
        if(ms_kInstance == null)
        {
            ms_kInstance = new CSVAccreditEventCountReward();
        }
        return ms_kInstance;
    }
    /// <summary>
    /// Requests the asset only while _asset is null, so repeated calls can poll the same resource
    /// until IsLoaded becomes true.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVAccreditEventCountReward file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }

    /// <summary>
    /// Returns null for an unknown id instead of throwing.
    /// </summary>
    public CSVAccreditEventCountReward.Item GetItem(int nIndex)
    {
        CSVAccreditEventCountReward.Item kResult = null;
        if (m_kItems.TryGetValue(nIndex, out kResult) == true)
        {     
            return kResult;
        }
        return null;
    }

    private void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVAccreditEventCountReward");
            return;
        }
        if (_asset.IsLoaded == false)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // A resource that is not a TextAsset returns here before the try block, so the finally
        // never runs and _asset is not unloaded.
        TextAsset textAsset = _asset.Asset as TextAsset;
        
        if(textAsset == null)
        {
            return;
        }        
        // Each character other than 0 and 255 is XORed with 255, and doing the same again gives
        // back the original character, so this loop restores the text. For example, 0x41 becomes
        // 0xBE.
        char[] charData = Encoding.UTF8.GetChars(textAsset.bytes);
        //{{data deal
        for (int i = 0; i < charData.Length; ++i )
        {
            if (charData[i] == 255 || charData[i] == 0)
            {
                continue;
            }
            charData[i] = (char)(charData[i] ^ 255);
        }
        string csvFile = new string(charData);
        // The restored text is encoded back to UTF-8 so that a StreamReader can split it into
        // lines.
        byte[] byteData = System.Text.Encoding.UTF8.GetBytes(csvFile);
        MemoryStream stream = new MemoryStream(byteData);
        //}}data decode

        StreamReader sr = null;
        try
        {            
            sr = new StreamReader(stream, System.Text.Encoding.UTF8);
            //line 0
            string strLine = sr.ReadLine();
            //line 1
            strLine = sr.ReadLine();
            //line 2
            strLine = sr.ReadLine();
            // The third line of the file sets the column count that every data row is checked
            // against.
            string[] strArray = CSVReader.SplitCsvLine(strLine);
            int nOriColumnNum = strArray.Length;
            //line 3
            strLine = sr.ReadLine();
           
            // Holds the 1-based line number used in messages; the first data row is the fourth
            // line of the file, hence 4.
            int i =  4;
            while (strLine != null)
            {
                strArray = CSVReader.SplitCsvLine(strLine);

                // A wrong column count is only logged, and the row is still parsed.
                if (strArray.Length != nOriColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVAccreditEventCountReward: {1} != {2}", i, strArray.Length, nOriColumnNum));
                }

                CSVAccreditEventCountReward.Item kItem = new CSVAccreditEventCountReward.Item();
                
                // These checks only log. A row that is too short still reaches the indexer, which
                // then throws, so the catch below ends the load and keeps the rows added so far.
                if(0 >= strArray.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVAccreditEventCountReward",i));
                }
                // Non-numeric text makes Convert.ToInt32 throw, which ends the load in the same
                // way.
                kItem.id = System.Convert.ToInt32(strArray[0]);
                
                if(1 >= strArray.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVAccreditEventCountReward",i));
                }
                kItem.nCount = System.Convert.ToInt32(strArray[1]);
                
                if(2 >= strArray.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVAccreditEventCountReward",i));
                }
                kItem.strResourceReward = strArray[2].Trim();
                
                // After this log, Add throws on the duplicate key, so loading stops at this row
                // and all later rows are skipped.
                if (m_kItems.ContainsKey(kItem.id) == true)
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVAccreditEventCountReward, line {1}", kItem.id, i));
                }
                m_kItems.Add(kItem.id, kItem);
                strLine = sr.ReadLine();
                i++;
            }

            sr.Close();
            sr.Dispose();
        }
        catch(Exception e)
        {
            Debug.LogError("CSVAccreditEventCountReward load failed");
            Debug.LogError(e.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // CSV only needed at the very beginning, and should be unloaded immediately after loading.
            _asset.Unload();
            _asset = null;
        }
    }

    
    /// <summary>
    /// On a hit this returns the row's id, which equals csvid.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        CSVAccreditEventCountReward.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.id;
        return true;
    }    
    
    /// <summary>
    /// Returns false with 0 when the id is missing.
    /// </summary>
    public bool GetCount(int csvid, out int nValue)
    {
        CSVAccreditEventCountReward.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCount;
        return true;
    }    
    
    /// <summary>
    /// Returns false with string.Empty on a miss; a hit gives the trimmed third column.
    /// </summary>
    public bool GetResourceReward(int csvid, out string strValue)
    {
        CSVAccreditEventCountReward.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strResourceReward;
        return true;
    }    
   
}
