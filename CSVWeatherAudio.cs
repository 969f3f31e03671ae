/*
 * Loads a table from an integer id to a type, a level and an audio string, parsed once from a
 * transformed CSV text asset. IsAssetPreloaded must return true before the first Instance() call,
 * because the private constructor runs InitCSV, which reads the static _asset and clears it when
 * done. Instance() keeps the single parsed object for the rest of the run. The Get methods look
 * ids up in m_kItems and report a miss with false plus a default value.
 */
using System.Collections.Generic;
using UnityEngine;

public class CSVWeatherAudio
{
    private const string ASSET_PATH_NAME = "CSV/CSVWeatherAudio";

    /// <summary>
    /// Set once by Instance(); after that InitCSV never runs again, even if the asset is loaded
    /// anew.
    /// </summary>
    private static CSVWeatherAudio ms_kInstance;

    private static AssetResource _asset;

    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVWeatherAudio()
    {
        InitCSV();
    }

    public static CSVWeatherAudio Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVWeatherAudio();
        }
        return ms_kInstance;
    }

    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            // Asked for only while _asset is null; the result is kept for InitCSV to read.
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                UnityEngine.Debug.LogError("CSVWeatherAudio file is missing, since it is null when IsAssetPreloaded! ");
            }
        }

        return _asset != null && _asset.IsLoaded;
    }

    public Item GetItem(int nIndex)
    {
        Item item;
        // Yields null when the id is absent, which is also the result for every id if parsing
        // stopped before that row.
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
            UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVWeatherAudio");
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
        // Leaves 0 and 255 untouched and XORs every other char with 255; running the loop twice
        // gives back the input, e.g. 65 becomes 190 and then 65 again.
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
            // Rows one and two are ignored and row three sets shouldColumnNum, which is why
            // lineNum starts at 4.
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
                // Extra columns are only logged and ignored; missing ones make a later values[i]
                // throw.
                if (values.Length != shouldColumnNum)
                {
                    UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVWeatherAudio: {1} != {2}", lineNum, values.Length, shouldColumnNum));
                }
                Item tmpReadItem = new Item();


                //id
                if (0 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVWeatherAudio", lineNum));
                }
                tmpReadItem.id = global::System.Convert.ToInt32(values[0]);

                //nType
                if (1 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVWeatherAudio", lineNum));
                }
                // Convert.ToInt32 throws on non-numeric text; that is caught below and stops
                // reading further rows.
                tmpReadItem.nType = global::System.Convert.ToInt32(values[1]);

                //nLevel
                if (2 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVWeatherAudio", lineNum));
                }
                tmpReadItem.nLevel = global::System.Convert.ToInt32(values[2]);

                //strAudio
                if (3 >= values.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVWeatherAudio", lineNum));
                }
                // Only this string column is trimmed; the numeric columns are passed to
                // Convert.ToInt32 as they are.
                tmpReadItem.strAudio = values[3].Trim();

                if (m_kItems.ContainsKey(tmpReadItem.id))
                {
                    UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVWeatherAudio, line {1}", tmpReadItem.id, lineNum));
                }
                // A repeated id is logged and then Add throws, so the rows after it are dropped
                // while earlier ones remain.
                m_kItems.Add(tmpReadItem.id, tmpReadItem);

                line = sr.ReadLine();
                lineNum++;
            }
            sr.Close();
            sr.Dispose();
        }
        catch (System.Exception error)
        {
            UnityEngine.Debug.LogError("CSVWeatherAudio load failed");
            UnityEngine.Debug.LogError(error.Message);
            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // The asset is dropped whether parsing succeeded or not; the parsed data lives on only
            // in m_kItems.
            _asset.Unload();
            _asset = null;
        }
    }

    public class Item
    {
        public int id;
        public int nType;
        public int nLevel;
        public string strAudio;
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
    /// Overloads the inherited parameterless GetType() by its parameters, so a call with an id and
    /// an out int reaches this method.
    /// </summary>
    public bool GetType(int csvid, out int nValue)
    {
        var item = GetItem(csvid);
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
        var item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }
        nValue = item.nLevel;
        return true;
    }
    /// <summary>
    /// On a miss strValue is string.Empty rather than null, so the bool is the only sign that the
    /// id was absent.
    /// </summary>
    public bool GetAudio(int csvid, out string strValue)
    {
        var item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = item.strAudio;
        return true;
    }
    #endregion
}
