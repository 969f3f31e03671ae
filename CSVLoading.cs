/*
 * Loads card-group rows from a preloaded text asset into a dictionary keyed by id, owned by a
 * single instance created on first use. IsAssetPreloaded fills the shared static asset field, and
 * the first Instance call constructs the object and runs InitCSV. InitCSV flips the low eight bits
 * of each character other than 0 and 0xff, parses lines from the fourth onward into Items, then
 * unloads the asset. The getters look rows up through GetItem and return false with 0 or an empty
 * string for unknown ids.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

public class CSVLoading
{
    private const string ASSET_PATH_NAME = "CSV/CSVLoading";
    private static CSVLoading ms_kInstance = null;

    /// <summary>
    /// Filled by IsAssetPreloaded and consumed and nulled by InitCSV. Instance must come after a
    /// successful IsAssetPreloaded, or the table stays empty for the run.
    /// </summary>
    private static AssetResource _asset = null;

    /// <summary>
    /// Each row supplies nine columns: id, nType, strCardGroupName, five card ids in columns 3 to
    /// 7, and strDesc in column 8.
    /// </summary>
    public class Item
    {
        public int id;
        public int nType;
        public string strCardGroupName = null;
        public int nCardId1;
        public int nCardId2;
        public int nCardId3;
        public int nCardId4;
        public int nCardId5;
        public string strDesc = null;

    }

    /// <summary>
    /// Filled only by InitCSV; public, so callers can also read or change it directly.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVLoading()
    {
        InitCSV();
    }

static public CSVLoading Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVLoading();
        }
        return ms_kInstance;
    }

/// <summary>
/// Returns false both when the loader gives null, which is logged, and when the resource exists but
/// is not yet loaded.
/// </summary>
public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVLoading file is missing, since it is null when " + "IsAssetPreloaded! ");
            }
        }
        return (_asset != null && _asset.IsLoaded == true);
    }

    public Item GetItem(int nIndex)
    {
        Item kInfo;
        if (m_kItems.TryGetValue(nIndex, out kInfo))
        {
            return kInfo;
        }
        return null;
    }

    /// <summary>
    /// A null, unloaded or non-text asset returns before the try block, so the finally is skipped
    /// and the table stays empty.
    /// </summary>
    private void InitCSV()
    {
        
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVLoading");
            return;
        }

        if (_asset.IsLoaded == false)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }
        UnityEngine.TextAsset kTextAsset = _asset.Asset as UnityEngine.TextAsset;
        if(kTextAsset == null)
        {
            return;
        }

        // Every character except 0 and 0xff is XORed with 0xff, so 0xBE becomes 0x41; the result
        // is re-encoded and read as UTF-8 lines.
        char[] encodedChars = Encoding.UTF8.GetChars(kTextAsset.bytes);
        for(int i = 0; i < encodedChars.Length; ++i)
        {
            if(encodedChars[i] == 0xff || encodedChars[i] == 0)
            {
                continue;
            }
            encodedChars[i] = (char)(encodedChars[i] ^ 0xff);
        }

        string text = new string(encodedChars);        
        byte[] allbytes = Encoding.UTF8.GetBytes(text);
        MemoryStream stream = new MemoryStream(allbytes);
        StreamReader reader = null;
        try
        {
            reader = new StreamReader(stream, Encoding.UTF8); //csv file must be utf-8 encode
            
            reader.ReadLine();//skip first line
			reader.ReadLine();//skip second line
			// The third line only sets the column count that each data row is compared against.
			string line = reader.ReadLine();//first title line
            string[] kSplitRes = CSVReader.SplitCsvLine(line);
            int nColumNum = kSplitRes.Length;
                       
            line = reader.ReadLine(); //content started from the fourth line
            int iLine = 4;
            while (line != null)
            {
                kSplitRes = CSVReader.SplitCsvLine(line);
                // Rows with fewer than nine columns still go on to parse; the first missing index
                // throws, and the catch stops the load with earlier rows kept.
                if (kSplitRes.Length != nColumNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of {1}: {2} != {3}", iLine, "CSVLoading", kSplitRes.Length, nColumNum));
                }
                CSVLoading.Item kNewItem = new CSVLoading.Item();

                
                if(0 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 1 in Line {0} {1}", iLine, "CSVLoading"));    }
                kNewItem.id = Convert.ToInt32(kSplitRes[0]);

                    
                if(1 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 2 in Line {0} {1}", iLine, "CSVLoading"));    }
                kNewItem.nType = Convert.ToInt32(kSplitRes[1]);

                    
                if(2 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 3 in Line {0} {1}", iLine, "CSVLoading"));    }
                kNewItem.strCardGroupName = kSplitRes[2].Trim();

                    
                if(3 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 4 in Line {0} {1}", iLine, "CSVLoading"));    }
                // An empty or non-numeric card-id cell makes Convert.ToInt32 throw FormatException
                // rather than store 0.
                kNewItem.nCardId1 = Convert.ToInt32(kSplitRes[3]);

                    
                if(4 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 5 in Line {0} {1}", iLine, "CSVLoading"));    }
                kNewItem.nCardId2 = Convert.ToInt32(kSplitRes[4]);

                    
                if(5 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 6 in Line {0} {1}", iLine, "CSVLoading"));    }
                kNewItem.nCardId3 = Convert.ToInt32(kSplitRes[5]);

                    
                if(6 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 7 in Line {0} {1}", iLine, "CSVLoading"));    }
                kNewItem.nCardId4 = Convert.ToInt32(kSplitRes[6]);

                    
                if(7 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 8 in Line {0} {1}", iLine, "CSVLoading"));    }
                kNewItem.nCardId5 = Convert.ToInt32(kSplitRes[7]);

                    
                if(8 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 9 in Line {0} {1}", iLine, "CSVLoading"));    }
                kNewItem.strDesc = kSplitRes[8].Trim();


                // A duplicate id is logged, and then Add throws for the existing key, so loading
                // stops at that row.
                if(m_kItems.ContainsKey(kNewItem.id) == true)
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in {1}, line {2}", kNewItem.id, "CSVLoading", iLine));
                }
                m_kItems.Add(kNewItem.id, kNewItem);                 
                line = reader.ReadLine();
                iLine++;
            }
            reader.Close();
            reader.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVLoading load failed");
            Debug.LogError(e.Message);
            reader.Close();
            reader.Dispose();
        }
        finally
        {
            // Runs after both success and a caught failure, leaving m_kItems as the only copy of
            // the data.
            _asset.Unload();
            _asset = null;
        }
    }

    /// <summary>
    /// A found entry's id always equals csvid, since that id is its key.
    /// </summary>
    public bool Getd(int csvid, out int nValue )
    {
        CSVLoading.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.id;

        return true;
    }

    public bool GetType(int csvid, out int nValue )
    {
        CSVLoading.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nType;

        return true;
    }

    public bool GetCardGroupName(int csvid, out string strValue )
    {
        CSVLoading.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = kEntry.strCardGroupName;

        return true;
    }

    /// <summary>
    /// Each card-id getter reads one fixed slot: slots 1 to 5 map to columns 3 to 7, and there is
    /// no indexed accessor.
    /// </summary>
    public bool GetCardId1(int csvid, out int nValue )
    {
        CSVLoading.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nCardId1;

        return true;
    }

    public bool GetCardId2(int csvid, out int nValue )
    {
        CSVLoading.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nCardId2;

        return true;
    }

    public bool GetCardId3(int csvid, out int nValue )
    {
        CSVLoading.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nCardId3;

        return true;
    }

    public bool GetCardId4(int csvid, out int nValue )
    {
        CSVLoading.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nCardId4;

        return true;
    }

    public bool GetCardId5(int csvid, out int nValue )
    {
        CSVLoading.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nCardId5;

        return true;
    }

    /// <summary>
    /// A missing id gives string.Empty and false; found descriptions are already trimmed.
    /// </summary>
    public bool GetDesc(int csvid, out string strValue )
    {
        CSVLoading.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = kEntry.strDesc;

        return true;
    }

}
