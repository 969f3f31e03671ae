/*
 * Follows the same load-once pattern for a second table. IsAssetPreloaded stores the asset,
 * Instance() creates the object whose constructor parses it, and the getters read fields of the
 * Item stored under a given id. Each data line holds six columns: an int id, a trimmed string and
 * four ints, all placed in one Item.
 */
using System.Text;
using System.IO;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CSVMagicWeaponAttr
{
    /// <summary>
    /// Keyed by the column-0 id. strBaseAttr is stored as trimmed text and is not split any further
    /// here.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private const string ASSET_PATH_NAME = "CSV/CSVMagicWeaponAttr";
    private static CSVMagicWeaponAttr ms_kInstance;
    /// <summary>
    /// Set by IsAssetPreloaded, then used and cleared by InitCSV; the first Instance() call depends
    /// on it already being loaded.
    /// </summary>
    private static AssetResource _asset;

    private CSVMagicWeaponAttr()
    {
        InitCSV();
    }
    /// <summary>
    /// The object is built once. A later IsAssetPreloaded call reloads the asset, but nothing
    /// parses it again, because InitCSV runs only from the constructor.
    /// </summary>
    public static CSVMagicWeaponAttr Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVMagicWeaponAttr();
        }
        return ms_kInstance;
    }
   
    /// <summary>
    /// True only when a resource exists and reports IsLoaded. A null result is logged, and since
    /// _asset stays null the next call tries again.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
               Debug.LogError("CSVMagicWeaponAttr file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }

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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVMagicWeaponAttr");
        }
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        var textAsset = _asset.Asset as TextAsset;
        if (textAsset == null) return;

        var chars = Encoding.UTF8.GetChars(textAsset.bytes);

        for (int i = 0; i < chars.Length; ++i)
        {
            var c = chars[i];
            if (c == '\xFF' || c == '\0') continue;
            // Applying the XOR twice gives back the original unit: 0x31 becomes 0xCE, and 0xCE
            // becomes 0x31. Units equal to 0xFF or 0 are skipped, so they are the same before and
            // after.
            chars[i] = (char)(c ^ '\xFF');
        }

        var unCryptogramStr = new string(chars);

        var bytes = Encoding.UTF8.GetBytes(unCryptogramStr);

        MemoryStream kStrBuffer = new MemoryStream(bytes);
        StreamReader kReader = null;

        try
        {
            kReader = new StreamReader(kStrBuffer, Encoding.UTF8);

            // Two leading lines are dropped. Line three is split only to count its columns, and
            // its text is not kept.
            kReader.ReadLine();
            kReader.ReadLine();

            string strCols = kReader.ReadLine();
            string[] oSplits = CSVReader.SplitCsvLine(strCols);
            int iColNumNeeded = oSplits.Length;

            string strValue = kReader.ReadLine();
            // Data rows are numbered from 4 to match their position after the three header lines.
            int iLineNum = 4;
            while (null != strValue)
            {
                oSplits = CSVReader.SplitCsvLine(strValue);
                // A mismatch is logged, and parsing goes on with the row as split.
                if (oSplits.Length != iColNumNeeded)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVMagicWeaponAttr: {1} != {2}", iLineNum, oSplits.Length, iColNumNeeded));
                }

                Item kItem = new Item();
                if (0 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVMagicWeaponAttr", iLineNum));
                }

                kItem.id = Convert.ToInt32(oSplits[
0]);

                if (1 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVMagicWeaponAttr", iLineNum));
                }

                // Kept as trimmed raw text; any inner structure is left to whoever reads this
                // field.
                kItem.strBaseAttr = oSplits[
1].Trim();

                if (2 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVMagicWeaponAttr", iLineNum));
                }

                // Integer columns go through Convert.ToInt32, so a blank or non-numeric cell
                // throws and ends the load with earlier rows kept.
                kItem.nUltraAttrBag = Convert.ToInt32(oSplits[
2]);

                if (3 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVMagicWeaponAttr", iLineNum));
                }

                kItem.nUltraCount = Convert.ToInt32(oSplits[
3]);

                if (4 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVMagicWeaponAttr", iLineNum));
                }

                kItem.nInitAttrExp = Convert.ToInt32(oSplits[
4]);

                if (5 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVMagicWeaponAttr", iLineNum));
                }

                kItem.nInitSkillExp = Convert.ToInt32(oSplits[
5]);

                // A repeated id is logged, and then Add throws, so loading stops at that row.
                if (m_kItems.ContainsKey(kItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVMagicWeaponAttr, line {1}", kItem.id, iLineNum));
                }

                m_kItems.Add(kItem.id, kItem);
                strValue = kReader.ReadLine();
                iLineNum++;
            }

            kReader.Close();
            kReader.Dispose();
        }
        catch (Exception ex)
        {
            Debug.LogError("CSVMagicWeaponAttr load failed");
            Debug.LogError(ex.Message);
            kReader.Close();
            kReader.Dispose();
        }
        finally
        {
            // Whether the loop finishes or throws, this releases the asset and clears _asset for
            // the next preload.
            _asset.Unload();
            _asset = null;
        }
    }

   

    /// <summary>
    /// Returns csvid itself when present. The getters differ only in which field they copy; each
    /// gives 0 or string.Empty, with false, for an absent id.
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
    /// Example: an id not in the table gives strValue = string.Empty and a return of false.
    /// </summary>
    public bool GetBaseAttr(int csvid, out string strValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strBaseAttr;
        return true;
    }

    public bool GetUltraAttrBag(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            nValue = 0;
            return false;
        }
        nValue = kItem.nUltraAttrBag;
        return true;
    }

    public bool GetUltraCount(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            nValue = 0;
            return false;
        }
        nValue = kItem.nUltraCount;
        return true;
    }

    public bool GetInitAttrExp(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            nValue = 0;
            return false;
        }
        nValue = kItem.nInitAttrExp;
        return true;
    }

    public bool GetInitSkillExp(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            nValue = 0;
            return false;
        }
        nValue = kItem.nInitSkillExp;
        return true;
    }
    // <summary>
    /// 单行数据
    /// </summary>
    public class Item
    {
        // 宝物强化属性系数表ID
        public int id;
        // 宝物强化属性
        public string strBaseAttr;
        // 超级属性池个数
        public int nUltraAttrBag;
        // 超级属性条数
        public int nUltraCount;
        // 宝物强化等级为0时的初始属性经验
        public int nInitAttrExp;
        // 宝物等级为0时的初始技能经验
        public int nInitSkillExp;
    }}
