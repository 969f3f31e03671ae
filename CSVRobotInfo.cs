using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

public class  CSVRobotInfo
{
    public class Item
    {
        public int id;
        public string sName;
        public Item()
        {
        }
    }
    
    private const string  ASSET_PATH_NAME = "CSV/CSVRobotInfo";

    /// <summary>
    /// This is the only copy of the data once _asset is released, so its contents are fixed after
    /// the first Instance call.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    private static CSVRobotInfo ms_kInstance;
    private static AssetResource _asset;

    private CSVRobotInfo()
    {
        InitCSV();
    }
    
    /// <summary>
    /// The first call performs the whole parse synchronously, so its cost falls on whichever caller
    /// comes first.
    /// </summary>
    public static CSVRobotInfo Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVRobotInfo();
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
				Debug.LogError("CSVRobotInfo file is missing, since it is null when IsAssetPreloaded! ");
			}
        }

        return _asset != null && _asset.IsLoaded;
    }

    public Item GetItem(int nIndex)
    {
        Item kItem;
        if (m_kItems.TryGetValue(nIndex, out kItem))
        {
            return kItem;
        }
        return null;
    }
    
    void   InitCSV()
    {
        if (_asset == null)
        {
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVRobotInfo");
            return;
        }
        
        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        TextAsset ta = _asset.Asset as TextAsset;
        if (ta == null)
        {
            return;
        }
        
        char[] csvBytesInString = Encoding.UTF8.GetChars(ta.bytes);

        // Each char that is not 0 or 0xFF has its low eight bits inverted. A two-byte UTF-8 char
        // such as 0x100 becomes 0x1FF.
        for (int i = 0; i < csvBytesInString.Length; ++i)
        {
            if (csvBytesInString[i] == 0xFF || csvBytesInString[i] == 0)
            {
                continue;
            }
            csvBytesInString[i] = (char)(csvBytesInString[i] ^ (char)0xFF);
        }

        TextReader  myreader = null;
        string[] items = null;

        string temp = new string(csvBytesInString);
        byte[]sjisbytes = Encoding.UTF8.GetBytes(temp);
        myreader = new StreamReader(new MemoryStream(sjisbytes), Encoding.UTF8);

        try
        {
            // read line1 and line2
            myreader.ReadLine();
            myreader.ReadLine();

            // The third line gives the column count that later rows are compared against; its
            // contents are otherwise unused.
            var strLine = myreader.ReadLine();
            items = CSVReader.SplitCsvLine(strLine);
            int columnNum = items.Length;

            strLine = myreader.ReadLine();
            int nLine = 4;
            while (strLine != null)
            {
                // Only the first two columns are read, so rows with more columns parse but still
                // log the count mismatch.
                items = CSVReader.SplitCsvLine(strLine);
                if (items.Length != columnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVRobotInfo: {1} != {2}", nLine, items.Length, columnNum));
                }
                Item item = new Item();

                if (0 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVRobotInfo", nLine));
                }
                item.id = Convert.ToInt32(items[0]);

                if (1 >= items.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVRobotInfo", nLine));
                }
                // Trim drops leading and trailing whitespace, so padding around the name is never
                // stored.
                item.sName = items[1].Trim();

                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVRobotInfo, line {1}", item.id, nLine));
                }
                // For a duplicate id, Add throws after the log line, and the catch ends the load
                // with the first row kept.
                m_kItems.Add(item.id, item);

                strLine = myreader.ReadLine();
                ++nLine;
            }

            myreader.Close();
            myreader.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVRobotInfo load failed");
            Debug.LogError(e.Message);
            myreader.Close();
            myreader.Dispose();
        }
        finally
        {
            // The asset is released even after a parse exception, so a failed table cannot be
            // parsed again through this instance.
            _asset.Unload();
            _asset = null;
        }
    }
	public bool  Getd(int csvid,out int nValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue =  item.id;
		return true;
	}
	public bool  Getme(int csvid,out string strValue)
	{
		var item = GetItem(csvid);
		if (item == null)
		{
			// Callers must check the return value to tell a missing id from a stored empty name.
			strValue = string.Empty;
			return false;
		}
		strValue =  item.sName;
		return true;
	}
}
