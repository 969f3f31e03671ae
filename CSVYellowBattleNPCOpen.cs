/*
 * Reads a transformed CSV text asset into a table keyed by integer id, where each row carries
 * three text fields. IsAssetPreloaded loads the asset into the static _asset. A true result must
 * come before the first Instance() call, since the private constructor runs InitCSV. InitCSV
 * parses that asset and then unloads it. Instance() caches the one parsed object, and GetItem plus
 * the Get methods read m_kItems without changing it.
 */
using System.Collections.Generic;
using UnityEngine;

public class CSVYellowBattleNPCOpen
{
    private const string ASSET_PATH_NAME = "CSV/CSVYellowBattleNPCOpen";

    private static CSVYellowBattleNPCOpen ms_kInstance;

    /// <summary>
    /// Holds the resource only from a successful preload until InitCSV finishes; InitCSV always
    /// leaves it null.
    /// </summary>
    private static AssetResource _asset;

    /// <summary>
    /// Public and filled row by row in file order; it is empty when there are no data rows.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVYellowBattleNPCOpen()
    {
        InitCSV();
    }

    public static CSVYellowBattleNPCOpen Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVYellowBattleNPCOpen();
        }
        return ms_kInstance;
    }

    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            // Requested only while _asset is null, so the loaded resource is reused by later
            // checks until InitCSV clears it.
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                UnityEngine.Debug.LogError("CSVYellowBattleNPCOpen file is missing, since it is null when IsAssetPreloaded! ");
            }
        }

        // Both a null resource and one not yet loaded give false, and only the null case is
        // logged.
        return _asset != null && _asset.IsLoaded;
    }

    public Item GetItem(int nIndex)
    {
        Item item;
        // Gives null for any id not stored, so callers must check before reading fields.
        if (m_kItems.TryGetValue(nIndex, out item))
        {
            return item;
        }

        return null;
    }

    private void InitCSV()
    {
        if (_asset == null)
        {
            UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVYellowBattleNPCOpen");
        }

        if (_asset.IsLoaded == false)
        {
            UnityEngine.Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        TextAsset ta = _asset.Asset as TextAsset;
        if (ta == null)
        {
            return;
        }

        // decode csv file
        char[] cs = System.Text.Encoding.UTF8.GetChars(ta.bytes);
        // Each char other than 0 or 255 has its low eight bits flipped by the XOR with 255, e.g.
        // 190 becomes 65.
        for (int i = 0; i < cs.Length; i++)
        {
            if (cs[i] == 255 ||
                cs[i] == 0)
            {
                continue;
            }
            cs[i] ^= (char)255;
        }
        string csv = new string(cs);

        // read csv file
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(csv);
        System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes);
        System.IO.StreamReader sr = null;

        try
        {
            sr = new System.IO.StreamReader(ms, System.Text.Encoding.UTF8);
            string line;
            sr.ReadLine();
            sr.ReadLine();
            line = sr.ReadLine();
            string[] values = CSVReader.SplitCsvLine(line);
            int shouldColumnNum = values.Length;
            line = sr.ReadLine();
            // line num from 4,  so use a int to record line num
            int lineNum = 4;
            //read content
            while (line != null)
            {
                values = CSVReader.SplitCsvLine(line);
                // Only logged; the row is still read, and a missing column throws when indexed.
                if (values.Length != shouldColumnNum)
                {
                    UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVYellowBattleNPCOpen: {1} != {2}", lineNum, values.Length, shouldColumnNum));
                }
                Item tmpReadItem = new Item();


                //id
                if (0 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVYellowBattleNPCOpen", lineNum));
                }
                // The id is the one numeric column here; Convert.ToInt32 throws on text that is
                // not an integer, ending the load in the catch.
                tmpReadItem.id = global::System.Convert.ToInt32(values[0]);

                //strZhanli
                if (1 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVYellowBattleNPCOpen", lineNum));
                }
                // All three text columns are trimmed of surrounding whitespace before being
                // stored.
                tmpReadItem.strZhanli = values[1].Trim();

                //strName
                if (2 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVYellowBattleNPCOpen", lineNum));
                }
                tmpReadItem.strName = values[2].Trim();

                //strDesc
                if (3 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVYellowBattleNPCOpen", lineNum));
                }
                tmpReadItem.strDesc = values[3].Trim();

                if (m_kItems.ContainsKey(tmpReadItem.id))
                {
                    UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVYellowBattleNPCOpen, line {1}", tmpReadItem.id, lineNum));
                }
                // When the id repeats, this Add throws after the log above, so later rows are not
                // read while earlier rows remain.
                m_kItems.Add(tmpReadItem.id, tmpReadItem);

                line = sr.ReadLine();
                lineNum++;
            }
            sr.Close();
            sr.Dispose();
        }
        catch (System.Exception error)
        {
            UnityEngine.Debug.LogError("CSVYellowBattleNPCOpen load failed");
            UnityEngine.Debug.LogError(error.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Runs on both outcomes, so the text asset is released and only m_kItems keeps the
            // data.
            _asset.Unload();
            _asset = null;
        }
    }

    public class Item
    {
        public int id;
        public string strZhanli;
        public string strName;
        public string strDesc;
    }
    #region Get
    /// <summary>
    /// Returns the stored id, which matches csvid on success, e.g. Getd(3, out v) sets v to 3 when
    /// row 3 exists.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        var item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.id;
        return true;
    }
    /// <summary>
    /// On a miss this and the other string getters give string.Empty and false.
    /// </summary>
    public bool GetZhanli(int csvid, out string strValue)
    {
        var item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strZhanli;
        return true;
    }
    public bool GetName(int csvid, out string strValue)
    {
        var item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strName;
        return true;
    }
    public bool GetDesc(int csvid, out string strValue)
    {
        var item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strDesc;
        return true;
    }
    #endregion
}
