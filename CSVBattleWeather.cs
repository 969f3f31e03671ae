/*
 * Loads a table of battle weather rows from a CSV text asset into a dictionary keyed by row id,
 * and serves it through a singleton built on first use. IsAssetPreloaded must report true before
 * the first Instance() call, because the private constructor parses only the resource that
 * IsAssetPreloaded left in the shared static _asset. InitCSV flips each character of the text with
 * XOR, reads the third line to learn the expected column count, and parses every later line into
 * an Item. It then unloads the asset. Callers read a whole row with GetItem, or one column through
 * the Get methods, each of which returns false with a default value when the id is absent.
 */
using System.Text;
using System.IO;
using System.Globalization;
using UnityEngine;
using System;
using System.Collections.Generic;



public class CSVBattleWeather
{
	/// <summary>
	/// One parsed data row, filled from columns 0 to 23 in field declaration order, so the column
	/// order in the file must match this list. GetItem hands out the stored object itself, so a
	/// change made to it is seen by every later lookup.
	/// </summary>
	public class Item
	{
        public int id;
        public int nType;
        public int nLevel;
        public float fCure;
        public float fPhysics;
        public float fHand2Hand;
        public float fTuji;
        public float fYingji;
        public float fQiangji;
        public float fSheji;
        public float fGuanshe;
        public float fMagic;
        public float fSkill;
        public float fDot;
        public float fFire;
        public float fLighting;
        public float fIce;
        public float fPoision;
        public float fDantiao;
        public float fSpeed;
        public float fForce;
        public float fIntelligent;
        public float fTroops;
        public string strDesc;
};


    /// <summary>
    /// Path handed to the asset loader by IsAssetPreloaded; InitCSV reads only the resource already
    /// held in _asset.
    /// </summary>
    private const string ASSET_PATH_NAME = "CSV/CSVBattleWeather";
	/// <summary>
	/// Set once by Instance() and never reset in this class, so the table is parsed at most once
	/// per run.
	/// </summary>
	private static CSVBattleWeather ms_kInstance = null;
	/// <summary>
	/// Handle shared by two methods: IsAssetPreloaded fills it, and InitCSV reads it and then
	/// clears it in its finally block.
	/// </summary>
	private static AssetResource _asset = null;
	/// <summary>
	/// Rows keyed by their id column. Filled only in InitCSV; stays empty if loading was skipped or
	/// the first data row failed to parse.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    static CSVBattleWeather()
    {
    }
	/// <summary>
	/// Private, so instances come only through Instance(). The table is parsed right here, which is
	/// why the asset must already be loaded.
	/// </summary>
	CSVBattleWeather()
    {
        InitCSV();
    }
    
    //实例化文本总控制器
	public static CSVBattleWeather Instance()
    {
	    // Created on the first call. If the asset was not ready at that moment, the instance is
	    // still stored with an empty table, and later calls do not retry the load.
	    if (ms_kInstance == null) {
			    ms_kInstance = new CSVBattleWeather();
		    }
	    return ms_kInstance;
    }
    
    
	/// <summary>
	/// Asks the loader only while _asset is null, so repeated calls keep the same resource and the
	/// answer follows its IsLoaded flag. Returns true only when a resource is held and loaded.
	/// After InitCSV has run, _asset is null again, so a further call asks the loader anew.
	/// </summary>
	public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if( _asset == null)
            {
                Debug.LogError("CSVBattleWeather file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
		return _asset != null && _asset.IsLoaded;
    }
	
    //按指定OBJECT分量Get值
	public Item GetItem( int nIndex )
	{
	    // TryGetValue yields null for an unknown id instead of throwing, so callers must check for
	    // null.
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
	    // The three checks below return before the try block. On these paths the finally does not
	    // run, so _asset is neither unloaded nor cleared, and the table stays empty.
	    if (_asset == null)
	    {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVBattleWeather");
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
            // Nothing is logged here: a resource whose Asset is not a TextAsset leaves the table
            // empty without a message.
            return;
        }

        // 解密
        byte[] bytes = txt.bytes;
        // The raw bytes are decoded as UTF-8 first, so the loop below works on UTF-16 chars, not
        // on bytes.
        char[] readData = System.Text.Encoding.UTF8.GetChars(bytes);
	    for (int i = 0; i < readData.Length; i++)
        {
            // Chars 0xFF and 0x00 are left as they are; every other char has its low eight bits
            // flipped, e.g. 0x31 becomes 0xCE, while any bits above the low byte stay unchanged.
            if (readData[i] != 0xFF && readData[i] != 0x00) {
                readData[i] = (char)(readData[i] ^ 0xFF);
            }
        }
        string data1 = new string(readData);
        // Re-encoded to UTF-8 so StreamReader can split the text into lines. Chars from 0x80 up
        // become multi-byte sequences, which the reader decodes back to the same chars.
        bytes = Encoding.UTF8.GetBytes(data1);
        MemoryStream stream = new MemoryStream(bytes);

        StreamReader reader = null;
        try
        {
            reader = new StreamReader(stream, Encoding.UTF8);
            //跳过前两行
            reader.ReadLine();
            reader.ReadLine(); 
            // The third line is read only to take its field count as the expected width of every
            // data row; its text is not stored.
            string content = reader.ReadLine();
            //监测数据
            string[] fields = CSVReader.SplitCsvLine(content);
            int count = fields.Length;
            content = reader.ReadLine(); 

            // 第四行开始读内容
            int iRow = 4;
            while( content != null )
            {
                fields = CSVReader.SplitCsvLine(content);

                // A width mismatch is only logged and the row is still parsed; a short row then
                // fails at its first missing column.
                if (fields.Length != count)
                {
                    Debug.LogError(String.Format("ColumnNum is not equal in line {0} of CSVBattleWeather: {1} != {2}", iRow, fields.Length, count));
                }

                // Columns map by position: 0 to id, 1 to nType, 2 to nLevel, 3 through 22 to the
                // float fields in declaration order, and 23 to strDesc.
                Item temp = new Item();
                // 读出数据
                if( 0 >= fields.Length)
                {
                    // Each of these length checks only logs. The index that follows then throws
                    // IndexOutOfRangeException, and the catch below ends the whole load.
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVBattleWeather", iRow));
                }
                // Convert.ToInt32 and float.Parse throw on empty or non-numeric text and on values
                // out of range. float.Parse uses the invariant culture's decimal separator.
                temp.id = System.Convert.ToInt32(fields[0]);
                if( 1 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVBattleWeather", iRow));
                }
                // Convert.ToInt32 on a string parses with the current culture, while the float
                // columns below use the invariant culture.
                temp.nType = System.Convert.ToInt32(fields[1]);
                if( 2 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVBattleWeather", iRow));
                }
                temp.nLevel = System.Convert.ToInt32(fields[2]);
                if( 3 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fCure = float.Parse(fields[3], CultureInfo.InvariantCulture);
                if( 4 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fPhysics = float.Parse(fields[4], CultureInfo.InvariantCulture);
                if( 5 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fHand2Hand = float.Parse(fields[5], CultureInfo.InvariantCulture);
                if( 6 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fTuji = float.Parse(fields[6], CultureInfo.InvariantCulture);
                if( 7 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fYingji = float.Parse(fields[7], CultureInfo.InvariantCulture);
                if( 8 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fQiangji = float.Parse(fields[8], CultureInfo.InvariantCulture);
                if( 9 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fSheji = float.Parse(fields[9], CultureInfo.InvariantCulture);
                if( 10 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fGuanshe = float.Parse(fields[10], CultureInfo.InvariantCulture);
                if( 11 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fMagic = float.Parse(fields[11], CultureInfo.InvariantCulture);
                if( 12 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fSkill = float.Parse(fields[12], CultureInfo.InvariantCulture);
                if( 13 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fDot = float.Parse(fields[13], CultureInfo.InvariantCulture);
                if( 14 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 15 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fFire = float.Parse(fields[14], CultureInfo.InvariantCulture);
                if( 15 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 16 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fLighting = float.Parse(fields[15], CultureInfo.InvariantCulture);
                if( 16 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 17 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fIce = float.Parse(fields[16], CultureInfo.InvariantCulture);
                if( 17 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 18 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fPoision = float.Parse(fields[17], CultureInfo.InvariantCulture);
                if( 18 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 19 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fDantiao = float.Parse(fields[18], CultureInfo.InvariantCulture);
                if( 19 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 20 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fSpeed = float.Parse(fields[19], CultureInfo.InvariantCulture);
                if( 20 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 21 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fForce = float.Parse(fields[20], CultureInfo.InvariantCulture);
                if( 21 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 22 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fIntelligent = float.Parse(fields[21], CultureInfo.InvariantCulture);
                if( 22 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 23 in Line {0} CSVBattleWeather", iRow));
                }
                temp.fTroops = float.Parse(fields[22], CultureInfo.InvariantCulture);
                if( 23 >= fields.Length)
                {
                    Debug.LogError(string.Format("Column is less than 24 in Line {0} CSVBattleWeather", iRow));
                }
                // The description is the only column kept as text. Trim drops surrounding
                // whitespace, and an empty cell gives an empty string.
                temp.strDesc = fields[23].Trim();


                // 检查Id是否重复
                if (m_kItems.ContainsKey(temp.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVBattleWeather, line {1}", temp.id, iRow));
                }

                // The duplicate check above only logs. Add throws ArgumentException for a key
                // already present, so a repeated id ends the load: later rows are not read, while
                // earlier rows stay in the table.
                m_kItems.Add(temp.id, temp);


                content = reader.ReadLine(); // Goto the next line
                iRow++;

            }
            reader.Close();
            reader.Dispose();
        }
        catch (System.Exception e)
        {
            // Any parse or index exception from the loop lands here. Rows added before the failure
            // remain, so the table can end up partly filled.
            Debug.LogError("CSVBattleWeather load failed");
            Debug.LogError(e.Message);
            reader.Close();
            reader.Dispose();
        }
        finally
        {
            // Runs after both the normal and the failed path, releasing the asset and clearing
            // _asset once the text has been parsed.
            _asset.Unload();
            _asset = null;
        }


	}
	// Get value, be carefulness, maybe the value is default value, but not the real value you want
	public bool Getd(int csvid, out int nValue)
	{
		// Every getter below follows this shape: when the id is absent it returns false with 0,
		// 0.0f or string.Empty, otherwise true with that column. Only the bool tells a stored zero
		// from a missing row.
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			nValue = 0;
			return false;
		}

		// Rows are stored under their own id, so for a loaded row this returns csvid itself; in
		// practice it only confirms that the row exists.
		nValue = temp.id;
		return true;
	}
	/// <summary>
	/// Returns column 1 of the row, parsed as an integer, under the same false-and-zero rule for
	/// unknown ids.
	/// </summary>
	public bool GetType(int csvid, out int nValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			nValue = 0;
			return false;
		}

		nValue = temp.nType;
		return true;
	}
	public bool GetLevel(int csvid, out int nValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			nValue = 0;
			return false;
		}

		nValue = temp.nLevel;
		return true;
	}
	/// <summary>
	/// From here on, each float getter returns one of columns 3 through 22 exactly as parsed, with
	/// no scaling or clamping.
	/// </summary>
	public bool GetCure(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fCure;
		return true;
	}
	public bool GetPhysics(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fPhysics;
		return true;
	}
	public bool GetHand2Hand(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fHand2Hand;
		return true;
	}
	public bool GetTuji(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fTuji;
		return true;
	}
	public bool GetYingji(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fYingji;
		return true;
	}
	public bool GetQiangji(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fQiangji;
		return true;
	}
	public bool GetSheji(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fSheji;
		return true;
	}
	public bool GetGuanshe(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fGuanshe;
		return true;
	}
	public bool GetMagic(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fMagic;
		return true;
	}
	public bool GetSkill(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fSkill;
		return true;
	}
	public bool GetDot(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fDot;
		return true;
	}
	public bool GetFire(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fFire;
		return true;
	}
	public bool GetLighting(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fLighting;
		return true;
	}
	public bool GetIce(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fIce;
		return true;
	}
	public bool GetPoision(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fPoision;
		return true;
	}
	public bool GetDantiao(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fDantiao;
		return true;
	}
	public bool GetSpeed(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fSpeed;
		return true;
	}
	public bool GetForce(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fForce;
		return true;
	}
	public bool GetIntelligent(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fIntelligent;
		return true;
	}
	public bool GetTroops(int csvid, out float fValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			fValue = 0.0f;
			return false;
		}

		fValue = temp.fTroops;
		return true;
	}
	public bool GetDesc(int csvid, out string strValue)
	{
		Item temp = GetItem(csvid);
		if (temp == null)
		{
			// This is the same empty string a row with a blank description cell would give, so
			// check the return value rather than the text.
			strValue = string.Empty;
			return false;
		}

		strValue = temp.strDesc;
		return true;
	}
}
