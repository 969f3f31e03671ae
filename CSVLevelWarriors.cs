/*
 * Loads a table of warrior rows from a preloaded text asset into a dictionary keyed by id, held by
 * a single instance that is created on first use, and answers lookups by id. IsAssetPreloaded must
 * succeed first, because it fills the shared static asset field that the private constructor's
 * InitCSV reads. InitCSV flips the low eight bits of the text's characters and splits each line
 * with CSVReader.SplitCsvLine. It builds one Item per data row and, once parsing starts, unloads
 * and clears the asset in a finally block, so the table is parsed once. Each Get method goes
 * through GetItem and reports a missing id with false and a zero or empty value.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

public class CSVLevelWarriors
{
    private const string ASSET_PATH_NAME = "CSV/CSVLevelWarriors";
    /// <summary>
    /// Set by the first Instance call and then reused; the table is parsed only during that first
    /// construction.
    /// </summary>
    private static CSVLevelWarriors ms_kInstance = null;

    /// <summary>
    /// Shared between IsAssetPreloaded, which fills it, and InitCSV, which reads, unloads and nulls
    /// it. It is null again after parsing, so a later IsAssetPreloaded call loads the asset anew
    /// even though the existing instance never parses it again.
    /// </summary>
    private static AssetResource _asset = null;

    /// <summary>
    /// One data row, filled in column order from column 0 (id) to column 21 (strDeathVoice); string
    /// fields are trimmed of surrounding whitespace.
    /// </summary>
    public class Item
    {
        public int id;
        public int nType;
        public string strTypeName = null;
        public string strName = null;
        public int nCountry;
        public int nQuality;
        public int nCardLevel;
        public int nLevel;
        public float fForce;
        public float fIntelligence;
        public float fTroops;
        public float fMoral;
        public int nSkill;
        public int nPassiveSkill1;
        public int nPassiveSkill2;
        public int nPassiveSkill3;
        public int nGender;
        public string strAtlas = null;
        public string strSprite = null;
        public string strCard = null;
        public string strSkillVoice = null;
        public string strDeathVoice = null;

    }

    /// <summary>
    /// Keyed by the id read from column 0 and filled only in InitCSV; it is public, so callers can
    /// also read or change it directly.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    /// <summary>
    /// Private so that instances come only from Instance; parsing happens here, so the asset must
    /// already be loaded when Instance is first called.
    /// </summary>
    private CSVLevelWarriors()
    {
        InitCSV();
    }

/// <summary>
/// If IsAssetPreloaded has not succeeded before the first call, InitCSV logs and returns. The
/// instance then keeps an empty dictionary for the rest of the run, because every later call
/// returns that same object.
/// </summary>
static public CSVLevelWarriors Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVLevelWarriors();
        }
        return ms_kInstance;
    }

/// <summary>
/// Asks the loader only when no resource is held, so repeat calls before Instance reuse it. A null
/// from the loader is logged and gives false; a resource that exists but is not yet loaded also
/// gives false, so callers can call again until it reports true.
/// </summary>
public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVLevelWarriors file is missing, since it is null when " + "IsAssetPreloaded! ");
            }
        }
        return (_asset != null && _asset.IsLoaded == true);
    }

    /// <summary>
    /// Returns null rather than throwing for an unknown id; every typed getter below turns that
    /// null into a false result.
    /// </summary>
    public Item GetItem(int nIndex)
    {
        Item kInfo;
        if (m_kItems.TryGetValue(nIndex, out kInfo))
        {
            return kInfo;
        }
        return null;
    }

    /// <summary>
    /// The two checks before the try block return early, so in those cases the finally does not run
    /// and _asset is left as it was.
    /// </summary>
    private void InitCSV()
    {
        
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVLevelWarriors");
            return;
        }

        if (_asset.IsLoaded == false)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }
        // A resource whose Asset is not a TextAsset leaves the table empty and is not unloaded
        // either.
        UnityEngine.TextAsset kTextAsset = _asset.Asset as UnityEngine.TextAsset;
        if(kTextAsset == null)
        {
            return;
        }

        // Decodes the bytes as UTF-8, then XORs each character with 0xff, which flips only its low
        // eight bits: 0xBE becomes 0x41 and 0x4E2D becomes 0x4ED2. Characters equal to 0xff or 0
        // are left unchanged; without the skip, each would turn into the other.
        char[] encodedChars = Encoding.UTF8.GetChars(kTextAsset.bytes);
        for(int i = 0; i < encodedChars.Length; ++i)
        {
            if(encodedChars[i] == 0xff || encodedChars[i] == 0)
            {
                continue;
            }
            encodedChars[i] = (char)(encodedChars[i] ^ 0xff);
        }

        // Re-encodes the transformed text as UTF-8 so a StreamReader can read it line by line;
        // GetBytes writes no byte-order mark.
        string text = new string(encodedChars);        
        byte[] allbytes = Encoding.UTF8.GetBytes(text);
        MemoryStream stream = new MemoryStream(allbytes);
        StreamReader reader = null;
        try
        {
            reader = new StreamReader(stream, Encoding.UTF8); //csv file must be utf-8 encode
            
            reader.ReadLine();//skip first line
			reader.ReadLine();//skip second line
			string line = reader.ReadLine();//first title line
            string[] kSplitRes = CSVReader.SplitCsvLine(line);
            int nColumNum = kSplitRes.Length;
                       
            line = reader.ReadLine(); //content started from the fourth line
            // One-based line number in the file, used only in log messages; it starts at 4 because
            // three lines were consumed above.
            int iLine = 4;
            while (line != null)
            {
                kSplitRes = CSVReader.SplitCsvLine(line);
                // A mismatch is logged, but the row is still parsed. In a short row, the first
                // index past the end throws IndexOutOfRangeException, and the catch below ends the
                // whole load, keeping the rows already added. Columns past index 21 are ignored.
                if (kSplitRes.Length != nColumNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of {1}: {2} != {3}", iLine, "CSVLevelWarriors", kSplitRes.Length, nColumNum));
                }
                CSVLevelWarriors.Item kNewItem = new CSVLevelWarriors.Item();

                
                // Each column check logs but does not skip the read that follows. Convert.ToInt32
                // throws FormatException on a cell such as "12a" or "", and that also ends the
                // load in the catch.
                if(0 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 1 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.id = Convert.ToInt32(kSplitRes[0]);

                    
                if(1 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 2 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.nType = Convert.ToInt32(kSplitRes[1]);

                    
                if(2 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 3 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                // Trim turns " Name " into "Name". Numeric cells are passed untrimmed, which works
                // because Convert.ToInt32 and float.Parse accept leading and trailing whitespace.
                kNewItem.strTypeName = kSplitRes[2].Trim();

                    
                if(3 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 4 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.strName = kSplitRes[3].Trim();

                    
                if(4 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 5 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.nCountry = Convert.ToInt32(kSplitRes[4]);

                    
                if(5 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 6 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.nQuality = Convert.ToInt32(kSplitRes[5]);

                    
                if(6 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 7 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.nCardLevel = Convert.ToInt32(kSplitRes[6]);

                    
                if(7 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 8 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.nLevel = Convert.ToInt32(kSplitRes[7]);

                    
                if(8 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 9 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                // float.Parse uses the invariant culture, so the table is written with '.' as the
                // decimal separator whatever the device culture.
                kNewItem.fForce = float.Parse(kSplitRes[8], System.Globalization.CultureInfo.InvariantCulture);

                    
                if(9 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 10 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.fIntelligence = float.Parse(kSplitRes[9], System.Globalization.CultureInfo.InvariantCulture);

                    
                if(10 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 11 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.fTroops = float.Parse(kSplitRes[10], System.Globalization.CultureInfo.InvariantCulture);

                    
                if(11 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 12 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.fMoral = float.Parse(kSplitRes[11], System.Globalization.CultureInfo.InvariantCulture);

                    
                if(12 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 13 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.nSkill = Convert.ToInt32(kSplitRes[12]);

                    
                if(13 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 14 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.nPassiveSkill1 = Convert.ToInt32(kSplitRes[13]);

                    
                if(14 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 15 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.nPassiveSkill2 = Convert.ToInt32(kSplitRes[14]);

                    
                if(15 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 16 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.nPassiveSkill3 = Convert.ToInt32(kSplitRes[15]);

                    
                if(16 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 17 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.nGender = Convert.ToInt32(kSplitRes[16]);

                    
                if(17 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 18 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.strAtlas = kSplitRes[17].Trim();

                    
                if(18 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 19 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.strSprite = kSplitRes[18].Trim();

                    
                if(19 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 20 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.strCard = kSplitRes[19].Trim();

                    
                if(20 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 21 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.strSkillVoice = kSplitRes[20].Trim();

                    
                if(21 >= kSplitRes.Length) { Debug.LogError(string.Format("Column is less than 22 in Line {0} {1}", iLine, "CSVLevelWarriors"));    }
                kNewItem.strDeathVoice = kSplitRes[21].Trim();


                // A repeated id is logged, then Add throws ArgumentException for the existing key.
                // The catch ends the load, so the first row with that id is kept and all rows
                // after the repeat are dropped.
                if(m_kItems.ContainsKey(kNewItem.id) == true)
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in {1}, line {2}", kNewItem.id, "CSVLevelWarriors", iLine));
                }
                m_kItems.Add(kNewItem.id, kNewItem);                 
                // ReadLine returns null only at the end of the stream; an empty line is not null,
                // so a blank line among the data enters the loop like any other row.
                line = reader.ReadLine();
                iLine++;
            }
            reader.Close();
            reader.Dispose();
        }
        catch (Exception e)
        {
            // Only the exception message is logged, with no line number; rows added before the
            // failure stay in m_kItems.
            Debug.LogError("CSVLevelWarriors load failed");
            Debug.LogError(e.Message);
            reader.Close();
            reader.Dispose();
        }
        finally
        {
            // Runs after both success and a caught failure, so the parsed dictionary is the only
            // copy kept and the shared field is ready for a new load.
            _asset.Unload();
            _asset = null;
        }
    }

    /// <summary>
    /// A found entry returns its id, which equals csvid because rows are keyed by that same value;
    /// a missing id gives 0 and false.
    /// </summary>
    public bool Getd(int csvid, out int nValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.id;

        return true;
    }

    /// <summary>
    /// This overloads object.GetType() rather than hiding it, since the parameter lists differ; a
    /// call with no arguments still returns the runtime type.
    /// </summary>
    public bool GetType(int csvid, out int nValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nType;

        return true;
    }

    /// <summary>
    /// A missing id gives string.Empty rather than null. Found values are non-null too, since they
    /// come from Trim, so callers never receive null here.
    /// </summary>
    public bool GetTypeName(int csvid, out string strValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = kEntry.strTypeName;

        return true;
    }

    public bool GetName(int csvid, out string strValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = kEntry.strName;

        return true;
    }

    /// <summary>
    /// Integer getters return 0 for a missing id, which cannot be told apart from a stored 0
    /// without the bool result.
    /// </summary>
    public bool GetCountry(int csvid, out int nValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nCountry;

        return true;
    }

    public bool GetQuality(int csvid, out int nValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nQuality;

        return true;
    }

    public bool GetCardLevel(int csvid, out int nValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nCardLevel;

        return true;
    }

    public bool GetLevel(int csvid, out int nValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nLevel;

        return true;
    }

    /// <summary>
    /// The float getters follow the same pattern; a missing id yields 0f, and the stored values
    /// were parsed with the invariant culture.
    /// </summary>
    public bool GetForce(int csvid, out float fValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            fValue = 0;
            return false;
        }

        fValue = kEntry.fForce;

        return true;
    }

    public bool GetIntelligence(int csvid, out float fValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            fValue = 0;
            return false;
        }

        fValue = kEntry.fIntelligence;

        return true;
    }

    public bool GetTroops(int csvid, out float fValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            fValue = 0;
            return false;
        }

        fValue = kEntry.fTroops;

        return true;
    }

    public bool GetMoral(int csvid, out float fValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            fValue = 0;
            return false;
        }

        fValue = kEntry.fMoral;

        return true;
    }

    public bool GetSkill(int csvid, out int nValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nSkill;

        return true;
    }

    /// <summary>
    /// The three passive-skill getters read columns 13, 14 and 15 respectively; this class does not
    /// check that the stored numbers match any other table.
    /// </summary>
    public bool GetPassiveSkill1(int csvid, out int nValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nPassiveSkill1;

        return true;
    }

    public bool GetPassiveSkill2(int csvid, out int nValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nPassiveSkill2;

        return true;
    }

    public bool GetPassiveSkill3(int csvid, out int nValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nPassiveSkill3;

        return true;
    }

    public bool GetGender(int csvid, out int nValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            nValue = 0;
            return false;
        }

        nValue = kEntry.nGender;

        return true;
    }

    /// <summary>
    /// Atlas, sprite and card strings are returned exactly as trimmed at load time; an empty cell
    /// gives an empty string with a true result.
    /// </summary>
    public bool GetAtlas(int csvid, out string strValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = kEntry.strAtlas;

        return true;
    }

    public bool GetSprite(int csvid, out string strValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = kEntry.strSprite;

        return true;
    }

    public bool GetCard(int csvid, out string strValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = kEntry.strCard;

        return true;
    }

    public bool GetSkillVoice(int csvid, out string strValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = kEntry.strSkillVoice;

        return true;
    }

    /// <summary>
    /// Reads column 21, the last one this loader uses, so every row needs at least 22 columns to
    /// load.
    /// </summary>
    public bool GetDeathVoice(int csvid, out string strValue )
    {
        CSVLevelWarriors.Item kEntry = GetItem(csvid);
        if(kEntry == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = kEntry.strDeathVoice;

        return true;
    }

}
