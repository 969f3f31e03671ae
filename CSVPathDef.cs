/*
 * Loads rows made of an id plus five x/z float pairs from a CSV text asset into a dictionary keyed
 * by id, and exposes each value through a getter. IsAssetPreloaded must load the static _asset
 * before the first Instance call. The once-only constructor parses that asset and then unloads and
 * clears it. The asset's chars are decoded from UTF-8 and have their low eight bits flipped,
 * except 0 and 0xFF. They are then re-encoded and split into lines, with three header lines before
 * the data.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;
using System.Globalization;

public class CSVPathDef
{
    /// <summary>
    /// One row. Cell 0 is id, and cells 1 to 10 fill fx0, fz0 through fx4, fz4 in that alternating
    /// order, so a complete row has 11 cells.
    /// </summary>
    public class Item
    {
        public int id;
        public float fx0;
        public float fz0;
        public float fx1;
        public float fz1;
        public float fx2;
        public float fz2;
        public float fx3;
        public float fz3;
        public float fx4;
        public float fz4;
    }
	const string ASSET_PATH_NAME = "CSV/CSVPathDef";
    /// <summary>
    /// Rows parsed so far. A failing row stops the load and leaves the earlier rows in place.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

    private CSVPathDef() 
    {
		InitCSV();
    }

	/// <summary>
	/// Returns a single shared instance. A first call made before the asset has loaded leaves that
	/// instance empty for good, because the constructor runs only once.
	/// </summary>
	public static CSVPathDef Instance()
    {
        if (ms_kInstance == null)
        { 
            ms_kInstance = new CSVPathDef();
        }
        return ms_kInstance;
    }
	
    private static CSVPathDef ms_kInstance;
	private static AssetResource _asset;
	
	/// <summary>
	/// True only when the asset is present and reports IsLoaded. A cached asset is reused on later
	/// calls instead of being requested again.
	/// </summary>
	public static bool IsAssetPreloaded()
    {
        if( _asset == null )   
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset( ASSET_PATH_NAME );
            if(_asset == null )
            {
                Debug.LogError("CSVPathDef file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset!= null && _asset.IsLoaded;
    }

    public Item GetItem(int nIndex) 
    {
        Item item;
        if (m_kItems.TryGetValue(nIndex, out item))
        return item;
        return null;
    }

    /// <summary>
    /// Early returns happen before the try block, so the finally step that unloads _asset does not
    /// run for them.
    /// </summary>
    private void InitCSV()
    {
		if (_asset == null ) {
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVPathDef");
			return;
		}
		if(!_asset.IsLoaded)
        {
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        TextAsset kTextAsset = _asset.Asset as TextAsset;
        if( kTextAsset == null)
        {
            return;
        }

        char[] chs = System.Text.Encoding.UTF8.GetChars(kTextAsset.bytes);

        // Flips the low eight bits of each char and leaves 0 and 0xFF untouched. Running the same
        // loop again restores the text.
        for (int i = 0; i < chs.Length; ++i)
        {
            if (chs[i] == 0xFF || chs[i] == 0)
                continue;
            chs[i] = (char)(chs[i] ^ 0xFF);
        }
        string strContent = new string(chs);

        byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(strContent);
        MemoryStream stream = new MemoryStream(byteArray);

        StreamReader sr = null;

        try
        {
            sr = new StreamReader(stream, System.Text.Encoding.UTF8);

            // The first two lines are skipped. The third sets the expected cell count, and n
            // starts at 4 because the first data row is the fourth line.
            sr.ReadLine();
            sr.ReadLine();
            string strLine = sr.ReadLine();
            string[] strArray = CSVReader.SplitCsvLine(strLine);
            int nColumnNum = strArray.Length;
            
		    strLine = sr.ReadLine();
            int n = 4;
            while (strLine != null)
            {
                strArray = CSVReader.SplitCsvLine(strLine);
                // A mismatch is only logged. A 9-cell row reads through fz3, logs at the check for
                // 10 columns, then throws on strArray[9].
                if (strArray.Length != nColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVPathDef: {1} != {2}", n, strArray.Length, nColumnNum));
                }
                Item item = new Item();
                if (0 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVPathDef", n));
                }
                // Coordinates are parsed with the invariant culture, so the device locale does not
                // change the decimal separator. A failure aborts the remaining
                // rows through the catch block.
                item.id = Convert.ToInt32(strArray[0]);
                if (1 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVPathDef", n));
                }
                item.fx0 = float.Parse(strArray[1], CultureInfo.InvariantCulture);
                if (2 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVPathDef", n));
                }
                item.fz0 = float.Parse(strArray[2], CultureInfo.InvariantCulture);
                if (3 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVPathDef", n));
                }
                item.fx1 = float.Parse(strArray[3], CultureInfo.InvariantCulture);
                if (4 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVPathDef", n));
                }
                item.fz1 = float.Parse(strArray[4], CultureInfo.InvariantCulture);
                if (5 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVPathDef", n));
                }
                item.fx2 = float.Parse(strArray[5], CultureInfo.InvariantCulture);
                if (6 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVPathDef", n));
                }
                item.fz2 = float.Parse(strArray[6], CultureInfo.InvariantCulture);
                if (7 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVPathDef", n));
                }
                item.fx3 = float.Parse(strArray[7], CultureInfo.InvariantCulture);
                if (8 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVPathDef", n));
                }
                item.fz3 = float.Parse(strArray[8], CultureInfo.InvariantCulture);
                if (9 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVPathDef", n));
                }
                item.fx4 = float.Parse(strArray[9], CultureInfo.InvariantCulture);
                if (10 >= strArray.Length) {
                    Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVPathDef", n));
                }
                item.fz4 = float.Parse(strArray[10], CultureInfo.InvariantCulture);
                // A duplicate id is logged, and the Add below then throws ArgumentException into
                // the catch, ending the load at that row.
                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVPathDef, line {1}", item.id, n));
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
            // Only the exception message is logged, not the stack trace. Rows added before the
            // failure stay in m_kItems.
            Debug.LogError("CSVPathDef load failed");
            Debug.LogError(ex.Message);

            sr.Close();
            sr.Dispose();
        }
        finally
        {
            // Runs whenever the try block was entered, releasing the asset whether parsing
            // finished or not. A later IsAssetPreloaded call would then load the asset again.
            _asset.Unload();
            _asset = null;
        }

    }

	/// <summary>
	/// When a row is found, its id equals csvid, because rows are keyed by id.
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
	/// An unknown id gives 0 with false, which by value alone looks the same as a stored 0.
	/// </summary>
	public bool Getx0(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fx0;
        return true;
    }

	public bool Getz0(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fz0;
        return true;
    }

	public bool Getx1(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fx1;
        return true;
    }

	public bool Getz1(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fz1;
        return true;
    }

	public bool Getx2(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fx2;
        return true;
    }

	public bool Getz2(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fz2;
        return true;
    }

	public bool Getx3(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fx3;
        return true;
    }

	public bool Getz3(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fz3;
        return true;
    }

	public bool Getx4(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fx4;
        return true;
    }

	/// <summary>
	/// The last pair's z value, taken from cell 10.
	/// </summary>
	public bool Getz4(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0;
            return false;
        }
        fValue = item.fz4;
        return true;
    }

}
