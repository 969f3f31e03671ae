/*
 * Loads a table whose rows hold six integer cells from a text asset, and looks rows up by their
 * first cell. IsAssetPreloaded fetches the asset into the static _asset field. The first call to
 * Instance builds the single object, and its constructor runs InitCSV. InitCSV transforms the
 * text, parses each data line into an Item stored in m_kItems by id, and then unloads the asset.
 * IsAssetPreloaded must therefore report true before the first Instance call, because InitCSV
 * reads _asset. Later Instance calls only return the cached object. The Get methods wrap GetItem
 * and report a missing id through their bool result.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System.IO;


public class CSVActivityLotStoneConsume
{
    /// <summary>
    /// One parsed data line, filled from the first six cells in column order: cell 0 to id, cell 1
    /// to nNum, cells 2 to 5 to nParam1 to nParam4.
    /// </summary>
    public class Item
    {
        public Int32 id;
        public Int32 nNum;
        public Int32 nParam1;
        public Int32 nParam2;
        public Int32 nParam3;
        public Int32 nParam4;
    }

    private const string ASSET_PATH_NAME = "CSV/CSVActivityLotStoneConsume";
    private static CSVActivityLotStoneConsume ms_kInstance = null;
    /// <summary>
    /// Shared by IsAssetPreloaded and InitCSV. InitCSV's finally block unloads it and resets it to
    /// null whatever the outcome, so a later IsAssetPreloaded call loads the asset again.
    /// </summary>
    private static AssetResource _asset = null;
    
    /// <summary>
    /// Filled only by InitCSV and never cleared afterwards. Rows parsed before an exception stop
    /// the loop remain here, so a failed load can leave a partial table.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVActivityLotStoneConsume()
    {
        InitCSV();
    }

    /// <summary>
    /// Creates the object, and so parses the file, on the first call only. After that the cached
    /// instance is returned even if parsing logged a failure, so the parse is never retried.
    /// </summary>
    public static CSVActivityLotStoneConsume Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVActivityLotStoneConsume();
        }
        return ms_kInstance;
    }

    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            // Loads only while nothing is held, so repeated calls before Instance reuse the same
            // asset. The result is true only when the asset exists and reports IsLoaded.
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVActivityLotStoneConsume file is missing, since it is null when IsAssetPreloaded! ");
            }

        }
        return _asset != null && _asset.IsLoaded;
    } 
    public Item GetItem(int nIndex)
    {
        Item kItem;
        // Returns null for an id that no data line supplied.
        if (m_kItems.TryGetValue(nIndex, out kItem))
        {
            return kItem;
        }
        return null;
    }


    private void InitCSV()
    {
        if (_asset == null)
        {
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVActivityLotStoneConsume");
        }

        if (_asset.IsLoaded == false)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        TextAsset textAsset = _asset.Asset as TextAsset;
        if (textAsset == null)
        {
            return;
        }

        // decrypt the bytes
        char[] chars = System.Text.Encoding.UTF8.GetChars(textAsset.bytes);
        // Each char except 0 and 255 is XORed with 255, which flips its low eight bits. For
        // example, 0x41 becomes 0xBE and 0xBE becomes 0x41, so applying the step twice restores
        // the input. A char above 0xFF keeps its high bits: 0x4E2D becomes 0x4ED2.
        for (int i = 0; i < chars.Length; i++)
        {
            if (chars[i] == 255 || chars[i] == 0)
            {
                continue;
            }

            chars[i] = (char)(chars[i] ^ 255);
        }
        string content = new string(chars);

        // Put the string context to MemoryStream to get read later
        Byte[] tmpbytes = Encoding.UTF8.GetBytes(content);
        // The transformed text is encoded back to UTF-8 bytes so that a StreamReader can hand it
        // out line by line.
        MemoryStream st = new MemoryStream(tmpbytes);

		StreamReader sr = null;

        try
        {
            sr = new StreamReader(st, System.Text.Encoding.UTF8);
			sr.ReadLine();
			sr.ReadLine();

            string line = sr.ReadLine();
            string[] attr = CSVReader.SplitCsvLine(line);
            int nColumnNum = attr.Length;
            line = sr.ReadLine();
            int nLine = 4;
            while (line != null)
            {
                attr = CSVReader.SplitCsvLine(line);
                // A count that differs from the header is only logged, and the line is still
                // parsed. Extra cells beyond the sixth are ignored.
                if (attr.Length != nColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVActivityLotStoneConsume: {1} != {2}", nLine, attr.Length, nColumnNum));
                }
                Item oneItem = new Item();
				// int id
                if (0 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVActivityLotStoneConsume", nLine));
                }
                // Convert.ToInt32 throws on an empty or non-numeric cell, and reading past the end
                // of a short row throws after its log line. Either exception ends the loop in the
                // catch block.
                oneItem.id = System.Convert.ToInt32(attr[0]);
				// int nNum
                if (1 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVActivityLotStoneConsume", nLine));
                }
                oneItem.nNum = System.Convert.ToInt32(attr[1]);
				// int nParam1
                if (2 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVActivityLotStoneConsume", nLine));
                }
                oneItem.nParam1 = System.Convert.ToInt32(attr[2]);
				// int nParam2
                if (3 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVActivityLotStoneConsume", nLine));
                }
                oneItem.nParam2 = System.Convert.ToInt32(attr[3]);
				// int nParam3
                if (4 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVActivityLotStoneConsume", nLine));
                }
                oneItem.nParam3 = System.Convert.ToInt32(attr[4]);
				// int nParam4
                if (5 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVActivityLotStoneConsume", nLine));
                }
                oneItem.nParam4 = System.Convert.ToInt32(attr[5]);



                if (m_kItems.ContainsKey(oneItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVActivityLotStoneConsume, line {1}", oneItem.id, nLine));
                }
                // When the id is already present, Add throws after the duplicate is logged. The
                // first row with that id is kept and the remaining lines are not read.
                m_kItems.Add(oneItem.id, oneItem);
                line = sr.ReadLine();
                ++nLine;
            }
			sr.Close();
			sr.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVActivityLotStoneConsume load failed");
            Debug.LogError(e.Message);
			sr.Close();
			sr.Dispose();
        }
        finally
        {
            // Runs after both success and failure, releasing the asset whether or not the table
            // was filled.
            _asset.Unload();
            _asset = null;
        }
    }

    public bool Getd(int csvid, out Int32 nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue=0;
            return false;
        }
        // On success the output equals csvid, since rows are stored under their own id.
        nValue = item.id;
        return true;
    }
    public bool GetNum(int csvid, out Int32 nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue=0;
            return false;
        }
        // Like every getter here, this returns false and outputs 0 for an unknown id. A stored 0
        // is told apart only by the true result.
        nValue = item.nNum;
        return true;
    }
    public bool GetParam1(int csvid, out Int32 nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue=0;
            return false;
        }
        nValue = item.nParam1;
        return true;
    }
    public bool GetParam2(int csvid, out Int32 nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue=0;
            return false;
        }
        nValue = item.nParam2;
        return true;
    }
    public bool GetParam3(int csvid, out Int32 nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue=0;
            return false;
        }
        nValue = item.nParam3;
        return true;
    }
    public bool GetParam4(int csvid, out Int32 nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue=0;
            return false;
        }
        nValue = item.nParam4;
        return true;
    }
}
