/*
 * Loads lottery rows from a preloaded text asset into a dictionary keyed by id, held by a single
 * instance created on first use. IsAssetPreloaded fetches the asset into a static field, and the
 * first Instance call parses it in InitCSV and then unloads it. Characters other than 0 and 0xff
 * are XORed with 0xff before line-by-line CSV parsing from the fourth line. Getters return false
 * with 0 or string.Empty for unknown ids.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

public class CSVLotteryType
{
    private const string ASSET_PATH_NAME = "CSV/CSVLotteryType";
    private static CSVLotteryType ms_kInstance = null;

    /// <summary>
    /// Shared by IsAssetPreloaded and InitCSV and nulled after parsing; Instance called before a
    /// successful preload leaves the table empty for the run.
    /// </summary>
    private static AssetResource _asset = null;

    /// <summary>
    /// Each row supplies six columns: id, nResType, nResCount, nGodValue, nExtraResCount, and in
    /// column 5 a trimmed string stored in nDesc.
    /// </summary>
    public class Item
    {
        public int id;
        public int nResType;
        public int nResCount;
        public int nGodValue;
        public int nExtraResCount;
        public string nDesc = null;

    }

    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVLotteryType()
    {
        InitCSV();
    }

static public CSVLotteryType Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVLotteryType();
        }
        return ms_kInstance;
    }

/// <summary>
/// Gives true only when a resource exists and reports IsLoaded; a null from the loader is logged.
/// </summary>
public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVLotteryType file is missing, since it is null when " + "IsAssetPreloaded! ");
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
    /// The early returns happen before the try block, so they skip the finally and leave _asset
    /// untouched.
    /// </summary>
    private void InitCSV()
    {
        
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVLotteryType");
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

        // XORing with 0xff flips the low eight bits, so 0xBE becomes 0x41; 0 and 0xff stay as they
        // are.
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
			string line = reader.ReadLine();//first title line
            string[] kSplitRes = CSVReader.SplitCsvLine(line);
            int nColumNum = kSplitRes.Length;
                       
            line = reader.ReadLine(); //content started from the fourth line
            int iLine = 4;
            while (line != null)
            {
                kSplitRes = CSVReader.SplitCsvLine(line);
                // A short row is logged here, then throws on its first missing index, and the
                // catch ends the load with earlier rows kept.
                if (kSplitRes.Length != nColumNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of {1}: {2} != {3}", iLine, "CSVLotteryType", kSplitRes.Length, nColumNum));
                }
                CSVLotteryType.Item kNewItem = new CSVLotteryType.Item();

                
                if(0 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 1 in Line {0} {1}", iLine, "CSVLotteryType"));    }
                kNewItem.id = Convert.ToInt32(kSplitRes[0]);

                    
                if(1 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 2 in Line {0} {1}", iLine, "CSVLotteryType"));    }
                kNewItem.nResType = Convert.ToInt32(kSplitRes[1]);

                    
                if(2 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 3 in Line {0} {1}", iLine, "CSVLotteryType"));    }
                kNewItem.nResCount = Convert.ToInt32(kSplitRes[2]);

                    
                if(3 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 4 in Line {0} {1}", iLine, "CSVLotteryType"));    }
                kNewItem.nGodValue = Convert.ToInt32(kSplitRes[3]);

                    
                if(4 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 5 in Line {0} {1}", iLine, "CSVLotteryType"));    }
                kNewItem.nExtraResCount = Convert.ToInt32(kSplitRes[4]);

                    
                if(5 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 6 in Line {0} {1}", iLine, "CSVLotteryType"));    }
                kNewItem.nDesc = kSplitRes[5].Trim();


                // A duplicate id is logged, then Add throws, so the first row with that id is kept
                // and later rows are not loaded.
                if(m_kItems.ContainsKey(kNewItem.id) == true)
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in {1}, line {2}", kNewItem.id, "CSVLotteryType", iLine));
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
            Debug.LogError("CSVLotteryType load failed");
            Debug.LogError(e.Message);
            reader.Close();
            reader.Dispose();
        }
        finally
        {
            // Releases the asset after success or a caught failure, so parsing cannot run twice
            // from the same load.
            _asset.Unload();
            _asset = null;
        }
    }

    /// <summary>
    /// Returns the stored id, equal to csvid when the entry exists.
    /// </summary>
    public bool Getd(int csvid, out int nValue )
    {
        CSVLotteryType.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.id;

        return true;
    }

    public bool GetResType(int csvid, out int nValue )
    {
        CSVLotteryType.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nResType;

        return true;
    }

    public bool GetResCount(int csvid, out int nValue )
    {
        CSVLotteryType.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nResCount;

        return true;
    }

    public bool GetGodValue(int csvid, out int nValue )
    {
        CSVLotteryType.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nGodValue;

        return true;
    }

    /// <summary>
    /// A missing id and a stored 0 both give 0; only the bool result tells them apart.
    /// </summary>
    public bool GetExtraResCount(int csvid, out int nValue )
    {
        CSVLotteryType.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nExtraResCount;

        return true;
    }

    /// <summary>
    /// Returns the column-5 string held in nDesc; a missing id gives string.Empty and false.
    /// </summary>
    public bool Getsc(int csvid, out string strValue )
    {
        CSVLotteryType.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = kEntry.nDesc;

        return true;
    }

}
