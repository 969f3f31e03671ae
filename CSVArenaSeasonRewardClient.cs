/*
 * Loads the client-side arena season display table, with season number, start and end text, match
 * count, level name, reward and display strings, from a text asset into a dictionary keyed by its
 * first column. IsAssetPreloaded loads the asset into the static _asset field and reports when it
 * is ready. The first Instance() call builds the single instance, whose constructor runs InitCSV.
 * InitCSV transforms the bytes, parses ten columns per row, then unloads the asset and nulls the
 * field. Callers must see IsAssetPreloaded return true before that first Instance() call. The Get
 * methods read one field of a row found through GetItem, returning false when the id is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// 竞技场赛季奖励-客户端显示－－自动转换。请勿手动修改！
/// </summary>

public class CSVArenaSeasonRewardClient
{
	/// <summary>
	/// One data row; its ten fields map, in order, to columns 0 through 9 of the table.
	/// </summary>
	public class Item
	{
		/// <summary>
		/// 序号
		/// </summary>
		public int id;
		/// <summary>
		/// 服务端配置奖励的赛季号
		/// </summary>
		public int nSeasonNum;
		/// <summary>
		/// 赛季开始时间
		/// </summary>
		public string strStartTime;
		/// <summary>
		/// 赛季结束时间
		/// </summary>
		public string strEndTime;
		/// <summary>
		/// 比赛次数，要求已参加比赛的次数大于此次数
		/// </summary>
		public int nArenaCount;
		/// <summary>
		/// 比赛的等级显示
		/// </summary>
		public string strLevelName;
		/// <summary>
		/// 赛季奖励配置
		/// </summary>
		public string strSeasonReward;
		/// <summary>
		/// 失败队伍展示
		/// </summary>
		public string strLoserDetails;
		/// <summary>
		/// 获胜队伍展示
		/// </summary>
		public string strWinnerDetails;
		/// <summary>
		/// 赛季图片
		/// </summary>
		public string strSeasonTex;
		public Item()
		{
		}
	}

    #region singleton
    private const String ASSET_PATH_NAME = "CSV/CSVArenaSeasonRewardClient";
	/// <summary>
	/// Created on the first Instance() call only; the constructor parses the whole table at that
	/// point, so that call bears the loading cost.
	/// </summary>
	private static CSVArenaSeasonRewardClient ms_kInstance;
	public static CSVArenaSeasonRewardClient Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVArenaSeasonRewardClient();
		}
        return ms_kInstance;
    }

    /// <summary>
    /// Shared by IsAssetPreloaded and InitCSV: it is filled by the first and unloaded and reset to
    /// null in the finally block of the second.
    /// </summary>
    private static AssetResource _asset = null;

    public static bool IsAssetPreloaded()
    {	// 是否已经预加载
        if (_asset == null)
        {
            // Only attempted while _asset is null, so polling before the parse keeps one resource
            // rather than loading it repeatedly.
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);	// 此处InitCSV()会立即执行清空资源，保证内存不会增加
            if (_asset == null)
            {
                UnityEngine.Debug.LogError("CSVArenaSeasonRewardClient file is missing, since it is null when IsAssetPreloaded! ");	// 此情况不会且不应该发生。仅做记录以此log提示
            }
        }

        // False both when no resource was obtained and when it is still loading; a caller can poll
        // until it turns true.
        return _asset != null && _asset.IsLoaded;
    }

	/// <summary>
	/// Keyed by the id column and filled once during InitCSV; it stays empty if parsing returns or
	/// throws before the first row is added.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	/// <summary>
	/// Private so that the single instance comes from Instance() and the table is parsed only once.
	/// </summary>
	private CSVArenaSeasonRewardClient() { InitCSV(); }

#endregion
    
    /// <summary>
    /// 竞技场赛季奖励-客户端显示
    /// </summary>
	public Item GetItem(int nIndex)
	{
		Item kItem = null;
		// An id that was never added, including one after a failed row, leaves kItem null and
		// returns null.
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
            UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVArenaSeasonRewardClient");
        }

        // Returning here skips the try and its finally block, so the table stays empty and _asset
        // remains set.
        if (!_asset.IsLoaded)
        {
            UnityEngine.Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        UnityEngine.TextAsset textAsset = _asset.Asset as UnityEngine.TextAsset;
        // A payload that is not a TextAsset also returns before the try, with the same empty table
        // and the asset still loaded.
        if (textAsset == null) 
            return;

		char[] bytes = System.Text.Encoding.UTF8.GetChars(textAsset.bytes);
		for (int i=0; i<bytes.Length; ++i)
		{
			// 0x00 and 0xff are kept as they are; XOR with 0xff would otherwise swap them.
			if (bytes[i] == 0xff || bytes[i] == 0x00)
				continue;
			// Flips the low eight bits of the char in place: 0x31 becomes 0xCE, and a second pass
			// gives 0x31 again.
			bytes[i] ^= (char)0xff;
		}
		string csvStr = new string(bytes);
		// The transformed text is encoded back to UTF-8 so the StreamReader below, using the same
		// encoding, can split it into lines.
		var byteArray = System.Text.Encoding.UTF8.GetBytes(csvStr);
        MemoryStream memStream = new MemoryStream(byteArray);
        StreamReader reader = null;
        try
        {
            reader = new StreamReader(memStream, System.Text.Encoding.UTF8);
            // The first two lines are read and dropped; the third is taken as the header row.
            reader.ReadLine();
            reader.ReadLine();

            string line = reader.ReadLine();
            // The header's cell count fixes columnNum; a ten-cell header gives 10, the width this
            // class reads.
            string[] words = CSVReader.SplitCsvLine(line);
            int columnNum = words.Length;
            
			line = reader.ReadLine();
            int row = 4;    // 从第4行开始
			while (line != null)
			{
                words = CSVReader.SplitCsvLine(line);
                // A mismatch is only logged and the row is still read; with columnNum 10, an
                // eight-cell row logs 8 != 10 and then fails on column 8.
                if (words.Length != columnNum)
                {
                    UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVArenaSeasonRewardClient: {1} != {2}", row, words.Length, columnNum));
                }

                Item item = new Item();
                // Each check only logs; indexing the missing column next throws
                // IndexOutOfRangeException, which the catch turns into a stopped load with earlier
                // rows kept.
                if (0 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVArenaSeasonRewardClient", row));
                }
                // Convert.ToInt32 throws FormatException on an empty or non-numeric cell, stopping
                // the load the same way.
                item.id = System.Convert.ToInt32(words[0]);
                if (1 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVArenaSeasonRewardClient", row));
                }
                item.nSeasonNum = System.Convert.ToInt32(words[1]);
                if (2 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVArenaSeasonRewardClient", row));
                }
                // Start and end times are kept as trimmed text; nothing here parses them, so any
                // format reaches callers unchanged.
                item.strStartTime = words[2].Trim();
                if (3 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVArenaSeasonRewardClient", row));
                }
                item.strEndTime = words[3].Trim();
                if (4 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVArenaSeasonRewardClient", row));
                }
                // Numeric cells are not trimmed, because Int32 parsing accepts leading and
                // trailing whitespace.
                item.nArenaCount = System.Convert.ToInt32(words[4]);
                if (5 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVArenaSeasonRewardClient", row));
                }
                item.strLevelName = words[5].Trim();
                if (6 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVArenaSeasonRewardClient", row));
                }
                item.strSeasonReward = words[6].Trim();
                if (7 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVArenaSeasonRewardClient", row));
                }
                item.strLoserDetails = words[7].Trim();
                if (8 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVArenaSeasonRewardClient", row));
                }
                item.strWinnerDetails = words[8].Trim();
                if (9 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVArenaSeasonRewardClient", row));
                }
                item.strSeasonTex = words[9].Trim();
                
                // A repeated id is logged and Add then throws ArgumentException, so the earlier
                // row stays and the rows after it are never read.
                if (m_kItems.ContainsKey(item.id))
                {
                    UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVArenaSeasonRewardClient, line {1}", item.id, row));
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
            // Reached on any exception in the loop; rows added before it remain in m_kItems.
            UnityEngine.Debug.LogError("CSVArenaSeasonRewardClient load failed");
            UnityEngine.Debug.LogError(e.Message);
            reader.Close();
            reader.Dispose();
		}
        finally
        {
            // Executes after success or failure alike, so the asset is released and only the
            // dictionary is kept.
            _asset.Unload();
            _asset = null;
        }
	}
/// <summary>
/// 竞技场赛季奖励-客户端显示.序号
/// </summary>
/// <param name="int nvalue">out</param>
public bool Getd( int csvid, out int nValue){
    Item kItem = GetItem(csvid);
    if (kItem == null)
    {
        nValue = 0;
        return false;
    }
    // For a found row this always equals csvid, since the dictionary key is the id column.
    nValue = kItem.id;
    return true;
}
/// <summary>
/// 竞技场赛季奖励-客户端显示.服务端配置奖励的赛季号
/// </summary>
/// <param name="int nvalue">out</param>
public bool GetSeasonNum( int csvid, out int nValue){
    Item kItem = GetItem(csvid);
    if (kItem == null)
    {
        // Absent rows give false with 0, so only the return value separates a stored 0 from a
        // missing row.
        nValue = 0;
        return false;
    }
    nValue = kItem.nSeasonNum;
    return true;
}
/// <summary>
/// 竞技场赛季奖励-客户端显示.赛季开始时间
/// </summary>
/// <param name="string strvalue">out</param>
public bool GetStartTime( int csvid, out string strValue){
    Item kItem = GetItem(csvid);
    if (kItem == null)
    {
        // String getters report an absent row as false with string.Empty, never null.
        strValue = string.Empty;
        return false;
    }
    strValue = kItem.strStartTime;
    return true;
}
/// <summary>
/// 竞技场赛季奖励-客户端显示.赛季结束时间
/// </summary>
/// <param name="string strvalue">out</param>
public bool GetEndTime( int csvid, out string strValue){
    Item kItem = GetItem(csvid);
    if (kItem == null)
    {
        strValue = string.Empty;
        return false;
    }
    strValue = kItem.strEndTime;
    return true;
}
/// <summary>
/// 竞技场赛季奖励-客户端显示.比赛次数，要求已参加比赛的次数大于此次数
/// </summary>
/// <param name="int nvalue">out</param>
public bool GetArenaCount( int csvid, out int nValue){
    Item kItem = GetItem(csvid);
    if (kItem == null)
    {
        nValue = 0;
        return false;
    }
    nValue = kItem.nArenaCount;
    return true;
}
/// <summary>
/// 竞技场赛季奖励-客户端显示.比赛的等级显示
/// </summary>
/// <param name="string strvalue">out</param>
public bool GetLevelName( int csvid, out string strValue){
    Item kItem = GetItem(csvid);
    if (kItem == null)
    {
        strValue = string.Empty;
        return false;
    }
    strValue = kItem.strLevelName;
    return true;
}
/// <summary>
/// 竞技场赛季奖励-客户端显示.赛季奖励配置
/// </summary>
/// <param name="string strvalue">out</param>
public bool GetSeasonReward( int csvid, out string strValue){
    Item kItem = GetItem(csvid);
    if (kItem == null)
    {
        strValue = string.Empty;
        return false;
    }
    strValue = kItem.strSeasonReward;
    return true;
}
/// <summary>
/// 竞技场赛季奖励-客户端显示.失败队伍展示
/// </summary>
/// <param name="string strvalue">out</param>
public bool GetLoserDetails( int csvid, out string strValue){
    Item kItem = GetItem(csvid);
    if (kItem == null)
    {
        strValue = string.Empty;
        return false;
    }
    strValue = kItem.strLoserDetails;
    return true;
}
/// <summary>
/// 竞技场赛季奖励-客户端显示.获胜队伍展示
/// </summary>
/// <param name="string strvalue">out</param>
public bool GetWinnerDetails( int csvid, out string strValue){
    Item kItem = GetItem(csvid);
    if (kItem == null)
    {
        strValue = string.Empty;
        return false;
    }
    strValue = kItem.strWinnerDetails;
    return true;
}
/// <summary>
/// 竞技场赛季奖励-客户端显示.赛季图片
/// </summary>
/// <param name="string strvalue">out</param>
public bool GetSeasonTex( int csvid, out string strValue){
    Item kItem = GetItem(csvid);
    if (kItem == null)
    {
        strValue = string.Empty;
        return false;
    }
    strValue = kItem.strSeasonTex;
    return true;
}
}
