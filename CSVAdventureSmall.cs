/*
 * Loads id-keyed rows with a message text, a sprite name, a sender name, a reward type and a
 * reward value from a text asset into a single lazily built instance. The asset has to be loaded
 * through IsAssetPreloaded before Instance() is first called, since the constructor parses it at
 * once through InitCSV and then releases it. The asset is decoded, its three header lines are
 * skipped and each later line becomes one Item in m_kItems. The Get accessors wrap GetItem,
 * turning a missing row into false plus a default value.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;
using ProtoBuf;

public class CSVAdventureSmall
{
    public class Item
    {
        public int id;
        public string strMsgText;
        public string strSprite;
        public string strSenderName;
        public int nRewardType;
        public int nRewardValue;
    }
    private const string ASSET_PATH_NAME = "CSV/CSVAdventureSmall";
    static private CSVAdventureSmall ms_kInstance = null;
    private static AssetResource _asset;

    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVAdventureSmall()
    {
        InitCSV();
    }

    public static CSVAdventureSmall Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVAdventureSmall();
        }
        return ms_kInstance;
    }
    /// <summary>
    /// Starts a load only when no asset is held, so repeated calls report the IsLoaded state of the
    /// same resource. It returns false both when the loader gives null and while the asset is still
    /// not loaded.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null) {
            _asset = AssetLoader.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);

            if (_asset == null) {
                Debug.LogError("CSVAdventureSmall file is missing, since it is null when IsAssetPreloaded! ");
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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVAdventureSmall");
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

		char[] text = Encoding.UTF8.GetChars(binAsset.bytes);
		for (int i = 0; i < text.Length; ++i)
		{
			if(text[i] == '\xFF' || text[i] == '\x0')
				continue;

			text[i] ^= '\xFF';
		}

		// The restored chars are encoded back to UTF-8 so that a StreamReader can split them into
		// lines with ReadLine.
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
            // The third header line names the columns, and its field count becomes the width each
            // data row is checked against.
            string[] kColumnItems = CSVReader.SplitCsvLine(kColumnLine);

            int numColumns = kColumnItems.Length;

            //real data
            string line = sr.ReadLine();
            int currentLine = 4;

            while (line != null)
            {
                kColumnItems = CSVReader.SplitCsvLine(line);

                if (kColumnItems.Length != numColumns)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVAdventureSmall: {1} != {2}", currentLine, kColumnItems.Length, numColumns));
                }

                Item item = new Item();

				if ( 0 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVAdventureSmall", currentLine));
				}
                // Convert.ToInt32 throws on text that is not an integer, such as an empty cell. It
                // accepts surrounding spaces, so " 12 " reads as 12.
                item.id = Convert.ToInt32(kColumnItems[0]);
				if ( 1 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVAdventureSmall", currentLine));
				}
                // Text columns are trimmed, so a cell holding " Hello " is stored as "Hello".
                item.strMsgText = kColumnItems[1].Trim();
				if ( 2 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVAdventureSmall", currentLine));
				}
                item.strSprite = kColumnItems[2].Trim();
				if ( 3 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVAdventureSmall", currentLine));
				}
                item.strSenderName = kColumnItems[3].Trim();
				if ( 4 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVAdventureSmall", currentLine));
				}
                item.nRewardType = Convert.ToInt32(kColumnItems[4]);
				if ( 5 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVAdventureSmall", currentLine));
				}
                item.nRewardValue = Convert.ToInt32(kColumnItems[5]);


                // Ids must be unique, because Dictionary.Add below throws on a repeat after this
                // log. The exception ends the loop through the catch.
                if (m_kItems.ContainsKey(item.id))
                {
                    string errMsg = string.Format("The id {0} is duplicated in CSVAdventureSmall, line {1}", item.id, currentLine);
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
            // Only the exception message is logged. Rows parsed before the failing line stay
            // available through GetItem.
            Debug.LogError("CSVAdventureSmall load failed");
            Debug.LogError(ex.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            _asset.Unload();
            _asset = null;
        }
    }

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

    /// <summary>
    /// A missing row gives string.Empty rather than null. An empty cell also trims to string.Empty,
    /// so only the return value tells the two cases apart.
    /// </summary>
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

    /// <summary>
    /// Returns the fourth column, which is stored trimmed like the other text fields.
    /// </summary>
    public bool GetSenderName( int csvid, out string strValue )
    {
        Item pItem = GetItem(csvid);
        if (pItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = pItem.strSenderName;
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

    /// <summary>
    /// Both a missing row and a stored 0 give nValue 0. Callers that need to tell them apart must
    /// test the returned bool.
    /// </summary>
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
