/*
 * Loads a table of rows from an external text asset once, keeps them in a dictionary keyed by the
 * first column, and answers per-field lookups by id. IsAssetPreloaded must run first, because it
 * fills the static _asset that InitCSV reads. Instance() then builds the single object on its
 * first call, and its constructor runs InitCSV. InitCSV reverses a per-character XOR with 0xFF,
 * skips two lines, takes the expected column count from the third line, and turns each later line
 * into an Item. Each Get method goes through GetItem and reports a missing id by returning false.
 */
using System.Text;
using System.IO;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CSVMagicWeapon
{
    /// <summary>
    /// Filled only by InitCSV and keyed by the Item.id parsed from column 0. The dictionary is
    /// public and writable, so any edit by a caller changes what the getters return.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private const string ASSET_PATH_NAME = "CSV/CSVMagicWeapon";
    private static CSVMagicWeapon ms_kInstance;
    /// <summary>
    /// Shared between the static preload check and the instance loader. InitCSV sets it to null in
    /// its finally block once parsing starts, so a later IsAssetPreloaded call loads the asset
    /// again.
    /// </summary>
    private static AssetResource _asset;

    private CSVMagicWeapon()
    {
        InitCSV();
    }
    /// <summary>
    /// Lazy creation with no locking. The first call runs InitCSV, so IsAssetPreloaded should
    /// already have returned true; later calls return the same object and never reload.
    /// </summary>
    public static CSVMagicWeapon Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVMagicWeapon();
        }
        return ms_kInstance;
    }
   
    /// <summary>
    /// Loads only while _asset is null, so repeated calls reuse one AssetResource until InitCSV
    /// releases it. Returns false both when the loader gives null and when the resource exists but
    /// is not yet loaded, so a caller can keep calling until it is ready.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
               Debug.LogError("CSVMagicWeapon file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }

    /// <summary>
    /// Returns null for an absent id rather than throwing; every getter below builds on this.
    /// </summary>
    public Item GetItem(int nIndex)
    {
        Item data = null;
        if (m_kItems.TryGetValue(nIndex, out data))
        {
            return data;
        }
        return null;
    }

    private void InitCSV()
    {
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVMagicWeapon");
        }
        // Returning here leaves _asset set, because the finally block that releases it is only
        // reached from inside the try.
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        var textAsset = _asset.Asset as TextAsset;
        // A non-text asset ends the load with an empty table, and _asset is kept because the try
        // is never entered.
        if (textAsset == null) return;

        // Decoding to chars first means the XOR below works on UTF-16 code units, not on raw
        // bytes.
        var chars = Encoding.UTF8.GetChars(textAsset.bytes);

        for (int i = 0; i < chars.Length; ++i)
        {
            var c = chars[i];
            // 0xFF and NUL pass through unchanged, and every other unit has its low eight bits
            // flipped. For example 'A' (0x41) becomes 0xBE, and a unit above 0xFF such as 0x4E00
            // becomes 0x4EFF.
            if (c == '\xFF' || c == '\0') continue;
            chars[i] = (char)(c ^ '\xFF');
        }

        var unCryptogramStr = new string(chars);

        // The restored text is re-encoded as UTF-8 so a StreamReader can split it into lines.
        var bytes = Encoding.UTF8.GetBytes(unCryptogramStr);

        MemoryStream kStrBuffer = new MemoryStream(bytes);
        StreamReader kReader = null;

        try
        {
            kReader = new StreamReader(kStrBuffer, Encoding.UTF8);

            // The first two lines are discarded; the third line sets how many columns each data
            // row is expected to have.
            kReader.ReadLine();
            kReader.ReadLine();

            string strCols = kReader.ReadLine();
            string[] oSplits = CSVReader.SplitCsvLine(strCols);
            int iColNumNeeded = oSplits.Length;

            string strValue = kReader.ReadLine();
            // Starts at 4 because three lines have already been consumed, so the log messages give
            // the source line number of the row being parsed.
            int iLineNum = 4;
            while (null != strValue)
            {
                oSplits = CSVReader.SplitCsvLine(strValue);
                // A wrong column count is only logged and the row is still parsed. Extra columns
                // are ignored, and a short row stops at its first missing index.
                if (oSplits.Length != iColNumNeeded)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVMagicWeapon: {1} != {2}", iLineNum, oSplits.Length, iColNumNeeded));
                }

                Item kItem = new Item();
                // Each column check logs before the read. If the column is absent, the index that
                // follows throws IndexOutOfRangeException, and the catch ends the load while
                // keeping the rows already added.
                if (0 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVMagicWeapon", iLineNum));
                }

                // Convert.ToInt32 throws FormatException on blank or non-numeric text, which ends
                // the load at this row.
                kItem.id = Convert.ToInt32(oSplits[
                0]);

                if (1 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVMagicWeapon", iLineNum));
                }

                kItem.strName = oSplits[
                1].Trim();

                if (2 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVMagicWeapon", iLineNum));
                }

                kItem.nQuality = Convert.ToInt32(oSplits[
                2]);

                if (3 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVMagicWeapon", iLineNum));
                }

                kItem.nType = Convert.ToInt32(oSplits[
                3]);

                if (4 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVMagicWeapon", iLineNum));
                }

                kItem.nAttrLootID = Convert.ToInt32(oSplits[
                4]);

                if (5 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVMagicWeapon", iLineNum));
                }

                kItem.nAttrMaxLev = Convert.ToInt32(oSplits[
                5]);

                if (6 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVMagicWeapon", iLineNum));
                }

                kItem.nPassiveMaxLev = Convert.ToInt32(oSplits[
                6]);

                if (7 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVMagicWeapon", iLineNum));
                }

                kItem.strSprite = oSplits[
                7].Trim();

                if (8 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVMagicWeapon", iLineNum));
                }

                kItem.strDesc = oSplits[
                8].Trim();

                // The duplicate is logged, then Dictionary.Add throws ArgumentException. The catch
                // stops the load, and the first row with that id stays in the table.
                if (m_kItems.ContainsKey(kItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVMagicWeapon, line {1}", kItem.id, iLineNum));
                }

                m_kItems.Add(kItem.id, kItem);
                // ReadLine returns null at the end of the stream, which ends the loop.
                strValue = kReader.ReadLine();
                iLineNum++;
            }

            kReader.Close();
            kReader.Dispose();
        }
        catch (Exception ex)
        {
            Debug.LogError("CSVMagicWeapon load failed");
            Debug.LogError(ex.Message);
            kReader.Close();
            kReader.Dispose();
        }
        finally
        {
            // Runs after success or after a caught failure. It releases the asset and sets _asset
            // to null, so the next IsAssetPreloaded call starts a fresh load.
            _asset.Unload();
            _asset = null;
        }
    }

   

    /// <summary>
    /// Like every getter below, returns false with a default out value (0 here) for an unknown id,
    /// so a stored 0 and a missing row differ only by the return value. For a known id it returns
    /// csvid itself.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            nValue = 0;
            return false;
        }
        nValue = kItem.id;
        return true;
    }

    /// <summary>
    /// A missing id yields string.Empty, not null.
    /// </summary>
    public bool GetName(int csvid, out string strValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strName;
        return true;
    }

    public bool GetQuality(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            nValue = 0;
            return false;
        }
        nValue = kItem.nQuality;
        return true;
    }

    /// <summary>
    /// This overload takes an int and an out parameter, so it sits beside object.GetType() rather
    /// than replacing it.
    /// </summary>
    public bool GetType(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            nValue = 0;
            return false;
        }
        nValue = kItem.nType;
        return true;
    }

    public bool GetAttrLootID(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            nValue = 0;
            return false;
        }
        nValue = kItem.nAttrLootID;
        return true;
    }

    public bool GetAttrMaxLev(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            nValue = 0;
            return false;
        }
        nValue = kItem.nAttrMaxLev;
        return true;
    }

    public bool GetPassiveMaxLev(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            nValue = 0;
            return false;
        }
        nValue = kItem.nPassiveMaxLev;
        return true;
    }

    public bool GetSprite(int csvid, out string strValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strSprite;
        return true;
    }

    public bool GetDesc(int csvid, out string strValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strDesc;
        return true;
    }
    // <summary>
    /// 单行数据
    /// </summary>
    public class Item
    {
        // 宝物ID
        public int id;
        // 宝物名称
        public string strName;
        // 宝物品级
        public int nQuality;
        // 宝物类型
        public int nType;
        // 宝物强化属性系数表ID
        public int nAttrLootID;
        // 宝物强化属性最大等级
        public int nAttrMaxLev;
        // 宝物被动技能最大等级
        public int nPassiveMaxLev;
        // 宝物图片
        public string strSprite;
        // 宝物描述
        public string strDesc;
    }}
