/*
 * Loads a seven-column table from CSV/CSVAdventureBigConfig into a dictionary keyed by id,
 * following the same sequence as CSVAdventureBig: IsAssetPreloaded fetches the asset into the
 * static _asset, and the first Instance call parses it once and then unloads it. Each row carries
 * three floats, two Int32 values and one trimmed string, each exposed through a TryGet-style
 * getter that returns false for an unknown id.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Globalization;
using Entry=CSVAdventureBigConfig.Item;
public class CSVAdventureBigConfig
{
    /// <summary>
    /// One row: id from column 0, fNotNom, fNomNotReward and fReward from columns 1 to 3, nBeginID
    /// and nEndID from columns 4 and 5, strInvalidString from column 6.
    /// </summary>
    public class Item
    {
        public Int32 id;
        public float fNotNom;
        public float fNomNotReward;
        public float fReward;
        /// <summary>
        /// Both are parsed with Convert.ToInt32; nothing in this file compares nBeginID with
        /// nEndID.
        /// </summary>
        public Int32 nBeginID;
        public Int32 nEndID;
        public string strInvalidString;
    }

    private const string ASSET_PATH_NAME = "CSV/CSVAdventureBigConfig";

    private static CSVAdventureBigConfig ms_kInstance;
    /// <summary>
    /// Set by IsAssetPreloaded, read by InitCSV and cleared in InitCSV's finally block, so it is
    /// non-null only between those two calls.
    /// </summary>
    private static AssetResource _asset = null;

    public Dictionary<Int32, Item> m_kItems = new Dictionary<Int32, Item>();

    private CSVAdventureBigConfig()
    {
        InitCSV();
    }

    static CSVAdventureBigConfig()
    {
    }

    /// <summary>
    /// The first call parses the asset, so IsAssetPreloaded must already have returned true; later
    /// calls return the same object even if that parse failed.
    /// </summary>
    public static CSVAdventureBigConfig Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVAdventureBigConfig();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Keeps the fetched resource and keeps returning false until it reports IsLoaded, logging only
    /// when the loader returns null.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVAdventureBigConfig file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }
    
    public Item GetItem(Int32 nIndex)
    {
        Item xResult;
        if (m_kItems.TryGetValue(nIndex, out xResult))
        {
            return xResult;
        }
        else
        {
            return null;
        }
    }
    /// <summary>
    /// Same byte decoding and row loop as CSVAdventureBig, differing only in the seven columns it
    /// reads and the three float columns.
    /// </summary>
    private void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVAdventureBigConfig");
        }

        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        TextAsset textAsset = _asset.Asset as TextAsset;

        if (textAsset == null)
        {
            return;
        }

        char[] tmpContent = Encoding.UTF8.GetChars(textAsset.bytes);

        int iii;
        // Chars 0 and 255 stay as they are; any other char has its low eight bits flipped, e.g.
        // '1' (49) becomes 206.
        for (iii = 0; iii < tmpContent.Length; iii++)
        {
            if (tmpContent[iii] == 255 || tmpContent[iii] == 0)
            {
                continue;
            }
            tmpContent[iii] = (char)(tmpContent[iii] ^ 255);
        }
        
        string content = new string(tmpContent);
        
        byte[] bArr = Encoding.UTF8.GetBytes(content);
        MemoryStream memorystream = new MemoryStream(bArr);
        StreamReader streamreader = null;

        try
        {
            streamreader = new StreamReader(memorystream, Encoding.UTF8);
            streamreader.ReadLine();
            streamreader.ReadLine();
            string strLine = streamreader.ReadLine();
            string[] strArr = CSVReader.SplitCsvLine(strLine);
            // The third line sets the expected column count; a differing row is logged and still
            // parsed, and a short one throws at its first missing column.
            int nCollum = strArr.Length;
            strLine = streamreader.ReadLine();
            Int32 nCurrentLine = 4;
            while (strLine != null)
            {
                strArr = CSVReader.SplitCsvLine(strLine);
                if (strArr.Length != nCollum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVAdventureBigConfig: {1} != {2}", nCurrentLine, strArr.Length, nCollum));
                }
                Item kItem = new Item();

                if (0 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVAdventureBigConfig", nCurrentLine));
                }
                kItem.id = System.Convert.ToInt32(strArr[0]);
                if (1 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVAdventureBigConfig", nCurrentLine));
                }
                // float.Parse uses the invariant culture, so the cell needs a dot as the decimal
                // separator on any device locale. A bad value throws and ends the load.
                kItem.fNotNom = float.Parse(strArr[1], CultureInfo.InvariantCulture);
                if (2 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVAdventureBigConfig", nCurrentLine));
                }
                kItem.fNomNotReward = float.Parse(strArr[2], CultureInfo.InvariantCulture);
                if (3 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVAdventureBigConfig", nCurrentLine));
                }
                kItem.fReward = float.Parse(strArr[3], CultureInfo.InvariantCulture);
                if (4 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVAdventureBigConfig", nCurrentLine));
                }
                // An empty or non-numeric cell throws FormatException, which ends the load.
                kItem.nBeginID = System.Convert.ToInt32(strArr[4]);
                if (5 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVAdventureBigConfig", nCurrentLine));
                }
                kItem.nEndID = System.Convert.ToInt32(strArr[5]);
                if (6 >= strArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVAdventureBigConfig", nCurrentLine));
                }
                kItem.strInvalidString = strArr[6].Trim();
                // After logging, Dictionary.Add throws ArgumentException for the repeated id, so
                // this row and all later rows are skipped.
                if (m_kItems.ContainsKey(kItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVAdventureBigConfig, line {1}", kItem.id, nCurrentLine));
                }
                m_kItems.Add(kItem.id, kItem);
                strLine = streamreader.ReadLine();
                nCurrentLine += 1;

            }

            streamreader.Close();
            streamreader.Dispose();

        }
        catch (Exception e)
        {
            // Rows added before the exception stay in m_kItems, leaving a partial table.
            Debug.LogError("CSVAdventureBigConfig load failed");
            Debug.LogError(e.Message);
            streamreader.Close();
            streamreader.Dispose();
        }
        finally
        {
            // Releases the asset on both success and caught failure; the early returns above skip
            // this because they come before the try.
            _asset.Unload();
            _asset = null;
        }
    }

    public bool Getd(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.id;
        return true;
    }
    
    /// <summary>
    /// Float getters return false with 0 for a missing row; 0 is also a valid parsed value, so
    /// check the return value.
    /// </summary>
    public bool GetNotNom(Int32 csvid, out float fValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            fValue = 0;
            return false;
        }

        fValue = xItem.fNotNom;
        return true;
    }
    
    public bool GetNomNotReward(Int32 csvid, out float fValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            fValue = 0;
            return false;
        }

        fValue = xItem.fNomNotReward;
        return true;
    }
    
    public bool GetReward(Int32 csvid, out float fValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            fValue = 0;
            return false;
        }

        fValue = xItem.fReward;
        return true;
    }
    
    /// <summary>
    /// Int32 getters return false with 0 for a missing row, the same default a real cell may hold.
    /// </summary>
    public bool GetBeginID(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.nBeginID;
        return true;
    }
    
    public bool GetEndID(Int32 csvid, out Int32 nValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            nValue = 0;
            return false;
        }

        nValue = xItem.nEndID;
        return true;
    }
    
    /// <summary>
    /// Returns false with string.Empty for a missing row; a present row yields the trimmed cell,
    /// which may itself be empty.
    /// </summary>
    public bool GetInvalidString(Int32 csvid, out string strValue)
    { 
        Item xItem = GetItem(csvid);
        if( xItem == null )
        {
            strValue = string.Empty;
            return false;
        }

        strValue = xItem.strInvalidString;
        return true;
    }
    
}
