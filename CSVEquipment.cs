/*
 * Loads one table of rows from an external text asset into memory and answers lookups by the
 * integer in each row's first column. The data must be loaded before first use: IsAssetPreloaded()
 * loads and caches the asset in a static field, then the first call to Instance() builds the
 * single object, whose constructor runs InitCSV(). InitCSV() transforms the asset's bytes, skips
 * three header lines, splits each remaining line into 37 columns and stores one Item per line in
 * m_kItems. It then unloads and clears the cached asset. The GetXxx methods all share one pattern:
 * look up the row, copy one field into the out parameter, and report whether the row exists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System.IO;

///
///CSVEquipment
///XXX auto generate, do not modify
///
public class CSVEquipment
{
    /// <summary>
    /// Key passed to AssetLoader.TryLoadExternalAsset in IsAssetPreloaded to find the table's text
    /// asset.
    /// </summary>
    private const string ASSET_PATH_NAME = "CSV/CSVEquipment";
    /// <summary>
    /// Created on the first Instance() call and kept for the life of the program, even if loading
    /// produced no rows.
    /// </summary>
    private static CSVEquipment ms_kInstance = null;
    /// <summary>
    /// Shared by IsAssetPreloaded, which fills it, and InitCSV, which reads it and then, in its
    /// finally block, unloads it and sets it back to null.
    /// </summary>
    private static AssetResource _asset = null;
    /// <summary>
    /// One parsed data line; the fields are filled from columns 0 to 36 in declaration order,
    /// integers through Convert.ToInt32 and strings trimmed of surrounding whitespace.
    /// </summary>
    public class Item
    {
        ///
        ///id
        ///
        public int id;
    
        /// <summary>
        /// Column 1; every string field below is trimmed, so a cell holding only spaces becomes an
        /// empty string.
        /// </summary>
        public string strName;
    
        public int nStar;
    
        public int nMaxStar;
    
        public int nBaseTypeID;
    
        public int nEffectID;
    
        public int nLimitCount;
    
        public int nNextId;
    
        public string strIcon;
    
        public string strScale;
    
        public string strTotalDes;
    
        public string strOpenCondition;
    
        /// <summary>
        /// Columns 12 to 17 alternate an integer type and a string parameter: type 1 in column 12,
        /// its parameter in 13, and so on up to type 3 in column 16.
        /// </summary>
        public int nAttrType1;
    
        public string strAttrParam1;
    
        public int nAttrType2;
    
        public string strAttrParam2;
    
        public int nAttrType3;
    
        public string strAttrParam3;
    
        /// <summary>
        /// Columns 18 to 26 hold three strings per attribute group, so strLevelUPParamG_K comes
        /// from column 18 + 3*(G-1) + K; for example, 2_1 reads column 22.
        /// </summary>
        public string strLevelUPParam1_0;
    
        public string strLevelUPParam1_1;
    
        public string strLevelUPParam1_2;
    
        public string strLevelUPParam2_0;
    
        public string strLevelUPParam2_1;
    
        public string strLevelUPParam2_2;
    
        public string strLevelUPParam3_0;
    
        public string strLevelUPParam3_1;
    
        public string strLevelUPParam3_2;
    
        /// <summary>
        /// Columns 27 to 35 follow the same layout as the LevelUP fields, shifted by 9:
        /// strAttrDesParam3_2 reads column 27 + 6 + 2 = 35.
        /// </summary>
        public string strAttrDesParam1_0;
    
        public string strAttrDesParam1_1;
    
        public string strAttrDesParam1_2;
    
        public string strAttrDesParam2_0;
    
        public string strAttrDesParam2_1;
    
        public string strAttrDesParam2_2;
    
        public string strAttrDesParam3_0;
    
        public string strAttrDesParam3_1;
    
        public string strAttrDesParam3_2;
    
        public string strAdvStarDesc;
    }
    /// <summary>
    /// Keyed by the value of column 0; InitCSV fills it during construction only, and because it is
    /// public, callers can also read or change it directly.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    /// <summary>
    /// Private, so the only way to build the table is Instance(); the table is loaded here, once,
    /// with no later reload.
    /// </summary>
    private CSVEquipment()
    {
        InitCSV();
    }
    /// <summary>
    /// Lazy creation with no retry: if InitCSV found no asset, the instance still exists with an
    /// empty dictionary, and later calls return that same empty table.
    /// </summary>
    public static CSVEquipment Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVEquipment();
        }
        return ms_kInstance;
    }
    /// <summary>
    /// Must be called, and must return true, before the first Instance() call, because InitCSV
    /// reads the asset cached here and logs an error if it is absent or not loaded.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            // Only tried while nothing is cached, so a failed load is retried and logged again on
            // every call until it succeeds.
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError(@"CSVEquipment file is missing, since it is null when IsAssetPreloaded! ");
            }
        }

        // True only when an asset exists and reports IsLoaded; a cached asset that is still
        // loading gives false without a new load attempt.
        return _asset != null && _asset.IsLoaded;
    }
    /// <summary>
    /// Returns null for an unknown id; each public getter below relies on this null to set its
    /// default out value.
    /// </summary>
    public Item GetItem(int nIndex)
    {
        Item info = null;
        if (m_kItems.TryGetValue(nIndex, out info))
        {
            return info;
        }
    
        return null;
    }
    /// <summary>
    /// Fills m_kItems from the cached asset; the order of steps below matters, because the header
    /// lines must be consumed before the column count is taken and data rows are parsed.
    /// </summary>
    private void InitCSV()
    {
        // This and the next two early returns come before the try block, so the finally block does
        // not run and the asset is left cached and not unloaded.
        if(_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVEquipment");
            return;
        }

        if (_asset.IsLoaded == false)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // An asset of any other type gives null here, and the method returns silently with no rows
        // and no log.
        TextAsset txtAsset = _asset.Asset as TextAsset;
        if (txtAsset == null)
        {
            return;
        }

        // The bytes are first decoded as UTF-8 into chars, so each transform below works on a
        // UTF-16 char rather than on a raw byte.
        char[] efs = Encoding.UTF8.GetChars(txtAsset.bytes);
        for (int i = 0; i < efs.Length; i++)
        {
            // Chars equal to 0x00 or 0xFF are kept as they are; every other char is changed.
            if (efs[i] == 0xff || efs[i] == 0x0)
            {
                continue;
            }
            // XOR with 0xFF flips only the low eight bits of the char, so the high byte stays; for
            // example, 0x0141 becomes 0x01BE, and applying the same step again restores 0x0141.
            efs[i] ^= (char)0xff;
        }
        string strFileContent = new string(efs);
        // The transformed text is encoded back to UTF-8 and wrapped in a stream so StreamReader
        // can split it into lines.
        byte[] bytesNew = Encoding.UTF8.GetBytes(strFileContent);
        var stream = new MemoryStream(bytesNew);
        StreamReader sr = null;
        try
        {
            sr = new StreamReader(stream, Encoding.UTF8);
        // The value of the first two lines is discarded; only the third line is kept for the split
        // below.
        string line = sr.ReadLine();//前三行是配置说明  无用数据
        line = sr.ReadLine();
        line = sr.ReadLine();

        //第一行字段数量  
        string[] strLineSplit = CSVReader.SplitCsvLine(line);
        // The number of cells in the third line is the expected width that each data row is
        // compared against.
        int filedNum = strLineSplit.Length;

        //读真正的数据  
        line = sr.ReadLine();
        int readLine = 4;
        while (line != null)
        {
            //得到真正的每行字段数量  
            strLineSplit = CSVReader.SplitCsvLine(line);
            // A width mismatch is only logged; the row is still parsed, so a shorter row fails at
            // its first missing index further down.
            if (strLineSplit.Length != filedNum)
            {
                Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVEquipment: {1} != {2}", readLine, strLineSplit.Length ,filedNum));
            }

            Item item = new Item();
            // Each of these range checks only logs; the index access that follows still runs, and
            // a missing column throws IndexOutOfRangeException, which goes to the catch block and
            // stops the load.
            if (0 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 1 in Line " + readLine + " CSVEquipment");
            }
            // Column 0 becomes the dictionary key; text that is not an integer makes
            // Convert.ToInt32 throw FormatException, which also ends the load in the catch block.
            item.id = Convert.ToInt32(strLineSplit[0]);
            if (1 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 2 in Line " + readLine + " CSVEquipment");
            }
            // Strings are trimmed, but the integer columns are passed to Convert.ToInt32 without
            // Trim, which already accepts leading and trailing whitespace.
            item.strName = strLineSplit[1].Trim();
            if (2 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 3 in Line " + readLine + " CSVEquipment");
            }
            item.nStar = Convert.ToInt32(strLineSplit[2]);
            if (3 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 4 in Line " + readLine + " CSVEquipment");
            }
            item.nMaxStar = Convert.ToInt32(strLineSplit[3]);
            if (4 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 5 in Line " + readLine + " CSVEquipment");
            }
            item.nBaseTypeID = Convert.ToInt32(strLineSplit[4]);
            if (5 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 6 in Line " + readLine + " CSVEquipment");
            }
            item.nEffectID = Convert.ToInt32(strLineSplit[5]);
            if (6 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 7 in Line " + readLine + " CSVEquipment");
            }
            item.nLimitCount = Convert.ToInt32(strLineSplit[6]);
            if (7 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 8 in Line " + readLine + " CSVEquipment");
            }
            item.nNextId = Convert.ToInt32(strLineSplit[7]);
            if (8 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 9 in Line " + readLine + " CSVEquipment");
            }
            item.strIcon = strLineSplit[8].Trim();
            if (9 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 10 in Line " + readLine + " CSVEquipment");
            }
            item.strScale = strLineSplit[9].Trim();
            if (10 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 11 in Line " + readLine + " CSVEquipment");
            }
            item.strTotalDes = strLineSplit[10].Trim();
            
            if (11 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 12 in Line " + readLine + " CSVEquipment");
            }
            item.strOpenCondition = strLineSplit[11].Trim();
            if (12 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 13 in Line " + readLine + " CSVEquipment");
            }
            item.nAttrType1 = Convert.ToInt32(strLineSplit[12]);
            if (13 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 14 in Line " + readLine + " CSVEquipment");
            }
            item.strAttrParam1 = strLineSplit[13].Trim();
            if (14 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 15 in Line " + readLine + " CSVEquipment");
            }
            item.nAttrType2 = Convert.ToInt32(strLineSplit[14]);
            if (15 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 16 in Line " + readLine + " CSVEquipment");
            }
            item.strAttrParam2 = strLineSplit[15].Trim();
            if (16 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 17 in Line " + readLine + " CSVEquipment");
            }
            item.nAttrType3 = Convert.ToInt32(strLineSplit[16]);
            if (17 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 18 in Line " + readLine + " CSVEquipment");
            }
            item.strAttrParam3 = strLineSplit[17].Trim();
            if (18 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 19 in Line " + readLine + " CSVEquipment");
            }
            item.strLevelUPParam1_0 = strLineSplit[18].Trim();
            if (19 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 20 in Line " + readLine + " CSVEquipment");
            }
            item.strLevelUPParam1_1 = strLineSplit[19].Trim();
            if (20 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 21 in Line " + readLine + " CSVEquipment");
            }
            item.strLevelUPParam1_2 = strLineSplit[20].Trim();
            if (21 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 22 in Line " + readLine + " CSVEquipment");
            }
            item.strLevelUPParam2_0 = strLineSplit[21].Trim();
            if (22 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 23 in Line " + readLine + " CSVEquipment");
            }
            item.strLevelUPParam2_1 = strLineSplit[22].Trim();
            if (23 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 24 in Line " + readLine + " CSVEquipment");
            }
            item.strLevelUPParam2_2 = strLineSplit[23].Trim();
            if (24 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 25 in Line " + readLine + " CSVEquipment");
            }
            item.strLevelUPParam3_0 = strLineSplit[24].Trim();
            if (25 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 26 in Line " + readLine + " CSVEquipment");
            }
            item.strLevelUPParam3_1 = strLineSplit[25].Trim();
            if (26 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 27 in Line " + readLine + " CSVEquipment");
            }
            item.strLevelUPParam3_2 = strLineSplit[26].Trim();
            if (27 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 28 in Line " + readLine + " CSVEquipment");
            }
            item.strAttrDesParam1_0 = strLineSplit[27].Trim();
            if (28 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 29 in Line " + readLine + " CSVEquipment");
            }
            item.strAttrDesParam1_1 = strLineSplit[28].Trim();
            if (29 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 30 in Line " + readLine + " CSVEquipment");
            }
            item.strAttrDesParam1_2 = strLineSplit[29].Trim();
            if (30 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 31 in Line " + readLine + " CSVEquipment");
            }
            item.strAttrDesParam2_0 = strLineSplit[30].Trim();
            if (31 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 32 in Line " + readLine + " CSVEquipment");
            }
            item.strAttrDesParam2_1 = strLineSplit[31].Trim();
            if (32 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 33 in Line " + readLine + " CSVEquipment");
            }
            item.strAttrDesParam2_2 = strLineSplit[32].Trim();
            if (33 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 34 in Line " + readLine + " CSVEquipment");
            }
            item.strAttrDesParam3_0 = strLineSplit[33].Trim();
            if (34 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 35 in Line " + readLine + " CSVEquipment");
            }
            item.strAttrDesParam3_1 = strLineSplit[34].Trim();
            if (35 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 36 in Line " + readLine + " CSVEquipment");
            }
            item.strAttrDesParam3_2 = strLineSplit[35].Trim();
            if (36 >= strLineSplit.Length)
            {
                Debug.LogError("Column is less than 37 in Line " + readLine + " CSVEquipment");
            }
            item.strAdvStarDesc = strLineSplit[36].Trim();
         
            // A repeated id is logged first, but Dictionary.Add then throws ArgumentException, so
            // the load stops here, with only the earlier rows kept.
            if (m_kItems.ContainsKey(item.id))
            {
                Debug.LogError(string.Format("The id {0} is duplicated in CSVEquipment, line {1}", item.id, readLine));
            }
            // Rows are added as they are parsed, so when a later row fails, the rows added before
            // it stay in m_kItems.
            m_kItems.Add(item.id, item);

            line = sr.ReadLine();
            // Advanced after reading the next line, so it always matches the line number of the
            // row in strLineSplit on the next pass.
            readLine++;
        }
        // Reached only when every line parsed; on failure the catch block below closes the reader
        // instead.
        sr.Close();
        sr.Dispose();
        }
        catch (Exception e)
        {
            // After any exception, the two messages are logged and the table keeps whatever rows
            // were added before the failure.
            Debug.LogError("CSVEquipment load failed");
            Debug.LogError(e.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Runs after success or failure of the try block, so a second load needs
            // IsAssetPreloaded() again; but since the instance is never rebuilt, InitCSV does not
            // run again.
            _asset.Unload();
            _asset = null;
        }
    }


    
    /// <summary>
    /// Returns the id itself: since the dictionary key equals item.id, a hit always gives nValue
    /// equal to csvid, so this mainly reports whether the row exists.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kData.id;
        return true;
    }
    
    
    /// <summary>
    /// String getters return string.Empty both for a missing row and for an empty cell, so only the
    /// bool tells the two apart.
    /// </summary>
    public bool GetName(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = kData.strName;

        return true;
    }
    /// <summary>
    /// Integer getters set nValue to 0 when the id is absent, and a row can also hold 0, so check
    /// the returned bool rather than the value.
    /// </summary>
    public bool GetStar(int csvid, out int nValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kData.nStar;
        return true;
    }
    public bool GetMaxStar(int csvid, out int nValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kData.nMaxStar;
        return true;
    }
    public bool GetBaseTypeID(int csvid, out int nValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kData.nBaseTypeID;
        return true;
    }
    public bool GetEffectID(int csvid, out int nValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kData.nEffectID;
        return true;
    }
    public bool GetLimitCount(int csvid, out int nValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kData.nLimitCount;
        return true;
    }
    /// <summary>
    /// Reads column 7 as an integer; the value is not checked against m_kItems, so it may name an
    /// id that has no row.
    /// </summary>
    public bool GetNextId(int csvid, out int nValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kData.nNextId;
        return true;
    }
    public bool GetIcon(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strIcon;
        return true;
    }
    public bool GetScale(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strScale;
        return true;
    }
    public bool GetTotalDes(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = kData.strTotalDes;

        return true;
    }
    public bool GetOpenCondition(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strOpenCondition;
        return true;
    }
    /// <summary>
    /// Paired with GetAttrParam1 below: the type comes from column 12 and its parameter string from
    /// column 13 of the same row.
    /// </summary>
    public bool GetAttrType1(int csvid, out int nValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kData.nAttrType1;
        return true;
    }
    public bool GetAttrParam1(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strAttrParam1;
        return true;
    }
    public bool GetAttrType2(int csvid, out int nValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kData.nAttrType2;
        return true;
    }
    public bool GetAttrParam2(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strAttrParam2;
        return true;
    }
    public bool GetAttrType3(int csvid, out int nValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kData.nAttrType3;
        return true;
    }
    public bool GetAttrParam3(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strAttrParam3;
        return true;
    }
    /// <summary>
    /// The nine LevelUP getters follow the same pattern, each reading the single trimmed cell
    /// mapped in the Item layout, from column 18 to column 26.
    /// </summary>
    public bool GetLevelUPParam1_0(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strLevelUPParam1_0;
        return true;
    }
    public bool GetLevelUPParam1_1(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strLevelUPParam1_1;
        return true;
    }
    public bool GetLevelUPParam1_2(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strLevelUPParam1_2;
        return true;
    }
    public bool GetLevelUPParam2_0(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strLevelUPParam2_0;
        return true;
    }
    public bool GetLevelUPParam2_1(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strLevelUPParam2_1;
        return true;
    }
    public bool GetLevelUPParam2_2(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strLevelUPParam2_2;
        return true;
    }
    public bool GetLevelUPParam3_0(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strLevelUPParam3_0;
        return true;
    }
    public bool GetLevelUPParam3_1(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strLevelUPParam3_1;
        return true;
    }
    public bool GetLevelUPParam3_2(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strLevelUPParam3_2;
        return true;
    }
    /// <summary>
    /// The nine AttrDes getters read columns 27 to 35, one trimmed cell each, with string.Empty and
    /// false for an unknown id.
    /// </summary>
    public bool GetAttrDesParam1_0(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strAttrDesParam1_0;
        return true;
    }
    public bool GetAttrDesParam1_1(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strAttrDesParam1_1;
        return true;
    }
    public bool GetAttrDesParam1_2(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strAttrDesParam1_2;
        return true;
    }
    public bool GetAttrDesParam2_0(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strAttrDesParam2_0;
        return true;
    }
    public bool GetAttrDesParam2_1(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strAttrDesParam2_1;
        return true;
    }
    public bool GetAttrDesParam2_2(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strAttrDesParam2_2;
        return true;
    }
    public bool GetAttrDesParam3_0(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strAttrDesParam3_0;
        return true;
    }
    public bool GetAttrDesParam3_1(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strAttrDesParam3_1;
        return true;
    }
    public bool GetAttrDesParam3_2(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strAttrDesParam3_2;
        return true;
    }
    /// <summary>
    /// Reads column 36, the last column that InitCSV parses; any extra cells beyond it are split
    /// but ignored.
    /// </summary>
    public bool GetAdvStarDesc(int csvid, out string strValue)
    {
        Item kData = GetItem(csvid);
        if (kData == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kData.strAdvStarDesc;
        return true;
    }
}
