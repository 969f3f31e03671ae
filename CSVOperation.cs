/*
 * Reads the CSV/CSVOperation text asset into rows of four integers keyed by id and provides them
 * through a singleton. Callers must get true from IsAssetPreloaded before the first Instance()
 * call. The constructor then reverses the character XOR, skips three header lines, converts each
 * data row and releases the asset. The typed getters wrap GetItem and report a missing id as false
 * with 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVOperation 
{
	private const string ASSET_PATH_NAME = "CSV/CSVOperation";
	private static CSVOperation ms_kInstance = null;
	
	/// <summary>
	/// Rows keyed by their column 0 id, added only during construction.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	
	/// <summary>
	/// Columns 0 to 3, each converted with Convert.ToInt32.
	/// </summary>
	public class Item
	{
		public int id;
		public int nPath;
		public int nMethod;
		public int nFormatioin;		
	}
	
	/// <summary>
	/// Static, so a single resource is shared by the preload check and the parse.
	/// </summary>
	private static AssetResource _asset;
	private CSVOperation()
	{
		InitCSV();
	}
	
	/// <summary>
	/// Parsing happens once, on the first call.
	/// </summary>
	public static CSVOperation Instance()
	{
		if( ms_kInstance == null )
		{		
			ms_kInstance = new CSVOperation();
		}
		return ms_kInstance;
	}
                
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            // Skipped if a resource is already held; a missing file is logged and leads to false.
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                UnityEngine.Debug.LogError("CSVOperation file is missing, since it is null when IsAssetPreloaded! ");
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
            UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVOperation");
        }
        // Returns with an empty table if the resource reports that it is not loaded.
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
		// XOR with 0xFF on each char except 0x00 and 0xFF; for example 0x30 becomes 0xCF.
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
			// Line numbering for logs begins at 4, since three header lines were consumed.
			int nLineCnt = 4;
			while (s != null)
			{
				columns = CSVReader.SplitCsvLine(s);
				// A shorter row is still parsed until a missing index throws, which ends the load.
				if(columns.Length != nColumNum)
				{
					UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVOperation: {1} != {2}", nLineCnt, columns.Length, nColumNum));
				}
				Item item = new Item();
				if (0 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVOperation", nLineCnt));
				}
				// A cell that is not an integer makes ToInt32 throw, and the catch stops parsing
				// with the earlier rows kept.
				item.id = System.Convert.ToInt32(columns[0]);

				if (1 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVOperation", nLineCnt));
				}
				item.nPath = System.Convert.ToInt32(columns[1]);

				if (2 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVOperation", nLineCnt));
				}
				item.nMethod = System.Convert.ToInt32(columns[2]);

				if (3 >= columns.Length)
				{
				    UnityEngine.Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVOperation", nLineCnt));
				}
				item.nFormatioin = System.Convert.ToInt32(columns[3]);
				// A duplicate id is logged before Add throws on it.
				if(m_kItems.ContainsKey(item.id))
				{
					UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVOperation, line {1}", item.id, nLineCnt));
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
			UnityEngine.Debug.LogError("CSVOperation load failed");
            UnityEngine.Debug.LogError(e.Message);
            sr.Close();
            sr.Dispose();
		}
        finally
        {
            // Frees the asset after success or failure alike.
            _asset.Unload();
            _asset = null;
        }
	}

	/// <summary>
	/// Gives back the id when present, so the call tests whether the row exists.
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
	/// <summary>
	/// Returns 0 and false when the id is absent, like each getter here.
	/// </summary>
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
	
}
