/*
 * Parses a transformed CSV text asset into rows keyed by integer id, each holding an integer
 * parameter and a text. IsAssetPreloaded loads the resource into the static _asset, and it must
 * succeed before the first Instance() call. The private constructor then runs InitCSV, which
 * parses that resource and releases it. The single instance keeps m_kItems, and the Get methods
 * look ids up in it, reporting a miss with false.
 */
using System.Collections.Generic;
using UnityEngine;

public class CSVYellowBattleNotice
{
    private const string ASSET_PATH_NAME = "CSV/CSVYellowBattleNotice";

    private static CSVYellowBattleNotice ms_kInstance;

    /// <summary>
    /// Non-null only between a successful IsAssetPreloaded and the end of InitCSV, which clears it
    /// in its finally block.
    /// </summary>
    private static AssetResource _asset;

    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVYellowBattleNotice()
    {
        InitCSV();
    }

    public static CSVYellowBattleNotice Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVYellowBattleNotice();
        }
        return ms_kInstance;
    }

    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                UnityEngine.Debug.LogError("CSVYellowBattleNotice file is missing, since it is null when IsAssetPreloaded! ");
            }
        }

        // False when the loader returned nothing or the resource has not finished loading; either
        // way Instance() should not be called yet.
        return _asset != null && _asset.IsLoaded;
    }

    public Item GetItem(int nIndex)
    {
        Item item;
        // Returns null for an unknown id instead of throwing.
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
            UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVYellowBattleNotice");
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
        // XORs each char with 255 except 0 and 255, which stay as they are, e.g. 65 becomes 190.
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
            // Two lines are skipped and the third fixes the column count, so lineNum starts at 4
            // for the first data row.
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
                // Logged only; a row with fewer columns still throws once a missing index is read.
                if (values.Length != shouldColumnNum)
                {
                    UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVYellowBattleNotice: {1} != {2}", lineNum, values.Length, shouldColumnNum));
                }
                Item tmpReadItem = new Item();


                //id
                if (0 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVYellowBattleNotice", lineNum));
                }
                tmpReadItem.id = global::System.Convert.ToInt32(values[0]);

                //nParam
                if (1 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVYellowBattleNotice", lineNum));
                }
                // Convert.ToInt32 throws on text that is not an integer, which stops the parse in
                // the catch.
                tmpReadItem.nParam = global::System.Convert.ToInt32(values[1]);

                //strText
                if (2 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVYellowBattleNotice", lineNum));
                }
                tmpReadItem.strText = values[2].Trim();

                if (m_kItems.ContainsKey(tmpReadItem.id))
                {
                    UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVYellowBattleNotice, line {1}", tmpReadItem.id, lineNum));
                }
                // A duplicate id is logged and then Add throws, so rows after it are not read.
                m_kItems.Add(tmpReadItem.id, tmpReadItem);

                line = sr.ReadLine();
                lineNum++;
            }
            sr.Close();
            sr.Dispose();
        }
        catch (System.Exception error)
        {
            UnityEngine.Debug.LogError("CSVYellowBattleNotice load failed");
            UnityEngine.Debug.LogError(error.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Runs whether the parse succeeded or failed, releasing the asset so only m_kItems
            // keeps the rows.
            _asset.Unload();
            _asset = null;
        }
    }

    public class Item
    {
        public int id;
        public int nParam;
        public string strText;
    }
    #region Get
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
    /// Gives 0 and false for an unknown id, so a stored nParam of 0 is told apart only by the
    /// returned bool.
    /// </summary>
    public bool GetParam(int csvid, out int nValue)
    {
        var item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nParam;
        return true;
    }
    /// <summary>
    /// On a miss strValue is string.Empty, not null.
    /// </summary>
    public bool GetText(int csvid, out string strValue)
    {
        var item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strText;
        return true;
    }
    #endregion
}
