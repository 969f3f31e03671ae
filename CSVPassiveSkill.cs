/*
 * Loads a table of passive-skill rows from a CSV text asset into a dictionary keyed by id, then
 * serves each column through per-field getters. Callers must call IsAssetPreloaded before the
 * first Instance call. The private constructor, run once by Instance, reads the static _asset that
 * IsAssetPreloaded fills, and afterwards unloads and clears it. The asset bytes are decoded as
 * UTF-8, each char has its low eight bits flipped, and the result is re-encoded and read line by
 * line: three header lines, then one Item per data row. Every getter looks the id up through
 * GetItem and returns false for a missing id.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;
using System.Globalization;

public class CSVPassiveSkill
{
    /// <summary>
    /// One data row. Its fields are filled from cells 0 to 35 in declaration order: ints through
    /// Convert.ToInt32, floats through float.Parse, and strings trimmed, so a complete row has 36
    /// cells.
    /// </summary>
    public class Item
    {
        /// <summary>
        /// Key of the row in m_kItems; GetItem and all the getters look rows up by this value.
        /// </summary>
        public int id;
        public int nType;
        public int nLevel;
        public int nCondition;
        public int nPassive;
        public int nRenewRound;
        public int nKeepRound;
        public string strFx;
        public int nTarget;
        public int nPostion;
        public int nDirection;
        public float fPKChanceUp;
        public int nPKKilled;
        public float fResistDebuff;
        public float fDamageToSexUp;
        public float fMagicDamageUp;
        public float fMagicResist;
        public float fPhysicalUp;
        public float fPhysicalResist;
        public float fPhysicalDefence;
        public float fQiangResist;
        public float fQiResist;
        public float fGongResist;
        public float fTroopBuffs;
        public float fSpeed;
        public float fCritChance;
        public float fShieldChance;
        public float fHujia;
        public float fPojia;
        public float fKangxing;
        public float fPofa;
        public float fTiebi;
        public float fChuantou;
        public string strSprite;
        public string strName;
        public string strDesc;
    }
	/// <summary>
	/// Asset path handed to AssetLoader.TryLoadExternalAsset by IsAssetPreloaded.
	/// </summary>
	const string ASSET_PATH_NAME = "CSV/CSVPassiveSkill";
    /// <summary>
    /// Filled only by InitCSV, one entry per data row. If parsing stops on an exception, the rows
    /// added before it stay here.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    /// <summary>
    /// Private, so the table is parsed only through Instance. With _asset unset, InitCSV returns at
    /// once and m_kItems stays empty.
    /// </summary>
    private CSVPassiveSkill() 
    {
		InitCSV();
    }

	/// <summary>
	/// Creates the instance on the first call and returns that same one afterwards. If the first
	/// call comes before IsAssetPreloaded has loaded the asset, InitCSV logs and returns. The
	/// instance then stays empty, because the constructor never runs again.
	/// </summary>
	public static CSVPassiveSkill Instance()
    {
        if (ms_kInstance == null)
        { 
            ms_kInstance = new CSVPassiveSkill();
        }
        return ms_kInstance;
    }
	
    private static CSVPassiveSkill ms_kInstance;
	/// <summary>
	/// Asset shared between IsAssetPreloaded and InitCSV. It is null before loading and null again
	/// once InitCSV has reached its finally block.
	/// </summary>
	private static AssetResource _asset;
	
	/// <summary>
	/// Loads the asset only when none is cached, so repeated calls reuse it. Returns true only when
	/// the asset exists and reports IsLoaded. A non-null asset that is not yet loaded stays cached,
	/// so a later call rechecks that same asset instead of loading again.
	/// </summary>
	public static bool IsAssetPreloaded()
    {
        if( _asset == null )   
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset( ASSET_PATH_NAME );
            if(_asset == null )
            {
                Debug.LogError("CSVPassiveSkill file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset!= null && _asset.IsLoaded;
    }

    /// <summary>
    /// Returns null for an id absent from m_kItems; the typed getters turn that null into a false
    /// result.
    /// </summary>
    public Item GetItem(int nIndex) 
    {
        Item item;
        if (m_kItems.TryGetValue(nIndex, out item))
        return item;
        return null;
    }

    /// <summary>
    /// Called once, from the constructor, and needs a loaded _asset. Its early returns happen
    /// before the try block, so the finally step that unloads and clears _asset does not run for
    /// them.
    /// </summary>
    private void InitCSV()
    {
		if (_asset == null ) {
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVPassiveSkill");
			return;
		}
		if(!_asset.IsLoaded)
        {
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // The cast yields null when the asset is not a TextAsset. This return then skips parsing
        // and leaves _asset set.
        TextAsset kTextAsset = _asset.Asset as TextAsset;
        if( kTextAsset == null)
        {
            return;
        }

        // Decodes the raw bytes as UTF-8 first, so the transform below works on chars, not on
        // bytes.
        char[] chs = System.Text.Encoding.UTF8.GetChars(kTextAsset.bytes);

        // XOR with 0xFF flips the low eight bits of each char, so 0x0041 becomes 0x00BE. Applying
        // it twice gives back the input.
        for (int i = 0; i < chs.Length; ++i)
        {
            // 0 and 0xFF are the only values whose flip would give 0xFF or 0. Skipping them keeps
            // both fixed, and the remaining values still map among themselves as their own
            // inverse.
            if (chs[i] == 0xFF || chs[i] == 0)
                continue;
            chs[i] = (char)(chs[i] ^ 0xFF);
        }
        string strContent = new string(chs);

        // Re-encodes the transformed text as UTF-8 so that StreamReader can split it into lines.
        byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(strContent);
        MemoryStream stream = new MemoryStream(byteArray);

        StreamReader sr = null;

        try
        {
            sr = new StreamReader(stream, System.Text.Encoding.UTF8);

            // The first two lines are skipped unread. The third line sets the cell count that
            // every data row is checked against.
            sr.ReadLine();
            sr.ReadLine();
            string strLine = sr.ReadLine();
            string[] strArray = CSVReader.SplitCsvLine(strLine);
            int nColumnNum = strArray.Length;
            
		    strLine = sr.ReadLine();
            // One-based position of the current row in the text, used only in log messages. The
            // first data row is the fourth line, and n rises by one after each row.
            int n = 4;
            while (strLine != null)
            {
                strArray = CSVReader.SplitCsvLine(strLine);
                // A mismatch is only logged. A longer row still parses its first 36 cells, and a
                // shorter one fails at its first missing index.
                if (strArray.Length != nColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVPassiveSkill: {1} != {2}", n, strArray.Length, nColumnNum));
                }
                Item item = new Item();
                // Each check of this kind logs when the next index is past the end but does not
                // skip the read. The read that follows then throws IndexOutOfRangeException, which
                // the catch below handles, and that ends the load.
                if (0 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVPassiveSkill", n));
                }
                // Convert.ToInt32 and float.Parse throw on empty or non-numeric cells. float.Parse
                // uses the invariant culture, so a dot is the decimal separator on every locale.
                item.id = Convert.ToInt32(strArray[0]);
                if (1 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVPassiveSkill", n));
                }
                item.nType = Convert.ToInt32(strArray[1]);
                if (2 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVPassiveSkill", n));
                }
                item.nLevel = Convert.ToInt32(strArray[2]);
                if (3 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVPassiveSkill", n));
                }
                item.nCondition = Convert.ToInt32(strArray[3]);
                if (4 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVPassiveSkill", n));
                }
                item.nPassive = Convert.ToInt32(strArray[4]);
                if (5 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVPassiveSkill", n));
                }
                item.nRenewRound = Convert.ToInt32(strArray[5]);
                if (6 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVPassiveSkill", n));
                }
                item.nKeepRound = Convert.ToInt32(strArray[6]);
                if (7 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVPassiveSkill", n));
                }
                // Text cells are trimmed here. Numeric cells are passed untrimmed, and
                // Convert.ToInt32 and float.Parse accept surrounding spaces under their default
                // number styles.
                item.strFx = strArray[7].Trim();
                if (8 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVPassiveSkill", n));
                }
                item.nTarget = Convert.ToInt32(strArray[8]);
                if (9 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVPassiveSkill", n));
                }
                item.nPostion = Convert.ToInt32(strArray[9]);
                if (10 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVPassiveSkill", n));
                }
                item.nDirection = Convert.ToInt32(strArray[10]);
                if (11 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVPassiveSkill", n));
                }
                item.fPKChanceUp = float.Parse(strArray[11], CultureInfo.InvariantCulture);
                if (12 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVPassiveSkill", n));
                }
                // Cell 12 is read as an integer, so a value such as 1.5 there throws, while the
                // float cells around it accept it.
                item.nPKKilled = Convert.ToInt32(strArray[12]);
                if (13 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVPassiveSkill", n));
                }
                item.fResistDebuff = float.Parse(strArray[13], CultureInfo.InvariantCulture);
                if (14 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 15 in Line {0} CSVPassiveSkill", n));
                }
                item.fDamageToSexUp = float.Parse(strArray[14], CultureInfo.InvariantCulture);
                if (15 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 16 in Line {0} CSVPassiveSkill", n));
                }
                item.fMagicDamageUp = float.Parse(strArray[15], CultureInfo.InvariantCulture);
                if (16 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 17 in Line {0} CSVPassiveSkill", n));
                }
                item.fMagicResist = float.Parse(strArray[16], CultureInfo.InvariantCulture);
                if (17 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 18 in Line {0} CSVPassiveSkill", n));
                }
                item.fPhysicalUp = float.Parse(strArray[17], CultureInfo.InvariantCulture);
                if (18 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 19 in Line {0} CSVPassiveSkill", n));
                }
                item.fPhysicalResist = float.Parse(strArray[18], CultureInfo.InvariantCulture);
                if (19 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 20 in Line {0} CSVPassiveSkill", n));
                }
                item.fPhysicalDefence = float.Parse(strArray[19], CultureInfo.InvariantCulture);
                if (20 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 21 in Line {0} CSVPassiveSkill", n));
                }
                item.fQiangResist = float.Parse(strArray[20], CultureInfo.InvariantCulture);
                if (21 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 22 in Line {0} CSVPassiveSkill", n));
                }
                item.fQiResist = float.Parse(strArray[21], CultureInfo.InvariantCulture);
                if (22 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 23 in Line {0} CSVPassiveSkill", n));
                }
                item.fGongResist = float.Parse(strArray[22], CultureInfo.InvariantCulture);
                if (23 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 24 in Line {0} CSVPassiveSkill", n));
                }
                item.fTroopBuffs = float.Parse(strArray[23], CultureInfo.InvariantCulture);
                if (24 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 25 in Line {0} CSVPassiveSkill", n));
                }
                item.fSpeed = float.Parse(strArray[24], CultureInfo.InvariantCulture);
                if (25 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 26 in Line {0} CSVPassiveSkill", n));
                }
                item.fCritChance = float.Parse(strArray[25], CultureInfo.InvariantCulture);
                if (26 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 27 in Line {0} CSVPassiveSkill", n));
                }
                item.fShieldChance = float.Parse(strArray[26], CultureInfo.InvariantCulture);
                if (27 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 28 in Line {0} CSVPassiveSkill", n));
                }
                item.fHujia = float.Parse(strArray[27], CultureInfo.InvariantCulture);
                if (28 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 29 in Line {0} CSVPassiveSkill", n));
                }
                item.fPojia = float.Parse(strArray[28], CultureInfo.InvariantCulture);
                if (29 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 30 in Line {0} CSVPassiveSkill", n));
                }
                item.fKangxing = float.Parse(strArray[29], CultureInfo.InvariantCulture);
                if (30 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 31 in Line {0} CSVPassiveSkill", n));
                }
                item.fPofa = float.Parse(strArray[30], CultureInfo.InvariantCulture);
                if (31 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 32 in Line {0} CSVPassiveSkill", n));
                }
                item.fTiebi = float.Parse(strArray[31], CultureInfo.InvariantCulture);
                if (32 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 33 in Line {0} CSVPassiveSkill", n));
                }
                item.fChuantou = float.Parse(strArray[32], CultureInfo.InvariantCulture);
                if (33 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 34 in Line {0} CSVPassiveSkill", n));
                }
                item.strSprite = strArray[33].Trim();
                // For a 34-cell row, this is the first check that logs, and strArray[34] below
                // then throws.
                if (34 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 35 in Line {0} CSVPassiveSkill", n));
                }
                item.strName = strArray[34].Trim();
                if (35 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 36 in Line {0} CSVPassiveSkill", n));
                }
                item.strDesc = strArray[35].Trim();
                // A duplicate id is logged first. The Add below then throws ArgumentException, so
                // the load stops at that row, and the earlier row with the same id stays in the
                // table.
                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVPassiveSkill, line {1}", item.id, n));
                }
                m_kItems.Add(item.id, item);
                strLine = sr.ReadLine();
                n = n + 1;
            }

            sr.Close();
            sr.Dispose();
        }
        catch (System.Exception ex)
        {
            // Any parse, index or duplicate-key exception lands here. Only its message is logged,
            // and rows added before it remain in m_kItems.
            Debug.LogError("CSVPassiveSkill load failed");
            Debug.LogError(ex.Message);

            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Runs after success and after a caught exception alike. It releases the asset and
            // clears _asset, so a later IsAssetPreloaded call would load it again while this
            // instance keeps its table.
            _asset.Unload();
            _asset = null;
        }

    }

	/// <summary>
	/// Returns the row's id, which equals csvid whenever the row is found, because rows are keyed
	/// by id. A false result comes with 0.
	/// </summary>
	public bool Getd(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.id;
        return true;
    }

	/// <summary>
	/// Takes arguments, so it overloads object.GetType() rather than replacing it. The
	/// parameterless call still returns the runtime type.
	/// </summary>
	public bool GetType(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nType;
        return true;
    }

	public bool GetLevel(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nLevel;
        return true;
    }

	public bool GetCondition(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nCondition;
        return true;
    }

	public bool GetPassive(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nPassive;
        return true;
    }

	public bool GetRenewRound(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nRenewRound;
        return true;
    }

	public bool GetKeepRound(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nKeepRound;
        return true;
    }

	/// <summary>
	/// A missing row gives string.Empty and false. A found row gives the trimmed cell, so only the
	/// bool reliably tells the two cases apart.
	/// </summary>
	public bool GetFx(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strFx;
        return true;
    }

	public bool GetTarget(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nTarget;
        return true;
    }

	public bool GetPostion(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nPostion;
        return true;
    }

	public bool GetDirection(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nDirection;
        return true;
    }

	/// <summary>
	/// A missing row gives 0 and false, the same value as a row whose cell parsed to 0, so callers
	/// must check the bool.
	/// </summary>
	public bool GetPKChanceUp(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fPKChanceUp;
        return true;
    }

	/// <summary>
	/// An integer column among the float getters, holding the value Convert.ToInt32 produced for
	/// cell 12.
	/// </summary>
	public bool GetPKKilled(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nPKKilled;
        return true;
    }

	public bool GetResistDebuff(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fResistDebuff;
        return true;
    }

	public bool GetDamageToSexUp(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fDamageToSexUp;
        return true;
    }

	public bool GetMagicDamageUp(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fMagicDamageUp;
        return true;
    }

	public bool GetMagicResist(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fMagicResist;
        return true;
    }

	public bool GetPhysicalUp(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fPhysicalUp;
        return true;
    }

	public bool GetPhysicalResist(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fPhysicalResist;
        return true;
    }

	public bool GetPhysicalDefence(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fPhysicalDefence;
        return true;
    }

	public bool GetQiangResist(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fQiangResist;
        return true;
    }

	public bool GetQiResist(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fQiResist;
        return true;
    }

	public bool GetGongResist(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fGongResist;
        return true;
    }

	public bool GetTroopBuffs(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fTroopBuffs;
        return true;
    }

	public bool GetSpeed(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fSpeed;
        return true;
    }

	public bool GetCritChance(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fCritChance;
        return true;
    }

	public bool GetShieldChance(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fShieldChance;
        return true;
    }

	public bool GetHujia(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fHujia;
        return true;
    }

	public bool GetPojia(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fPojia;
        return true;
    }

	public bool GetKangxing(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fKangxing;
        return true;
    }

	public bool GetPofa(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fPofa;
        return true;
    }

	public bool GetTiebi(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fTiebi;
        return true;
    }

	public bool GetChuantou(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fChuantou;
        return true;
    }

	public bool GetSprite(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strSprite;
        return true;
    }

	/// <summary>
	/// Name and description come back already trimmed, as InitCSV stored them.
	/// </summary>
	public bool GetName(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strName;
        return true;
    }

	/// <summary>
	/// Cell 35 is the last column. Any row stored in the table had at least 36 cells, since shorter
	/// rows throw before reaching Add.
	/// </summary>
	public bool GetDesc(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strDesc;
        return true;
    }

}
