/*
 * Reads formation x and z positions from an encoded text asset into a dictionary keyed by id, for
 * lookup by id. The order of calls matters. IsAssetPreloaded stores the loaded asset in the static
 * _asset, and only then should Instance be called, since its constructor runs InitCSV on that
 * asset. InitCSV restores the characters, drops three header lines, parses every data row into an
 * Item, and in its finally block unloads the asset and clears _asset. The lookup methods only read
 * m_kItems.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;
using System.Text;

public class CSVFormationSpear
{
    /// <summary>
    /// Holds one table row. Comment numbers give the source column of each field.
    /// </summary>
    public class Item
    {
        //0  #  画阵id
        public int id = new int();
        //1  #  Spear兵种单位站位x
        public float fX = new float();
        //2  #  Spear兵种单位站位z
        public float fZ = new float();
    }

    private const string ASSET_PATH_NAME = "CSV/" + "CSVFormationSpear";
    static private CSVFormationSpear ms_kInstance = null;
    /// <summary>
    /// Shared between IsAssetPreloaded, which fills it, and InitCSV, which unloads it and sets it
    /// to null once parsing is over.
    /// </summary>
    static AssetResource _asset;
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>( );
    private CSVFormationSpear()
    {
        InitCSV();
    }
    /// <summary>
    /// The table is parsed once, on the first call. Every later call returns the cached instance.
    /// </summary>
    static public CSVFormationSpear Instance()
    {
        if (ms_kInstance == null)
            ms_kInstance = new CSVFormationSpear();
	
        return ms_kInstance;
    }

    static public bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                UnityEngine.Debug.LogError("CSVFormationSpear file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        // False when the asset could not be found, which is also logged, or when it exists but is
        // not yet loaded.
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

    void InitCSV()
    {
        if (_asset == null)
        {
            UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVFormationSpear");
        }
        if (true != _asset.IsLoaded)
        {
            UnityEngine.Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }
        var text = _asset.Asset as TextAsset;
        if (text == null)
        {
            return;
        }
        // The asset's bytes are decoded as UTF-8 characters, transformed, and then re-encoded
        // before the reader sees them.
        char[] bytes = Encoding.UTF8.GetChars(text.bytes);
        int i = 0;
        for (i = 0; i < bytes.Length; ++i)
        {
            // Characters equal to 0x00 or 0xff stay unchanged. Others are XORed with 0xff, so 0x30
            // becomes 0xCF, and 0xCF turns back into 0x30.
            if (bytes[i] == 0xff || bytes[i] == 0x00)
                continue;
            bytes[i] = (char)((int)bytes[i] ^ 0xff);
        }
        string strContent = new string(bytes);
        byte[] byteContent = Encoding.UTF8.GetBytes(strContent);
        MemoryStream textStream = new MemoryStream(byteContent);

        StreamReader reader = null;
        try
        {
            reader = new StreamReader(textStream, Encoding.UTF8);
            
            //#  type
            reader.ReadLine();
            //#  key
            reader.ReadLine();
            //ColumNames
            string strLine = reader.ReadLine();
            
            //need not to parse
            string[] splitParams = CSVReader.SplitCsvLine(strLine);
            // Width of the column-name line. Rows of a different width are logged but not skipped.
            Int32 iColumnNum = splitParams.Length;

            Item kItem;
    
            int iTableLine = 4;//line number that has data
            for (strLine = reader.ReadLine(); strLine != null; strLine = reader.ReadLine())
            {
                splitParams = CSVReader.SplitCsvLine(strLine);
                if (splitParams.Length != iColumnNum)
                {
                    UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVFormationSpear: {1} != {2}", iTableLine, splitParams.Length, iColumnNum));
                }
                kItem = new Item( );
                //id( int )
                if (0 >= splitParams.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVFormationSpear", iTableLine));
                }
                // These length checks log without stopping. A short row makes the index throw, and
                // the catch then stops the load with earlier rows kept.
                kItem.id = System.Convert.ToInt32(splitParams[0]);
                //X( float )
                if (1 >= splitParams.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVFormationSpear", iTableLine));
                }
                // Parsing with invariant culture keeps a decimal point such as 2.5 valid whatever
                // the locale.
                kItem.fX = float.Parse(splitParams[1], System.Globalization.CultureInfo.InvariantCulture);
                //Z( float )
                if (2 >= splitParams.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVFormationSpear", iTableLine));
                }
                kItem.fZ = float.Parse(splitParams[2], System.Globalization.CultureInfo.InvariantCulture);
                // A duplicated id is reported here. The following Add throws on it, so the catch
                // ends the load at that row.
                if (m_kItems.ContainsKey(kItem.id))
                {
                    UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVFormationSpear, line {1}", kItem.id, iTableLine));
                }
                m_kItems.Add(kItem.id, kItem);
                ++iTableLine;
            }
            
            reader.Close();
            reader.Dispose();
            
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("CSVFormationSpear load failed");
            UnityEngine.Debug.LogError(e.Message);
            reader.Close();
            reader.Dispose();
        }
        finally
        {
            // Runs whether parsing finished or threw, so the asset is always unloaded and _asset
            // is left null.
            _asset.Unload();
            _asset = null;
        }
        return;
    }

    /// <summary>
    /// When found, the value returned is the row's id, which is csvid itself. Otherwise it gives 0
    /// and false.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        Item I;
        if ((I = GetItem((int)csvid)) == null)
        {
            nValue = 0;
            return false;
        }
        nValue = I.id;
        return true;
    }

    /// <summary>
    /// A missing row gives 0 and false, like GetZ.
    /// </summary>
    public bool GetX(int csvid, out float fValue)
    {
        Item I;
        if ((I = GetItem((int)csvid)) == null)
        {
            fValue = 0;
            return false;
        }
        fValue = I.fX;
        return true;
    }

    public bool GetZ(int csvid, out float fValue)
    {
        Item I;
        if ((I = GetItem((int)csvid)) == null)
        {
            fValue = 0;
            return false;
        }
        fValue = I.fZ;
        return true;
    }
}
