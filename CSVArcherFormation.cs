/*
 * Holds a table of two-dimensional offsets, an X and a Z per integer id, read once from a text
 * asset into a lazily created instance. IsAssetPreloaded has to make the asset available first,
 * because Instance() parses it in the constructor and then unloads it. GetX and GetZ read the
 * stored floats and report a missing id as false with 0f.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;
using ProtoBuf;

public class CSVArcherFormation
{
    public class Item
    {
        public int id;
        public float fX;
        public float fZ;
    }
    private const string ASSET_PATH_NAME = "CSV/CSVArcherFormation";
    static private CSVArcherFormation ms_kInstance = null;
    private static AssetResource _asset;

    /// <summary>
    /// Keyed by the first column of each data row, and written only during InitCSV.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVArcherFormation()
    {
        InitCSV();
    }

    /// <summary>
    /// Parsing happens inside this first call, so its cost falls on whoever calls Instance() first.
    /// Later calls return the same object without reading the asset again.
    /// </summary>
    public static CSVArcherFormation Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVArcherFormation();
        }
        return ms_kInstance;
    }
    public static bool IsAssetPreloaded()
    {
        if (_asset == null) {
            _asset = AssetLoader.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);

            if (_asset == null) {
                Debug.LogError("CSVArcherFormation file is missing, since it is null when IsAssetPreloaded! ");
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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVArcherFormation");
        }

        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // If the loaded asset is not a TextAsset, InitCSV returns here with m_kItems empty and
        // writes no log.
        TextAsset binAsset = _asset.Asset as TextAsset;

        if (binAsset == null)
        {
            return;
        }

		// Each char read from the UTF-8 bytes, except 0x00 and 0xFF, is XORed with 0xFF. This
		// changes only its low byte, so 0x9E turns into 0x61 while a char above 0xFF keeps its
		// high byte.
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
            // Counts lines from the top of the file, three header lines included, so error
            // messages point at the row as it sits in the file.
            int currentLine = 4;

            while (line != null)
            {
                kColumnItems = CSVReader.SplitCsvLine(line);

                if (kColumnItems.Length != numColumns)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVArcherFormation: {1} != {2}", currentLine, kColumnItems.Length, numColumns));
                }

                Item item = new Item();

				if ( 0 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVArcherFormation", currentLine));
				}
                item.id = Convert.ToInt32(kColumnItems[0]);
				if ( 1 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVArcherFormation", currentLine));
				}
                // Parsed with the invariant culture, so "1.5" reads as 1.5 whatever the
                // current thread culture uses as its decimal separator.
                item.fX = float.Parse(kColumnItems[1], System.Globalization.CultureInfo.InvariantCulture);
				if ( 2 >= kColumnItems.Length )
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVArcherFormation", currentLine));
				}
                // float.Parse throws FormatException on a cell that is not a number, for example
                // an empty one. The catch then logs the message and stops reading further rows.
                item.fZ = float.Parse(kColumnItems[2], System.Globalization.CultureInfo.InvariantCulture);


                if (m_kItems.ContainsKey(item.id))
                {
                    string errMsg = string.Format("The id {0} is duplicated in CSVArcherFormation, line {1}", item.id, currentLine);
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
            Debug.LogError("CSVArcherFormation load failed");
            Debug.LogError(ex.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Always runs after the try, so the asset is released and _asset is null whether or
            // not every row parsed.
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
    /// Returns the second column as parsed. An absent id gives false and 0f, which cannot be told
    /// apart from a stored 0 without the return value.
    /// </summary>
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

    /// <summary>
    /// Same lookup as GetX, reading the third column instead.
    /// </summary>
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
}
