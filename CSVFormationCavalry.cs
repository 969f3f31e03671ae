/*
 * Loads a table of formation positions from an encoded text asset into a dictionary keyed by id,
 * and answers lookups by id. IsAssetPreloaded has to run first, because it fetches the asset into
 * the static _asset. The first Instance call then builds the one instance, and its constructor
 * runs InitCSV against that asset. InitCSV flips the characters back, skips three header lines,
 * turns each remaining row into an Item, and then unloads the asset. After that, GetItem and the
 * three Get methods only read m_kItems.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;
using System.Text;

public class CSVFormationCavalry
{
    /// <summary>
    /// One parsed row. The number in each field's comment is the CSV column the field is read from.
    /// </summary>
    public class Item
    {
        //0  #  画阵id
        public int id = new int();
        //1  #  Cavalry兵种单位站位x
        public float fX = new float();
        //2  #  Cavalry兵种单位站位z
        public float fZ = new float();
    }

    private const string ASSET_PATH_NAME = "CSV/" + "CSVFormationCavalry";
    static private CSVFormationCavalry ms_kInstance = null;
    /// <summary>
    /// IsAssetPreloaded sets this and InitCSV consumes it, unloading it and resetting it to null,
    /// so a later IsAssetPreloaded call fetches the asset again.
    /// </summary>
    static AssetResource _asset;
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>( );
    private CSVFormationCavalry()
    {
        InitCSV();
    }
    /// <summary>
    /// Creates the instance on the first call. Later calls return the same object and never parse
    /// the table again.
    /// </summary>
    static public CSVFormationCavalry Instance()
    {
        if (ms_kInstance == null)
            ms_kInstance = new CSVFormationCavalry();
	
        return ms_kInstance;
    }

    static public bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                UnityEngine.Debug.LogError("CSVFormationCavalry file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        // True only when the asset was found and reports itself loaded. A missing asset logs an
        // error and gives false.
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
            UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVFormationCavalry");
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
        char[] bytes = Encoding.UTF8.GetChars(text.bytes);
        int i = 0;
        for (i = 0; i < bytes.Length; ++i)
        {
            // 0x00 and 0xff are left alone. Every other character has its low eight bits flipped:
            // 0x41 becomes 0xBE and 0xBE becomes 0x41, so running the step twice gives back the
            // input.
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
            // Column count of the names line. Each data row is checked against it, but a mismatch
            // is only logged and the row is still parsed.
            Int32 iColumnNum = splitParams.Length;

            Item kItem;
    
            // Data starts on the fourth line, after the type, key and name lines. This counter is
            // used only in log messages.
            int iTableLine = 4;//line number that has data
            for (strLine = reader.ReadLine(); strLine != null; strLine = reader.ReadLine())
            {
                splitParams = CSVReader.SplitCsvLine(strLine);
                if (splitParams.Length != iColumnNum)
                {
                    UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVFormationCavalry: {1} != {2}", iTableLine, splitParams.Length, iColumnNum));
                }
                kItem = new Item( );
                //id( int )
                if (0 >= splitParams.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVFormationCavalry", iTableLine));
                }
                // Each column check only logs. If a row is too short, the indexing throws, and the
                // catch ends the load while keeping the rows already added.
                kItem.id = System.Convert.ToInt32(splitParams[0]);
                //X( float )
                if (1 >= splitParams.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVFormationCavalry", iTableLine));
                }
                // Invariant culture makes a value such as 1.5 parse the same under any device
                // locale.
                kItem.fX = float.Parse(splitParams[1], System.Globalization.CultureInfo.InvariantCulture);
                //Z( float )
                if (2 >= splitParams.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVFormationCavalry", iTableLine));
                }
                kItem.fZ = float.Parse(splitParams[2], System.Globalization.CultureInfo.InvariantCulture);
                // A repeated id is logged first. Add then throws on it, which ends parsing through
                // the catch.
                if (m_kItems.ContainsKey(kItem.id))
                {
                    UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVFormationCavalry, line {1}", kItem.id, iTableLine));
                }
                m_kItems.Add(kItem.id, kItem);
                ++iTableLine;
            }
            
            reader.Close();
            reader.Dispose();
            
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("CSVFormationCavalry load failed");
            UnityEngine.Debug.LogError(e.Message);
            reader.Close();
            reader.Dispose();
        }
        finally
        {
            // Runs after success and failure alike, so the asset is released once parsing has been
            // tried.
            _asset.Unload();
            _asset = null;
        }
        return;
    }

    /// <summary>
    /// Rows are keyed by id, so when a row exists the value returned equals csvid. An absent id
    /// gives 0 and false.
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
    /// An absent id gives 0 and false, the same as in GetZ.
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
