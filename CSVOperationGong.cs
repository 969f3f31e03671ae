/*
 * Loads CSV/CSVOperationGong rows, each holding an id, a trimmed name, three integers and a float
 * speed, into a dictionary owned by a lazily created singleton. IsAssetPreloaded fetches the asset
 * into the static _asset, and the first Instance() call parses it and then unloads it. For this
 * reason the preload must succeed first, and later preload calls would fetch the asset again.
 * Every getter looks rows up through GetItem and returns false with a zero or empty default for
 * unknown ids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVOperationGong 
{
	private const string ASSET_PATH_NAME = "CSV/CSVOperationGong";
	private static CSVOperationGong ms_kInstance = null;
	
	/// <summary>
	/// Filled once by InitCSV; the keys are the parsed ids.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	
	/// <summary>
	/// Columns 0 to 5, in field order; only column 1 is text and only column 5 is a float.
	/// </summary>
	public class Item
	{
		public int id;
		public string strOpName;
		public int nPath;
		public int nMethod;
		public int nFormatioin;
		public Single fMoveSpeed;		
	}
	
	/// <summary>
	/// Filled by the preload check and cleared in InitCSV's finally block.
	/// </summary>
	private static AssetResource _asset;
	private CSVOperationGong()
	{
		InitCSV();
	}
	
	/// <summary>
	/// The first call constructs the instance and parses the table; later calls return the cached
	/// object.
	/// </summary>
	public static CSVOperationGong Instance()
	{
		if( ms_kInstance == null )
		{		
			ms_kInstance = new CSVOperationGong();
		}
		return ms_kInstance;
	}
                
    /// <summary>
    /// Loads only if nothing is held; true means the resource exists and is loaded.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                UnityEngine.Debug.LogError("CSVOperationGong file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
    }
	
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
            UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVOperationGong");
        }
        // If the asset is not loaded yet, the method returns with no rows and keeps the resource.
        if (!_asset.IsLoaded)
        {
            // This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.    
            UnityEngine.Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }  

        TextAsset textImp = _asset.Asset as TextAsset;
		
		if(textImp == null)
		{
			return;
		}
		// Flips the low eight bits of each char except 0x00 and 0xFF, restoring the text that is
		// parsed below.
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
			string[] columns = CSVReader.SplitCsvLine(s);
			int nColumNum = columns.Length;
			//table data
			s = sr.ReadLine();
			int nLineCnt = 4;
			while (s != null)
			{
				columns = CSVReader.SplitCsvLine(s);
				// A width mismatch is logged; a short row then throws on a missing index and the
				// load ends.
				if(columns.Length != nColumNum)
				{
					UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVOperationGong: {1} != {2}", nLineCnt, columns.Length, nColumNum));
				}
				Item item = new Item();
				if (0 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVOperationGong", nLineCnt));
				}
				item.id = System.Convert.ToInt32(columns[0]);

				if (1 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVOperationGong", nLineCnt));
				}
				// The name cell is trimmed; the three integer cells that follow throw on
				// non-numeric text.
				item.strOpName = columns[1].Trim();

				if (2 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVOperationGong", nLineCnt));
				}
				item.nPath = System.Convert.ToInt32(columns[2]);

				if (3 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVOperationGong", nLineCnt));
				}
				item.nMethod = System.Convert.ToInt32(columns[3]);

				if (4 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVOperationGong", nLineCnt));
				}
				item.nFormatioin = System.Convert.ToInt32(columns[4]);

				if (5 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVOperationGong", nLineCnt));
				}
				// InvariantCulture fixes '.' as the decimal point, so "2.5" becomes 2.5f on any
				// locale.
				item.fMoveSpeed = Single.Parse(columns[5], System.Globalization.CultureInfo.InvariantCulture);
				// After this log, Add throws on the repeated key and the remaining rows are
				// skipped.
				if(m_kItems.ContainsKey(item.id))
				{
					UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVOperationGong, line {1}", item.id, nLineCnt));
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
			UnityEngine.Debug.LogError("CSVOperationGong load failed");
            UnityEngine.Debug.LogError(e.Message);
            sr.Close();
            sr.Dispose();
		}
        finally
        {
            // Unloads in every path that reached the try block, and clears the shared reference.
            _asset.Unload();
            _asset = null;
        }
	}

	/// <summary>
	/// Returns the id when the row exists, so it works as a presence check.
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
	public bool GetOpName(int csvid, out string strValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strOpName;
		return true;
	}
	public bool GetPath(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nPath;
		return true;
	}
	public bool GetMethod(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nMethod;
		return true;
	}
	public bool GetFormatioin(int csvid, out int nValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nFormatioin;
		return true;
	}
	/// <summary>
	/// Gives 0f and false for an unknown id.
	/// </summary>
	public bool GetMoveSpeed(int csvid, out Single fValue)
	{
		Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0f;
			return false;
		}
		fValue = item.fMoveSpeed;
		return true;
	}
	
}
