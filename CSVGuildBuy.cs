/*
 * Loads a two-column guild purchase cost table from a text asset into an int-keyed dictionary,
 * held by one lazily created instance. IsAssetPreloaded must load the static asset first, because
 * the private constructor parses it at once. Parsing flips the low 8 bits of each character except
 * 0x00 and 0xff, re-encodes to UTF-8, skips two lines, takes the third as the header width, and
 * reads id and cost as ints from each later line. A finally block then unloads the asset; Getd and
 * GetCost return false with 0 for an unknown id.
 */
using System;
using UnityEngine;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

 public class CSVGuildBuy  
{   
	private const string ASSET_PATH_NAME = "CSV/CSVGuildBuy";
	private static CSVGuildBuy ms_kInstance = null;
	/// <summary>
	/// Filled by IsAssetPreloaded and released and nulled by InitCSV once parsing begins.
	/// </summary>
	private static AssetResource _asset;

   public class Item
   {
   		/// <summary>
		/// ID
    	/// </summary>
		public int id;

		/// <summary>
		/// 花费
    	/// </summary>
		public int nCost;

   }

	/// <summary>
	/// Keyed by Item.id; rows parsed before any load error stay here.
	/// </summary>
	public Dictionary<int,Item> m_kItems = new Dictionary<int,Item>();

	private CSVGuildBuy()
	{
		InitCSV();
	}
	
    public  static CSVGuildBuy Instance()
    {
        if( ms_kInstance == null)
        {
            ms_kInstance = new  CSVGuildBuy();
        }
        return ms_kInstance;
    }

	public static bool IsAssetPreloaded()
	{
		if(_asset == null)
		{
			AssetLoader AL = Singleton<AssetLoader>.Instance();
			_asset = AL.TryLoadExternalAsset(ASSET_PATH_NAME);
			if(_asset == null)
			{
				Debug.LogError("CSVGuildBuy file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		
		return (_asset != null) && _asset.IsLoaded;
	}

    //根据索引寻找item, 外部应该使用缓存找到的结果
	public Item GetItem(int nIndex)
	{
        Item kItem = null;
        if (m_kItems.TryGetValue(nIndex, out kItem))
        {
		    return kItem;
        }
		return null;
	}
	
	private void InitCSV()
	{
		if(_asset == null)
		{
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVGuildBuy");
		}
		if(!_asset.IsLoaded)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		
		TextAsset txtRes = _asset.Asset as TextAsset;
		if(txtRes == null)
		{
			return;
		}
		
		byte[] byBytes = txtRes.bytes;
		
		Char[] m_Char = UTF8Encoding.UTF8.GetChars(byBytes);
		
		// Example: 0x41 becomes 0xBE and back again; 0x00 and 0xff are skipped so they stay
		// unchanged.
		for (int i = 0; i < m_Char.Length; i++)
		{
			if ((ushort)m_Char[i] == 0xff)continue;
			if ((ushort)m_Char[i] == 0x0) continue;
			m_Char[i] = (char)((ushort)m_Char[i] ^ 0xff);
		}
		
		String str = new String(m_Char);
		byte[] byBytes2 = Encoding.UTF8.GetBytes(str);
		
		MemoryStream ms = new MemoryStream(byBytes2);
        StreamReader  r = null;
		
		try
		{
            r = new StreamReader (ms, Encoding.UTF8);
			
			r.ReadLine();
			r.ReadLine();
			
			String szLine = r.ReadLine();
			
			String[] kTitles = CSVReader.SplitCsvLine(szLine); 
            int nTitleNum = kTitles.Length;

			szLine = r.ReadLine();
			int line = 4;
			while (null != szLine)
			{
				String[] kArray = CSVReader.SplitCsvLine(szLine);
                if (kArray.Length != nTitleNum)
                {
                     Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVGuildBuy: {1} != {2}", line, kArray.Length, nTitleNum));
                }
				
				//实例化
				Item kItem = new Item();
				
				// A short row logs here, then the index read throws and the catch block ends the
				// load.
				if( 0 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVGuildBuy", line));
				}
				kItem.id = Convert.ToInt32((kArray[0]));
				if( 1 >= kArray.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVGuildBuy", line));
				}
				kItem.nCost = Convert.ToInt32((kArray[1]));
                
                //插入
                if (true == m_kItems.ContainsKey(kItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVGuildBuy, line {1}", kItem.id, line));
                }
                // A duplicate id makes Add throw after the log, so later lines are not read.
                m_kItems.Add(kItem.id, kItem);
				
				szLine = r.ReadLine();
				line++;
			}
			
			r.Close();
			((IDisposable)r).Dispose();
		
		}
		catch(Exception e)
		{
			Debug.LogError("CSVGuildBuy load failed");
			Debug.LogError(e.Message);
			r.Close();
			((IDisposable)r).Dispose();
		}
		finally
		{
			// Also runs after a caught exception.
			_asset.Unload();
			_asset = null;
		}
		
	}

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
		}		public bool GetCost(int csvid , out int nValue )
		{
		    // Hands back nCost, or 0 with false when the id is absent.
		    Item kItem = GetItem(csvid);
		    if(null == kItem)
		    {
		        nValue = 0;
		        return false;
		    }
		    
		    nValue = kItem.nCost;
		    return true;
		}

}
