/*
 * Reads a CSV text asset whose rows hold an id and two integers into a dictionary owned by a
 * lazily created singleton. The static _asset links the two steps: IsAssetPreloaded loads it, and
 * the constructor's InitCSV parses and then unloads it. Each character of the text is transformed,
 * two header lines are skipped and the third fixes the expected column count. Each remaining line
 * becomes one Item keyed by its first column.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
public class CSVFixedCardSoul
{
    /// <summary>
    /// One row: id, fixedCardSoul and nfixedBlood come from columns 0, 1 and 2 in that order.
    /// </summary>
    public class Item
    {	
        public int id;
        public int fixedCardSoul;
        public int nfixedBlood;
    }
    static CSVFixedCardSoul ms_kInstance;
    private const string ASSET_PATH_NAME = "CSV/CSVFixedCardSoul";
    /// <summary>
    /// Null before preloading and again after InitCSV finishes, so it holds an asset only between
    /// the two calls.
    /// </summary>
    private static AssetResource _asset = null;

    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVFixedCardSoul()
    {
        InitCSV();
    }

    /// <summary>
    /// Parsing happens only here on first use. Later calls return the cached object, with whatever
    /// rows were loaded.
    /// </summary>
    public static CSVFixedCardSoul Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVFixedCardSoul();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Must be called, and return true, before the first Instance call, or the table stays empty
    /// for good.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVFixedCardSoul file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }

    public Item GetItem(int nIndex)
    {
        if (m_kItems.TryGetValue(nIndex, out Item value))
        {
            return value;
        }
        return null;
    }

    void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVFixedCardSoul");
            return;
        }

        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // A non-text asset makes the cast give null. The method returns without parsing and, being
        // outside the try block, without unloading.
        TextAsset csvFile = _asset.Asset as TextAsset;
        if (csvFile == null)
        {
            return;
        }
        char[] bytechararray = Encoding.UTF8.GetChars(csvFile.bytes);
        for (int filter = 0; filter < bytechararray.Length; filter++)
        {
            // Flips every bit of each character except 0x00 and 0xFF; applying the same step twice
            // restores the text.
            if (bytechararray[filter] != 0xff && bytechararray[filter] != 0x00)
            {
                bytechararray[filter] ^= (char)0xff;
            }
        }
        string filtedstr = new string(bytechararray);
        byte[] bytearray = Encoding.UTF8.GetBytes(filtedstr);
        MemoryStream stream = new MemoryStream(bytearray);
        StreamReader sr = null;
        try
        {
            sr = new StreamReader(stream, Encoding.UTF8);
            string line;
            // read the title of csv
            sr.ReadLine();
            // read the description of csv
            sr.ReadLine();
            //read column name 
            line = sr.ReadLine();
            string[] splitedArray = CSVReader.SplitCsvLine(line);
            // Rows are compared with the header width only for logging; a wider row parses
            // normally and a narrower one fails at indexing.
            int expectedColumnNum = splitedArray.Length;

            line = sr.ReadLine();
            int lineNumber = 4;
            while (line != null)
            {
                splitedArray = CSVReader.SplitCsvLine(line);
                if (splitedArray.Length != expectedColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVFixedCardSoul: {1} != {2}", lineNumber, splitedArray.Length, expectedColumnNum));
                }

                Item _item = new Item();
                
                // Guards log before each index, but the index itself still throws when the column
                // is absent, ending the load.
                if (0 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVFixedCardSoul", lineNumber)); }
                _item.id = Convert.ToInt32(splitedArray[0]);
                
                if (1 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVFixedCardSoul", lineNumber)); }
                _item.fixedCardSoul = Convert.ToInt32(splitedArray[1]);
                
                if (2 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVFixedCardSoul", lineNumber)); }
                // Example: a row "7,150,30" yields id 7, fixedCardSoul 150 and nfixedBlood 30.
                _item.nfixedBlood = Convert.ToInt32(splitedArray[2]);
                                // A repeated id is logged, then Add throws, so rows after it are
                                // not loaded.
                                if (m_kItems.ContainsKey(_item.id)){
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVFixedCardSoul, line {1}", _item.id, lineNumber));
                }
                m_kItems.Add(_item.id, _item);
                line = sr.ReadLine();
                lineNumber++;
            }
            sr.Close();
            sr.Dispose();
            
        }
        catch (Exception e)
        {
            Debug.LogError("CSVFixedCardSoul load failed");
            Debug.LogError(e.Message);

            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Releasing and nulling the handle here happens whether parsing succeeded or threw.
            _asset.Unload();
            _asset = null;
        }
    }

    public bool Getd(int csvid, out int nValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            nValue = 0;
            return false;
        }
        nValue = row.id;
        return true;
    }

    /// <summary>
    /// Returns fixedCardSoul for the row, or false and 0 when csvid is absent.
    /// </summary>
    public bool GetixedCardSoul(int csvid, out int nValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            nValue = 0;
            return false;
        }
        nValue = row.fixedCardSoul;
        return true;
    }

    /// <summary>
    /// Returns nfixedBlood for the row, or false and 0 when csvid is absent.
    /// </summary>
    public bool GetfixedBlood(int csvid, out int nValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            nValue = 0;
            return false;
        }
        nValue = row.nfixedBlood;
        return true;
    }

}
