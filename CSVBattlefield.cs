/*
 * Loads the battlefield table from a CSV text asset into a dictionary keyed by row id, following
 * the same load order as the weather table. IsAssetPreloaded fills the static _asset, the first
 * Instance() call parses it in the constructor, and InitCSV unloads it afterwards. Each row holds
 * an id and four float columns, read back whole through GetItem or one value at a time through the
 * Get methods.
 */
using System.Text;
using System.IO;
using UnityEngine;
using System;
using System.Collections.Generic;



public class CSVBattlefield
{
	/// <summary>
	/// One row: column 0 is id, and columns 1 to 4 fill the four floats in declaration order.
	/// </summary>
	public class Item
	{
        public int id;
        public float fBuzhenLeftTopX;
        public float fBuzhenLeftTopY;
        public float fWidth;
        public float fHeight;
};


    private const string ASSET_PATH_NAME = "CSV/CSVBattlefield";
	private static CSVBattlefield ms_kInstance = null;
	/// <summary>
	/// Filled by IsAssetPreloaded and cleared in InitCSV's finally block. The constructor reads
	/// nothing else, so IsAssetPreloaded must report true before the first Instance() call.
	/// </summary>
	private static AssetResource _asset = null;
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    static CSVBattlefield()
    {
    }
	CSVBattlefield()
    {
        InitCSV();
    }
    
    //实例化文本总控制器
	public static CSVBattlefield Instance()
    {
	    // The instance is cached even when no asset was found, leaving an empty table that later
	    // calls do not refill.
	    if (ms_kInstance == null) {
			    ms_kInstance = new CSVBattlefield();
		    }
	    return ms_kInstance;
    }
    
    
	public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if( _asset == null)
            {
                Debug.LogError("CSVBattlefield file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
		return _asset != null && _asset.IsLoaded;
    }
	
    //按指定OBJECT分量Get值
	public Item GetItem( int nIndex )
	{
	    Item item;
		if( m_kItems.TryGetValue( nIndex, out item) )
		{
		    return item;
		}
		return null;
	}

    //初始化
	void InitCSV()
	{
	    // Early returns before the try block skip the finally, so _asset is kept and m_kItems
	    // stays empty.
	    if (_asset == null)
	    {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVBattlefield");
            return;
	    }
	    if (!_asset.IsLoaded)
	    {
	        Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        TextAsset txt = _asset.Asset as TextAsset;
        if (txt == null)
        {
            return;
        }

        // 解密
        byte[] bytes = txt.bytes;
        char[] readData = System.Text.Encoding.UTF8.GetChars(bytes);
	    for (int i = 0; i < readData.Length; i++)
        {
            // Same per-char transform as the weather table: 0x00 and 0xFF stay, and every other
            // char is XORed with 0xFF.
            if (readData[i] != 0xFF && readData[i] != 0x00) {
                readData[i] = (char)(readData[i] ^ 0xFF);
            }
        }
        string data1 = new string(readData);
        bytes = Encoding.UTF8.GetBytes(data1);
        MemoryStream stream = new MemoryStream(bytes);

        StreamReader reader = null;
        try
        {
            reader = new StreamReader(stream, Encoding.UTF8);
            //跳过前两行
            reader.ReadLine();
            reader.ReadLine(); 
            string content = reader.ReadLine();
            //监测数据
            string[] fields = CSVReader.SplitCsvLine(content);
            // The field count of the third line is the width every data row is compared against; a
            // mismatch is only logged.
            int count = fields.Length;
            content = reader.ReadLine(); 

            // 第四行开始读内容
            int iRow = 4;
            while( content != null )
            {
                fields = CSVReader.SplitCsvLine(content);

                if (fields.Length != count)
                {
                    Debug.LogError(String.Format("ColumnNum is not equal in line {0} of CSVBattlefield: {1} != {2}", iRow, fields.Length, count));
                }

                Item temp = new Item();
                // 读出数据
                if( 0 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVBattlefield", iRow));
                }
                // Convert.ToInt32 and float.Parse throw on blank or non-numeric cells; the catch
                // then stops the load, keeping rows already added. The float columns parse with
                // the invariant culture, so a dot is the decimal separator whatever the device
                // locale.
                temp.id = System.Convert.ToInt32(fields[0]);
                if( 1 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVBattlefield", iRow));
                }
                temp.fBuzhenLeftTopX = float.Parse(fields[1], System.Globalization.CultureInfo.InvariantCulture);
                if( 2 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVBattlefield", iRow));
                }
                temp.fBuzhenLeftTopY = float.Parse(fields[2], System.Globalization.CultureInfo.InvariantCulture);
                if( 3 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVBattlefield", iRow));
                }
                temp.fWidth = float.Parse(fields[3], System.Globalization.CultureInfo.InvariantCulture);
                if( 4 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVBattlefield", iRow));
                }
                temp.fHeight = float.Parse(fields[4], System.Globalization.CultureInfo.InvariantCulture);


                // 检查Id是否重复
                if (m_kItems.ContainsKey(temp.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVBattlefield, line {1}", temp.id, iRow));
                }

                // Add throws on a repeated id right after the logged warning, which ends the load
                // at that row.
                m_kItems.Add(temp.id, temp);


                content = reader.ReadLine(); // Goto the next line
                iRow++;

            }
            reader.Close();
            reader.Dispose();
        }
        catch (System.Exception e)
        {
            Debug.LogError("CSVBattlefield load failed");
            Debug.LogError(e.Message);
            reader.Close();
            reader.Dispose();
        }
        finally
        {
            // Releases the asset whether parsing succeeded or failed; a later IsAssetPreloaded
            // call would ask the loader again.
            _asset.Unload();
            _asset = null;
        }


	}
	// Get value, be carefulness, maybe the value is default value, but not the real value you want
	public bool Getd(int csvid, out int nValue)
	{
		// Each getter returns false with 0 or 0.0f for an unknown id, and true with the column
		// value otherwise. A stored zero looks the same, so read the bool.
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			nValue = 0;
			return false;
		}

		// Keys are the row ids, so this returns csvid for any loaded row.
		nValue = temp.id;
		return true;
	}
	public bool GetBuzhenLeftTopX(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fBuzhenLeftTopX;
		return true;
	}
	public bool GetBuzhenLeftTopY(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fBuzhenLeftTopY;
		return true;
	}
	public bool GetWidth(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fWidth;
		return true;
	}
	public bool GetHeight(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fHeight;
		return true;
	}
}
