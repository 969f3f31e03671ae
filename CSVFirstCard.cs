/*
 * Builds a singleton dictionary that maps each row id to a card id, parsed from a CSV text asset.
 * IsAssetPreloaded has to load the static _asset before the first Instance call, since the
 * constructor parses whatever _asset holds. Parsing transforms each character, skips two header
 * lines, takes the column count from the third line and reads two integer columns per row. It then
 * unloads the asset and clears _asset.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
public class CSVFirstCard
{
    /// <summary>
    /// One row: id from column 0 and nCardID from column 1. Any extra columns are ignored.
    /// </summary>
    public class Item
    {	
        public int id;
        public int nCardID;
    }
    static CSVFirstCard ms_kInstance;
    private const string ASSET_PATH_NAME = "CSV/CSVFirstCard";
    /// <summary>
    /// Filled by IsAssetPreloaded, then consumed and cleared by InitCSV. The two methods
    /// communicate only through this field.
    /// </summary>
    private static AssetResource _asset = null;

    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVFirstCard()
    {
        InitCSV();
    }

    /// <summary>
    /// The first call parses the table. If the asset was not preloaded, the object is still created
    /// and cached with an empty table.
    /// </summary>
    public static CSVFirstCard Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVFirstCard();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Returns false when the loader gives no handle or the handle is not yet loaded. The handle is
    /// kept either way for the next check.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVFirstCard file is missing, since it is null when IsAssetPreloaded! ");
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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVFirstCard");
            return;
        }

        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        TextAsset csvFile = _asset.Asset as TextAsset;
        if (csvFile == null)
        {
            return;
        }
        char[] bytechararray = Encoding.UTF8.GetChars(csvFile.bytes);
        for (int filter = 0; filter < bytechararray.Length; filter++)
        {
            // XOR with 0xFF reverses itself. A character 0x30 becomes 0xCF and back, while 0x00
            // and 0xFF are left as they are.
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
            int expectedColumnNum = splitedArray.Length;

            line = sr.ReadLine();
            int lineNumber = 4;
            while (line != null)
            {
                splitedArray = CSVReader.SplitCsvLine(line);
                if (splitedArray.Length != expectedColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVFirstCard: {1} != {2}", lineNumber, splitedArray.Length, expectedColumnNum));
                }

                Item _item = new Item();
                
                // The guard only logs. A missing column still throws at the index and moves
                // control to the catch block.
                if (0 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVFirstCard", lineNumber)); }
                _item.id = Convert.ToInt32(splitedArray[0]);
                
                if (1 >= splitedArray.Length) { Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVFirstCard", lineNumber)); }
                // A non-numeric or empty cell throws FormatException, which stops the load with
                // earlier rows kept.
                _item.nCardID = Convert.ToInt32(splitedArray[1]);
                                // After this log, Add throws for the repeated key, so the first
                                // row wins and parsing ends.
                                if (m_kItems.ContainsKey(_item.id)){
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVFirstCard, line {1}", _item.id, lineNumber));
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
            Debug.LogError("CSVFirstCard load failed");
            Debug.LogError(e.Message);

            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Runs after both success and a caught exception, so the asset is released once the
            // table is built or abandoned.
            _asset.Unload();
            _asset = null;
        }
    }

    /// <summary>
    /// Returns the id itself when the row exists, so it works as an existence check.
    /// </summary>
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
    /// Returns false and 0 for an unknown id, which a caller cannot tell from a stored card id of 0
    /// without the return value.
    /// </summary>
    public bool GetCardID(int csvid, out int nValue)
    {
        var row = GetItem(csvid);
        if (row == null)
        {
            nValue = 0;
            return false;
        }
        nValue = row.nCardID;
        return true;
    }

}
