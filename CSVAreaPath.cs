/*
 * Reads id-keyed rows from a text asset and keeps them in one lazily built instance. Each row
 * holds a name, a current map id, an X, Y and Z position and a target map id. The asset must be
 * loaded by IsAssetPreloaded before the first Instance() call, because the constructor runs
 * InitCSV, which decodes and parses the asset, fills m_kItems and then unloads and clears it. The
 * Get accessors only read m_kItems and return false with 0, 0f or an empty string for an id that
 * has no row.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;
using ProtoBuf;

public class CSVAreaPath
{
    public class Item
    {
        public int id;
        public string strName;
        public int nCurMapID;
        public float fX;
        public float fY;
        public float fZ;
        public int nTargetMapID;
    }
    private const string ASSET_PATH_NAME = "CSV/CSVAreaPath";
    static private CSVAreaPath ms_kInstance = null;
    /// <summary>
    /// Filled by IsAssetPreloaded and consumed by InitCSV, which unloads it and resets it to null
    /// once parsing ends.
    /// </summary>
    private static AssetResource _asset;

    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVAreaPath()
    {
        InitCSV();
    }

    public static CSVAreaPath Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVAreaPath();
        }
        return ms_kInstance;
    }
    /// <summary>
    /// Leaves an already held asset alone and only reports whether it has finished loading. A null
    /// result from the loader is logged and gives false.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null) {
            _asset = AssetLoader.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);

            if (_asset == null) {
                Debug.LogError("CSVAreaPath file is missing, since it is null when IsAssetPreloaded! ");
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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVAreaPath");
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

		// Reverses the transform applied to the stored bytes. After UTF-8 decoding, each char
		// other than 0x00 and 0xFF is XORed with 0xFF, flipping its low eight bits so that 0x9E
		// becomes 0x61. The two skipped values would otherwise swap with each other.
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

            // The expected width comes from the third header line. With seven named columns, any
            // data row that splits into a different count is logged.
            int numColumns = kColumnItems.Length;

            //real data
            string line = sr.ReadLine();
            int currentLine = 4;

            while (line != null)
            {
                kColumnItems = CSVReader.SplitCsvLine(line);

                // The mismatch is only logged. With fewer than seven fields, indexing a missing
                // column throws, and the catch stops the load with earlier rows kept.
                if (kColumnItems.Length != numColumns)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVAreaPath: {1} != {2}", currentLine, kColumnItems.Length, numColumns));
                }

                Item item = new Item();

				if ( 0 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVAreaPath", currentLine));
				}
                item.id = Convert.ToInt32(kColumnItems[0]);
				if ( 1 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVAreaPath", currentLine));
				}
                item.strName = kColumnItems[1].Trim();
				if ( 2 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVAreaPath", currentLine));
				}
                // Map ids are parsed with Convert.ToInt32, so a blank cell throws FormatException
                // and ends the load.
                item.nCurMapID = Convert.ToInt32(kColumnItems[2]);
				if ( 3 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVAreaPath", currentLine));
				}
                // The three coordinates are parsed with the invariant culture's decimal separator.
                item.fX = float.Parse(kColumnItems[3], System.Globalization.CultureInfo.InvariantCulture);
				if ( 4 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVAreaPath", currentLine));
				}
                item.fY = float.Parse(kColumnItems[4], System.Globalization.CultureInfo.InvariantCulture);
				if ( 5 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVAreaPath", currentLine));
				}
                item.fZ = float.Parse(kColumnItems[5], System.Globalization.CultureInfo.InvariantCulture);
				if ( 6 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVAreaPath", currentLine));
				}
                item.nTargetMapID = Convert.ToInt32(kColumnItems[6]);


                // A repeated id is logged, and Add then throws ArgumentException. The earlier row
                // stays in m_kItems and no later rows are read.
                if (m_kItems.ContainsKey(item.id))
                {
                    string errMsg = string.Format("The id {0} is duplicated in CSVAreaPath, line {1}", item.id, currentLine);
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
            // Logs a fixed message and then the exception text. Rows parsed before the failure
            // remain in m_kItems.
            Debug.LogError("CSVAreaPath load failed");
            Debug.LogError(ex.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Executes after both success and failure, so the asset is never kept past this call.
            _asset.Unload();
            _asset = null;
        }
    }

    /// <summary>
    /// When a row exists its id equals csvid: Getd(3, out v) gives true and 3, and a missing id
    /// gives false and 0.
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

    public bool GetCurMapID( int csvid, out int nValue )
    {
        Item pItem = GetItem(csvid);
        if (pItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = pItem.nCurMapID;
        return true;
    }

    public bool GetX( int csvid, out float fValue )
    {
        Item pItem = GetItem(csvid);
        if (pItem == null)
        {
            fValue = 0f;
            return false;
        }
        fValue = pItem.fX;
        return true;
    }

    public bool GetY( int csvid, out float fValue )
    {
        Item pItem = GetItem(csvid);
        if (pItem == null)
        {
            fValue = 0f;
            return false;
        }
        fValue = pItem.fY;
        return true;
    }

    public bool GetZ( int csvid, out float fValue )
    {
        Item pItem = GetItem(csvid);
        if (pItem == null)
        {
            fValue = 0f;
            return false;
        }
        fValue = pItem.fZ;
        return true;
    }

    /// <summary>
    /// Returns the last column. A missing row and a stored 0 both give nValue 0, so only the return
    /// value separates them.
    /// </summary>
    public bool GetTargetMapID( int csvid, out int nValue )
    {
        Item pItem = GetItem(csvid);
        if (pItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = pItem.nTargetMapID;
        return true;
    }
}
