/*
 * Loads a card table from a text asset into a dictionary of rows keyed by id, and offers one
 * lookup per column. IsAssetPreloaded fetches the asset through the AssetLoader singleton. It must
 * report true before Instance() is first called, because the private constructor's InitCSV reads
 * that static asset once; if the asset is missing or not loaded, InitCSV logs and leaves the table
 * empty. InitCSV flips the low eight bits of each decoded character, skips three header rows and
 * parses each later row column by column into an Item. Whenever InitCSV reaches its try block, it
 * unloads and drops the asset afterwards. GetItem and the Get accessors read from m_kItems; each
 * accessor returns false with 0, 0.0f or string.Empty for an unknown id.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only Instance() creates an object of this class, and its table is filled once, in the
/// constructor. Reloading the asset later does not change rows already held.
/// </summary>
public class CSVCard
{
    /// <summary>
    /// One parsed data row. InitCSV assigns all 56 columns (indices 0 to 55) before adding the
    /// Item, and any exception on a column aborts before the Add. So every Item stored in m_kItems
    /// has each field set from the file.
    /// </summary>
    public class Item
    {
        public Item(){}
        public int id;
        public string strName;
        public int nUncommon;
        public int nCountry;
        public int nQuality;
        public int nDecIndex;
        public int nMiliType;
        public int nStyle;
        public int nType;
        /// <summary>
        /// Six slots (Max_arrWeaponTypeIndex + 1), allocated per Item. Slots that the weapon column
        /// does not reach stay 0.
        /// </summary>
        public int[] arrWeaponType = new int[Max_arrWeaponTypeIndex + 1];
        public int nGender;
        public int nSkill;
        public int nNormalSkill;
        public int nRealSkill;
        public int nGhostSkill;
        public int nGodSkill;
        public int nPassiveSkill1;
        public int nPassiveSkill2;
        public int nPassiveSkill3;
        public int nFriendNormalSkill;
        public int nFriendRealSkill;
        public int nFriendGhostSkill;
        public int nFriendGodSkill;
        /// <summary>
        /// These three are int fields filled by Convert.ToInt32, so a value such as "1.5" in their
        /// columns throws FormatException and ends the load.
        /// </summary>
        public int fForce;
        public int fIntelligence;
        public int fTroops;
        public int nTroopID;
        /// <summary>
        /// The six coop groups each take three adjacent columns in the order name, id, bonus:
        /// columns 27-29 for group 1, 30-32 for group 2, and so on up to 42-44 for group 6.
        /// </summary>
        public string strCoopName1;
        public int nCoopID1;
        public float fCoopBonus1;
        public string strCoopName2;
        public int nCoopID2;
        public float fCoopBonus2;
        public string strCoopName3;
        public int nCoopID3;
        public float fCoopBonus3;
        public string strCoopName4;
        public int nCoopID4;
        public float fCoopBonus4;
        public string strCoopName5;
        public int nCoopID5;
        public float fCoopBonus5;
        public string strCoopName6;
        public int nCoopID6;
        public float fCoopBonus6;
        /// <summary>
        /// Columns 45 to 48, parsed as integers in this field order.
        /// </summary>
        public int nParentID;
        public int nMaterialID;
        public int nParentLimStage;
        public int nParentLimLevel;
        public string strAtlas;
        public string strSprite;
        public string strCard;
        public int nEffect;
        public string strSkillVoice;
        public string strDeathVoice;
        public string strDesc;
    }
    /// <summary>
    /// Parsing happens here, once per process lifetime of the singleton. If the static asset is not
    /// ready at this moment, the instance keeps an empty table.
    /// </summary>
    private CSVCard()
    {
        InitCSV();
    }
    /// <summary>
    /// Path handed to AssetLoader.TryLoadExternalAsset in IsAssetPreloaded.
    /// </summary>
    private const string ASSET_PATH_NAME = "CSV/CSVCard";
    /// <summary>
    /// Highest valid index of Item.arrWeaponType. It sets both the array size (value + 1) and the
    /// parse loop bound, so changing it changes how many '|' entries are kept.
    /// </summary>
    public static readonly int Max_arrWeaponTypeIndex = 5;
    /// <summary>
    /// Lazy creation: the first call runs InitCSV through the constructor. Calling this before
    /// IsAssetPreloaded has returned true yields an instance whose table stays empty, since
    /// ms_kInstance is never reset here.
    /// </summary>
    public static CSVCard Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVCard();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Returns true only when the static asset exists and reports IsLoaded. If TryLoadExternalAsset
    /// returned an asset that is not yet loaded, later calls re-check that same object without
    /// loading again.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            // Loads only while _asset is null. After InitCSV clears _asset, a new call loads the
            // asset again, but an existing instance does not parse it a second time.
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVCard file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }

    //找CSVCard表中id为nIndex的项
    public Item GetItem(int nIndex)
    {
        // A miss gives null rather than throwing, and every Get accessor below relies on that null
        // to return false.
        Item kTmp;
        if (m_kItems.TryGetValue(nIndex, out kTmp))
        {
            return kTmp;
        }
        return null;
    }
    /// <summary>
    /// Reads the whole asset into m_kItems. Three guard cases return before the try block: a null
    /// asset, an asset not loaded, or an asset that is not a TextAsset. In those cases the finally
    /// does not run and _asset is left as it was.
    /// </summary>
    private void InitCSV()
    {
			if(_asset == null)
			{
				Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCard");
				return;
			}
			if (!_asset.IsLoaded)
			{
				Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
				return;
			}

			// The as-cast yields null for any other asset type, and that case returns without a
			// log.
			TextAsset textAsset = _asset.Asset as TextAsset;
			if(textAsset == null)
				return;
            // The bytes are decoded as UTF-8 first, so the bit flip below works on UTF-16 chars,
            // not on the raw file bytes.
            char[] buffer = System.Text.Encoding.UTF8.GetChars(textAsset.bytes);
            for (int i = 0; i < buffer.Length; i++)
            {
                // Chars equal to 0xff or 0x0 pass through unchanged, so those two values are never
                // produced by the flip from other chars.
                if (buffer[i] == (char)0xff)
                {
                    continue;
                }
                if (buffer[i] == (char)0x0)
                    continue;

                // XOR with 0xff flips only the low eight bits, and applying it twice restores the
                // char. For example, 0x41 becomes 0xBE and 0xBE becomes 0x41 again. Chars above
                // 0xff keep their high byte.
                buffer[i] = (char)(buffer[i] ^ (char)0xff);
            }
            string szText = new string(buffer);
            // Re-encoded to UTF-8 so StreamReader can split lines. Chars from 0x80 to 0xff become
            // two-byte sequences and decode back to the same chars.
            Byte[] buff = System.Text.Encoding.UTF8.GetBytes(szText);

            MemoryStream stream = new MemoryStream(buff);
            System.IO.StreamReader reader = null;
		// Everything from here runs inside try/finally, so both a normal finish and a caught
		// exception unload the asset.
		try{
            reader = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8);
            //first row is text description
            reader.ReadLine();
            //second row is data type
            reader.ReadLine();
            //third row is data name
            string szLine = reader.ReadLine();
            // The third header row fixes the expected column count for the whole file. The first
            // two rows are read and discarded without checks.
            string[] arrSeg = CSVReader.SplitCsvLine(szLine);
            int nMaxColNum = arrSeg.Length;
            //forth row on are real data
            szLine = reader.ReadLine();
            // One-based file line number of the first data row, after the three header lines. It
            // is used only in log messages and advanced once per data row.
            int nLine = 4;
            while (szLine != null)
            {
                arrSeg = CSVReader.SplitCsvLine(szLine);
                // A mismatch is only logged. A row with more columns still parses, and the extra
                // columns are ignored. A row with fewer columns fails at the first missing index
                // below.
                if (arrSeg.Length != nMaxColNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVCard: {1} != {2}", nLine, arrSeg.Length, nMaxColNum));
                }
                Item kTmp = new Item();
                // Every column check follows this pattern: log, then index anyway. A row with 40
                // columns logs "less than 41" at index 40, then arrSeg[40] throws
                // IndexOutOfRangeException. The catch then ends the whole load.
                if (0 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVCard", nLine));
                }
                // The id becomes the dictionary key. An empty or non-numeric cell makes
                // Convert.ToInt32 throw FormatException, which stops loading at this row.
                kTmp.id = Convert.ToInt32(arrSeg[0]);
                if (1 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVCard", nLine));
                }
                // Text columns are trimmed before storing; numeric columns go straight to
                // Convert.ToInt32 or float.Parse.
                kTmp.strName = arrSeg[1].Trim();
                if (2 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVCard", nLine));
                }
                kTmp.nUncommon = Convert.ToInt32(arrSeg[2]);
                if (3 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVCard", nLine));
                }
                kTmp.nCountry = Convert.ToInt32(arrSeg[3]);
                if (4 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVCard", nLine));
                }
                kTmp.nQuality = Convert.ToInt32(arrSeg[4]);
                if (5 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVCard", nLine));
                }
                kTmp.nDecIndex = Convert.ToInt32(arrSeg[5]);
                if (6 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVCard", nLine));
                }
                kTmp.nMiliType = Convert.ToInt32(arrSeg[6]);
                if (7 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVCard", nLine));
                }
                kTmp.nStyle = Convert.ToInt32(arrSeg[7]);
                if (8 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVCard", nLine));
                }
                kTmp.nType = Convert.ToInt32(arrSeg[8]);
                if (9 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVCard", nLine));
                }
                // The weapon types are a '|'-separated list. For example, "3|7" gives
                // {3,7,0,0,0,0}. Entries beyond the sixth are ignored. An empty entry leaves its
                // slot at 0.
                string[] arrWeaponType = arrSeg[9].Trim().Split('|');
                for (int i = 0; i <= Max_arrWeaponTypeIndex && i < arrWeaponType.Length; ++i)
                {
                    kTmp.arrWeaponType[i] = arrWeaponType[i].Length > 0 ? Convert.ToInt32(arrWeaponType[i]) : 0;
                }
                if (10 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVCard", nLine));
                }
                // Columns 10 onward shift by one from the weapon column at index 9, so inserting a
                // column anywhere changes every later index here.
                kTmp.nGender = Convert.ToInt32(arrSeg[10]);
                if (11 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVCard", nLine));
                }
                kTmp.nSkill = Convert.ToInt32(arrSeg[11]);
                if (12 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVCard", nLine));
                }
                kTmp.nNormalSkill = Convert.ToInt32(arrSeg[12]);
                if (13 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVCard", nLine));
                }
                kTmp.nRealSkill = Convert.ToInt32(arrSeg[13]);
                if (14 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 15 in Line {0} CSVCard", nLine));
                }
                kTmp.nGhostSkill = Convert.ToInt32(arrSeg[14]);
                if (15 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 16 in Line {0} CSVCard", nLine));
                }
                kTmp.nGodSkill = Convert.ToInt32(arrSeg[15]);
                if (16 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 17 in Line {0} CSVCard", nLine));
                }
                kTmp.nPassiveSkill1 = Convert.ToInt32(arrSeg[16]);
                if (17 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 18 in Line {0} CSVCard", nLine));
                }
                kTmp.nPassiveSkill2 = Convert.ToInt32(arrSeg[17]);
                if (18 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 19 in Line {0} CSVCard", nLine));
                }
                kTmp.nPassiveSkill3 = Convert.ToInt32(arrSeg[18]);
                if (19 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 20 in Line {0} CSVCard", nLine));
                }
                kTmp.nFriendNormalSkill = Convert.ToInt32(arrSeg[19]);
                if (20 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 21 in Line {0} CSVCard", nLine));
                }
                kTmp.nFriendRealSkill = Convert.ToInt32(arrSeg[20]);
                if (21 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 22 in Line {0} CSVCard", nLine));
                }
                kTmp.nFriendGhostSkill = Convert.ToInt32(arrSeg[21]);
                if (22 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 23 in Line {0} CSVCard", nLine));
                }
                kTmp.nFriendGodSkill = Convert.ToInt32(arrSeg[22]);
                if (23 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 24 in Line {0} CSVCard", nLine));
                }
                // Columns 23 to 25 are read as whole numbers despite the float-style field names.
                kTmp.fForce = Convert.ToInt32(arrSeg[23]);
                if (24 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 25 in Line {0} CSVCard", nLine));
                }
                kTmp.fIntelligence = Convert.ToInt32(arrSeg[24]);
                if (25 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 26 in Line {0} CSVCard", nLine));
                }
                kTmp.fTroops = Convert.ToInt32(arrSeg[25]);
                if (26 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 27 in Line {0} CSVCard", nLine));
                }
                kTmp.nTroopID = Convert.ToInt32(arrSeg[26]);
                if (27 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 28 in Line {0} CSVCard", nLine));
                }
                // Start of the first coop group; the name is trimmed text, and the id and bonus
                // follow in columns 28 and 29.
                kTmp.strCoopName1 = arrSeg[27].Trim();
                if (28 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 29 in Line {0} CSVCard", nLine));
                }
                kTmp.nCoopID1 = Convert.ToInt32(arrSeg[28]);
                if (29 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 30 in Line {0} CSVCard", nLine));
                }
                // float.Parse uses the invariant culture, so the file's decimal separator does not
                // depend on the device's culture.
                kTmp.fCoopBonus1 = float.Parse(arrSeg[29], System.Globalization.CultureInfo.InvariantCulture);
                if (30 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 31 in Line {0} CSVCard", nLine));
                }
                kTmp.strCoopName2 = arrSeg[30].Trim();
                if (31 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 32 in Line {0} CSVCard", nLine));
                }
                kTmp.nCoopID2 = Convert.ToInt32(arrSeg[31]);
                if (32 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 33 in Line {0} CSVCard", nLine));
                }
                kTmp.fCoopBonus2 = float.Parse(arrSeg[32], System.Globalization.CultureInfo.InvariantCulture);
                if (33 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 34 in Line {0} CSVCard", nLine));
                }
                kTmp.strCoopName3 = arrSeg[33].Trim();
                if (34 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 35 in Line {0} CSVCard", nLine));
                }
                kTmp.nCoopID3 = Convert.ToInt32(arrSeg[34]);
                if (35 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 36 in Line {0} CSVCard", nLine));
                }
                kTmp.fCoopBonus3 = float.Parse(arrSeg[35], System.Globalization.CultureInfo.InvariantCulture);
                if (36 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 37 in Line {0} CSVCard", nLine));
                }
                kTmp.strCoopName4 = arrSeg[36].Trim();
                if (37 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 38 in Line {0} CSVCard", nLine));
                }
                kTmp.nCoopID4 = Convert.ToInt32(arrSeg[37]);
                if (38 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 39 in Line {0} CSVCard", nLine));
                }
                kTmp.fCoopBonus4 = float.Parse(arrSeg[38], System.Globalization.CultureInfo.InvariantCulture);
                if (39 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 40 in Line {0} CSVCard", nLine));
                }
                kTmp.strCoopName5 = arrSeg[39].Trim();
                if (40 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 41 in Line {0} CSVCard", nLine));
                }
                kTmp.nCoopID5 = Convert.ToInt32(arrSeg[40]);
                if (41 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 42 in Line {0} CSVCard", nLine));
                }
                kTmp.fCoopBonus5 = float.Parse(arrSeg[41], System.Globalization.CultureInfo.InvariantCulture);
                if (42 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 43 in Line {0} CSVCard", nLine));
                }
                kTmp.strCoopName6 = arrSeg[42].Trim();
                if (43 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 44 in Line {0} CSVCard", nLine));
                }
                kTmp.nCoopID6 = Convert.ToInt32(arrSeg[43]);
                if (44 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 45 in Line {0} CSVCard", nLine));
                }
                kTmp.fCoopBonus6 = float.Parse(arrSeg[44], System.Globalization.CultureInfo.InvariantCulture);
                if (45 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 46 in Line {0} CSVCard", nLine));
                }
                // The parent and material columns follow the last coop bonus at index 44.
                kTmp.nParentID = Convert.ToInt32(arrSeg[45]);
                if (46 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 47 in Line {0} CSVCard", nLine));
                }
                kTmp.nMaterialID = Convert.ToInt32(arrSeg[46]);
                if (47 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 48 in Line {0} CSVCard", nLine));
                }
                kTmp.nParentLimStage = Convert.ToInt32(arrSeg[47]);
                if (48 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 49 in Line {0} CSVCard", nLine));
                }
                kTmp.nParentLimLevel = Convert.ToInt32(arrSeg[48]);
                if (49 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 50 in Line {0} CSVCard", nLine));
                }
                // Columns 49 to 51 are kept as trimmed strings and are not checked against any
                // atlas or sprite here.
                kTmp.strAtlas = arrSeg[49].Trim();
                if (50 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 51 in Line {0} CSVCard", nLine));
                }
                kTmp.strSprite = arrSeg[50].Trim();
                if (51 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 52 in Line {0} CSVCard", nLine));
                }
                kTmp.strCard = arrSeg[51].Trim();
                if (52 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 53 in Line {0} CSVCard", nLine));
                }
                kTmp.nEffect = Convert.ToInt32(arrSeg[52]);
                if (53 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 54 in Line {0} CSVCard", nLine));
                }
                kTmp.strSkillVoice = arrSeg[53].Trim();
                if (54 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 55 in Line {0} CSVCard", nLine));
                }
                kTmp.strDeathVoice = arrSeg[54].Trim();
                if (55 >= arrSeg.Length)
                {
                    Debug.LogError(string.Format("Column is less than 56 in Line {0} CSVCard", nLine));
                }
                kTmp.strDesc = arrSeg[55].Trim();
                // On a duplicate id the error is logged, then Dictionary.Add throws
                // ArgumentException. The catch ends the load, so the first row with that id is
                // kept and that row and all later rows are dropped.
                if (m_kItems.ContainsKey(kTmp.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVCard, line {1}", kTmp.id, nLine));
                }
                m_kItems.Add(kTmp.id, kTmp);
                // The loop ends when ReadLine returns null at the end of the stream; nLine tracks
                // the line just read for the next row's messages.
                szLine = reader.ReadLine();
                nLine++;
            }
            // Closing the reader also closes the MemoryStream it wraps.
            reader.Close();
            reader.Dispose();
		       // This return still runs the finally block below.
		       return;
		}catch(Exception ex){
            // Only the exception message is logged, without the line number. Items added before
            // the failure stay in m_kItems, so the table can be partial.
            Debug.LogError("CSVCard load failed");
            Debug.LogError(ex.Message);
            // The reader is closed here as well, since the normal-path close is skipped when an
            // exception occurs.
            reader.Close();
            reader.Dispose();

            return;
        }finally{
            // Unloading and nulling _asset after every parse that entered try means a later
            // IsAssetPreloaded call must load the asset again.
            _asset.Unload();
            _asset = null;
		}

    }
    /// <summary>
    /// Keyed by the id column (index 0). It is public and mutable, so code outside this class can
    /// add or remove rows after loading.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    /// <summary>
    /// Set once by Instance() and never cleared in this class.
    /// </summary>
    private static CSVCard ms_kInstance;
    /// <summary>
    /// Shared between IsAssetPreloaded, which sets it, and InitCSV, which reads it and then clears
    /// it.
    /// </summary>
    private static AssetResource _asset;


    /// <summary>
    /// Gives back the id itself when a row exists, so in effect it reports whether csvid is
    /// present. For example, Getd(7, out v) sets v to 7 and returns true only if row 7 was loaded.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.id;
        return true;
    }
    /// <summary>
    /// The string accessors return string.Empty and false on a miss; a found value is the trimmed
    /// cell text, which may itself be empty.
    /// </summary>
    public bool GetName(int csvid, out string strValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kDelegate.strName;
        return true;
    }
    public bool GetUncommon(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nUncommon;
        return true;
    }
    public bool GetCountry(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nCountry;
        return true;
    }
    public bool GetQuality(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nQuality;
        return true;
    }
    public bool GetDecIndex(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nDecIndex;
        return true;
    }
    public bool GetMiliType(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nMiliType;
        return true;
    }
    public bool GetStyle(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nStyle;
        return true;
    }
    /// <summary>
    /// This overload takes parameters, so it sits beside object.GetType() rather than replacing it.
    /// </summary>
    public bool GetType(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nType;
        return true;
    }
    public bool GetGender(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nGender;
        return true;
    }
    public bool GetSkill(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nSkill;
        return true;
    }
    public bool GetNormalSkill(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nNormalSkill;
        return true;
    }
    public bool GetRealSkill(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nRealSkill;
        return true;
    }
    public bool GetGhostSkill(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nGhostSkill;
        return true;
    }
    public bool GetGodSkill(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nGodSkill;
        return true;
    }
    public bool GetPassiveSkill1(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nPassiveSkill1;
        return true;
    }
    public bool GetPassiveSkill2(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nPassiveSkill2;
        return true;
    }
    public bool GetPassiveSkill3(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nPassiveSkill3;
        return true;
    }
    public bool GetFriendNormalSkill(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nFriendNormalSkill;
        return true;
    }
    public bool GetFriendRealSkill(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nFriendRealSkill;
        return true;
    }
    public bool GetFriendGhostSkill(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nFriendGhostSkill;
        return true;
    }
    public bool GetFriendGodSkill(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nFriendGodSkill;
        return true;
    }
    /// <summary>
    /// Passes back the int stored in fForce; the out type is int, matching the Convert.ToInt32
    /// parse at load.
    /// </summary>
    public bool GetForce(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.fForce;
        return true;
    }
    public bool GetIntelligence(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.fIntelligence;
        return true;
    }
    public bool GetTroops(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.fTroops;
        return true;
    }
    public bool GetTroopID(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nTroopID;
        return true;
    }
    /// <summary>
    /// Name accessor of coop group 1 (column 27); the groups 2 to 6 below follow the same
    /// three-method pattern.
    /// </summary>
    public bool GetCoopName1(int csvid, out string strValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kDelegate.strCoopName1;
        return true;
    }
    public bool GetCoopID1(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nCoopID1;
        return true;
    }
    /// <summary>
    /// For an unknown id, the bonus accessors give 0.0f and false. Otherwise the value is as parsed
    /// by float.Parse under the invariant culture at load time.
    /// </summary>
    public bool GetCoopBonus1(int csvid, out float fValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            fValue = 0.0f;
            return false;
        }
        fValue = kDelegate.fCoopBonus1;
        return true;
    }
    public bool GetCoopName2(int csvid, out string strValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kDelegate.strCoopName2;
        return true;
    }
    public bool GetCoopID2(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nCoopID2;
        return true;
    }
    public bool GetCoopBonus2(int csvid, out float fValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            fValue = 0.0f;
            return false;
        }
        fValue = kDelegate.fCoopBonus2;
        return true;
    }
    public bool GetCoopName3(int csvid, out string strValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kDelegate.strCoopName3;
        return true;
    }
    public bool GetCoopID3(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nCoopID3;
        return true;
    }
    public bool GetCoopBonus3(int csvid, out float fValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            fValue = 0.0f;
            return false;
        }
        fValue = kDelegate.fCoopBonus3;
        return true;
    }
    public bool GetCoopName4(int csvid, out string strValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kDelegate.strCoopName4;
        return true;
    }
    public bool GetCoopID4(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nCoopID4;
        return true;
    }
    public bool GetCoopBonus4(int csvid, out float fValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            fValue = 0.0f;
            return false;
        }
        fValue = kDelegate.fCoopBonus4;
        return true;
    }
    public bool GetCoopName5(int csvid, out string strValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kDelegate.strCoopName5;
        return true;
    }
    public bool GetCoopID5(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nCoopID5;
        return true;
    }
    public bool GetCoopBonus5(int csvid, out float fValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            fValue = 0.0f;
            return false;
        }
        fValue = kDelegate.fCoopBonus5;
        return true;
    }
    public bool GetCoopName6(int csvid, out string strValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kDelegate.strCoopName6;
        return true;
    }
    public bool GetCoopID6(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nCoopID6;
        return true;
    }
    public bool GetCoopBonus6(int csvid, out float fValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            fValue = 0.0f;
            return false;
        }
        fValue = kDelegate.fCoopBonus6;
        return true;
    }
    /// <summary>
    /// Integer accessors give 0 on a miss. Callers need the bool to tell a stored 0 apart from an
    /// unknown id.
    /// </summary>
    public bool GetParentID(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nParentID;
        return true;
    }
    public bool GetMaterialID(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nMaterialID;
        return true;
    }
    public bool GetParentLimStage(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nParentLimStage;
        return true;
    }
    public bool GetParentLimLevel(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nParentLimLevel;
        return true;
    }
    /// <summary>
    /// Returns the trimmed column 49 text; no lookup into any atlas happens here.
    /// </summary>
    public bool GetAtlas(int csvid, out string strValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kDelegate.strAtlas;
        return true;
    }
    public bool GetSprite(int csvid, out string strValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kDelegate.strSprite;
        return true;
    }
    public bool GetCard(int csvid, out string strValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kDelegate.strCard;
        return true;
    }
    /// <summary>
    /// Column 52, parsed as an int at load time.
    /// </summary>
    public bool GetEffect(int csvid, out int nValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kDelegate.nEffect;
        return true;
    }
    public bool GetSkillVoice(int csvid, out string strValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kDelegate.strSkillVoice;
        return true;
    }
    public bool GetDeathVoice(int csvid, out string strValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kDelegate.strDeathVoice;
        return true;
    }
    /// <summary>
    /// Last column read by InitCSV (index 55); any further columns in a row are never stored.
    /// </summary>
    public bool GetDesc(int csvid, out string strValue)
    {
        Item kDelegate = GetItem(csvid);
        if (kDelegate == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kDelegate.strDesc;
        return true;
    }
}
