/*
 * Loads a position table from a CSV asset into a dictionary keyed by id, where each row gives a
 * map id and X, Y and Z coordinates. The asset must already be loaded through IsAssetPreloaded
 * before Instance() is first called, because the constructor parses it straight away. The text is
 * restored by reversing a per-character transform, the header lines are skipped, and each data row
 * is turned into an Item until parsing ends, after which the asset is unloaded. The getters look
 * rows up through GetItem and report a miss as false with 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVAccreditEventPos
{
    /// <summary>
    /// Set by the first Instance() call whether loading succeeded or not, so later calls never
    /// parse again.
    /// </summary>
    private static CSVAccreditEventPos ms_kInstance;

    private const string ASSET_PATH_NAME = "CSV/CSVAccreditEventPos";

    /// <summary>
    /// Shared handoff between IsAssetPreloaded, which loads it, and InitCSV, which unloads it and
    /// clears it.
    /// </summary>
    private static AssetResource _asset = null;

    public class Item
    {
        public int id;
        public int nMapID;
        public float fPosX;
        public float fPosY;
        public float fPosZ;
    }

    /// <summary>
    /// The key is the first column of each row, and keys must be unique.
    /// </summary>
    public Dictionary<int,CSVAccreditEventPos.Item> m_kItems = new Dictionary<int,CSVAccreditEventPos.Item>();
    
    private CSVAccreditEventPos()
    {
        InitCSV();
    }

    /// <summary>
    /// Must not be called for the first time until IsAssetPreloaded returns true, or the table is
    /// created empty and stays empty.
    /// </summary>
    public static CSVAccreditEventPos Instance()
    {
        if(ms_kInstance == null)
        {
            ms_kInstance = new CSVAccreditEventPos();
        }
        return ms_kInstance;
    }
    /// <summary>
    /// The loader is called only when _asset is null, so while loading is in progress repeated
    /// calls just re-check IsLoaded.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVAccreditEventPos file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }

    /// <summary>
    /// Returns null when no row has this id.
    /// </summary>
    public CSVAccreditEventPos.Item GetItem(int nIndex)
    {
        CSVAccreditEventPos.Item kResult = null;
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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVAccreditEventPos");
            return;
        }
        if (_asset.IsLoaded == false)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // If the resource is not a TextAsset, this return skips the finally block, so _asset stays
        // loaded and set.
        TextAsset textAsset = _asset.Asset as TextAsset;
        
        if(textAsset == null)
        {
            return;
        }        
        // Every character except 0 and 255 is XORed with 255. The same operation undoes itself, so
        // the original text comes back; for example, 0xBE turns into 0x41.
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
        // Re-encoded as UTF-8 so the StreamReader can read the restored text line by line.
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
            // The column count of the third line is the expected width for all following rows.
            string[] strArray = CSVReader.SplitCsvLine(strLine);
            int nOriColumnNum = strArray.Length;
            //line 3
            strLine = sr.ReadLine();
           
            // A 1-based line number for log messages, starting at 4 because the first three lines
            // are headers.
            int i =  4;
            while (strLine != null)
            {
                strArray = CSVReader.SplitCsvLine(strLine);

                // A mismatch is logged but the row is still read, so a row that is too short fails
                // at the indexers below.
                if (strArray.Length != nOriColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVAccreditEventPos: {1} != {2}", i, strArray.Length, nOriColumnNum));
                }

                CSVAccreditEventPos.Item kItem = new CSVAccreditEventPos.Item();
                
                // The check only logs. Indexing past the end then throws, the catch ends parsing,
                // and the rows added before it remain.
                if(0 >= strArray.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVAccreditEventPos",i));
                }
                // Convert.ToInt32 throws on text that is not an integer, which also ends parsing
                // through the catch.
                kItem.id = System.Convert.ToInt32(strArray[0]);
                
                if(1 >= strArray.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVAccreditEventPos",i));
                }
                kItem.nMapID = System.Convert.ToInt32(strArray[1]);
                
                if(2 >= strArray.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVAccreditEventPos",i));
                }
                // float.Parse uses the invariant culture, so the file must use a dot as the decimal
                // separator whatever the device culture. For example, "1.5" parses the same under a
                // comma-decimal culture.
                kItem.fPosX =  float.Parse(strArray[2], System.Globalization.CultureInfo.InvariantCulture);
                
                if(3 >= strArray.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVAccreditEventPos",i));
                }
                kItem.fPosY =  float.Parse(strArray[3], System.Globalization.CultureInfo.InvariantCulture);
                
                if(4 >= strArray.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVAccreditEventPos",i));
                }
                // For example, a row "7,2,1.5,0,-3" gives id 7, nMapID 2 and a position of (1.5,
                // 0, -3).
                kItem.fPosZ =  float.Parse(strArray[4], System.Globalization.CultureInfo.InvariantCulture);
                
                // The duplicate is logged, then Add throws, so this row and all later rows are not
                // loaded.
                if (m_kItems.ContainsKey(kItem.id) == true)
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVAccreditEventPos, line {1}", kItem.id, i));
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
            Debug.LogError("CSVAccreditEventPos load failed");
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
    /// On success nValue is the stored id, which is the same as csvid.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        CSVAccreditEventPos.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.id;
        return true;
    }    
    
    /// <summary>
    /// Returns false with 0 for an unknown id.
    /// </summary>
    public bool GetMapID(int csvid, out int nValue)
    {
        CSVAccreditEventPos.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nMapID;
        return true;
    }    
    
    /// <summary>
    /// A miss gives 0 and false, so a real coordinate of 0 can only be told apart by the return
    /// value.
    /// </summary>
    public bool GetPosX(int csvid, out float fValue)
    {
        CSVAccreditEventPos.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            fValue = 0;
            return false;
        }
        fValue = kItem.fPosX;
        return true;
    }    
    
    /// <summary>
    /// Same lookup as GetPosX, reading the second coordinate column.
    /// </summary>
    public bool GetPosY(int csvid, out float fValue)
    {
        CSVAccreditEventPos.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            fValue = 0;
            return false;
        }
        fValue = kItem.fPosY;
        return true;
    }    
    
    /// <summary>
    /// Same lookup as GetPosX, reading the third coordinate column.
    /// </summary>
    public bool GetPosZ(int csvid, out float fValue)
    {
        CSVAccreditEventPos.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            fValue = 0;
            return false;
        }
        fValue = kItem.fPosZ;
        return true;
    }    
   
}
