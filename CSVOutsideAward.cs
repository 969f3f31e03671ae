/*
 * Loads a masked CSV asset of award rows into a dictionary keyed by the integer in column 0, then
 * answers lookups of each field by that id. IsAssetPreloaded has to succeed before the first
 * Instance() call. It loads the asset into the static _asset, which the private constructor's
 * InitCSV unmasks, parses line by line after three header lines, and finally unloads and nulls.
 * The single instance is created once, so an early Instance() call leaves the table empty for
 * good. The Get methods share GetItem and return false with 0 or string.Empty when the id is not
 * present.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVOutsideAward
{
    /// <summary>
    /// Only InitCSV adds to it. A parse failure keeps the rows read before the bad line and drops
    /// the rest.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    public class Item
    {
        /// <summary>
        /// Column 0, used as the dictionary key, so it must be unique across the data rows.
        /// </summary>
        public int id;
        public int nReward;
        public int resClass;
        public int resCount;
        public string strDesc;
    }

    private const string ASSET_PATH_NAME = "CSV/CSVOutsideAward";
    /// <summary>
    /// Created on the first Instance() call and kept, so the CSV is read at most once.
    /// </summary>
    private static CSVOutsideAward ms_kInstance;
    private CSVOutsideAward()
    {
        InitCSV();
    }

    public static CSVOutsideAward Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVOutsideAward();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Handed from IsAssetPreloaded to InitCSV. InitCSV's finally block unloads it and resets it to
    /// null.
    /// </summary>
    private static AssetResource _asset;
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = AssetLoader.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVOutsideAward file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        // True only for a present and loaded asset. False sends InitCSV down its logged
        // early-return path.
        return _asset != null && _asset.IsLoaded;
    }

    /// <summary>
    /// Unknown ids give null. The Get methods wrap this in a bool result.
    /// </summary>
    public Item GetItem(int nIndex)
    {
        Item item = null;
        if (m_kItems.TryGetValue(nIndex, out item))
        {
            return item;
        }

        return null;

    }

    void InitCSV()
    {
        // Reached when the instance is built before IsAssetPreloaded returned true. The table then
        // stays empty.
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVOutsideAward");
            return;
        }
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }
        TextAsset text_asset = _asset.Asset as TextAsset;
        if (text_asset == null)
        {
            return;
        }

        char[] charArray = Encoding.UTF8.GetChars(text_asset.bytes);
        // XOR with 255 inverts the low eight bits of every char other than 0 and 255, turning 0x61
        // into 0x9E and back. It undoes the masking before the text is split into lines.
        for (int i = 0; i < charArray.Length; i++)
        {
            if (charArray[i] == (char)255 || charArray[i] == (char)0)
            {
                continue;
            }

            charArray[i] ^= (char)255;
        }

        string text = new string(charArray);
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        MemoryStream memoryStream = new MemoryStream(bytes);

        StreamReader streamReader = null;

        try
        {
            streamReader = new StreamReader(memoryStream, Encoding.UTF8);
            string readLine;
            streamReader.ReadLine();
            streamReader.ReadLine();
            readLine = streamReader.ReadLine();
            string[] stringSplit = CSVReader.SplitCsvLine(readLine);
            int checkColumnNumber = stringSplit.Length;
            readLine = streamReader.ReadLine();
            int row = 4;

            while (readLine != null)
            {
                stringSplit = CSVReader.SplitCsvLine(readLine);
                // Only logged. A row with fewer than five columns still fails below when a missing
                // index is read.
                if (stringSplit.Length != checkColumnNumber)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVOutsideAward: {1} != {2}", row, stringSplit.Length, checkColumnNumber));
                }
                Item item = new Item();
                //[id],int,用于标识
                if (0 >= stringSplit.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVOutsideAward", row));
                }
                // Every int column goes through Convert.ToInt32, which throws on empty or
                // non-numeric text. The exception aborts the whole load in the catch block.
                item.id = Convert.ToInt32(stringSplit[0]);
                //[玩家奖励],int,玩家奖励
                if (1 >= stringSplit.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVOutsideAward", row));
                }
                item.nReward = Convert.ToInt32(stringSplit[1]);
                //[资源类型],int,资源类型
                if (2 >= stringSplit.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVOutsideAward", row));
                }
                item.resClass = Convert.ToInt32(stringSplit[2]);
                //[资源数量],int
                if (3 >= stringSplit.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVOutsideAward", row));
                }
                item.resCount = Convert.ToInt32(stringSplit[3]);
                //[描述],string,
                if (4 >= stringSplit.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVOutsideAward", row));
                }
                // The description is trimmed of surrounding whitespace, and an empty cell becomes
                // an empty string.
                item.strDesc = stringSplit[4].Trim();
                // A repeated id is logged, and Add then throws, so the load stops at that line.
                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVOutsideAward, line {1}", item.id, row));
                }
                m_kItems.Add(item.id, item);
                readLine = streamReader.ReadLine();
                ++row;
            }

            streamReader.Close();
            streamReader.Dispose();
        }
        catch (System.Exception ex)
        {
            // The exception message carries no line number. The line-specific logs emitted just
            // before it identify the bad row.
            Debug.LogError("CSVOutsideAward load failed");
            Debug.LogError(ex.Message);
            streamReader.Close();
            streamReader.Dispose();

        }
        finally
        {
            // Frees the asset in every outcome once parsing began. Lookups only use m_kItems after
            // this point.
            _asset.Unload();
            _asset = null;
        }
    }

    /// <summary>
    /// A hit always returns the id that was passed in, so this only tests whether the row exists.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.id;
        return true;
    }

    public bool GetReward(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nReward;
        return true;
    }

    public bool GetesClass(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.resClass;
        return true;
    }

    public bool GetesCount(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.resCount;
        return true;
    }

    /// <summary>
    /// An unknown id gives string.Empty with false, while a row with an empty description gives
    /// string.Empty with true.
    /// </summary>
    public bool GetDesc(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strDesc;
        return true;
    }

}
