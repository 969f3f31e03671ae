/*
 * Loads rows with an id, an integer activity type and four text cells from a text asset, indexed
 * by id. IsAssetPreloaded keeps the asset in the static _asset field until the first Instance
 * call. That call runs the constructor, whose InitCSV reverses the per-char transform, parses
 * every data line into m_kItems and releases the asset. Preloading has to succeed before that
 * call, because the cached instance is never rebuilt. Lookups go through GetItem, and the typed
 * getters wrap it with a bool result.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System.IO;


public class CSVActivityPromptRich
{
    /// <summary>
    /// Cells map in order to id, nActivityType, strText, strTexture, strName and strHead. Each
    /// string is trimmed of surrounding whitespace.
    /// </summary>
    public class Item
    {
        public Int32 id;
        public Int32 nActivityType;
        public string strText;
        public string strTexture;
        public string strName;
        public string strHead;
    }

    private const string ASSET_PATH_NAME = "CSV/CSVActivityPromptRich";
    private static CSVActivityPromptRich ms_kInstance = null;
    /// <summary>
    /// Holds the asset only between loading and parsing. InitCSV's finally block always unloads it
    /// and resets it to null.
    /// </summary>
    private static AssetResource _asset = null;
    
    /// <summary>
    /// Populated once by InitCSV. If a line throws, the rows parsed before it remain.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVActivityPromptRich()
    {
        InitCSV();
    }

    /// <summary>
    /// Parsing happens on the first call only, because the object is cached afterwards regardless
    /// of whether the load succeeded.
    /// </summary>
    public static CSVActivityPromptRich Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVActivityPromptRich();
        }
        return ms_kInstance;
    }

    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            // Reuses an already held asset. Returns true only for a non-null, loaded asset.
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVActivityPromptRich file is missing, since it is null when IsAssetPreloaded! ");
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
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVActivityPromptRich");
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
        // Each char except 0 and 255 has its low byte inverted by XOR with 255. For example, 0x30
        // becomes 0xCF, and XOR again returns 0x30. High bits of wider chars are untouched.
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
        // The transformed string is turned back into UTF-8 bytes so that StreamReader can read it
        // line by line.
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
                // The line is parsed even when its cell count disagrees. Cells beyond the sixth
                // are dropped.
                if (attr.Length != nColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVActivityPromptRich: {1} != {2}", nLine, attr.Length, nColumnNum));
                }
                Item oneItem = new Item();
				// int id
                if (0 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVActivityPromptRich", nLine));
                }
                // An empty or non-integer id cell throws in Convert.ToInt32, and the catch ends
                // the load at this row.
                oneItem.id = System.Convert.ToInt32(attr[0]);
				// int nActivityType
                if (1 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVActivityPromptRich", nLine));
                }
                oneItem.nActivityType = System.Convert.ToInt32(attr[1]);
				// string strText
                if (2 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVActivityPromptRich", nLine));
                }
                // Each string cell is read by index. A row shorter than needed throws right after
                // its log line.
                oneItem.strText = attr[2].Trim();
				// string strTexture
                if (3 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVActivityPromptRich", nLine));
                }
                oneItem.strTexture = attr[3].Trim();
				// string strName
                if (4 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVActivityPromptRich", nLine));
                }
                oneItem.strName = attr[4].Trim();
				// string strHead
                if (5 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVActivityPromptRich", nLine));
                }
                // Needs all six cells. A five-cell row logs and then throws here.
                oneItem.strHead = attr[5].Trim();



                if (m_kItems.ContainsKey(oneItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVActivityPromptRich, line {1}", oneItem.id, nLine));
                }
                // On a repeated id, Add throws after logging. The earlier row is kept and later
                // lines are not parsed.
                m_kItems.Add(oneItem.id, oneItem);
                line = sr.ReadLine();
                ++nLine;
            }
			sr.Close();
			sr.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVActivityPromptRich load failed");
            Debug.LogError(e.Message);
			sr.Close();
			sr.Dispose();
        }
        finally
        {
            // Always executed, leaving _asset null for any later preload.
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
        // Equals csvid whenever the row exists.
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
    public bool GetText(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            // An unknown id yields string.Empty and false. A stored empty text yields string.Empty
            // and true.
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
        strValue = item.strTexture;
        return true;
    }
    public bool GetName(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue=string.Empty;
            return false;
        }
        strValue = item.strName;
        return true;
    }
    public bool GetHead(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue=string.Empty;
            return false;
        }
        // Returns the trimmed sixth cell.
        strValue = item.strHead;
        return true;
    }
}
