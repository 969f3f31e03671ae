/*
 * Loads NPC rows from the text asset at CSV/CSVNPC into a dictionary keyed by id and serves them
 * through a singleton built on first use. IsAssetPreloaded must run first and return true, because
 * it fills the static _asset that the private constructor's InitCSV reads. InitCSV then decodes
 * the asset, parses it row by row and unloads it. After that the table does not change, and each
 * typed getter goes through GetItem, returning false with a default value when the id is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Text;
using UnityEngine;

public class CSVNPC 
{
	private const string ASSET_PATH_NAME = "CSV/CSVNPC";
	private static CSVNPC ms_kInstance = null;
	
	/// <summary>
	/// Filled only by InitCSV, one entry per data row; because it is public, callers can also read
	/// or change it directly.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	
	/// <summary>
	/// One parsed row, with fields taken from columns 0 to 8 in declaration order.
	/// </summary>
	public class Item
	{
		public int id;
		public int iType;
		public int iMapID;
		public Single fX;
		public Single fY;
		public Single fZ;
		public string strName;
		public string strTexture;
		public int nFunction;		
	}
	
	/// <summary>
	/// Shared state: IsAssetPreloaded sets it, and InitCSV unloads it and sets it back to null once
	/// parsing has been attempted.
	/// </summary>
	private static AssetResource _asset;
	private CSVNPC()
	{
		InitCSV();
	}
	
	/// <summary>
	/// The table is built only on the first call, so the asset must already be preloaded; later
	/// calls return the same object without rereading.
	/// </summary>
	public static CSVNPC Instance()
	{
		if( ms_kInstance == null )
		{		
			ms_kInstance = new CSVNPC();
		}
		return ms_kInstance;
	}
                
    /// <summary>
    /// The asset is fetched only while _asset is null, so repeated calls before Instance() reuse
    /// it; returns true only when the resource exists and is loaded.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                UnityEngine.Debug.LogError("CSVNPC file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }
	
	/// <summary>
	/// Returns null instead of throwing for an unknown id; every getter below depends on this.
	/// </summary>
	public Item GetItem(int nIndex)
	{
		Item result;
		if (m_kItems.TryGetValue(nIndex, out result))
		{
			return result;
		}
		return null;
	}	
	
	private void InitCSV()
	{
		if (_asset == null)
        {
            UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVNPC");
        }
        if (!_asset.IsLoaded)
        {
            // This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.    
            UnityEngine.Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }  

        // A non-text asset makes the cast yield null, and the method returns before the try block
        // with an empty table and _asset still held.
        TextAsset textImp = _asset.Asset as TextAsset;
		
		if(textImp == null)
		{
			return;
		}
		// Decodes the bytes as UTF-8, then XORs each char with 0xFF except 0x00 and 0xFF
		// themselves; for example 0x41 becomes 0xBE.
		char[] _chars = Encoding.UTF8.GetChars(textImp.bytes);
		for (int i = 0; i < _chars.Length; ++i)
		{
		    if (_chars[i] == (char)0xFF || _chars[i] == (char)0x0)
		        continue;
		    _chars[i] ^= (char)0xFF;
		}
		string szData = new string(_chars);
		byte[] byteArry = Encoding.UTF8.GetBytes(szData);
		MemoryStream stream = new MemoryStream(byteArry);
		StreamReader sr = null;
		try
		{
		   
			sr = new StreamReader(stream, Encoding.UTF8);
			//comment
			sr.ReadLine();
			//type
			sr.ReadLine();
			//column
			String s = sr.ReadLine();
			// The column count of the header row becomes the expected width of every data row.
			string[] columns = CSVReader.SplitCsvLine(s);
			int nColumNum = columns.Length;
			//table data
			s = sr.ReadLine();
			int nLineCnt = 4;
			while (s != null)
			{
				columns = CSVReader.SplitCsvLine(s);
				// A width mismatch is only logged. A short row then throws on its first missing
				// index, and the catch ends the load with the rows read so far kept.
				if(columns.Length != nColumNum)
				{
					UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVNPC: {1} != {2}", nLineCnt, columns.Length, nColumNum));
				}
				Item item = new Item();
				if (0 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVNPC", nLineCnt));
				}
				item.id = System.Convert.ToInt32(columns[0]);
				if (1 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVNPC", nLineCnt));
				}
				item.iType = System.Convert.ToInt32(columns[1]);

				if (2 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVNPC", nLineCnt));
				}
				item.iMapID = System.Convert.ToInt32(columns[2]);

				if (3 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVNPC", nLineCnt));
				}
				// InvariantCulture makes '.' the decimal separator on any device locale, so "1.5"
				// parses to 1.5.
				item.fX = Single.Parse(columns[3], CultureInfo.InvariantCulture);

				if (4 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVNPC", nLineCnt));
				}
				item.fY = Single.Parse(columns[4], CultureInfo.InvariantCulture);

				if (5 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVNPC", nLineCnt));
				}
				item.fZ = Single.Parse(columns[5], CultureInfo.InvariantCulture);

				if (6 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVNPC", nLineCnt));
				}
				item.strName = columns[6].Trim();

				if (7 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVNPC", nLineCnt));
				}
				item.strTexture = columns[7].Trim();

				if (8 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVNPC", nLineCnt));
				}
				item.nFunction = System.Convert.ToInt32(columns[8]);
				// A duplicate id is logged, then Add throws, which ends the loop through the
				// catch; earlier rows stay in the table.
				if(m_kItems.ContainsKey(item.id))
				{
					UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVNPC, line {1}", item.id, nLineCnt));
				}
				m_kItems.Add(item.id, item);
				s = sr.ReadLine();
				++nLineCnt;
			}
			sr.Close();
            sr.Dispose();
		}
		catch(Exception e)
		{
			UnityEngine.Debug.LogError("CSVNPC load failed");
            UnityEngine.Debug.LogError(e.Message);
            sr.Close();
            sr.Dispose();
		}
        finally
        {
            // Runs whether parsing finished or failed, so a later IsAssetPreloaded call would load
            // the asset again.
            _asset.Unload();
            _asset = null;
        }
	}

	/// <summary>
	/// Hands back the id itself when the row exists, which makes it an existence check; gives 0 and
	/// false otherwise.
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
	public bool GetType(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.iType;
		return true;
	}
	public bool GetMapID(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.iMapID;
		return true;
	}
	public bool GetX(int csvid, out Single fValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue = item.fX;
		return true;
	}
	public bool GetY(int csvid, out Single fValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue = item.fY;
		return true;
	}
	public bool GetZ(int csvid, out Single fValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue = item.fZ;
		return true;
	}
	public bool GetName(int csvid, out string strValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strName;
		return true;
	}
	public bool GetTexture(int csvid, out string strValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strTexture;
		return true;
	}
	public bool GetFunction(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nFunction;
		return true;
	}
	
}
