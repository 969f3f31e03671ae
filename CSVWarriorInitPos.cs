/*
 * Builds a lookup from an integer id to a pair of float coordinates, parsed once from a
 * transformed CSV text asset. IsAssetPreloaded loads the asset into the shared static _asset, and
 * it must return true before the first Instance() call. The private constructor runs InitCSV,
 * which reads _asset and then unloads and clears it in its finally block. Instance() keeps the
 * single parsed object for the rest of the run. GetItem and the Get accessors only read m_kItems
 * and report a missing id with null or false.
 */
using System.Collections.Generic;
using UnityEngine;

public class CSVWarriorInitPos
{
    private const string ASSET_PATH_NAME = "CSV/CSVWarriorInitPos";

    private static CSVWarriorInitPos ms_kInstance;

    /// <summary>
    /// Shared by the static preload check and InitCSV; it holds a resource only between a
    /// successful IsAssetPreloaded and the end of InitCSV.
    /// </summary>
    private static AssetResource _asset;

    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVWarriorInitPos()
    {
        InitCSV();
    }

    public static CSVWarriorInitPos Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVWarriorInitPos();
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
                UnityEngine.Debug.LogError("CSVWarriorInitPos file is missing, since it is null when IsAssetPreloaded! ");
            }
        }

        // False both when the loader returned nothing and when the resource exists but is not
        // loaded yet; while _asset is set, later calls reuse it without asking the loader again.
        return _asset != null && _asset.IsLoaded;
    }

    public Item GetItem(int nIndex)
    {
        Item item;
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
            UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVWarriorInitPos");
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
        // Every char except 0 and 255 is XORed with 255, which flips its low eight bits, e.g. 190
        // becomes 65.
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
                // A mismatch is only logged; a short row then throws when a missing index is read,
                // which ends the load in the catch.
                if (values.Length != shouldColumnNum)
                {
                    UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVWarriorInitPos: {1} != {2}", lineNum, values.Length, shouldColumnNum));
                }
                Item tmpReadItem = new Item();


                //id
                if (0 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVWarriorInitPos", lineNum));
                }
                tmpReadItem.id = global::System.Convert.ToInt32(values[0]);

                //fX
                if (1 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVWarriorInitPos", lineNum));
                }
                // float.Parse uses the invariant culture, so a value like 1.5 needs a dot in every
                // locale; text that is not a number throws into the catch.
                tmpReadItem.fX = float.Parse(values[1], System.Globalization.CultureInfo.InvariantCulture);

                //fY
                if (2 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVWarriorInitPos", lineNum));
                }
                tmpReadItem.fY = float.Parse(values[2], System.Globalization.CultureInfo.InvariantCulture);

                // Add throws on a key already present, so after this log the load stops; rows read
                // before the duplicate stay in m_kItems.
                if (m_kItems.ContainsKey(tmpReadItem.id))
                {
                    UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVWarriorInitPos, line {1}", tmpReadItem.id, lineNum));
                }
                m_kItems.Add(tmpReadItem.id, tmpReadItem);

                line = sr.ReadLine();
                lineNum++;
            }
            sr.Close();
            sr.Dispose();
        }
        catch (System.Exception error)
        {
            UnityEngine.Debug.LogError("CSVWarriorInitPos load failed");
            UnityEngine.Debug.LogError(error.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Runs on success and failure alike, so the text asset is released and a later
            // IsAssetPreloaded call loads it again.
            _asset.Unload();
            _asset = null;
        }
    }

    public class Item
    {
        public int id;
        public float fX;
        public float fY;
    }
    #region Get
    /// <summary>
    /// Returns the stored id, which equals csvid whenever it succeeds, e.g. Getd(7, out v) gives v
    /// = 7 if row 7 exists.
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
    public bool GetX(int csvid, out float fValue)
    {
        var item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0f;
            return false;
        }
        fValue = item.fX;
        return true;
    }
    public bool GetY(int csvid, out float fValue)
    {
        var item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0f;
            return false;
        }
        fValue = item.fY;
        return true;
    }
    #endregion
}
