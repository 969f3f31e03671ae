/*
 * Loads a table whose rows hold an integer id followed by five groups of two floats and one
 * integer, and shares it through one lazily created instance. The static IsAssetPreloaded fetches
 * the asset into _asset, and the first Instance() call builds the object, whose constructor parses
 * that asset at once. Parsing flips the low bits of each decoded char, skips two lines, takes the
 * column count from the header, and reads floats with the invariant culture. The asset is then
 * released, and the per-column getters read only the resulting dictionary.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Globalization;

public class CSVStrategy {
	
	/// <summary>
	/// Passed to the asset loader by IsAssetPreloaded.
	/// </summary>
	private const string ASSET_PATH_NAME = "CSV/CSVStrategy";
	
	private static CSVStrategy ms_kInstance = null;

	static AssetResource _asset = null;
 	
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	
	CSVStrategy()
	{
		InitCSV();
	}
	
	/// <summary>
	/// Lazily creates the single object; the first call triggers parsing and needs IsAssetPreloaded
	/// to have succeeded beforehand.
	/// </summary>
	static public CSVStrategy Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVStrategy();
		}
		return ms_kInstance;
	}
	
 	/// <summary>
 	/// Loads only while _asset is null; true means a stored handle that reports IsLoaded.
 	/// </summary>
 	public static bool IsAssetPreloaded()
    {
		if (_asset == null)
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
		if(_asset == null)
			Debug.LogError("CSVStrategy file is missing, since it is null when IsAssetPreloaded! ");
		return _asset != null && _asset.IsLoaded;
    }
    
	
	/// <summary>
	/// Null for an unknown id; the getters map that to false.
	/// </summary>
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

        // This check only logs and does not return; InitCSV expects IsAssetPreloaded to have
        // stored the handle.
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVStrategy");
        }   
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
		// Bytes become chars first; the loop then flips the low eight bits of each char except
		// 0x00 and 0xFF, so 0x31 becomes 0xCE.
		char[] temp = Encoding.UTF8.GetChars(ta.bytes);

        int i;
        // x ^ 0xFF
        for (i = 0; i < temp.Length; ++i)
        {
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
			// Two lines are skipped, and the third, split, fixes the expected column count for
			// every later row.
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
					Debug.LogError( string.Format("ColumnNum is not equal in line {0} of CSVStrategy: {1} != {2}",nLine,strArray.Length,nColumnNum));
				}
				Item kItem = new Item();

				// Cells are fixed by position: 0 is the id, and group k uses cells 1+3k, 2+3k and
				// 3+3k. For k = 2 that gives cells 7, 8 and 9, read into fx2, fz2 and nOperation2,
				// so a full row has 16 cells. Each check only logs; the indexing after it still
				// runs.
				if (0 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVStrategy", nLine));
                }
                kItem.id = Convert.ToInt32(strArray[0]);

				if (1 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVStrategy", nLine));
                }
                // float.Parse uses the invariant culture, so "1.5" is read as 1.5 whatever the
                // system's decimal separator is.
                kItem.fx0 = float.Parse(strArray[1], CultureInfo.InvariantCulture);

				if (2 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVStrategy", nLine));
                }
                kItem.fz0 = float.Parse(strArray[2], CultureInfo.InvariantCulture);

				if (3 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVStrategy", nLine));
                }
                // Integer cells use Convert.ToInt32, which throws on a value such as 1.5, so a
                // decimal in an operation column ends the load.
                kItem.nOperation0 = Convert.ToInt32(strArray[3]);

				if (4 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVStrategy", nLine));
                }
                kItem.fx1 = float.Parse(strArray[4], CultureInfo.InvariantCulture);

				if (5 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVStrategy", nLine));
                }
                kItem.fz1 = float.Parse(strArray[5], CultureInfo.InvariantCulture);

				if (6 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVStrategy", nLine));
                }
                kItem.nOperation1 = Convert.ToInt32(strArray[6]);

				if (7 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVStrategy", nLine));
                }
                kItem.fx2 = float.Parse(strArray[7], CultureInfo.InvariantCulture);

				if (8 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVStrategy", nLine));
                }
                kItem.fz2 = float.Parse(strArray[8], CultureInfo.InvariantCulture);

				if (9 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVStrategy", nLine));
                }
                kItem.nOperation2 = Convert.ToInt32(strArray[9]);

				if (10 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVStrategy", nLine));
                }
                kItem.fx3 = float.Parse(strArray[10], CultureInfo.InvariantCulture);

				if (11 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVStrategy", nLine));
                }
                kItem.fz3 = float.Parse(strArray[11], CultureInfo.InvariantCulture);

				if (12 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVStrategy", nLine));
                }
                kItem.nOperation3 = Convert.ToInt32(strArray[12]);

				if (13 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVStrategy", nLine));
                }
                kItem.fx4 = float.Parse(strArray[13], CultureInfo.InvariantCulture);

				if (14 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 15 in Line {0} CSVStrategy", nLine));
                }
                kItem.fz4 = float.Parse(strArray[14], CultureInfo.InvariantCulture);

				if (15 >= strArray.Length) 
                {
                    Debug.LogError(string.Format("Column is less than 16 in Line {0} CSVStrategy", nLine));
                }
                kItem.nOperation4 = Convert.ToInt32(strArray[15]);

				// A repeated id is logged, and Add then throws ArgumentException, leaving the
				// earlier row and stopping the loop.
				if (m_kItems.ContainsKey(kItem.id))
				{
	                Debug.LogError(string.Format("The id {0} is duplicated in CSVStrategy, line {1}", kItem.id, nLine));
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
			// Reached on any parse or add failure; rows read before it stay in m_kItems.
			Debug.LogError("CSVStrategy load failed");
            Debug.LogError(e.Message);
			sr.Close();
			sr.Dispose();
		}
		finally
		{
			// Runs on success and failure alike, so the asset is unloaded and _asset cleared
			// either way. The early returns above come before the try block, so they skip this.
			_asset.Unload();
			_asset = null;
		}
	}


	/// <summary>
	/// Gives back csvid on success, so the call only tells whether the row exists.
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

	/// <summary>
	/// Float getters use 0f as the default for a missing row, so a real 0 is told apart only by the
	/// returned bool.
	/// </summary>
	public bool Getx0(int csvid, out float fValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			fValue = 0f;
			return false;
		}
		fValue = kItem.fx0;
		return true;
	}

	public bool Getz0(int csvid, out float fValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			fValue = 0f;
			return false;
		}
		fValue = kItem.fz0;
		return true;
	}

	/// <summary>
	/// Returns the integer that ends group 0 (cell 3).
	/// </summary>
	public bool GetOperation0(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nOperation0;
		return true;
	}

	public bool Getx1(int csvid, out float fValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			fValue = 0f;
			return false;
		}
		fValue = kItem.fx1;
		return true;
	}

	public bool Getz1(int csvid, out float fValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			fValue = 0f;
			return false;
		}
		fValue = kItem.fz1;
		return true;
	}

	public bool GetOperation1(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nOperation1;
		return true;
	}

	public bool Getx2(int csvid, out float fValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			fValue = 0f;
			return false;
		}
		fValue = kItem.fx2;
		return true;
	}

	public bool Getz2(int csvid, out float fValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			fValue = 0f;
			return false;
		}
		fValue = kItem.fz2;
		return true;
	}

	public bool GetOperation2(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nOperation2;
		return true;
	}

	public bool Getx3(int csvid, out float fValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			fValue = 0f;
			return false;
		}
		fValue = kItem.fx3;
		return true;
	}

	public bool Getz3(int csvid, out float fValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			fValue = 0f;
			return false;
		}
		fValue = kItem.fz3;
		return true;
	}

	public bool GetOperation3(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nOperation3;
		return true;
	}

	public bool Getx4(int csvid, out float fValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			fValue = 0f;
			return false;
		}
		fValue = kItem.fx4;
		return true;
	}

	public bool Getz4(int csvid, out float fValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			fValue = 0f;
			return false;
		}
		fValue = kItem.fz4;
		return true;
	}

	public bool GetOperation4(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (null == kItem)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nOperation4;
		return true;
	}


	
	/// <summary>
	/// One row: the id, then for each group k from 0 to 4 the fields fxk, fzk and nOperationk,
	/// matching cell positions 1+3k to 3+3k.
	/// </summary>
	public class Item
	{
		public int id;
		public float fx0;
		public float fz0;
		public int nOperation0;
		public float fx1;
		public float fz1;
		public int nOperation1;
		public float fx2;
		public float fz2;
		public int nOperation2;
		public float fx3;
		public float fz3;
		public int nOperation3;
		public float fx4;
		public float fz4;
		public int nOperation4;
	}

	
}
