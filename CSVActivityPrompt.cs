/*
 * Loads a table of id, title and message rows from a text asset and looks them up by id.
 * IsAssetPreloaded places the asset in the static _asset field. The first Instance call constructs
 * the object, whose constructor runs InitCSV to transform the text, parse each data line, fill
 * m_kItems and unload the asset. The asset must be preloaded before that first call, because
 * InitCSV depends on _asset. The accessors return false with a default output when an id is
 * absent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System.IO;


public class CSVActivityPrompt
{
    /// <summary>
    /// Cell 0 holds the integer id. Cells 1 and 2 are stored with surrounding whitespace trimmed.
    /// </summary>
    public class Item
    {
        public Int32 id;
        public string strMsgTitle;
        public string strMsgText;
    }

    private const string ASSET_PATH_NAME = "CSV/CSVActivityPrompt";
    private static CSVActivityPrompt ms_kInstance = null;
    /// <summary>
    /// Reset to null by InitCSV's finally block after unloading, so the asset is held only until
    /// the table has been parsed.
    /// </summary>
    private static AssetResource _asset = null;
    
    /// <summary>
    /// Written once during construction. Lines read before a parse exception stay in it.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVActivityPrompt()
    {
        InitCSV();
    }

    public static CSVActivityPrompt Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVActivityPrompt();
        }
        return ms_kInstance;
    }

    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            // Loads only when nothing is cached. Returns true only when the asset exists and
            // IsLoaded is set.
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVActivityPrompt file is missing, since it is null when IsAssetPreloaded! ");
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
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVActivityPrompt");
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
        // Chars other than 0 and 255 have their low eight bits flipped by XOR with 255, so 0x20
        // becomes 0xDF. The step is its own inverse.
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
        MemoryStream st = new MemoryStream(tmpbytes);

		StreamReader sr = null;

        try
        {
            sr = new StreamReader(st, System.Text.Encoding.UTF8);
			// Two leading lines are discarded, the third sets the expected column count, and nLine
			// starts at 4 to match the first data line's position in the file.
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
                // A wrong cell count is logged without skipping the line.
                if (attr.Length != nColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVActivityPrompt: {1} != {2}", nLine, attr.Length, nColumnNum));
                }
                Item oneItem = new Item();
				// int id
                if (0 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVActivityPrompt", nLine));
                }
                // A non-numeric or empty id cell makes Convert.ToInt32 throw, and the catch then
                // stops the load at this line.
                oneItem.id = System.Convert.ToInt32(attr[0]);
				// string strMsgTitle
                if (1 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVActivityPrompt", nLine));
                }
                // On a row with fewer than two cells, the index throws once the error is logged,
                // ending the load in the catch.
                oneItem.strMsgTitle = attr[1].Trim();
				// string strMsgText
                if (2 >= attr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVActivityPrompt", nLine));
                }
                oneItem.strMsgText = attr[2].Trim();



                if (m_kItems.ContainsKey(oneItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVActivityPrompt, line {1}", oneItem.id, nLine));
                }
                // A repeated id is logged, and then Add throws. The earlier row stays and no
                // further lines are read.
                m_kItems.Add(oneItem.id, oneItem);
                line = sr.ReadLine();
                ++nLine;
            }
			sr.Close();
			sr.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVActivityPrompt load failed");
            Debug.LogError(e.Message);
			sr.Close();
			sr.Dispose();
        }
        finally
        {
            // Executes whether parsing finished or threw.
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
        nValue = item.id;
        return true;
    }
    public bool GetMsgTitle(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            // string.Empty signals an unknown id here. A stored title can also be empty, so
            // callers rely on the bool result.
            strValue=string.Empty;
            return false;
        }
        strValue = item.strMsgTitle;
        return true;
    }
    public bool GetMsgText(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue=string.Empty;
            return false;
        }
        // Returns the trimmed third cell of the matching row.
        strValue = item.strMsgText;
        return true;
    }
}
