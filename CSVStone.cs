/*
 * Reads one text asset into a dictionary of rows keyed by each row's first column, and shares it
 * through one lazily built instance. IsAssetPreloaded must run first: it stores the asset handle
 * in the static _asset. The first Instance() call then builds the object, whose constructor runs
 * InitCSV to transform, split and index the text and finally release the handle. From then on
 * GetItem and the column getters only read m_kItems, and each getter returns false with a default
 * value when the id has no row.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

public class CSVStone {
	
	private const string ASSET_PATH_NAME = "CSV/CSVStone";
	
	private static CSVStone ms_kInstance = null;

	/// <summary>
	/// Static so it can be filled by IsAssetPreloaded before any instance exists; InitCSV reads it,
	/// and its finally block unloads and clears it.
	/// </summary>
	static AssetResource _asset = null;
 	
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	
	CSVStone()
	{
		InitCSV();
	}
	
	/// <summary>
	/// The first call constructs the object and so runs InitCSV, which is why IsAssetPreloaded must
	/// already have returned true. Later calls return the same object without reading the asset
	/// again.
	/// </summary>
	static public CSVStone Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVStone();
		}
		return ms_kInstance;
	}
	
 	public static bool IsAssetPreloaded()
    {
		if (_asset == null)
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
		if(_asset == null)
			Debug.LogError("CSVStone file is missing, since it is null when IsAssetPreloaded! ");
		return _asset != null && _asset.IsLoaded;
    }
    
	
	public Item GetItem(int nIndex)
	{
		Item kItem = null;
		if ( m_kItems.TryGetValue( nIndex, out kItem ) == true)
		{
			return kItem;
		}
		return null;
	}

	
	private void InitCSV()
	{

        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVStone");
        }   
		// These returns come before the try block, so its finally does not run. The asset stays
		// loaded, m_kItems stays empty, and the cached instance answers every lookup with false.
		if (!_asset.IsLoaded)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		TextAsset ta = _asset.Asset as TextAsset;
		// Read the Asset.
        if(ta == null)
        {
            return;
        }
		char[] temp = Encoding.UTF8.GetChars(ta.bytes);

        int i;
        // x ^ 0xFF
        for (i = 0; i < temp.Length; ++i)
        {
            // Each UTF-16 char other than 0x00 and 0xFF has its low eight bits flipped and its
            // higher bits kept. For example, 0x41 becomes 0xBE and 0x4E2D becomes 0x4ED2. Chars
            // equal to 0x00 or 0xFF pass through unchanged.
            if (temp[i] == 0xFF || temp[i] == 0x00)
                continue;

            temp[i] = (char)(temp[i] ^ 0xFF);
        }
        string strContent = new string(temp);
        byte[] byteArray = Encoding.UTF8.GetBytes(strContent);
		MemoryStream ms = new MemoryStream(byteArray);
		StreamReader sr = null; 
		try
		{
			sr = new StreamReader(ms,Encoding.UTF8);
			// The first two text lines are skipped unread. The third is split only to learn how
			// many columns every data row is expected to have.
			sr.ReadLine();
			sr.ReadLine();
			string strLine = sr.ReadLine();
			string[] strArray = CSVReader.SplitCsvLine(strLine);
			int nColumnNum = strArray.Length;
			strLine = sr.ReadLine();
			int nLine = 4;
			while (strLine != null)
			{
				strArray = CSVReader.SplitCsvLine(strLine);
				if(strArray.Length != nColumnNum)
				{
					Debug.LogError( string.Format("ColumnNum is not equal in line {0} of CSVStone: {1} != {2}",nLine,strArray.Length,nColumnNum));
				}
				Item kItem = new Item();

				// Each column check only logs, and the indexing after it still runs. A row with
				// fewer than twelve cells therefore throws, and loading ends in the catch block.
				// Cells map by position: 0 to id, 1 to strName, and so on up to 11 to strStone.
				if (0 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVStone", nLine));
                }
                kItem.id = Convert.ToInt32(strArray[0]);

				if (1 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVStone", nLine));
                }
                kItem.strName = strArray[1].Trim();

				if (2 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVStone", nLine));
                }
                kItem.nType = Convert.ToInt32(strArray[2]);

				if (3 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVStone", nLine));
                }
                kItem.nLevel = Convert.ToInt32(strArray[3]);

				if (4 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVStone", nLine));
                }
                kItem.nUpgradeTimes = Convert.ToInt32(strArray[4]);

				if (5 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVStone", nLine));
                }
                kItem.nUseStone = Convert.ToInt32(strArray[5]);

				if (6 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVStone", nLine));
                }
                kItem.nNeedCardSoul = Convert.ToInt32(strArray[6]);

				if (7 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVStone", nLine));
                }
                kItem.nWuli = Convert.ToInt32(strArray[7]);

				if (8 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVStone", nLine));
                }
                kItem.nZhili = Convert.ToInt32(strArray[8]);

				if (9 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVStone", nLine));
                }
                kItem.nBingli = Convert.ToInt32(strArray[9]);

				if (10 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVStone", nLine));
                }
                kItem.strUpgrade = strArray[10].Trim();

				if (11 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVStone", nLine));
                }
                kItem.strStone = strArray[11].Trim();

				// A repeated id is logged, and then Dictionary.Add throws ArgumentException. The
				// row read first for that id is kept, and loading stops at this row.
				if (m_kItems.ContainsKey(kItem.id))
				{
	                Debug.LogError(string.Format("The id {0} is duplicated in CSVStone, line {1}", kItem.id, nLine));
				}
				m_kItems.Add(kItem.id, kItem);

            	strLine = sr.ReadLine();
				nLine ++;
			}
			
			sr.Close();
			sr.Dispose();
		}
		catch ( Exception e )
		{
			Debug.LogError("CSVStone load failed");
            Debug.LogError(e.Message);
			sr.Close();
			sr.Dispose();
		}
		finally
		{
			_asset.Unload();
			_asset = null;
		}
	}


	/// <summary>
	/// Hands back the id itself, so it acts as an existence check: it yields true with nValue equal
	/// to csvid, or false with 0.
	/// </summary>
	public bool Getd(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.id;
		return true;
	}

	public bool GetName(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strName;
		return true;
	}

	/// <summary>
	/// Takes parameters, so it overloads rather than hides object.GetType(); the parameterless call
	/// still returns the runtime type.
	/// </summary>
	public bool GetType(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nType;
		return true;
	}

	public bool GetLevel(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nLevel;
		return true;
	}

	public bool GetUpgradeTimes(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nUpgradeTimes;
		return true;
	}

	public bool GetUseStone(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nUseStone;
		return true;
	}

	public bool GetNeedCardSoul(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nNeedCardSoul;
		return true;
	}

	public bool GetWuli(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nWuli;
		return true;
	}

	public bool GetZhili(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nZhili;
		return true;
	}

	public bool GetBingli(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nBingli;
		return true;
	}

	public bool GetUpgrade(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strUpgrade;
		return true;
	}

	public bool GetStone(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strStone;
		return true;
	}


	
	public class Item
	{
		public int id;
		public string strName;
		public int nType;
		public int nLevel;
		public int nUpgradeTimes;
		public int nUseStone;
		public int nNeedCardSoul;
		public int nWuli;
		public int nZhili;
		public int nBingli;
		public string strUpgrade;
		public string strStone;
	}

	
}
