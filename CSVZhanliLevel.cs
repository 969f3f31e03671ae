/*
 * Reads a fourteen-column CSV text asset into a table of rows keyed by their first column and
 * exposes it through a singleton built on first access. Loading takes two steps in a fixed order:
 * IsAssetPreloaded stores the asset handle in a static field, and the first Instance() call then
 * runs InitCSV through the private constructor. InitCSV undoes a per-character XOR, takes the
 * column count from the third line and converts each later line into an Item, then releases the
 * handle. The getters read single fields by id, returning false with a default value when the id
 * is absent.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class CSVZhanliLevel
{
    /// <summary>
    /// One table row; its fields take columns 0 to 13 in declaration order, with ints, one float
    /// and five trimmed strings.
    /// </summary>
    public class Item
    {
        public int id = 0;
        public int nZhanliLimit = 0;
        public string strTitle;
        public int nAddOrder = 0;
        public int nOrderLimit = 0;
        public int nTroopLimit = 0;
        public int nEquipmentLimit1 = 0;
        public int nEquipmentLimit2 = 0;
        public int nEquipmentLimit3 = 0;
        public float fRestore;
        public string strTitleText;
        public string strTitleNumber;
        public string strCityText;
        public string strCityNumber;

        public Item() // 构造一个默认的Item。
        {
        }
    }
    
    private const string ASSET_PATH_NAME = "CSV/CSVZhanliLevel";
    /// <summary>
    /// Holds the handle only between preloading and the end of InitCSV, which clears it.
    /// </summary>
    private static AssetResource _asset;
    /// <summary>
    /// Filled in file order; it contains only the rows parsed before any exception stopped InitCSV.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    private static CSVZhanliLevel ms_kInstance = null;
    
    private CSVZhanliLevel()
    {
        InitCSV();
    }
    
    /// <summary>
    /// Returns the cached instance, so a table left empty by an unloaded asset stays empty for the
    /// process.
    /// </summary>
    public static CSVZhanliLevel Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVZhanliLevel();
        }
        
        return ms_kInstance;
    }

    /// <summary>
    /// Asks the loader only while the static handle is null; repeated calls then just report
    /// IsLoaded on the stored handle.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVZhanliLevel file is missing, since it is null when IsAssetPreloaded! ");                
            }
        }

        return _asset != null && _asset.IsLoaded;
    }
    
    /// <summary>
    /// TryGetValue keeps a miss from throwing; the result is null in that case.
    /// </summary>
    public Item GetItem(int nIndex)
    {
        Item kItem;
        if (m_kItems.TryGetValue(nIndex, out kItem))
        {
            return kItem;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Leaves the table empty and the handle untouched when the asset is missing, not loaded yet,
    /// or not a TextAsset.
    /// </summary>
    private void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVZhanliLevel");
            return;
        }
        if (_asset.IsLoaded == false)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        TextAsset txt = _asset.Asset as TextAsset;
        if (txt == null)
        {
            return;
        }

        // Every decoded char except 0x00 and 0xFF has its low eight bits flipped; 0x31 turns into
        // 0xCE, while 0x00 and 0xFF pass through unchanged.
        char[] chDataArr = System.Text.Encoding.UTF8.GetChars(txt.bytes);
        for (int i = 0; i < chDataArr.Length; ++i)
        {
            if (chDataArr[i] == 0xFF || chDataArr[i] == 0x00)
            {
                continue;
            }
            chDataArr[i] = (char)(chDataArr[i] ^ 0xFF);
        }
        string strData = new string(chDataArr);
        // Converting back to UTF-8 bytes lets the MemoryStream feed a StreamReader.
        var buffer = System.Text.Encoding.UTF8.GetBytes(strData);
        var stream = new MemoryStream(buffer);
        StreamReader sr = null;
        try
        {
            sr = new StreamReader(stream, System.Text.Encoding.UTF8);
            
            // The first two lines carry no data; the third line's field count sets how many
            // columns each row should have.
            sr.ReadLine();
            sr.ReadLine();    // 去掉前两行。
            string strLine = sr.ReadLine();            // 第三行字段名。
            string [] strFieldArr = CSVReader.SplitCsvLine(strLine);
            int nNumOfFieldName = strFieldArr.Length;
                        
            strLine = sr.ReadLine();
            int nLineIndex = 4;
            while (strLine != null)
            {
                strFieldArr = CSVReader.SplitCsvLine(strLine);
                // A row with a different column count is logged but still parsed as far as its
                // columns reach.
                if( strFieldArr.Length != nNumOfFieldName)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVZhanliLevel: {1} != {2}", nLineIndex, strFieldArr.Length, nNumOfFieldName));
                }
                
                Item kItem = new Item();
                // Each guard logs a short row before the index; the index then throws, and the
                // catch stops all further rows.
                if( 0 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVZhanliLevel", nLineIndex));
                }
                // The id column must hold an integer; "7" gives 7, while empty text throws
                // FormatException.
                kItem.id = System.Convert.ToInt32(strFieldArr[0]);
                if( 1 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVZhanliLevel", nLineIndex));
                }
                kItem.nZhanliLimit = System.Convert.ToInt32(strFieldArr[1]);
                if( 2 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVZhanliLevel", nLineIndex));
                }
                // Text columns are trimmed, so " Title " is stored as "Title".
                kItem.strTitle = strFieldArr[2].Trim();
                if( 3 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVZhanliLevel", nLineIndex));
                }
                kItem.nAddOrder = System.Convert.ToInt32(strFieldArr[3]);
                if( 4 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVZhanliLevel", nLineIndex));
                }
                kItem.nOrderLimit = System.Convert.ToInt32(strFieldArr[4]);
                if( 5 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVZhanliLevel", nLineIndex));
                }
                kItem.nTroopLimit = System.Convert.ToInt32(strFieldArr[5]);
                if( 6 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVZhanliLevel", nLineIndex));
                }
                // The three equipment limits come from columns 6, 7 and 8 in that order.
                kItem.nEquipmentLimit1 = System.Convert.ToInt32(strFieldArr[6]);
                if( 7 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVZhanliLevel", nLineIndex));
                }
                kItem.nEquipmentLimit2 = System.Convert.ToInt32(strFieldArr[7]);
                if( 8 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVZhanliLevel", nLineIndex));
                }
                kItem.nEquipmentLimit3 = System.Convert.ToInt32(strFieldArr[8]);
                if( 9 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVZhanliLevel", nLineIndex));
                }
                // float.Parse reads the number using the invariant culture's decimal separator.
                kItem.fRestore = float.Parse(strFieldArr[9], System.Globalization.CultureInfo.InvariantCulture);
                if( 10 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVZhanliLevel", nLineIndex));
                }
                // The last four columns, 10 to 13, are kept as trimmed strings even when they look
                // numeric.
                kItem.strTitleText = strFieldArr[10].Trim();
                if( 11 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVZhanliLevel", nLineIndex));
                }
                kItem.strTitleNumber = strFieldArr[11].Trim();
                if( 12 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVZhanliLevel", nLineIndex));
                }
                kItem.strCityText = strFieldArr[12].Trim();
                if( 13 >= strFieldArr.Length)
                {
                    Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVZhanliLevel", nLineIndex));
                }
                kItem.strCityNumber = strFieldArr[13].Trim();
                // The log names the duplicate id, then Add throws ArgumentException, ending the
                // load with the earlier row kept.
                if (m_kItems.ContainsKey(kItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVZhanliLevel, line {1}", kItem.id, nLineIndex));
                }
                m_kItems.Add(kItem.id, kItem);
                
                // The loop ends when ReadLine returns null at end of stream.
                strLine = sr.ReadLine();
                ++nLineIndex;
            }
            sr.Close();
            sr.Dispose();
        }
        catch (System.Exception ex)
        {
            Debug.LogError("CSVZhanliLevel load failed");
            Debug.LogError(ex.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // The asset is unloaded whether the parse finished or threw, so InitCSV cannot run
            // again on the same handle.
            _asset.Unload();
            _asset = null;
        }
    }
    /// <summary>
    /// Gives back the stored id, the same value as csvid after a successful lookup.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        else
        {
            nValue = item.id;
            return true;
        }
    }
    /// <summary>
    /// Out value 0 with false for an unknown id, so a real 0 limit is told apart only by the return
    /// value.
    /// </summary>
    public bool GetZhanliLimit(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        else
        {
            nValue = item.nZhanliLimit;
            return true;
        }
    }
    /// <summary>
    /// A missing row gives string.Empty and false.
    /// </summary>
    public bool GetTitle(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        else
        {
            strValue = item.strTitle;
            return true;
        }
    }
    public bool GetAddOrder(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        else
        {
            nValue = item.nAddOrder;
            return true;
        }
    }
    public bool GetOrderLimit(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        else
        {
            nValue = item.nOrderLimit;
            return true;
        }
    }
    public bool GetTroopLimit(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        else
        {
            nValue = item.nTroopLimit;
            return true;
        }
    }
    public bool GetEquipmentLimit1(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        else
        {
            nValue = item.nEquipmentLimit1;
            return true;
        }
    }
    public bool GetEquipmentLimit2(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        else
        {
            nValue = item.nEquipmentLimit2;
            return true;
        }
    }
    public bool GetEquipmentLimit3(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        else
        {
            nValue = item.nEquipmentLimit3;
            return true;
        }
    }
    /// <summary>
    /// The value was read with invariant-culture parsing, so "0.5" yields 0.5f whatever the device
    /// locale.
    /// </summary>
    public bool GetRestore(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0f;
            return false;
        }
        else
        {
            fValue = item.fRestore;
            return true;
        }
    }
    /// <summary>
    /// Returns the trimmed column-10 text of the row.
    /// </summary>
    public bool GetTitleText(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        else
        {
            strValue = item.strTitleText;
            return true;
        }
    }
    public bool GetTitleNumber(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        else
        {
            strValue = item.strTitleNumber;
            return true;
        }
    }
    public bool GetCityText(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        else
        {
            strValue = item.strCityText;
            return true;
        }
    }
    /// <summary>
    /// Reads column 13, the last column of the table.
    /// </summary>
    public bool GetCityNumber(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        else
        {
            strValue = item.strCityNumber;
            return true;
        }
    }
}
