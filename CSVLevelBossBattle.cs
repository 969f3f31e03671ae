/*
 * Loads a table of boss-battle rows from a preloaded text asset into a dictionary keyed by each
 * row's first column, and offers per-field lookups by that key. The static IsAssetPreloaded has to
 * succeed before the first call to Instance. The private constructor runs InitCSV, which reads the
 * static _asset, and only IsAssetPreloaded fills it. InitCSV restores the text by flipping the low
 * eight bits of most characters, skips three header lines, turns each later line into an Item in
 * m_kItems, then unloads the asset and sets _asset back to null. After that, every read goes
 * through GetItem and the Get accessors, and none of them touch the asset again.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Text;

public class CSVLevelBossBattle
{
	/// <summary>
	/// The single instance that Instance hands out, created on the first call.
	/// </summary>
	private static CSVLevelBossBattle ms_kInstance;

	private const string ASSET_PATH_NAME = "CSV/CSVLevelBossBattle";
	/// <summary>
	/// Holds the resource from IsAssetPreloaded until InitCSV's finally block unloads it and resets
	/// it to null, after which another IsAssetPreloaded call would load it again.
	/// </summary>
	private static AssetResource _asset = null;

	/// <summary>
	/// Rows keyed by Item.id; being public, it can also be read or changed directly, not only
	/// through GetItem.
	/// </summary>
	public Dictionary<int,Item> m_kItems = new Dictionary<int,Item>();

	/// <summary>
	/// One parsed data row whose fields are filled from columns 0 through 16 in declaration order,
	/// all as Int32 except nBossIcon, which keeps the trimmed text of column 16.
	/// </summary>
	public class Item 
	{
		public int id;
		public int nSubLevel1;
		public int nSubLevel2;
		public int nSubLevel3;
		public int nSubLevel4;
		public int nSubLevel5;
		public int nSubCard1;
		public int nSubCard2;
		public int nSubCard3;
		public int nSubCard4;
		public int nSubCard5;
		public int nGetCardID1;
		public int nGetCardID2;
		public int nGetCardID3;
		public int nGetCardID4;
		public int nGetCardID5;
		public string nBossIcon;
      
	}

	/// <summary>
	/// Private, so construction goes through Instance; the whole table is parsed here once, so the
	/// asset must already be loaded.
	/// </summary>
	private CSVLevelBossBattle()
	{
		InitCSV();
	}

	/// <summary>
	/// Parses on the first call and returns the same object afterward; if parsing stopped partway,
	/// the rows added before the failing line stay and the parse is not retried, since ms_kInstance
	/// is already set.
	/// </summary>
	public static CSVLevelBossBattle Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVLevelBossBattle();
		}
		return ms_kInstance;
	}

	/// <summary>
	/// Loads only while _asset is null, so repeated calls reuse one resource; returns true only
	/// once that resource exists and reports IsLoaded, so a caller can check again until it turns
	/// true.
	/// </summary>
	public static bool IsAssetPreloaded()
	{		
		if (_asset == null)
		{
			// A null result is only logged; _asset stays null, so the next call tries the load
			// again.
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null)
			{
				Debug.LogError("CSVLevelBossBattle file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		return _asset != null && _asset.IsLoaded;
	}

	/// <summary>
	/// Returns null rather than throwing for an unknown key, and every Get accessor below turns
	/// that null into a false result.
	/// </summary>
	public Item GetItem( int nIndex )
	{
		Item kItem ;
		if( m_kItems.TryGetValue ( nIndex ,out kItem ))
		{
			return kItem ;
		}
		return null ;
	}

	private void InitCSV() 
	{
		if (_asset == null)
		{
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVLevelBossBattle");
		}

		if (_asset.IsLoaded == false)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}

		// An asset that isn't a TextAsset leaves the table empty without a log, and because this
		// return comes before the try block, the finally that unloads _asset does not run.
		TextAsset textAsset = _asset.Asset as TextAsset;
		
		if( textAsset == null )
		{
			return ;
		}

		// Decodes the raw bytes as UTF-8 so the transform below works on characters rather than on
		// bytes.
		char [] srcArray = System.Text.UTF8Encoding.UTF8.GetChars(textAsset.bytes);
		for(int i=0;i<srcArray.Length;++i)
		{
			// 0 and 0xFF are left as they are; XOR with 0xFF would otherwise turn each into the
			// other.
			if(srcArray[i] == 0xff || srcArray[i] == 0)
			{
				continue;
			}
			// Flips the low eight bits and keeps the high eight, so 0x41 becomes 0xBE and 0x4E2D
			// becomes 0x4ED2.
			srcArray[i] ^= (char)0xff;
		}
		string strFile = new string(srcArray);
		// Re-encodes the restored text as UTF-8 so a StreamReader over a MemoryStream can split it
		// into lines.
		byte[] buf = System.Text.UTF8Encoding.UTF8.GetBytes(strFile);

		MemoryStream ms = new MemoryStream(buf);
		StreamReader sr = null;
		try{
			sr = new StreamReader(ms,Encoding.UTF8);
			
			Item kItem = null;
			string strLine = sr.ReadLine();	//第一行定义表头的字符串数量
			strLine = sr.ReadLine();//第二行含义的备注
			
			strLine = sr.ReadLine(); //第三行变量类型描述行
			
			// Only this third line sets the expected column count; the first two lines are read
			// and discarded.
			string[] sArray = CSVReader.SplitCsvLine(strLine);
			
			int nColumnNum = sArray.Length;
			
			strLine = sr.ReadLine();	//第四行才真正开始读取
			// File lines are counted from 1, so the first data line is 4; the counter appears only
			// in log messages.
			int nCurrentLine = 4 ;
			while(strLine != null)
			{
                sArray = CSVReader.SplitCsvLine(strLine);
				
				// A mismatch is only logged and parsing goes on: extra cells are ignored, and a
				// short row throws at its first missing index.
				if(sArray.Length != nColumnNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVLevelBossBattle: {1} != {2}", nCurrentLine, sArray.Length, nColumnNum));
				}
				kItem = new Item();
				
            // Each guard logs when the next index is past the row's end but does not skip the
            // read, so the IndexOutOfRangeException that follows ends the whole load in the catch
            // block.
            if(0>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVLevelBossBattle", nCurrentLine));
            }
            // Convert.ToInt32 throws FormatException on text that isn't an integer, an empty cell
            // included, which also ends the load.
            kItem.id = System.Convert.ToInt32(sArray[0]);
            if(1>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVLevelBossBattle", nCurrentLine));
            }
            kItem.nSubLevel1 = System.Convert.ToInt32(sArray[1]);
            if(2>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVLevelBossBattle", nCurrentLine));
            }
            kItem.nSubLevel2 = System.Convert.ToInt32(sArray[2]);
            if(3>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVLevelBossBattle", nCurrentLine));
            }
            kItem.nSubLevel3 = System.Convert.ToInt32(sArray[3]);
            if(4>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVLevelBossBattle", nCurrentLine));
            }
            kItem.nSubLevel4 = System.Convert.ToInt32(sArray[4]);
            if(5>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVLevelBossBattle", nCurrentLine));
            }
            kItem.nSubLevel5 = System.Convert.ToInt32(sArray[5]);
            if(6>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVLevelBossBattle", nCurrentLine));
            }
            kItem.nSubCard1 = System.Convert.ToInt32(sArray[6]);
            if(7>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVLevelBossBattle", nCurrentLine));
            }
            kItem.nSubCard2 = System.Convert.ToInt32(sArray[7]);
            if(8>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVLevelBossBattle", nCurrentLine));
            }
            kItem.nSubCard3 = System.Convert.ToInt32(sArray[8]);
            if(9>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVLevelBossBattle", nCurrentLine));
            }
            kItem.nSubCard4 = System.Convert.ToInt32(sArray[9]);
            if(10>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVLevelBossBattle", nCurrentLine));
            }
            kItem.nSubCard5 = System.Convert.ToInt32(sArray[10]);
            if(11>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVLevelBossBattle", nCurrentLine));
            }
            kItem.nGetCardID1 = System.Convert.ToInt32(sArray[11]);
            if(12>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVLevelBossBattle", nCurrentLine));
            }
            kItem.nGetCardID2 = System.Convert.ToInt32(sArray[12]);
            if(13>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVLevelBossBattle", nCurrentLine));
            }
            kItem.nGetCardID3 = System.Convert.ToInt32(sArray[13]);
            if(14>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 15 in Line {0} CSVLevelBossBattle", nCurrentLine));
            }
            kItem.nGetCardID4 = System.Convert.ToInt32(sArray[14]);
            if(15>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 16 in Line {0} CSVLevelBossBattle", nCurrentLine));
            }
            kItem.nGetCardID5 = System.Convert.ToInt32(sArray[15]);
            if(16>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 17 in Line {0} CSVLevelBossBattle", nCurrentLine));
            }
            // Column 16 is the only text column; it is stored trimmed and may be empty.
            kItem.nBossIcon = sArray[16].Trim();	// remove whitespace
				
				// The duplicate is logged, then Dictionary.Add throws ArgumentException for the
				// same key, so no rows from this line on are loaded.
				if( m_kItems.ContainsKey( kItem.id ))
				{
					Debug.LogError( string.Format("The id {0} is duplicated in CSVLevelBossBattle, line {1}", kItem.id, nCurrentLine));			
				}
				m_kItems.Add ( kItem.id, kItem );
				strLine = sr.ReadLine();
				++nCurrentLine;
			}	
			sr.Close();
			sr.Dispose();
		}
		catch( System.Exception e)
		{
			// Rows parsed before the failing line stay in m_kItems; only the message is logged.
			Debug.LogError ("CSVLevelBossBattle load failed" );			
			Debug.LogError( e.Message );
			sr.Close();
			sr.Dispose();
		}
		finally
		{
			// Runs whether parsing finishes or throws, releasing the resource once the rows are
			// held in m_kItems.
			_asset.Unload();
			_asset = null;
		}
	}

    /// <summary>
    /// Returns the id itself, which equals csvid whenever the lookup succeeds because rows are
    /// keyed by id, so in practice it is an existence check.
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
    /// Gives false and 0 for an unknown id and true with the field otherwise, so a false result
    /// tells a missing row apart from a stored 0; every accessor below does the same.
    /// </summary>
    public bool GetSubLevel1(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nSubLevel1;

        return true;
    }

    public bool GetSubLevel2(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nSubLevel2;

        return true;
    }

    public bool GetSubLevel3(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nSubLevel3;

        return true;
    }

    public bool GetSubLevel4(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nSubLevel4;

        return true;
    }

    public bool GetSubLevel5(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nSubLevel5;

        return true;
    }

    public bool GetSubCard1(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nSubCard1;

        return true;
    }

    public bool GetSubCard2(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nSubCard2;

        return true;
    }

    public bool GetSubCard3(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nSubCard3;

        return true;
    }

    public bool GetSubCard4(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nSubCard4;

        return true;
    }

    public bool GetSubCard5(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nSubCard5;

        return true;
    }

    public bool GetGetCardID1(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nGetCardID1;

        return true;
    }

    public bool GetGetCardID2(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nGetCardID2;

        return true;
    }

    public bool GetGetCardID3(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nGetCardID3;

        return true;
    }

    public bool GetGetCardID4(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nGetCardID4;

        return true;
    }

    public bool GetGetCardID5(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nGetCardID5;

        return true;
    }

    /// <summary>
    /// Gives string.Empty rather than null for an unknown id, while a found row yields the trimmed
    /// column-16 text.
    /// </summary>
    public bool GetssIcon(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = item.nBossIcon;

        return true;
    }

};
