/*
 * Loads the arena text table, rows of type, parameter and text, from a text asset into a
 * dictionary keyed by its first column. IsAssetPreloaded fills the static _asset field; the
 * private constructor, run once from Instance(), calls InitCSV, which transforms the bytes, parses
 * four columns per row and then unloads the asset. IsAssetPreloaded must report true before
 * Instance() is first called, as only that call parses the table. Each Get method fetches one
 * field through GetItem and returns false for an unknown id.
 */
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// 竞技场文本信息－－自动转换。请勿手动修改！
/// </summary>

public class CSVArenaTextInfo
{
	/// <summary>
	/// One row; id, nType, nParam and strText come from columns 0 to 3 in order.
	/// </summary>
	public class Item
	{
		/// <summary>
		/// 序号
		/// </summary>
		public int id;
		/// <summary>
		/// 1-赛季显示
		/// </summary>
		public int nType;
		/// <summary>
		/// 参数
		/// </summary>
		public int nParam;
		/// <summary>
		/// 文本
		/// </summary>
		public string strText;
		public Item()
		{
		}
	}

    #region singleton
    private const String ASSET_PATH_NAME = "CSV/CSVArenaTextInfo";
	private static CSVArenaTextInfo ms_kInstance;
	public static CSVArenaTextInfo Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVArenaTextInfo();
		}
        return ms_kInstance;
    }

    /// <summary>
    /// Filled by IsAssetPreloaded, then unloaded and reset to null when InitCSV's finally block
    /// runs.
    /// </summary>
    private static AssetResource _asset = null;

    public static bool IsAssetPreloaded()
    {	// 是否已经预加载
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);	// 此处InitCSV()会立即执行清空资源，保证内存不会增加
            if (_asset == null)
            {
                UnityEngine.Debug.LogError("CSVArenaTextInfo file is missing, since it is null when IsAssetPreloaded! ");	// 此情况不会且不应该发生。仅做记录以此log提示
            }
        }

        // Only true once a resource exists and is loaded, so callers can poll until then.
        return _asset != null && _asset.IsLoaded;
    }

	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	private CSVArenaTextInfo() { InitCSV(); }

#endregion
    
    /// <summary>
    /// 竞技场文本信息
    /// </summary>
	public Item GetItem(int nIndex)
	{
		Item kItem = null;
		// A missing id leaves kItem null, so GetItem returns null.
		if (m_kItems.TryGetValue(nIndex, out kItem))
		{
			return kItem;
		}
		return null;
	}
	
    /// <summary>
    /// 从配置文件初始化
    /// </summary>
	private void InitCSV()
	{
        if (_asset == null)
        {
            UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVArenaTextInfo");
        }

        // This return precedes the try, so no finally runs: the table stays empty and the asset
        // stays loaded.
        if (!_asset.IsLoaded)
        {
            UnityEngine.Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        UnityEngine.TextAsset textAsset = _asset.Asset as UnityEngine.TextAsset;
        if (textAsset == null) 
            return;

		char[] bytes = System.Text.Encoding.UTF8.GetChars(textAsset.bytes);
		for (int i=0; i<bytes.Length; ++i)
		{
			// 0x00 and 0xff are skipped because XOR with 0xff maps each onto the other; every
			// other char has its low eight bits flipped.
			if (bytes[i] == 0xff || bytes[i] == 0x00)
				continue;
			bytes[i] ^= (char)0xff;
		}
		string csvStr = new string(bytes);
		var byteArray = System.Text.Encoding.UTF8.GetBytes(csvStr);
        MemoryStream memStream = new MemoryStream(byteArray);
        StreamReader reader = null;
        try
        {
            reader = new StreamReader(memStream, System.Text.Encoding.UTF8);
            reader.ReadLine();
            reader.ReadLine();

            string line = reader.ReadLine();
            string[] words = CSVReader.SplitCsvLine(line);
            // A four-cell header gives columnNum 4, the width each row is compared with.
            int columnNum = words.Length;
            
			line = reader.ReadLine();
            int row = 4;    // 从第4行开始
			while (line != null)
			{
                words = CSVReader.SplitCsvLine(line);
                // A mismatch is only logged; a three-cell row logs 3 != 4, then reading column 3
                // throws and ends the load.
                if (words.Length != columnNum)
                {
                    UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVArenaTextInfo: {1} != {2}", row, words.Length, columnNum));
                }

                Item item = new Item();
                if (0 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVArenaTextInfo", row));
                }
                // A non-numeric or empty id cell throws FormatException, ending the load with
                // earlier rows kept.
                item.id = System.Convert.ToInt32(words[0]);
                if (1 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVArenaTextInfo", row));
                }
                item.nType = System.Convert.ToInt32(words[1]);
                if (2 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVArenaTextInfo", row));
                }
                item.nParam = System.Convert.ToInt32(words[2]);
                if (3 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVArenaTextInfo", row));
                }
                item.strText = words[3].Trim();
                
                // A duplicate id is logged, then Add throws, so the first row wins and loading
                // stops there.
                if (m_kItems.ContainsKey(item.id))
                {
                    UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVArenaTextInfo, line {1}", item.id, row));
                }
                m_kItems.Add(item.id, item);

			    line = reader.ReadLine();
                row += 1;
			}
			reader.Close();
            reader.Dispose();
		}
		catch(Exception e)
        {
            UnityEngine.Debug.LogError("CSVArenaTextInfo load failed");
            UnityEngine.Debug.LogError(e.Message);
            reader.Close();
            reader.Dispose();
		}
        finally
        {
            // Runs after success or failure, releasing the asset once its rows are parsed.
            _asset.Unload();
            _asset = null;
        }
	}
/// <summary>
/// 竞技场文本信息.序号
/// </summary>
/// <param name="int nvalue">out</param>
public bool Getd( int csvid, out int nValue){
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
/// 竞技场文本信息.1-赛季显示
/// </summary>
/// <param name="int nvalue">out</param>
public bool GetType( int csvid, out int nValue){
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
/// 竞技场文本信息.参数
/// </summary>
/// <param name="int nvalue">out</param>
public bool GetParam( int csvid, out int nValue){
    Item kItem = GetItem(csvid);
    if (kItem == null)
    {
        nValue = 0;
        return false;
    }
    nValue = kItem.nParam;
    return true;
}
/// <summary>
/// 竞技场文本信息.文本
/// </summary>
/// <param name="string strvalue">out</param>
public bool GetText( int csvid, out string strValue){
    Item kItem = GetItem(csvid);
    if (kItem == null)
    {
        // A missing row yields false with string.Empty, never null.
        strValue = string.Empty;
        return false;
    }
    strValue = kItem.strText;
    return true;
}
}
