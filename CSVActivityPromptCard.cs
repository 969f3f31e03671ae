/*
 * Loads rows with an id, an integer activity type and three strings from a text asset, keyed by
 * id. IsAssetPreloaded loads the asset into the static _asset field. The first call to Instance
 * constructs the object, and that constructor's InitCSV call transforms and parses the text into
 * m_kItems, then unloads the asset. Instance must not be called first until IsAssetPreloaded has
 * returned true, since the later calls never parse again. Each accessor looks a row up through
 * GetItem and signals a missing id with false.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System.IO;


public class CSVActivityPromptCard
{
    /// <summary>
    /// Fields follow the cell order id, nActivityType, strTitle, strText, strTexture. The strings
    /// are whitespace-trimmed.
    /// </summary>
    public class Item
    {
        public Int32 id;
        public Int32 nActivityType;
        public string strTitle;
        public string strText;
        public string strTexture;
    }

    private const string ASSET_PATH_NAME = "CSV/CSVActivityPromptCard";
    private static CSVActivityPromptCard ms_kInstance = null;
    /// <summary>
    /// Lives only from IsAssetPreloaded until InitCSV finishes. The finally block unloads it and
    /// sets it to null.
    /// </summary>
    private static AssetResource _asset = null;
    
    /// <summary>
    /// Filled during construction only. A load that throws partway keeps the rows before the
    /// failing line.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVActivityPromptCard()
    {
        InitCSV();
    }

    /// <summary>
    /// The first call triggers parsing. Every later call returns the same object, even when parsing
    /// failed.
    /// </summary>
    public static CSVActivityPromptCard Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVActivityPromptCard();
        }
        return ms_kInstance;
    }

    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            // Nothing is loaded again while an asset is already held. True requires both a
            // non-null asset and IsLoaded.
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVActivityPromptCard file is missing, since it is null when IsAssetPreloaded! ");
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
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVActivityPromptCard");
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
        // XOR with 255 flips the low eight bits of every char except 0 and 255: 0x7A becomes 0x85,
        // and 0x85 becomes 0x7A. Chars above 0xFF keep their upper bits.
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
        // Re-encoding to UTF-8 lets StreamReader split the transformed text into lines.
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
                // A mismatch is reported but the row is still read. Any cells past the fifth are
                // unused.
                if (attr.Length != nColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVActivityPromptCard: {1} != {2}", nLine, attr.Length, nColumnNum));
                }
                Item oneItem = new Item();
				// int id
                if (0 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVActivityPromptCard", nLine));
                }
                // Convert.ToInt32 throws on text that is not an integer, including an empty cell.
                // The exception moves control to the catch and ends parsing.
                oneItem.id = System.Convert.ToInt32(attr[0]);
				// int nActivityType
                if (1 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVActivityPromptCard", nLine));
                }
                // The activity type parses the same way as the id, so a bad cell here also stops
                // the load.
                oneItem.nActivityType = System.Convert.ToInt32(attr[1]);
				// string strTitle
                if (2 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVActivityPromptCard", nLine));
                }
                oneItem.strTitle = attr[2].Trim();
				// string strText
                if (3 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVActivityPromptCard", nLine));
                }
                oneItem.strText = attr[3].Trim();
				// string strTexture
                if (4 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVActivityPromptCard", nLine));
                }
                // Reading a fifth cell from a shorter row throws after the log line, which also
                // ends the load.
                oneItem.strTexture = attr[4].Trim();



                if (m_kItems.ContainsKey(oneItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVActivityPromptCard, line {1}", oneItem.id, nLine));
                }
                // A duplicate id is logged and then makes Add throw. The first occurrence is kept
                // and the rest of the file is skipped.
                m_kItems.Add(oneItem.id, oneItem);
                line = sr.ReadLine();
                ++nLine;
            }
			sr.Close();
			sr.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVActivityPromptCard load failed");
            Debug.LogError(e.Message);
			sr.Close();
			sr.Dispose();
        }
        finally
        {
            // Releases the asset after both success and failure.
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
        // For a found row this equals csvid, since rows are keyed by their own id.
        nValue = item.id;
        return true;
    }
    public bool GetActivityType(int csvid, out Int32 nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue=0;
            return false;
        }
        nValue = item.nActivityType;
        return true;
    }
    public bool GetTitle(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            // Outputs string.Empty for an unknown id. Only the bool tells that apart from a stored
            // empty title.
            strValue=string.Empty;
            return false;
        }
        strValue = item.strTitle;
        return true;
    }
    public bool GetText(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue=string.Empty;
            return false;
        }
        strValue = item.strText;
        return true;
    }
    public bool GetTexture(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue=string.Empty;
            return false;
        }
        // Gives the trimmed fifth cell of the row.
        strValue = item.strTexture;
        return true;
    }
}
