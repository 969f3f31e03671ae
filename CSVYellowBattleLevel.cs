/*
 * Turns a transformed CSV text asset into a table of rows keyed by integer id, each with a level
 * string, a fatigue number, a name and a description. The asset is fetched into the static _asset
 * by IsAssetPreloaded. It must be loaded before the first Instance() call, whose private
 * constructor runs InitCSV to parse it and then release it. The single instance keeps m_kItems for
 * the rest of the run. Every Get method is a lookup through GetItem that returns false with 0 or
 * string.Empty when the id is absent.
 */
using System.Collections.Generic;
using UnityEngine;

public class CSVYellowBattleLevel
{
    private const string ASSET_PATH_NAME = "CSV/CSVYellowBattleLevel";

    private static CSVYellowBattleLevel ms_kInstance;

    /// <summary>
    /// Only InitCSV consumes this, and it sets it back to null in its finally block, so the
    /// resource is held just long enough to parse it once.
    /// </summary>
    private static AssetResource _asset;

    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVYellowBattleLevel()
    {
        InitCSV();
    }

    public static CSVYellowBattleLevel Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVYellowBattleLevel();
        }
        return ms_kInstance;
    }

    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            // Not called again while a resource is held, so repeated checks during loading do not
            // start a second request.
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                UnityEngine.Debug.LogError("CSVYellowBattleLevel file is missing, since it is null when IsAssetPreloaded! ");
            }
        }

        // True only when the resource is present and reports IsLoaded; a missing file is logged
        // above and gives false.
        return _asset != null && _asset.IsLoaded;
    }

    public Item GetItem(int nIndex)
    {
        Item item;
        // TryGetValue avoids the exception an indexer would raise, so an unknown id simply gives
        // null.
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
            UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVYellowBattleLevel");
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
        // Chars equal to 0 or 255 are kept as they are; all others are XORed with 255, so 190
        // turns into 65 and 65 into 190.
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
            // The two lines skipped here and the header read next are never stored; only their
            // count of columns is kept.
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
                // This check does not skip the row; too few columns lead to an index exception
                // that ends the load in the catch.
                if (values.Length != shouldColumnNum)
                {
                    UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVYellowBattleLevel: {1} != {2}", lineNum, values.Length, shouldColumnNum));
                }
                Item tmpReadItem = new Item();


                //id
                if (0 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVYellowBattleLevel", lineNum));
                }
                // Non-numeric text makes Convert.ToInt32 throw, so one bad cell stops the parse
                // and keeps only the rows read before it.
                tmpReadItem.id = global::System.Convert.ToInt32(values[0]);

                //strLevel
                if (1 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVYellowBattleLevel", lineNum));
                }
                // Kept as trimmed text rather than a number, so GetLevel hands it back as a
                // string.
                tmpReadItem.strLevel = values[1].Trim();

                //nFatigue
                if (2 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVYellowBattleLevel", lineNum));
                }
                // Parsed like the id; an empty cell throws instead of becoming 0.
                tmpReadItem.nFatigue = global::System.Convert.ToInt32(values[2]);

                //strName
                if (3 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVYellowBattleLevel", lineNum));
                }
                tmpReadItem.strName = values[3].Trim();

                //strDesc
                if (4 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVYellowBattleLevel", lineNum));
                }
                tmpReadItem.strDesc = values[4].Trim();

                if (m_kItems.ContainsKey(tmpReadItem.id))
                {
                    UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVYellowBattleLevel, line {1}", tmpReadItem.id, lineNum));
                }
                // Add throws on an id already present, so after the log above the load ends in the
                // catch.
                m_kItems.Add(tmpReadItem.id, tmpReadItem);

                line = sr.ReadLine();
                lineNum++;
            }
            sr.Close();
            sr.Dispose();
        }
        catch (System.Exception error)
        {
            UnityEngine.Debug.LogError("CSVYellowBattleLevel load failed");
            UnityEngine.Debug.LogError(error.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Runs after both the normal path and the catch, so the table is never parsed again
            // from this asset.
            _asset.Unload();
            _asset = null;
        }
    }

    /// <summary>
    /// Fields follow the column order: id, strLevel, nFatigue, strName, strDesc for columns 0 to 4.
    /// </summary>
    public class Item
    {
        public int id;
        public string strLevel;
        public int nFatigue;
        public string strName;
        public string strDesc;
    }
    #region Get
    /// <summary>
    /// Copies the stored id, so on success nValue equals csvid, e.g. 12 in, 12 out.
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
    /// The string getters give string.Empty on a miss, so callers must test the returned bool to
    /// tell a missing row from an empty cell.
    /// </summary>
    public bool GetLevel(int csvid, out string strValue)
    {
        var item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strLevel;
        return true;
    }
    public bool GetFatigue(int csvid, out int nValue)
    {
        var item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nFatigue;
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
