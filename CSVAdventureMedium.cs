/*
 * Parses a text asset into rows keyed by integer id, each with a message text, a sprite name, a
 * reward type and a reward value, and serves them from one lazily created instance.
 * IsAssetPreloaded has to load the asset and return true before the first Instance() call, because
 * the constructor runs InitCSV. InitCSV reads the static _asset, fills m_kItems and then unloads
 * and clears the asset. Afterwards GetItem and the Get accessors only read m_kItems, returning
 * false with 0 or an empty string when the id has no row.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;
using ProtoBuf;

public class CSVAdventureMedium
{
    public class Item
    {
        public int id;
        public string strMsgText;
        public string strSprite;
        public int nRewardType;
        public int nRewardValue;
    }
    private const string ASSET_PATH_NAME = "CSV/CSVAdventureMedium";
    static private CSVAdventureMedium ms_kInstance = null;
    /// <summary>
    /// Shared between IsAssetPreloaded, which fills it, and InitCSV, which consumes it and sets it
    /// back to null when parsing ends.
    /// </summary>
    private static AssetResource _asset;

    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVAdventureMedium()
    {
        InitCSV();
    }

    /// <summary>
    /// The first call builds the table by running InitCSV. If that returns early or catches a parse
    /// error, the cached instance keeps whatever m_kItems holds, and later calls do not parse
    /// again.
    /// </summary>
    public static CSVAdventureMedium Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVAdventureMedium();
        }
        return ms_kInstance;
    }
    public static bool IsAssetPreloaded()
    {
        if (_asset == null) {
            _asset = AssetLoader.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);

            if (_asset == null) {
                Debug.LogError("CSVAdventureMedium file is missing, since it is null when IsAssetPreloaded! ");
            }
        }

        return (_asset != null) && _asset.IsLoaded;
    }

    /// <summary>
    /// 通过索引Index获取Item
    /// </summary>
    /// <param name="nIndex"></param>
    /// <returns>索引对应的Item, 如果没有索引则返回NULL</returns>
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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVAdventureMedium");
        }

        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        TextAsset binAsset = _asset.Asset as TextAsset;

        if (binAsset == null)
        {
            return;
        }

		// Undoes the stored byte transform. The bytes are read as UTF-8 chars, and every char
		// except 0x00 and 0xFF is XORed with 0xFF, which flips only its low eight bits; for
		// example 0x9E becomes 0x61. Those two values are skipped because each would otherwise
		// turn into the other.
		char[] text = Encoding.UTF8.GetChars(binAsset.bytes);
		for (int i = 0; i < text.Length; ++i)
		{
			if(text[i] == '\xFF' || text[i] == '\x0')
				continue;

			text[i] ^= '\xFF';
		}

		string fileContent = new string(text);
		byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(fileContent);
        MemoryStream stream = new MemoryStream(byteArray);

        StreamReader sr = null;
        try {
            sr = new StreamReader(stream, System.Text.Encoding.UTF8);

            //header line1
            sr.ReadLine();

            //header line2
            sr.ReadLine();

            //header line3 for column name
            string kColumnLine = sr.ReadLine();
            string[] kColumnItems = CSVReader.SplitCsvLine(kColumnLine);

            int numColumns = kColumnItems.Length;

            //real data
            string line = sr.ReadLine();
            int currentLine = 4;

            while (line != null)
            {
                kColumnItems = CSVReader.SplitCsvLine(line);

                // A width mismatch is only logged and the row is still parsed. A missing column
                // then throws when indexed, and the catch below ends the load, keeping the rows
                // already added.
                if (kColumnItems.Length != numColumns)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVAdventureMedium: {1} != {2}", currentLine, kColumnItems.Length, numColumns));
                }

                Item item = new Item();

				if ( 0 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVAdventureMedium", currentLine));
				}
                item.id = Convert.ToInt32(kColumnItems[0]);
				if ( 1 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVAdventureMedium", currentLine));
				}
                item.strMsgText = kColumnItems[1].Trim();
				if ( 2 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVAdventureMedium", currentLine));
				}
                item.strSprite = kColumnItems[2].Trim();
				if ( 3 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVAdventureMedium", currentLine));
				}
                item.nRewardType = Convert.ToInt32(kColumnItems[3]);
				if ( 4 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVAdventureMedium", currentLine));
				}
                item.nRewardValue = Convert.ToInt32(kColumnItems[4]);


                // A duplicate is logged here, and the Add below then throws ArgumentException. The
                // first row with that id stays, and reading stops in the catch.
                if (m_kItems.ContainsKey(item.id))
                {
                    string errMsg = string.Format("The id {0} is duplicated in CSVAdventureMedium, line {1}", item.id, currentLine);
                    Debug.LogError(errMsg);
                }
                
                m_kItems.Add(item.id, item);
                
                line = sr.ReadLine();
                currentLine++;
            }

            sr.Close();
            sr.Dispose();

        }
        catch (System.Exception ex)
        {
            Debug.LogError("CSVAdventureMedium load failed");
            Debug.LogError(ex.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Runs whether parsing succeeded or failed, releasing the asset and clearing the
            // shared reference so a later IsAssetPreloaded call would load it again.
            _asset.Unload();
            _asset = null;
        }
    }

    /// <summary>
    /// Returns the id itself, which equals csvid whenever a row is found. Getd(7, out v) gives true
    /// and 7, or false and 0 when there is no row 7.
    /// </summary>
    public bool Getd( int csvid, out int nValue )
    {
        Item pItem = GetItem(csvid);
        if (pItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = pItem.id;
        return true;
    }

    public bool GetMsgText( int csvid, out string strValue )
    {
        Item pItem = GetItem(csvid);
        if (pItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = pItem.strMsgText;
        return true;
    }

    public bool GetSprite( int csvid, out string strValue )
    {
        Item pItem = GetItem(csvid);
        if (pItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = pItem.strSprite;
        return true;
    }

    public bool GetRewardType( int csvid, out int nValue )
    {
        Item pItem = GetItem(csvid);
        if (pItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = pItem.nRewardType;
        return true;
    }

    public bool GetRewardValue( int csvid, out int nValue )
    {
        Item pItem = GetItem(csvid);
        if (pItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = pItem.nRewardValue;
        return true;
    }
}
