/*
 * Loads the arena season reward table from a text asset into a dictionary keyed by its first
 * column, then serves rows by that id. IsAssetPreloaded fetches the asset into the static _asset
 * field. The private constructor, reached only through Instance(), runs InitCSV, which transforms
 * the raw bytes, parses each data row, then unloads the asset and clears the field.
 * IsAssetPreloaded therefore has to report true before the first Instance() call, since that call
 * is the only place the table is parsed. Each Get method looks a row up through GetItem and copies
 * out one field, returning false for an unknown id.
 */
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// 竞技场赛季奖励配置－－自动转换。请勿手动修改！
/// </summary>

public class CSVArenaSeasonReward
{
	/// <summary>
	/// One parsed data row; fields are filled in column order, from id in column 0 to
	/// strStoneReward in column 5.
	/// </summary>
	public class Item
	{
		/// <summary>
		/// 序号
		/// </summary>
		public int id;
		/// <summary>
		/// 1-个人奖励，2-战队奖励
		/// </summary>
		public int nType;
		/// <summary>
		/// 1-要求的排名类型，2-要求的分数类型
		/// </summary>
		public int nLevelType;
		/// <summary>
		/// 要求的排名或要求的分数
		/// </summary>
		public int nLevelParam;
		/// <summary>
		/// 设置的普通奖励
		/// </summary>
		public string strNormalReward;
		/// <summary>
		/// 旗开得胜时的奖励
		/// </summary>
		public string strStoneReward;
		public Item()
		{
		}
	}

    #region singleton
    private const String ASSET_PATH_NAME = "CSV/CSVArenaSeasonReward";
	private static CSVArenaSeasonReward ms_kInstance;
	public static CSVArenaSeasonReward Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVArenaSeasonReward();
		}
        return ms_kInstance;
    }

    /// <summary>
    /// Set by IsAssetPreloaded and held only until InitCSV finishes, whose finally block unloads it
    /// and resets it to null.
    /// </summary>
    private static AssetResource _asset = null;

    public static bool IsAssetPreloaded()
    {	// 是否已经预加载
        if (_asset == null)
        {
            // Tried only while _asset is null, so repeated polling before the parse reuses one
            // resource instead of loading again.
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);	// 此处InitCSV()会立即执行清空资源，保证内存不会增加
            if (_asset == null)
            {
                UnityEngine.Debug.LogError("CSVArenaSeasonReward file is missing, since it is null when IsAssetPreloaded! ");	// 此情况不会且不应该发生。仅做记录以此log提示
            }
        }

        // True only when a resource exists and reports itself loaded, so a caller can keep polling
        // until loading completes.
        return _asset != null && _asset.IsLoaded;
    }

	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	private CSVArenaSeasonReward() { InitCSV(); }

#endregion
    
    /// <summary>
    /// 竞技场赛季奖励
    /// </summary>
	public Item GetItem(int nIndex)
	{
		Item kItem = null;
		// TryGetValue leaves kItem null on a miss, so an unknown id, or one whose row was never
		// reached, returns null.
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
            UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVArenaSeasonReward");
        }

        // This return comes before the try, so the finally block is skipped: m_kItems stays empty
        // and _asset is not unloaded.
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
			// Chars 0x00 and 0xff are left unchanged, because XOR with 0xff would turn each one
			// into the other.
			if (bytes[i] == 0xff || bytes[i] == 0x00)
				continue;
			// Flips the low eight bits of each other char: 'A' (0x41) becomes 0xBE, and a second
			// XOR gives 0x41 back.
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
            // The header's cell count becomes columnNum, the width every data row is checked
            // against; a six-cell header gives 6.
            string[] words = CSVReader.SplitCsvLine(line);
            int columnNum = words.Length;
            
			line = reader.ReadLine();
            int row = 4;    // 从第4行开始
			while (line != null)
			{
                words = CSVReader.SplitCsvLine(line);
                // A width mismatch is only logged and the row is still parsed; with columnNum 6, a
                // five-cell row logs 5 != 6 and then fails when column 5 is read.
                if (words.Length != columnNum)
                {
                    UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVArenaSeasonReward: {1} != {2}", row, words.Length, columnNum));
                }

                Item item = new Item();
                // These checks only log; indexing a missing column right afterwards throws
                // IndexOutOfRangeException, and the catch ends the load with earlier rows kept.
                if (0 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVArenaSeasonReward", row));
                }
                // Convert.ToInt32 throws FormatException on an empty or non-numeric cell, which
                // also ends the whole load.
                item.id = System.Convert.ToInt32(words[0]);
                if (1 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVArenaSeasonReward", row));
                }
                item.nType = System.Convert.ToInt32(words[1]);
                if (2 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVArenaSeasonReward", row));
                }
                item.nLevelType = System.Convert.ToInt32(words[2]);
                if (3 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVArenaSeasonReward", row));
                }
                item.nLevelParam = System.Convert.ToInt32(words[3]);
                if (4 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVArenaSeasonReward", row));
                }
                item.strNormalReward = words[4].Trim();
                if (5 >= words.Length)
                {
                    UnityEngine.Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVArenaSeasonReward", row));
                }
                item.strStoneReward = words[5].Trim();
                
                // A repeated id is logged, then Add throws ArgumentException, so the first row
                // with that id is kept and no later rows are read.
                if (m_kItems.ContainsKey(item.id))
                {
                    UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVArenaSeasonReward, line {1}", item.id, row));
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
            UnityEngine.Debug.LogError("CSVArenaSeasonReward load failed");
            UnityEngine.Debug.LogError(e.Message);
            reader.Close();
            reader.Dispose();
		}
        finally
        {
            // Runs whether parsing finished or threw, releasing the asset so only the parsed
            // dictionary stays in memory.
            _asset.Unload();
            _asset = null;
        }
	}
/// <summary>
/// 竞技场赛季奖励.序号
/// </summary>
/// <param name="int nvalue">out</param>
public bool Getd( int csvid, out int nValue){
    // For a found row the id column always equals csvid, because rows are keyed by id.
    Item kItem = GetItem(csvid);
    if (kItem == null)
    {
        // A missing row gives false with nValue 0, so only the return value tells a stored 0 from
        // an absent row.
        nValue = 0;
        return false;
    }
    nValue = kItem.id;
    return true;
}
/// <summary>
/// 竞技场赛季奖励.1-个人奖励，2-战队奖励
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
/// 竞技场赛季奖励.1-要求的排名类型，2-要求的分数类型
/// </summary>
/// <param name="int nvalue">out</param>
public bool GetLevelType( int csvid, out int nValue){
    Item kItem = GetItem(csvid);
    if (kItem == null)
    {
        nValue = 0;
        return false;
    }
    nValue = kItem.nLevelType;
    return true;
}
/// <summary>
/// 竞技场赛季奖励.要求的排名或要求的分数
/// </summary>
/// <param name="int nvalue">out</param>
public bool GetLevelParam( int csvid, out int nValue){
    Item kItem = GetItem(csvid);
    if (kItem == null)
    {
        nValue = 0;
        return false;
    }
    nValue = kItem.nLevelParam;
    return true;
}
/// <summary>
/// 竞技场赛季奖励.设置的普通奖励
/// </summary>
/// <param name="string strvalue">out</param>
public bool GetNormalReward( int csvid, out string strValue){
    Item kItem = GetItem(csvid);
    if (kItem == null)
    {
        // String getters report a missing row as false with string.Empty rather than null.
        strValue = string.Empty;
        return false;
    }
    strValue = kItem.strNormalReward;
    return true;
}
/// <summary>
/// 竞技场赛季奖励.旗开得胜时的奖励
/// </summary>
/// <param name="string strvalue">out</param>
public bool GetStoneReward( int csvid, out string strValue){
    Item kItem = GetItem(csvid);
    if (kItem == null)
    {
        strValue = string.Empty;
        return false;
    }
    strValue = kItem.strStoneReward;
    return true;
}
}
