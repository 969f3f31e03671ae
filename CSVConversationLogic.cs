/*
 * Loads conversation rows from a CSV asset into a dictionary keyed by the first column, and
 * answers lookups of single fields by that id. The static IsAssetPreloaded has to run first: it
 * fetches the asset through AssetLoader and keeps it in _asset, which the private constructor's
 * InitCSV then reads. Instance builds the one object on its first call, so parsing happens once,
 * and InitCSV unloads and clears _asset when it is done. Each getter goes through GetItem and
 * returns false with a zero or empty value when no row has that id.
 */
using UnityEngine;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class CSVConversationLogic
{
	private const string ASSET_PATH_NAME = "CSV/CSVConversationLogic";
	/// <summary>
	/// Set only by Instance; nothing in this class resets it.
	/// </summary>
	static private CSVConversationLogic ms_kInstance = null;
	/// <summary>
	/// Filled by IsAssetPreloaded and used by InitCSV, whose finally block unloads it and sets it
	/// back to null, so a later IsAssetPreloaded call would request the asset again.
	/// </summary>
	static private AssetResource _asset = null;

	/// <summary>
	/// One data row; fields are filled from columns 0 to 5 in order, and the string fields are
	/// trimmed.
	/// </summary>
	public class Item
	{
		public int id = 0;
		public int nGroupID = 0;
		public string strCheckOpen;
		public string strTitle;
		public string nContent;
		public string nIcon;
	}
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	private CSVConversationLogic()
	{
		InitCSV();
	}

	/// <summary>
	/// The first call runs the whole parse in the constructor; if _asset exists but is not yet
	/// loaded, InitCSV returns early and the cached object keeps an empty table for good.
	/// </summary>
	public static CSVConversationLogic Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVConversationLogic();
		}
		return ms_kInstance;
	}
	/// <summary>
	/// True only when a handle exists and reports IsLoaded; a handle that is not yet loaded is
	/// kept, so repeated calls poll the same handle instead of requesting the asset again.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
		if (_asset == null)
		{
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null)
			{
				Debug.LogError("CSVConversationLogic file is missing, since it is null when IsAssetPreloaded! ");
			}
		}

		return  (_asset == null) ? false : _asset.IsLoaded;
	}
	public Item GetItem(int nIndex)
	{
		Item kValue;
		if (m_kItems.TryGetValue(nIndex, out kValue))
		{
			return kValue;
		}

		return null;
	}

	private void InitCSV()
	{
		if(_asset == null)
		{
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVConversationLogic");
		}
		if(!_asset.IsLoaded)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		TextAsset kText = _asset.Asset as TextAsset ;
		if (kText == null)
		{
			return ;
		}
		
		// Every decoded character except 0x00 and 0xFF has its low eight bits flipped by XOR with
		// 0xFF; for example 'A' (0x41) becomes 0xBE, and 0xBE becomes 'A' again, so the step
		// undoes itself. Skipping 0x00 and 0xFF stops those two from turning into each other.
		byte[] buffer = kText.bytes;
		char[] charBuffer = Encoding.UTF8.GetChars(buffer);
		for (int i = 0; i < charBuffer.Length; ++i)
		{
			if (charBuffer[i] == (char)0xFF || charBuffer[i] == (char)0x00)
			{
				continue;
			}
			charBuffer[i] ^= (char)0xFF;
		}
		string csvEncrypted = new string(charBuffer);
		// The transformed text goes back to UTF-8 bytes so a StreamReader can read it line by
		// line.
		byte[] bytes = Encoding.UTF8.GetBytes(csvEncrypted);
		MemoryStream ms = new MemoryStream(bytes);

		StreamReader sr = null;
		try
		{
			sr = new StreamReader(ms, Encoding.UTF8);

			sr.ReadLine();
			sr.ReadLine();
			string textLine = sr.ReadLine();
			string[] splitText = CSVReader.SplitCsvLine(textLine);
			int nColumnNum = splitText.Length;
			textLine = sr.ReadLine();
			int nLineNum = 4;
			while(textLine != null)
			{
				splitText = CSVReader.SplitCsvLine(textLine);
				// A mismatch is only logged and the row is still parsed; a short row then throws
				// IndexOutOfRangeException at its first missing index, which the catch block
				// reports.
				if(splitText.Length != nColumnNum)
				{
					Debug.LogError( string.Format("ColumnNum is not equal in line {0} of CSVConversationLogic: {1} != {2}" , nLineNum , splitText.Length , nColumnNum));
				}
				Item kNewItem = new Item();

				if( 0 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 1 in Line {0} CSVConversationLogic" , nLineNum) );
				}
				// Convert.ToInt32 throws FormatException on text that is not an integer, such as
				// an empty cell, and that ends the load in the catch block.
				kNewItem.id = System.Convert.ToInt32( splitText[0] );

				if( 1 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 2 in Line {0} CSVConversationLogic" , nLineNum) );
				}
				kNewItem.nGroupID = System.Convert.ToInt32( splitText[1] );

				if( 2 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 3 in Line {0} CSVConversationLogic" , nLineNum) );
				}
				kNewItem.strCheckOpen = splitText[2].Trim();

				if( 3 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 4 in Line {0} CSVConversationLogic" , nLineNum) );
				}
				kNewItem.strTitle = splitText[3].Trim();

				if( 4 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 5 in Line {0} CSVConversationLogic" , nLineNum) );
				}
				kNewItem.nContent = splitText[4].Trim();

				if( 5 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 6 in Line {0} CSVConversationLogic" , nLineNum) );
				}
				kNewItem.nIcon = splitText[5].Trim();

				// Dictionary.Add throws on a repeated id, so after this log the catch block stops
				// reading; rows added before it stay in m_kItems.
				if(m_kItems.ContainsKey(kNewItem.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVConversationLogic, line {1}", kNewItem.id, nLineNum));
				}
				m_kItems.Add(kNewItem.id, kNewItem);
				textLine = sr.ReadLine();
				++nLineNum;
			}
			sr.Close();
			sr.Dispose();
		}
		catch(System.Exception x)
		{
			Debug.LogError("CSVConversationLogic load failed");
			Debug.LogError(x.Message);
			sr.Close();
			sr.Dispose();
		}
		finally
		{
			// Runs after both success and exception, but not after the early returns above the
			// try, which leave _asset loaded.
			_asset.Unload();
			_asset = null;
		}
	}
	/// <summary>
	/// Returns the id it was given when a row exists, so it works as an existence check.
	/// </summary>
	public bool Getd(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.id;
		return true;
	}
	public bool GetGroupID(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nGroupID;
		return true;
	}
	/// <summary>
	/// A missing id gives string.Empty, not null, so only the false result tells a missing row
	/// apart from an empty cell.
	/// </summary>
	public bool GetCheckOpen(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strCheckOpen;
		return true;
	}
	public bool GetTitle(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strTitle;
		return true;
	}
	public bool Getntent(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.nContent;
		return true;
	}
	public bool Geton(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.nIcon;
		return true;
	}
}
