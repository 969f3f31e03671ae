/*
 * Builds a lookup of id-keyed rows, each with a type, a subtype, a name, an icon and one more text
 * column, from a text asset held by a single lazily created instance. IsAssetPreloaded must have
 * loaded the asset before Instance() is first called, since the constructor parses it through
 * InitCSV and releases it. All reads then go through GetItem, whose accessors return false and a
 * default value for an unknown id.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;
using ProtoBuf;

public class CSVArenaLastLevel
{
    public class Item
    {
        public int id;
        public int nType;
        public int nSubType;
        public string strName;
        public string strIcon;
        public string strGB;
    }
    private const string ASSET_PATH_NAME = "CSV/CSVArenaLastLevel";
    static private CSVArenaLastLevel ms_kInstance = null;
    private static AssetResource _asset;

    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVArenaLastLevel()
    {
        InitCSV();
    }

    /// <summary>
    /// The first call triggers the one parse of the asset. An instance built after an early return
    /// from InitCSV stays cached with an empty table.
    /// </summary>
    public static CSVArenaLastLevel Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVArenaLastLevel();
        }
        return ms_kInstance;
    }
    public static bool IsAssetPreloaded()
    {
        if (_asset == null) {
            _asset = AssetLoader.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);

            if (_asset == null) {
                Debug.LogError("CSVArenaLastLevel file is missing, since it is null when IsAssetPreloaded! ");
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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVArenaLastLevel");
        }

        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // A non-text asset leaves the table empty, and no error is logged.
        TextAsset binAsset = _asset.Asset as TextAsset;

        if (binAsset == null)
        {
            return;
        }

		// Decodes the bytes as UTF-8 and XORs each char with 0xFF, apart from 0x00 and 0xFF, which
		// are kept as they are. Only the low byte flips, so 0x9E becomes 0x61.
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
            // Set to 4 because three header lines come before the first data row.
            int currentLine = 4;

            while (line != null)
            {
                kColumnItems = CSVReader.SplitCsvLine(line);

                // A row with the wrong field count is still parsed. When it has fewer than six
                // fields, the indexing below throws and the catch ends the load.
                if (kColumnItems.Length != numColumns)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVArenaLastLevel: {1} != {2}", currentLine, kColumnItems.Length, numColumns));
                }

                Item item = new Item();

				if ( 0 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVArenaLastLevel", currentLine));
				}
                item.id = Convert.ToInt32(kColumnItems[0]);
				if ( 1 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVArenaLastLevel", currentLine));
				}
                item.nType = Convert.ToInt32(kColumnItems[1]);
				if ( 2 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVArenaLastLevel", currentLine));
				}
                item.nSubType = Convert.ToInt32(kColumnItems[2]);
				if ( 3 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVArenaLastLevel", currentLine));
				}
                // The three text columns are trimmed, while the integer columns go through
                // Convert.ToInt32, which also tolerates surrounding spaces.
                item.strName = kColumnItems[3].Trim();
				if ( 4 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVArenaLastLevel", currentLine));
				}
                item.strIcon = kColumnItems[4].Trim();
				if ( 5 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVArenaLastLevel", currentLine));
				}
                item.strGB = kColumnItems[5].Trim();


                // Ids must be unique. After this log, Add throws ArgumentException, keeping the
                // first row with the id and ending the load.
                if (m_kItems.ContainsKey(item.id))
                {
                    string errMsg = string.Format("The id {0} is duplicated in CSVArenaLastLevel, line {1}", item.id, currentLine);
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
            Debug.LogError("CSVArenaLastLevel load failed");
            Debug.LogError(ex.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Runs on both paths, unloading the asset and nulling the shared field so a later
            // IsAssetPreloaded call would load it again.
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
    /// Overloads object.GetType() by its parameter list, so the parameterless call still returns
    /// the runtime type. This one returns the second column, or false and 0 when csvid has no row.
    /// </summary>
    public bool GetType( int csvid, out int nValue )
    {
        Item pItem = GetItem(csvid);
        if (pItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = pItem.nType;
        return true;
    }

    public bool GetSubType( int csvid, out int nValue )
    {
        Item pItem = GetItem(csvid);
        if (pItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = pItem.nSubType;
        return true;
    }

    public bool GetName( int csvid, out string strValue )
    {
        Item pItem = GetItem(csvid);
        if (pItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = pItem.strName;
        return true;
    }

    public bool GetIcon( int csvid, out string strValue )
    {
        Item pItem = GetItem(csvid);
        if (pItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = pItem.strIcon;
        return true;
    }

    /// <summary>
    /// Returns the sixth column trimmed, or string.Empty with false when the id is absent.
    /// </summary>
    public bool GetGB( int csvid, out string strValue )
    {
        Item pItem = GetItem(csvid);
        if (pItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = pItem.strGB;
        return true;
    }
}
