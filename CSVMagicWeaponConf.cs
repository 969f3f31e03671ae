/*
 * Loads a table keyed by the column-0 id, using the same XOR and header-skip steps as the other
 * tables. Two of its columns hold '|'-separated integer lists and six hold decimals.
 * IsAssetPreloaded must fill _asset before the first Instance() call, whose constructor runs
 * InitCSV once. The lists go into fixed six-slot arrays sized from Max_nQualityExpIndex and
 * Max_nQualityCostSoulIndex, and the decimals are parsed with the invariant culture. Scalar fields
 * have getters that return false for an unknown id, while the arrays are read through GetItem.
 */
using System.Text;
using System.IO;
using System.Globalization;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CSVMagicWeaponConf
{
    /// <summary>
    /// The Item initializer allocates both arrays of each value, so they are never null, even when
    /// a cell is blank.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private const string ASSET_PATH_NAME = "CSV/CSVMagicWeaponConf";
    private static CSVMagicWeaponConf ms_kInstance;
    private static AssetResource _asset;

    private CSVMagicWeaponConf()
    {
        InitCSV();
    }
    /// <summary>
    /// A single instance is created on the first call; it parses once and does not reload.
    /// </summary>
    public static CSVMagicWeaponConf Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVMagicWeaponConf();
        }
        return ms_kInstance;
    }
   
    /// <summary>
    /// Loads the resource while _asset is null. A false result means either no resource or one that
    /// is still loading.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
               Debug.LogError("CSVMagicWeaponConf file is missing, since it is null when IsAssetPreloaded! ");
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
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVMagicWeaponConf");
        }
        // This early return, and the one at the TextAsset check, leave _asset unreleased, since
        // both come before the try.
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
            // Example: the unit 'A' (0x41) becomes 0xBE, while 0xFF and 0 are passed over.
            chars[i] = (char)(c ^ '\xFF');
        }

        var unCryptogramStr = new string(chars);

        var bytes = Encoding.UTF8.GetBytes(unCryptogramStr);

        MemoryStream kStrBuffer = new MemoryStream(bytes);
        StreamReader kReader = null;

        try
        {
            kReader = new StreamReader(kStrBuffer, Encoding.UTF8);

            // The first two lines are skipped, and the third fixes the column count checked for
            // every row.
            kReader.ReadLine();
            kReader.ReadLine();

            string strCols = kReader.ReadLine();
            string[] oSplits = CSVReader.SplitCsvLine(strCols);
            int iColNumNeeded = oSplits.Length;

            string strValue = kReader.ReadLine();
            // Rows are numbered from 4 to match their position after the three header lines.
            int iLineNum = 4;
            while (null != strValue)
            {
                oSplits = CSVReader.SplitCsvLine(strValue);
                // A mismatch is only logged, and parsing continues with whatever columns exist.
                if (oSplits.Length != iColNumNeeded)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVMagicWeaponConf: {1} != {2}", iLineNum, oSplits.Length, iColNumNeeded));
                }

                Item kItem = new Item();
                if (0 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVMagicWeaponConf", iLineNum));
                }

                kItem.id = Convert.ToInt32(oSplits[
0]);

                if (1 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVMagicWeaponConf", iLineNum));
                }
                // Example: "100|200|300" fills slots 0 to 2 with 100, 200 and 300, and slots 3 to
                // 5 stay 0; a seventh segment would be ignored. Convert.ToInt32 accepts spaces
                // around a segment, but text that is not an integer throws.
                var fNQualityExp = oSplits[
1].Trim().Split('|');
                // The bound keeps the writes inside the six-slot array. An empty segment such as
                // the middle one of "10||30" leaves its slot at 0.
                for (int i = 0; i <= Max_nQualityExpIndex && i < fNQualityExp.Length; ++i)
                {
                    kItem.nQualityExp[i] = fNQualityExp[i].Length > 0 ? Convert.ToInt32(fNQualityExp[i]) : 0;
                }

                if (2 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVMagicWeaponConf", iLineNum));
                }
                // Uses the same split as column 1, filling nQualityCostSoul. The two lists are
                // independent and may have different lengths.
                var fNQualityCostSoul = oSplits[
2].Trim().Split('|');
                for (int i = 0; i <= Max_nQualityCostSoulIndex && i < fNQualityCostSoul.Length; ++i)
                {
                    kItem.nQualityCostSoul[i] = fNQualityCostSoul[i].Length > 0 ? Convert.ToInt32(fNQualityCostSoul[i]) : 0;
                }

                if (3 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVMagicWeaponConf", iLineNum));
                }

                // Double.Parse reads with the invariant culture's number format. Text it cannot
                // parse throws and ends the load.
                kItem.fUpgradeCostSoul = System.Double.Parse(oSplits[
3], CultureInfo.InvariantCulture);

                if (4 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVMagicWeaponConf", iLineNum));
                }

                // Default Double.Parse styles allow thousands separators, so with the invariant
                // culture "1.5" reads as 1.5, but "1,5" is taken as grouping and reads as 15.
                kItem.fUpgradeCostDiamond = System.Double.Parse(oSplits[
4], CultureInfo.InvariantCulture);

                if (5 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVMagicWeaponConf", iLineNum));
                }

                kItem.fVip0Diamond2Exp = System.Double.Parse(oSplits[
5], CultureInfo.InvariantCulture);

                if (6 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVMagicWeaponConf", iLineNum));
                }

                kItem.fDecomposeExpRate = System.Double.Parse(oSplits[
6], CultureInfo.InvariantCulture);

                if (7 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVMagicWeaponConf", iLineNum));
                }

                kItem.fDecompseBloodRate = System.Double.Parse(oSplits[
7], CultureInfo.InvariantCulture);

                if (8 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVMagicWeaponConf", iLineNum));
                }

                kItem.fDecomposeMaterialRate = System.Double.Parse(oSplits[
8], CultureInfo.InvariantCulture);

                if (9 >= oSplits.Length)
                {
                    Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVMagicWeaponConf", iLineNum));
                }

                // The last column is read with Convert.ToInt32 rather than Double.Parse, so "10.0"
                // here throws FormatException and ends the load.
                kItem.nEnhancemaxLev = Convert.ToInt32(oSplits[
9]);

                // A repeated id is logged, then Add throws, so the first row with that id is kept
                // and loading stops.
                if (m_kItems.ContainsKey(kItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVMagicWeaponConf, line {1}", kItem.id, iLineNum));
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
            Debug.LogError("CSVMagicWeaponConf load failed");
            Debug.LogError(ex.Message);
            kReader.Close();
            kReader.Dispose();
        }
        finally
        {
            // Releases the asset and clears _asset after success or after a caught exception.
            _asset.Unload();
            _asset = null;
        }
    }
    /// <summary>
    /// These hold the highest index, not the length. The Item arrays get index + 1 = 6 slots, and
    /// the parse loops stop at this index, so raising it grows both together.
    /// </summary>
    public static readonly int Max_nQualityExpIndex = 5;
    public static readonly int Max_nQualityCostSoulIndex = 5;

    /// <summary>
    /// Returns csvid itself when the row exists, or 0 and false when it does not.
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
    /// Returns 0 and false for an absent id. A present row holding 0 also yields 0, so check the
    /// return value.
    /// </summary>
    public bool GetUpgradeCostSoul(int csvid, out double fValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            fValue = 0;
            return false;
        }
        fValue = kItem.fUpgradeCostSoul;
        return true;
    }

    public bool GetUpgradeCostDiamond(int csvid, out double fValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            fValue = 0;
            return false;
        }
        fValue = kItem.fUpgradeCostDiamond;
        return true;
    }

    public bool GetVip0Diamond2Exp(int csvid, out double fValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            fValue = 0;
            return false;
        }
        fValue = kItem.fVip0Diamond2Exp;
        return true;
    }

    public bool GetDecomposeExpRate(int csvid, out double fValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            fValue = 0;
            return false;
        }
        fValue = kItem.fDecomposeExpRate;
        return true;
    }

    public bool GetDecompseBloodRate(int csvid, out double fValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            fValue = 0;
            return false;
        }
        fValue = kItem.fDecompseBloodRate;
        return true;
    }

    public bool GetDecomposeMaterialRate(int csvid, out double fValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            fValue = 0;
            return false;
        }
        fValue = kItem.fDecomposeMaterialRate;
        return true;
    }

    /// <summary>
    /// Same shape as the other getters, copying the row's nEnhancemaxLev.
    /// </summary>
    public bool GetEnhancemaxLev(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null) {
            nValue = 0;
            return false;
        }
        nValue = kItem.nEnhancemaxLev;
        return true;
    }
    // <summary>
    /// 单行数据
    /// </summary>
    public class Item
    {
        // 宝物等级
        public int id;
        // 宝物强化经验
        public int[] nQualityExp = new int[Max_nQualityExpIndex + 1];
        // 强化消耗总灵值
        public int[] nQualityCostSoul = new int[Max_nQualityCostSoulIndex + 1];
        // 升级消耗总灵值
        public double fUpgradeCostSoul;
        // 升级消耗总钻石
        public double fUpgradeCostDiamond;
        // Vip0情况下1钻石对应的强化经验
        public double fVip0Diamond2Exp;
        // 分解返还经验比率
        public double fDecomposeExpRate;
        // 分解返还精魂比率
        public double fDecompseBloodRate;
        // 分解返还材料比率
        public double fDecomposeMaterialRate;
        // 强化等级上限
        public int nEnhancemaxLev;
    }}
