/*
 * Loads rows made of an id, two integer bounds and a float from a text asset, keyed by id.
 * IsAssetPreloaded puts the asset into the static _asset field. The first Instance call runs the
 * constructor, whose InitCSV undoes the per-char XOR, parses each data line into an Item in
 * m_kItems and unloads the asset. That preload has to come before the first Instance call, since
 * the instance is created once and never reparsed. The getters fetch a row through GetItem and
 * return false when the id is unknown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System.IO;


public class CSVActivityRichCard
{
    /// <summary>
    /// Cells map in order to id, nStart, nEnd and fExtra. The float is parsed with the invariant
    /// culture.
    /// </summary>
    public class Item
    {
        public Int32 id;
        public Int32 nStart;
        public Int32 nEnd;
        public float fExtra;
    }

    private const string ASSET_PATH_NAME = "CSV/CSVActivityRichCard";
    private static CSVActivityRichCard ms_kInstance = null;
    /// <summary>
    /// Cleared to null by InitCSV after unloading, so it is non-null only between a successful
    /// preload and the first Instance call.
    /// </summary>
    private static AssetResource _asset = null;
    
    /// <summary>
    /// Built once. A throwing line leaves the rows before it in place.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVActivityRichCard()
    {
        InitCSV();
    }

    /// <summary>
    /// The first call parses the file, and later calls return that object without reloading.
    /// </summary>
    public static CSVActivityRichCard Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVActivityRichCard();
        }
        return ms_kInstance;
    }

    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            // Skips loading when an asset is already held. True only if the asset is present and
            // loaded.
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVActivityRichCard file is missing, since it is null when IsAssetPreloaded! ");
            }

        }
        return _asset != null && _asset.IsLoaded;
    } 
    public Item GetItem(int nIndex)
    {
        Item kItem;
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
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVActivityRichCard");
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
        // All chars except 0 and 255 are XORed with 255, so 0x31 becomes 0xCE and back again.
        // Chars wider than a byte keep their upper bits.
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
        // Re-encoding the result as UTF-8 lets StreamReader split it into lines.
        MemoryStream st = new MemoryStream(tmpbytes);

		StreamReader sr = null;

        try
        {
            sr = new StreamReader(st, System.Text.Encoding.UTF8);
			// Two lines are skipped before the header that fixes nColumnNum. Data rows are
			// numbered from 4, matching their file line.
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
                // A count mismatch only produces a log entry, and the row is still used.
                if (attr.Length != nColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVActivityRichCard: {1} != {2}", nLine, attr.Length, nColumnNum));
                }
                Item oneItem = new Item();
				// int id
                if (0 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVActivityRichCard", nLine));
                }
                // Convert.ToInt32 throws for an empty or non-numeric id, and parsing stops in the
                // catch.
                oneItem.id = System.Convert.ToInt32(attr[0]);
				// int nStart
                if (1 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVActivityRichCard", nLine));
                }
                oneItem.nStart = System.Convert.ToInt32(attr[1]);
				// int nEnd
                if (2 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVActivityRichCard", nLine));
                }
                // nStart and nEnd are stored exactly as parsed, with no check that one is below
                // the other.
                oneItem.nEnd = System.Convert.ToInt32(attr[2]);
				// float fExtra
                if (3 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVActivityRichCard", nLine));
                }
                // float.Parse uses the invariant culture's number format and throws on an empty or
                // malformed cell, which ends parsing.
                oneItem.fExtra = float.Parse(attr[3], System.Globalization.CultureInfo.InvariantCulture);



                if (m_kItems.ContainsKey(oneItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVActivityRichCard, line {1}", oneItem.id, nLine));
                }
                // A duplicate id is logged, and then Add throws, keeping the first row and
                // abandoning the rest of the file.
                m_kItems.Add(oneItem.id, oneItem);
                line = sr.ReadLine();
                ++nLine;
            }
			sr.Close();
			sr.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVActivityRichCard load failed");
            Debug.LogError(e.Message);
			sr.Close();
			sr.Dispose();
        }
        finally
        {
            // Runs whether or not an exception occurred.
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
        // Gives back csvid itself when the row exists.
        nValue = item.id;
        return true;
    }
    public bool GetStart(int csvid, out Int32 nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue=0;
            return false;
        }
        nValue = item.nStart;
        return true;
    }
    public bool GetEnd(int csvid, out Int32 nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue=0;
            return false;
        }
        nValue = item.nEnd;
        return true;
    }
    public bool GetExtra(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            // An unknown id gives 0 and false. A stored 0.0 gives 0 and true.
            fValue=0;
            return false;
        }
        fValue = item.fExtra;
        return true;
    }
}
