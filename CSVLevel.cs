/*
 * Loads a level table from an external asset into a dictionary of row objects keyed by id, and
 * offers typed lookups over it. Callers must call IsAssetPreloaded first, which fetches the asset
 * into a static field. The first Instance call then builds the singleton, and its constructor runs
 * InitCSV. InitCSV transforms the asset bytes, skips three header lines, parses each later row
 * into an Item and adds it under its id. It then releases the asset and clears the static field.
 * Each Get method finds a row through GetItem and returns false with a default value when the id
 * is absent.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class CSVLevel
{
    /// <summary>
    /// Asset path passed to the loader in IsAssetPreloaded.
    /// </summary>
    private const string ASSET_PATH_NAME = "CSV/CSVLevel";
    /// <summary>
    /// Private, so the only way to get an instance is Instance(). Parsing runs here, so the asset
    /// must already be preloaded before the first Instance call.
    /// </summary>
    private CSVLevel() 
    {
        InitCSV();
    }
    /// <summary>
    /// Lazily created single instance, shared by every caller of Instance().
    /// </summary>
    static CSVLevel ms_kInstance;
    /// <summary>
    /// The first call constructs the object and therefore parses the whole table. Later calls
    /// return the same object even if parsing failed partway. In that case the dictionary holds
    /// only the rows read before the failure.
    /// </summary>
    public static CSVLevel Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVLevel();

        }

        return ms_kInstance;
    }

    /// <summary>
    /// State shared between the static preload step and the instance parse. It is set by
    /// IsAssetPreloaded and set back to null in InitCSV's finally block once parsing has run.
    /// </summary>
    private static AssetResource _asset = null;
    /// <summary>
    /// Tries to load only while the field is null, so repeated calls before parsing reuse the same
    /// asset. It returns true only when the asset exists and reports IsLoaded. After InitCSV clears
    /// the field, calling this again starts a new load.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            // A null result means the loader found nothing at the path. The error is logged and
            // the method returns false.
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVLevel file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return (_asset != null && _asset.IsLoaded);
    }
    /// <summary>
    /// Filled once, in InitCSV, keyed by each row's id column. Because it is public, callers can
    /// read or change it directly, bypassing the Get methods.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    /// <summary>
    /// One table row. The fields appear in the same order as the CSV columns 0 to 38, so there are
    /// 39 columns in all. Adding a column means adding a field here, a parse step in InitCSV and,
    /// if wanted, a getter.
    /// </summary>
    public class Item
    {
        public int id;
        public int nType;
        public string strChapterID;
        public string strChaperName;
        public string strSectionName;
        public int nSectionID;
        public int nTaskGroupID;
        public int isCity;
        public int nVictoryCondition;
        public int nMap;
        public int nDropBagID;
        public int nDropMaxCount;
        public string strDropWeaponDesc;
        public int nDropWeapon1;
        public int nDropWeapon2;
        public int nDropWeapon3;
        public int nDropWeapon4;
        public int nStrategy;
        public int nWarrior0;
        public int nWarrior1;
        public int nWarrior2;
        public int nWarrior3;
        public int nWarrior4;
        public int nSkillPriority1;
        public int nSkillPriority2;
        public int nSkillPriority3;
        public int nSkillPriority4;
        public int nSkillPriority5;
        public int nIconDummyIndex;
        public int nLinkType;
        public string strDesc;
        public int nNeedMilitaryOrder;
        public int nNeedZhanli;
        public int nNeedLevel;
        public int nCardLotteryType;
        public int nExtraType;
        public int nExtraNum;
        public float  fItemPro;
        public int nItemNum;
    };

    /// <summary>
    /// Returns null rather than throwing when the id is not a key. Every Get method below relies on
    /// that null to report a miss.
    /// </summary>
    public Item GetItem(int nIndex)
    {
        Item kItem;
        if (m_kItems.TryGetValue(nIndex, out kItem))
            return kItem;

        return null;
    }
    //load
    void InitCSV()
    {
        // Runs from the constructor, so the static asset has to be loaded already.
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVLevel");
        }
        // An asset that exists but is not loaded makes the method return before the try block. The
        // dictionary stays empty, and _asset is neither unloaded nor cleared because the finally
        // block is never reached.
        if (_asset.IsLoaded == false)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // An asset that is not a TextAsset also returns early with an empty dictionary, again
        // before the try block, so the asset stays referenced.
        TextAsset csv_text_asset = _asset.Asset as TextAsset;
        if (csv_text_asset == null)
            return;

		// Decodes the bytes as UTF-8, then XORs each character with 0xff, except characters equal
		// to 0 or 0xff, and re-encodes the result as UTF-8. For example, 'A' (0x41) becomes 0xBE,
		// and 0xBE becomes 0x41, so the same step applied twice gives back the input. The two
		// skipped values would otherwise turn into each other, since 0 ^ 0xff = 0xff.
		char[] c = Encoding.UTF8.GetChars(csv_text_asset.bytes);
		for (int i = 0; i < c.Length; i++)
		{
			if (c[i] == 0xff || c[i] == 0)
				continue;
			c[i] ^= (char)0xff;
		}
		string s = new string(c);
		byte[] e = Encoding.UTF8.GetBytes(s);
		
		// The reader works over the transformed bytes in memory, not the raw asset bytes.
		MemoryStream ms = new MemoryStream(e);
        StreamReader sr = null;
        try
        {
            sr = new StreamReader(ms, Encoding.UTF8);
            sr.ReadLine();//跳过中文注释
            sr.ReadLine();//跳过英文注释
            // The third line is the header row. Only its field count is used, as the expected
            // column count for every data row.
            string info = sr.ReadLine();
            string[] att;
            att = CSVReader.SplitCsvLine(info);
            int iColumNum = att.Length;//表格列数
            info = sr.ReadLine();
            int iLineNum = 4;
            // ReadLine returns null at the end of the stream, which ends the loop.
            while (info != null)
            {
                att = CSVReader.SplitCsvLine(info);
                // A count mismatch is only logged, and parsing goes on. Extra columns beyond 39
                // are ignored. A short row logs below and then fails when a missing index is read,
                // with IndexOutOfRangeException, which drops into the catch and ends the whole
                // load.
                if (att.Length != iColumNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVLevel: {1} != {2}", iLineNum, att.Length, iColumNum));
                }
                Item instance = new Item();

                // Each check follows the same pattern: k >= att.Length means column k is absent,
                // and the message reports the 1-based count k+1. For example, a row of 5 fields
                // passes checks 0 to 4 and logs at check 5, saying "less than 6".
                if (0 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVLevel", iLineNum));
                }
                // The id is parsed first because it becomes the dictionary key. Convert.ToInt32
                // accepts surrounding whitespace and a sign, but an empty or non-numeric field
                // throws FormatException, which also ends the load.
                instance.id = Convert.ToInt32(att[0]);

                if (1 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVLevel", iLineNum));
                }
                instance.nType = Convert.ToInt32(att[1]);

                if (2 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVLevel", iLineNum));
                }
                // Text columns are trimmed. Numeric columns are passed to Convert.ToInt32
                // untrimmed, which tolerates the surrounding spaces anyway.
                instance.strChapterID = att[2].Trim();

                if (3 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVLevel", iLineNum));
                }
                instance.strChaperName = att[3].Trim();

                if (4 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVLevel", iLineNum));
                }
                instance.strSectionName = att[4].Trim();

                if (5 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVLevel", iLineNum));
                }
                instance.nSectionID = Convert.ToInt32(att[5]);

                if (6 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVLevel", iLineNum));
                }
                instance.nTaskGroupID = Convert.ToInt32(att[6]);

                if (7 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVLevel", iLineNum));
                }
                instance.isCity = Convert.ToInt32(att[7]);

                if (8 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVLevel", iLineNum));
                }
                instance.nVictoryCondition = Convert.ToInt32(att[8]);

                if (9 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVLevel", iLineNum));
                }
                instance.nMap = Convert.ToInt32(att[9]);

                if (10 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVLevel", iLineNum));
                }
                instance.nDropBagID = Convert.ToInt32(att[10]);

                if (11 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVLevel", iLineNum));
                }
                instance.nDropMaxCount = Convert.ToInt32(att[11]);

                if (12 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVLevel", iLineNum));
                }
                // Column 12 is text, lying between the numeric drop columns 11 and 13.
                instance.strDropWeaponDesc = att[12].Trim();

                if (13 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVLevel", iLineNum));
                }
                instance.nDropWeapon1 = Convert.ToInt32(att[13]);

                if (14 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 15 in Line {0} CSVLevel", iLineNum));
                }
                instance.nDropWeapon2 = Convert.ToInt32(att[14]);

                if (15 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 16 in Line {0} CSVLevel", iLineNum));
                }
                instance.nDropWeapon3 = Convert.ToInt32(att[15]);

                if (16 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 17 in Line {0} CSVLevel", iLineNum));
                }
                instance.nDropWeapon4 = Convert.ToInt32(att[16]);

                if (17 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 18 in Line {0} CSVLevel", iLineNum));
                }
                instance.nStrategy = Convert.ToInt32(att[17]);

                if (18 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 19 in Line {0} CSVLevel", iLineNum));
                }
                instance.nWarrior0 = Convert.ToInt32(att[18]);

                if (19 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 20 in Line {0} CSVLevel", iLineNum));
                }
                instance.nWarrior1 = Convert.ToInt32(att[19]);

                if (20 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 21 in Line {0} CSVLevel", iLineNum));
                }
                instance.nWarrior2 = Convert.ToInt32(att[20]);

                if (21 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 22 in Line {0} CSVLevel", iLineNum));
                }
                instance.nWarrior3 = Convert.ToInt32(att[21]);

                if (22 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 23 in Line {0} CSVLevel", iLineNum));
                }
                instance.nWarrior4 = Convert.ToInt32(att[22]);

                if (23 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 24 in Line {0} CSVLevel", iLineNum));
                }
                instance.nSkillPriority1 = Convert.ToInt32(att[23]);

                if (24 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 25 in Line {0} CSVLevel", iLineNum));
                }
                instance.nSkillPriority2 = Convert.ToInt32(att[24]);

                if (25 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 26 in Line {0} CSVLevel", iLineNum));
                }
                instance.nSkillPriority3 = Convert.ToInt32(att[25]);

                if (26 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 27 in Line {0} CSVLevel", iLineNum));
                }
                instance.nSkillPriority4 = Convert.ToInt32(att[26]);

                if (27 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 28 in Line {0} CSVLevel", iLineNum));
                }
                instance.nSkillPriority5 = Convert.ToInt32(att[27]);

                if (28 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 29 in Line {0} CSVLevel", iLineNum));
                }
                instance.nIconDummyIndex = Convert.ToInt32(att[28]);

                if (29 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 30 in Line {0} CSVLevel", iLineNum));
                }
                instance.nLinkType = Convert.ToInt32(att[29]);

                if (30 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 31 in Line {0} CSVLevel", iLineNum));
                }
                // Column 30 is the last text column. Everything after it is numeric.
                instance.strDesc = att[30].Trim();

                if (31 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 32 in Line {0} CSVLevel", iLineNum));
                }
                instance.nNeedMilitaryOrder = Convert.ToInt32(att[31]);

                if (32 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 33 in Line {0} CSVLevel", iLineNum));
                }
                instance.nNeedZhanli = Convert.ToInt32(att[32]);

                if (33 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 34 in Line {0} CSVLevel", iLineNum));
                }
                instance.nNeedLevel = Convert.ToInt32(att[33]);

                if (34 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 35 in Line {0} CSVLevel", iLineNum));
                }
                instance.nCardLotteryType = Convert.ToInt32(att[34]);

                if (35 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 36 in Line {0} CSVLevel", iLineNum));
                }
                instance.nExtraType = Convert.ToInt32(att[35]);

                if (36 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 37 in Line {0} CSVLevel", iLineNum));
                }
                instance.nExtraNum = Convert.ToInt32(att[36]);

                // For example, "0.25" parses to 0.25f on any device, while "0,25" throws
                // FormatException and ends the load.
                if (37 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 38 in Line {0} CSVLevel", iLineNum));
                }
                // This is the only column parsed as float. float.Parse uses the invariant
                // culture's number format.
                instance.fItemPro = float.Parse(att[37], CultureInfo.InvariantCulture);

                if (38 >= att.Length)
                {
                    Debug.LogError(string.Format("Column is less than 39 in Line {0} CSVLevel", iLineNum));
                }
                instance.nItemNum = Convert.ToInt32(att[38]);
                // A duplicate id is logged, and then Add throws ArgumentException. That is caught
                // below, so the first row with that id is kept and no later rows are loaded.
                if (m_kItems.ContainsKey(instance.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVLevel, line {1}", instance.id, iLineNum));
                }
                m_kItems.Add(instance.id, instance);
                // Moves to the next line and keeps the log line number matching the file.
                info = sr.ReadLine();
                iLineNum += 1;
            }
            // Closing the reader also closes the MemoryStream under it. Calling Dispose after
            // Close is harmless.
            sr.Close();
            sr.Dispose();
        }
        catch(Exception ex)
        {
            // Any parse or indexing failure ends up here and stops reading. Rows added before the
            // failing one remain in m_kItems, and Instance keeps returning this partly filled
            // object.
            Debug.LogError("CSVLevel load failed");
			Debug.LogError(ex.Message);
			sr.Close();
            sr.Dispose();
        } finally {
            // Runs after both success and failure inside the try. It releases the asset and clears
            // the field, so a later IsAssetPreloaded loads again, but this instance's dictionary
            // is never refreshed.
            _asset.Unload();
            _asset = null;
        }
    }
    /// <summary>
    /// Returns the row's id field, which always equals the key it was stored under. In effect it is
    /// an existence check: on a hit, nValue equals csvid.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.id;
        return true;
    }
    /// <summary>
    /// An overload of object.GetType, told apart by its parameter list, so calls with arguments
    /// reach this method. It returns column 1.
    /// </summary>
    public bool GetType(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nType;
        return true;
    }
    /// <summary>
    /// On a miss the string is empty. On a hit it is the trimmed column 2, which may also be empty,
    /// so callers should check the returned bool rather than the string.
    /// </summary>
    public bool GetChapterID(int csvid, out string strValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strChapterID;
        return true;
    }
    /// <summary>
    /// Returns trimmed column 3, or an empty string with false when the id is absent.
    /// </summary>
    public bool GetChaperName(int csvid, out string strValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strChaperName;
        return true;
    }
    /// <summary>
    /// Returns trimmed column 4, or an empty string with false when the id is absent.
    /// </summary>
    public bool GetSectionName(int csvid, out string strValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strSectionName;
        return true;
    }
    /// <summary>
    /// Returns column 5. A miss gives 0, which may also be a real stored value, so rely on the
    /// bool.
    /// </summary>
    public bool GetSectionID(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nSectionID;
        return true;
    }
    public bool GetTaskGroupID(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nTaskGroupID;
        return true;
    }
    /// <summary>
    /// Returns the raw integer from column 7, not a bool. Any non-zero meaning is up to the caller.
    /// </summary>
    public bool GetsCity(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.isCity;
        return true;
    }
    public bool GetVictoryCondition(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nVictoryCondition;
        return true;
    }
    /// <summary>
    /// Returns column 9 as parsed, with no check that the value refers to anything.
    /// </summary>
    public bool GetMap(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nMap;
        return true;
    }
    /// <summary>
    /// Returns column 10, or 0 with false when the row is missing.
    /// </summary>
    public bool GetDropBagID(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nDropBagID;
        return true;
    }
    public bool GetDropMaxCount(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nDropMaxCount;
        return true;
    }
    /// <summary>
    /// Returns trimmed column 12, or an empty string on a miss.
    /// </summary>
    public bool GetDropWeaponDesc(int csvid, out string strValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strDropWeaponDesc;
        return true;
    }
    /// <summary>
    /// Columns 13 to 16 feed GetDropWeapon1 to GetDropWeapon4, in that order.
    /// </summary>
    public bool GetDropWeapon1(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nDropWeapon1;
        return true;
    }
    public bool GetDropWeapon2(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nDropWeapon2;
        return true;
    }
    public bool GetDropWeapon3(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nDropWeapon3;
        return true;
    }
    public bool GetDropWeapon4(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nDropWeapon4;
        return true;
    }
    public bool GetStrategy(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nStrategy;
        return true;
    }
    /// <summary>
    /// Columns 18 to 22 feed GetWarrior0 to GetWarrior4. The numbering starts at 0 here, unlike the
    /// drop weapon and skill priority getters.
    /// </summary>
    public bool GetWarrior0(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nWarrior0;
        return true;
    }
    public bool GetWarrior1(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nWarrior1;
        return true;
    }
    public bool GetWarrior2(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nWarrior2;
        return true;
    }
    public bool GetWarrior3(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nWarrior3;
        return true;
    }
    public bool GetWarrior4(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nWarrior4;
        return true;
    }
    /// <summary>
    /// Columns 23 to 27 feed GetSkillPriority1 to GetSkillPriority5, in that order.
    /// </summary>
    public bool GetSkillPriority1(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nSkillPriority1;
        return true;
    }
    public bool GetSkillPriority2(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nSkillPriority2;
        return true;
    }
    public bool GetSkillPriority3(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nSkillPriority3;
        return true;
    }
    public bool GetSkillPriority4(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nSkillPriority4;
        return true;
    }
    public bool GetSkillPriority5(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nSkillPriority5;
        return true;
    }
    public bool GetIconDummyIndex(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nIconDummyIndex;
        return true;
    }
    public bool GetLinkType(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nLinkType;
        return true;
    }
    /// <summary>
    /// Returns trimmed column 30, or an empty string with false when the id is absent.
    /// </summary>
    public bool GetDesc(int csvid, out string strValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strDesc;
        return true;
    }
    /// <summary>
    /// Columns 31 to 33 feed this getter, GetNeedZhanli and GetNeedLevel. Each returns 0 and false
    /// on a miss.
    /// </summary>
    public bool GetNeedMilitaryOrder(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nNeedMilitaryOrder;
        return true;
    }
    public bool GetNeedZhanli(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nNeedZhanli;
        return true;
    }
    public bool GetNeedLevel(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nNeedLevel;
        return true;
    }
    public bool GetCardLotteryType(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCardLotteryType;
        return true;
    }
    public bool GetExtraType(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nExtraType;
        return true;
    }
    public bool GetExtraNum(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nExtraNum;
        return true;
    }
    /// <summary>
    /// The only getter with a float out value. It returns 0f and false on a miss, and otherwise the
    /// invariant-culture value of column 37.
    /// </summary>
    public bool GetItemPro(int csvid, out float fValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            fValue = 0;
            return false;
        }
        fValue = kItem.fItemPro;
        return true;
    }
    /// <summary>
    /// Reads column 38, the last column. A miss returns 0 with false, just like the other integer
    /// getters.
    /// </summary>
    public bool GetItemNum(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nItemNum;
        return true;
    }
}
