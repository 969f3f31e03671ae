/*
 * Loads level equipment rows from a preloaded text asset into a dictionary keyed by the first
 * column, and serves them through GetItem and per-field accessors. As in CSVLevelBossBattle,
 * IsAssetPreloaded must fill the static _asset before the first Instance call. The private
 * constructor parses at once and ends by unloading the asset and resetting _asset to null. Parsing
 * flips the low eight bits of every character except 0 and 0xFF, skips three header lines, and
 * reads six cells per row: three integers, two floats and a trimmed text.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Text;

public class CSVLevelEquipmentInfo
{
	private static CSVLevelEquipmentInfo ms_kInstance;

	private const string ASSET_PATH_NAME = "CSV/CSVLevelEquipmentInfo";
	private static AssetResource _asset = null;

	public Dictionary<int,Item> m_kItems = new Dictionary<int,Item>();

	/// <summary>
	/// Columns 0 through 5 in declaration order, with fPosX and fPosY taken from columns 3 and 4.
	/// </summary>
	public class Item 
	{
		public int id;
		public int nLevelID;
		public int nEquipmentEffectID;
		public float fPosX;
		public float fPosY;
		public string strDes;
      
	}

	private CSVLevelEquipmentInfo()
	{
		InitCSV();
	}

	public static CSVLevelEquipmentInfo Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVLevelEquipmentInfo();
		}
		return ms_kInstance;
	}

	public static bool IsAssetPreloaded()
	{		
		if (_asset == null)
		{
			// A null result is logged, and the load is tried again on the next call since _asset
			// stays null.
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null)
			{
				Debug.LogError("CSVLevelEquipmentInfo file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		return _asset != null && _asset.IsLoaded;
	}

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
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVLevelEquipmentInfo");
		}

		if (_asset.IsLoaded == false)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}

		TextAsset textAsset = _asset.Asset as TextAsset;
		
		if( textAsset == null )
		{
			return ;
		}

		char [] srcArray = System.Text.UTF8Encoding.UTF8.GetChars(textAsset.bytes);
		for(int i=0;i<srcArray.Length;++i)
		{
			if(srcArray[i] == 0xff || srcArray[i] == 0)
			{
				continue;
			}
			// Same transform as in CSVLevelBossBattle, turning 0x41 into 0xBE while 0 and 0xFF
			// stay unchanged.
			srcArray[i] ^= (char)0xff;
		}
		string strFile = new string(srcArray);
		byte[] buf = System.Text.UTF8Encoding.UTF8.GetBytes(strFile);

		MemoryStream ms = new MemoryStream(buf);
		StreamReader sr = null;
		try{
			sr = new StreamReader(ms,Encoding.UTF8);
			
			Item kItem = null;
			string strLine = sr.ReadLine();	//第一行定义表头的字符串数量
			strLine = sr.ReadLine();//第二行含义的备注
			
			strLine = sr.ReadLine(); //第三行变量类型描述行
			
			// The third line's cell count is the width each data row is compared with; the first
			// two lines are discarded.
			string[] sArray = CSVReader.SplitCsvLine(strLine);
			
			int nColumnNum = sArray.Length;
			
			strLine = sr.ReadLine();	//第四行才真正开始读取
			int nCurrentLine = 4 ;
			while(strLine != null)
			{
                sArray = CSVReader.SplitCsvLine(strLine);
				
				// A mismatch is only logged, so a row with fewer than six cells throws at its
				// first missing index and ends the load, while extra cells are ignored.
				if(sArray.Length != nColumnNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVLevelEquipmentInfo: {1} != {2}", nCurrentLine, sArray.Length, nColumnNum));
				}
				kItem = new Item();
				
            if(0>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVLevelEquipmentInfo", nCurrentLine));
            }
            // Convert.ToInt32 throws FormatException on non-integer or empty text, and the catch
            // block then stops the load.
            kItem.id = System.Convert.ToInt32(sArray[0]);
            if(1>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVLevelEquipmentInfo", nCurrentLine));
            }
            kItem.nLevelID = System.Convert.ToInt32(sArray[1]);
            if(2>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVLevelEquipmentInfo", nCurrentLine));
            }
            kItem.nEquipmentEffectID = System.Convert.ToInt32(sArray[2]);
            if(3>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVLevelEquipmentInfo", nCurrentLine));
            }
            // float.Parse uses the invariant culture, so the file uses a dot as the decimal
            // separator.
            kItem.fPosX = float.Parse(sArray[3], System.Globalization.CultureInfo.InvariantCulture);
            if(4>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVLevelEquipmentInfo", nCurrentLine));
            }
            // As with column 3, a cell such as 1.5 gives 1.5f whatever the device's regional
            // settings.
            kItem.fPosY = float.Parse(sArray[4], System.Globalization.CultureInfo.InvariantCulture);
            if(5>= sArray.Length)
            {
            	Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVLevelEquipmentInfo", nCurrentLine));
            }
            kItem.strDes = sArray[5].Trim();	// remove whitespace
				
				// The duplicate is logged, then Add throws for the same key, so this and later
				// rows are not loaded.
				if( m_kItems.ContainsKey( kItem.id ))
				{
					Debug.LogError( string.Format("The id {0} is duplicated in CSVLevelEquipmentInfo, line {1}", kItem.id, nCurrentLine));			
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
			Debug.LogError ("CSVLevelEquipmentInfo load failed" );			
			Debug.LogError( e.Message );
			sr.Close();
			sr.Dispose();
		}
		finally
		{
			// Runs after parsing finishes or fails and releases the resource; the early returns
			// above the try skip it.
			_asset.Unload();
			_asset = null;
		}
	}

    /// <summary>
    /// Returns the id, equal to csvid whenever the lookup succeeds, so it works as an existence
    /// check.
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

    public bool GetLevelID(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nLevelID;

        return true;
    }

    public bool GetEquipmentEffectID(int csvid, out int nValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nEquipmentEffectID;

        return true;
    }

    /// <summary>
    /// Gives 0f and false for an unknown id, so the bool tells a missing row apart from a stored
    /// position of 0.
    /// </summary>
    public bool GetPosX(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0f;
            return false;
        }

        fValue = item.fPosX;

        return true;
    }

    public bool GetPosY(int csvid, out float fValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            fValue = 0f;
            return false;
        }

        fValue = item.fPosY;

        return true;
    }

    /// <summary>
    /// Gives string.Empty rather than null for an unknown id.
    /// </summary>
    public bool GetDes(int csvid, out string strValue)
    {
        Item item = GetItem(csvid);
        if (item == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = item.strDes;

        return true;
    }

};
