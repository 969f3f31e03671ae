/*
 * Loads a table of guild battle path rows from a text asset into an int-keyed dictionary, held by
 * one lazily created instance. Callers must first call IsAssetPreloaded so the shared static asset
 * is fetched and loaded, because the private constructor runs InitCSV, which reads that asset
 * straight away. InitCSV flips the low 8 bits of each character, re-encodes the text as UTF-8,
 * skips two lines, uses the third as a header for the column count, and turns each later line into
 * an Item with 3 int fields and 33 trimmed string fields. Once parsing begins, a finally block
 * unloads the asset and clears the static reference. The Get methods look up a row by id through
 * GetItem and hand one field back through an out parameter, returning false with 0 or an empty
 * string when the id is absent.
 */
using System;
using UnityEngine;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

 public class CSVGuildBattlePath  
{   
	/// <summary>
	/// Relative asset path handed to AssetLoader.TryLoadExternalAsset in IsAssetPreloaded; it is
	/// not used anywhere else here.
	/// </summary>
	private const string ASSET_PATH_NAME = "CSV/CSVGuildBattlePath";
	/// <summary>
	/// The single instance, created on the first Instance call; nothing here resets it, so the
	/// table is parsed only once.
	/// </summary>
	private static CSVGuildBattlePath ms_kInstance = null;
	/// <summary>
	/// Static so it can be filled by IsAssetPreloaded before any instance exists; InitCSV reads it
	/// during construction and then unloads it and sets it back to null.
	/// </summary>
	private static AssetResource _asset;

   /// <summary>
   /// One parsed row; the fields are filled in declaration order from columns 0 to 35, so a row
   /// needs at least 36 columns.
   /// </summary>
   public class Item
   {
   		/// <summary>
		/// ID
    	/// </summary>
		public int id;

		/// <summary>
		/// 出发点
    	/// </summary>
		public int nSrcID;

		/// <summary>
		/// 目的地
    	/// </summary>
		public int nDstID;

		/// <summary>
		/// 寻路中心点
    	/// </summary>
		public string nCenterPoint1;

		/// <summary>
		/// 寻路辅助点1
    	/// </summary>
		public string nSubPoint1;

		/// <summary>
		/// 寻路辅助点2
    	/// </summary>
		public string nSubPoint2;

		/// <summary>
		/// 寻路辅助点3
    	/// </summary>
		public string nSubPoint3;

		/// <summary>
		/// 寻路辅助点4
    	/// </summary>
		public string nSubPoint4;

		/// <summary>
		/// 寻路辅助点5
    	/// </summary>
		public string nSubPoint5;

		/// <summary>
		/// 寻路辅助点6
    	/// </summary>
		public string nSubPoint6;

		/// <summary>
		/// 寻路辅助点7
    	/// </summary>
		public string nSubPoint7;

		/// <summary>
		/// 寻路辅助点8
    	/// </summary>
		public string nSubPoint8;

		/// <summary>
		/// 寻路辅助点9
    	/// </summary>
		public string nSubPoint9;

		/// <summary>
		/// 寻路辅助点10
    	/// </summary>
		public string nSubPoint10;

		/// <summary>
		/// 寻路辅助点11
    	/// </summary>
		public string nSubPoint11;

		/// <summary>
		/// 寻路辅助点12
    	/// </summary>
		public string nSubPoint12;

		/// <summary>
		/// 寻路战场点1
    	/// </summary>
		public string nBattlePoint1;

		/// <summary>
		/// 寻路战场点2
    	/// </summary>
		public string nBattlePoint2;

		/// <summary>
		/// 寻路战场点3
    	/// </summary>
		public string nBattlePoint3;

		/// <summary>
		/// 寻路战场点4
    	/// </summary>
		public string nBattlePoint4;

		/// <summary>
		/// 寻路战场点5
    	/// </summary>
		public string nBattlePoint5;

		/// <summary>
		/// 寻路战场点6
    	/// </summary>
		public string nBattlePoint6;

		/// <summary>
		/// 寻路战场点7
    	/// </summary>
		public string nBattlePoint7;

		/// <summary>
		/// 寻路战场点8
    	/// </summary>
		public string nBattlePoint8;

		/// <summary>
		/// 寻路战场点9
    	/// </summary>
		public string nBattlePoint9;

		/// <summary>
		/// 寻路战场点10
    	/// </summary>
		public string nBattlePoint10;

		/// <summary>
		/// 寻路战场点11
    	/// </summary>
		public string nBattlePoint11;

		/// <summary>
		/// 寻路战场点12
    	/// </summary>
		public string nBattlePoint12;

		/// <summary>
		/// 寻路战场点13
    	/// </summary>
		public string nBattlePoint13;

		/// <summary>
		/// 寻路战场点14
    	/// </summary>
		public string nBattlePoint14;

		/// <summary>
		/// 寻路战场点15
    	/// </summary>
		public string nBattlePoint15;

		/// <summary>
		/// 寻路战场点16
    	/// </summary>
		public string nBattlePoint16;

		/// <summary>
		/// 寻路战场点17
    	/// </summary>
		public string nBattlePoint17;

		/// <summary>
		/// 寻路战场点18
    	/// </summary>
		public string nBattlePoint18;

		/// <summary>
		/// 寻路战场点19
    	/// </summary>
		public string nBattlePoint19;

		/// <summary>
		/// 寻路战场点20
    	/// </summary>
		public string nBattlePoint20;

   }

	/// <summary>
	/// Keyed by Item.id and filled only by InitCSV during construction; rows parsed before a load
	/// error stay in it.
	/// </summary>
	public Dictionary<int,Item> m_kItems = new Dictionary<int,Item>();

	/// <summary>
	/// Parsing happens inside the constructor, so the asset must already be loaded when Instance is
	/// first called.
	/// </summary>
	private CSVGuildBattlePath()
	{
		InitCSV();
	}
	
    /// <summary>
    /// The first call builds and parses the table; later calls return the same object, even when
    /// that parse stopped early, and the parse is not retried.
    /// </summary>
    public  static CSVGuildBattlePath Instance()
    {
        if( ms_kInstance == null)
        {
            ms_kInstance = new  CSVGuildBattlePath();
        }
        return ms_kInstance;
    }

	/// <summary>
	/// Returns true only when the asset reference is non-null and reports IsLoaded. An asset that
	/// was found but is not yet loaded stays cached, so a later call re-checks IsLoaded without
	/// asking the loader again.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
		if(_asset == null)
		{
			AssetLoader AL = Singleton<AssetLoader>.Instance();
			// Asked only when nothing is cached; because InitCSV clears _asset, a call made after
			// construction fetches the asset again.
			_asset = AL.TryLoadExternalAsset(ASSET_PATH_NAME);
			if(_asset == null)
			{
				Debug.LogError("CSVGuildBattlePath file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		
		return (_asset != null) && _asset.IsLoaded;
	}

    //根据索引寻找item, 外部应该使用缓存找到的结果
	public Item GetItem(int nIndex)
	{
        // Gives null for an id that is not in the table, so every caller must check for null.
        Item kItem = null;
        if (m_kItems.TryGetValue(nIndex, out kItem))
        {
		    return kItem;
        }
		return null;
	}
	
	private void InitCSV()
	{
		// This only logs; execution goes on to the IsLoaded check below with a null reference.
		if(_asset == null)
		{
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVGuildBattlePath");
		}
		if(!_asset.IsLoaded)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			// Returns before the try block, so m_kItems stays empty and the finally block that
			// unloads the asset does not run.
			return;
		}
		
		// The as cast yields null for any asset that is not a TextAsset; the return below also
		// leaves the table empty and the asset still held.
		TextAsset txtRes = _asset.Asset as TextAsset;
		if(txtRes == null)
		{
			return;
		}
		
		byte[] byBytes = txtRes.bytes;
		
		// Decodes the raw bytes as UTF-8 into characters before each character is transformed.
		Char[] m_Char = UTF8Encoding.UTF8.GetChars(byBytes);
		
		// XOR with 0xff flips the low 8 bits and keeps the high byte: 0x41 becomes 0xBE and 0xBE
		// becomes 0x41 again, while 0x4E2D becomes 0x4ED2. Characters equal to 0x00 or 0xff are
		// skipped, so they pass through unchanged instead of turning into each other.
		for (int i = 0; i < m_Char.Length; i++)
		{
			if ((ushort)m_Char[i] == 0xff)continue;
			if ((ushort)m_Char[i] == 0x0) continue;
			m_Char[i] = (char)((ushort)m_Char[i] ^ 0xff);
		}
		
		// The changed characters are rebuilt into a string and encoded to UTF-8 again, so the
		// StreamReader below can split the text into lines.
		String str = new String(m_Char);
		byte[] byBytes2 = Encoding.UTF8.GetBytes(str);
		
		MemoryStream ms = new MemoryStream(byBytes2);
        StreamReader  r = null;
		
		try
		{
            r = new StreamReader (ms, Encoding.UTF8);
			
			// The first two lines are read and thrown away; nothing from them is used.
			r.ReadLine();
			r.ReadLine();
			
			// The third line is the header; only its column count is kept, as the expected width
			// of every data row.
			String szLine = r.ReadLine();
			
			String[] kTitles = CSVReader.SplitCsvLine(szLine); 
            int nTitleNum = kTitles.Length;

			szLine = r.ReadLine();
			int line = 4;
			while (null != szLine)
			{
				String[] kArray = CSVReader.SplitCsvLine(szLine);
                // A width mismatch is only logged; the row is still parsed, columns past index 35
                // are ignored, and missing ones are caught by the index checks below.
                if (kArray.Length != nTitleNum)
                {
                     Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVGuildBattlePath: {1} != {2}", line, kArray.Length, nTitleNum));
                }
				
				//实例化
				Item kItem = new Item();
				
				// Each check logs before its column is read; when it fires, the next index read
				// throws IndexOutOfRangeException, which jumps to the catch block and ends the
				// load, keeping the rows added so far.
				if( 0 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVGuildBattlePath", line));
				}
				// Convert.ToInt32 throws a FormatException on text that is not a number, which
				// ends the load in the same way as a missing column.
				kItem.id = Convert.ToInt32((kArray[0]));
				if( 1 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nSrcID = Convert.ToInt32((kArray[1]));
				if( 2 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nDstID = Convert.ToInt32((kArray[2]));
				if( 3 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVGuildBattlePath", line));
				}
				// Point columns are kept as trimmed text and are not parsed here; an empty cell
				// gives an empty string.
				kItem.nCenterPoint1 = ((kArray[3]).Trim());
				if( 4 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nSubPoint1 = ((kArray[4]).Trim());
				if( 5 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nSubPoint2 = ((kArray[5]).Trim());
				if( 6 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nSubPoint3 = ((kArray[6]).Trim());
				if( 7 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nSubPoint4 = ((kArray[7]).Trim());
				if( 8 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nSubPoint5 = ((kArray[8]).Trim());
				if( 9 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nSubPoint6 = ((kArray[9]).Trim());
				if( 10 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nSubPoint7 = ((kArray[10]).Trim());
				if( 11 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nSubPoint8 = ((kArray[11]).Trim());
				if( 12 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nSubPoint9 = ((kArray[12]).Trim());
				if( 13 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nSubPoint10 = ((kArray[13]).Trim());
				if( 14 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 15 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nSubPoint11 = ((kArray[14]).Trim());
				if( 15 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 16 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nSubPoint12 = ((kArray[15]).Trim());
				if( 16 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 17 in Line {0} CSVGuildBattlePath", line));
				}
				// Columns 16 to 35 fill nBattlePoint1 to nBattlePoint20 in order.
				kItem.nBattlePoint1 = ((kArray[16]).Trim());
				if( 17 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 18 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint2 = ((kArray[17]).Trim());
				if( 18 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 19 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint3 = ((kArray[18]).Trim());
				if( 19 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 20 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint4 = ((kArray[19]).Trim());
				if( 20 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 21 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint5 = ((kArray[20]).Trim());
				if( 21 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 22 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint6 = ((kArray[21]).Trim());
				if( 22 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 23 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint7 = ((kArray[22]).Trim());
				if( 23 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 24 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint8 = ((kArray[23]).Trim());
				if( 24 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 25 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint9 = ((kArray[24]).Trim());
				if( 25 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 26 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint10 = ((kArray[25]).Trim());
				if( 26 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 27 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint11 = ((kArray[26]).Trim());
				if( 27 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 28 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint12 = ((kArray[27]).Trim());
				if( 28 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 29 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint13 = ((kArray[28]).Trim());
				if( 29 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 30 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint14 = ((kArray[29]).Trim());
				if( 30 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 31 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint15 = ((kArray[30]).Trim());
				if( 31 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 32 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint16 = ((kArray[31]).Trim());
				if( 32 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 33 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint17 = ((kArray[32]).Trim());
				if( 33 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 34 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint18 = ((kArray[33]).Trim());
				if( 34 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 35 in Line {0} CSVGuildBattlePath", line));
				}
				kItem.nBattlePoint19 = ((kArray[34]).Trim());
				if( 35 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 36 in Line {0} CSVGuildBattlePath", line));
				}
				// Column 35 is the last one read, so any row with fewer than 36 columns fails at
				// or before this point.
				kItem.nBattlePoint20 = ((kArray[35]).Trim());
                
                //插入
                if (true == m_kItems.ContainsKey(kItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVGuildBattlePath, line {1}", kItem.id, line));
                }
                // Dictionary.Add throws ArgumentException on a duplicate key, so after the log the
                // catch block ends the load; the first row with that id stays and later lines are
                // not read.
                m_kItems.Add(kItem.id, kItem);
				
				// Reading the next line and incrementing the counter together keep line equal to
				// the text line being parsed; a null from ReadLine ends the loop at the end of the
				// text.
				szLine = r.ReadLine();
				line++;
			}
			
			// On the normal path the reader, and through it the memory stream, is closed here.
			r.Close();
			((IDisposable)r).Dispose();
		
		}
		catch(Exception e)
		{
			// Only the exception message is logged; rows already added remain in m_kItems.
			Debug.LogError("CSVGuildBattlePath load failed");
			Debug.LogError(e.Message);
			r.Close();
			((IDisposable)r).Dispose();
		}
		finally
		{
			// Runs after success or after a caught exception, releasing the asset; since _asset is
			// null afterwards, a later IsAssetPreloaded call loads it afresh.
			_asset.Unload();
			_asset = null;
		}
		
	}

		/// <summary>
		/// On success the value is the row's id, which equals csvid because rows are keyed by id; a
		/// missing id gives 0 and false.
		/// </summary>
		public bool Getd(int csvid , out int nValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        nValue = 0;
		        return false;
		    }
		    
		    nValue = kItem.id;
		    return true;
		}		public bool GetSrcID(int csvid , out int nValue )
		{
		    // Same lookup as above, handing back nSrcID; every int getter here returns 0 with
		    // false for an unknown id.
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        nValue = 0;
		        return false;
		    }
		    
		    nValue = kItem.nSrcID;
		    return true;
		}		public bool GetDstID(int csvid , out int nValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        nValue = 0;
		        return false;
		    }
		    
		    nValue = kItem.nDstID;
		    return true;
		}		public bool GetnterPoint1(int csvid , out string strValue )
		{
		    // GetnterPoint1 hands back nCenterPoint1; a missing row gives string.Empty rather than
		    // null.
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nCenterPoint1;
		    return true;
		}		public bool GetbPoint1(int csvid , out string strValue )
		{
		    // GetbPoint1 to GetbPoint12 map to nSubPoint1 to nSubPoint12 in the same order.
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nSubPoint1;
		    return true;
		}		public bool GetbPoint2(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nSubPoint2;
		    return true;
		}		public bool GetbPoint3(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nSubPoint3;
		    return true;
		}		public bool GetbPoint4(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nSubPoint4;
		    return true;
		}		public bool GetbPoint5(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nSubPoint5;
		    return true;
		}		public bool GetbPoint6(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nSubPoint6;
		    return true;
		}		public bool GetbPoint7(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nSubPoint7;
		    return true;
		}		public bool GetbPoint8(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nSubPoint8;
		    return true;
		}		public bool GetbPoint9(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nSubPoint9;
		    return true;
		}		public bool GetbPoint10(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nSubPoint10;
		    return true;
		}		public bool GetbPoint11(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nSubPoint11;
		    return true;
		}		public bool GetbPoint12(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nSubPoint12;
		    return true;
		}		public bool GetttlePoint1(int csvid , out string strValue )
		{
		    // GetttlePoint1 to GetttlePoint20 map to nBattlePoint1 to nBattlePoint20 in the same
		    // order.
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint1;
		    return true;
		}		public bool GetttlePoint2(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint2;
		    return true;
		}		public bool GetttlePoint3(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint3;
		    return true;
		}		public bool GetttlePoint4(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint4;
		    return true;
		}		public bool GetttlePoint5(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint5;
		    return true;
		}		public bool GetttlePoint6(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint6;
		    return true;
		}		public bool GetttlePoint7(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint7;
		    return true;
		}		public bool GetttlePoint8(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint8;
		    return true;
		}		public bool GetttlePoint9(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint9;
		    return true;
		}		public bool GetttlePoint10(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint10;
		    return true;
		}		public bool GetttlePoint11(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint11;
		    return true;
		}		public bool GetttlePoint12(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint12;
		    return true;
		}		public bool GetttlePoint13(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint13;
		    return true;
		}		public bool GetttlePoint14(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint14;
		    return true;
		}		public bool GetttlePoint15(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint15;
		    return true;
		}		public bool GetttlePoint16(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint16;
		    return true;
		}		public bool GetttlePoint17(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint17;
		    return true;
		}		public bool GetttlePoint18(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint18;
		    return true;
		}		public bool GetttlePoint19(int csvid , out string strValue )
		{
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint19;
		    return true;
		}		public bool GetttlePoint20(int csvid , out string strValue )
		{
		    // The last getter; like the others it performs a fresh dictionary lookup on every
		    // call, so reading many fields of one row means repeated lookups.
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        strValue = string.Empty;
		        return false;
		    }
		    
		    strValue = kItem.nBattlePoint20;
		    return true;
		}

}
