/*
 * Loads cup team settings from a CSV asset into m_kItems keyed by id and offers one getter per
 * scalar column. Parsing happens once, in the private constructor reached through Instance, and
 * needs IsAssetPreloaded to have stored a loaded asset in _asset first; InitCSV unloads and clears
 * that handle when it finishes. Each row is read as fifteen columns in fixed order, and column 13
 * is split on '|' into the four-slot arrTopRewards array. Getters return false with 0 or
 * string.Empty for ids that have no row.
 */
using UnityEngine;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class CSVCupTeam
{
	private const string ASSET_PATH_NAME = "CSV/CSVCupTeam";
	/// <summary>
	/// Highest index written into arrTopRewards; the parse loop compares with &lt;=, so at most 3 +
	/// 1 = 4 values are stored, matching the array's length of 4.
	/// </summary>
	public static readonly int Max_arrTopRewardsIndex = 3;
	static private CSVCupTeam ms_kInstance = null;
	/// <summary>
	/// Set by IsAssetPreloaded, then unloaded and set back to null by InitCSV's finally block.
	/// </summary>
	static private AssetResource _asset = null;

	/// <summary>
	/// Fields follow columns 0 to 14 in order; int fields go through Convert.ToInt32 and string
	/// fields are trimmed.
	/// </summary>
	public class Item
	{
		public int id = 0;
		public string nTryoutOpen;
		public int nTryoutDuration = 0;
		public int nTryoutShowResultTime = 0;
		public int nMasterServerID = 0;
		public string strOpenTime;
		public int nPeriod = 0;
		public string strLoserReward;
		public string strWinnerReward;
		public int nTeamSize = 0;
		public int nTeamCountMax = 0;
		public int nGuessDuration = 0;
		public int nChampionReward = 0;
		/// <summary>
		/// Four slots are always allocated; any slot the CSV cell does not supply stays 0.
		/// </summary>
		public int[] arrTopRewards = new int[4];
		public string strName;
	}
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	private CSVCupTeam()
	{
		InitCSV();
	}

	/// <summary>
	/// If _asset is present but not yet loaded on the first call, InitCSV returns early and this
	/// cached instance keeps an empty table.
	/// </summary>
	public static CSVCupTeam Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVCupTeam();
		}
		return ms_kInstance;
	}
	/// <summary>
	/// True only for a handle that exists and reports IsLoaded; an unloaded handle is kept for the
	/// next call to poll.
	/// </summary>
	public static bool IsAssetPreloaded()
	{
		if (_asset == null)
		{
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null)
			{
				Debug.LogError("CSVCupTeam file is missing, since it is null when IsAssetPreloaded! ");
			}
		}

		return  (_asset == null) ? false : _asset.IsLoaded;
	}
	/// <summary>
	/// Returns null for an unknown id, and together with m_kItems it is the only way here to reach
	/// arrTopRewards.
	/// </summary>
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
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCupTeam");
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
		
		byte[] buffer = kText.bytes;
		char[] charBuffer = Encoding.UTF8.GetChars(buffer);
		// Flips the low eight bits of each character by XOR with 0xFF, except 0x00 and 0xFF; 'A'
		// (0x41) becomes 0xBE and back again, so applying the step twice gives the original text.
		for (int i = 0; i < charBuffer.Length; ++i)
		{
			if (charBuffer[i] == (char)0xFF || charBuffer[i] == (char)0x00)
			{
				continue;
			}
			charBuffer[i] ^= (char)0xFF;
		}
		string csvEncrypted = new string(charBuffer);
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
				// A wrong column count is only logged; a row that is too short then throws at the
				// first missing index and the catch block ends the load.
				if(splitText.Length != nColumnNum)
				{
					Debug.LogError( string.Format("ColumnNum is not equal in line {0} of CSVCupTeam: {1} != {2}" , nLineNum , splitText.Length , nColumnNum));
				}
				Item kNewItem = new Item();

				if( 0 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 1 in Line {0} CSVCupTeam" , nLineNum) );
				}
				// A non-numeric or empty id cell makes Convert.ToInt32 throw, which stops reading;
				// rows parsed before it are kept.
				kNewItem.id = System.Convert.ToInt32( splitText[0] );

				if( 1 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 2 in Line {0} CSVCupTeam" , nLineNum) );
				}
				// Stored as trimmed text, not converted to a number.
				kNewItem.nTryoutOpen = splitText[1].Trim();

				if( 2 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 3 in Line {0} CSVCupTeam" , nLineNum) );
				}
				kNewItem.nTryoutDuration = System.Convert.ToInt32( splitText[2] );

				if( 3 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 4 in Line {0} CSVCupTeam" , nLineNum) );
				}
				kNewItem.nTryoutShowResultTime = System.Convert.ToInt32( splitText[3] );

				if( 4 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 5 in Line {0} CSVCupTeam" , nLineNum) );
				}
				kNewItem.nMasterServerID = System.Convert.ToInt32( splitText[4] );

				if( 5 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 6 in Line {0} CSVCupTeam" , nLineNum) );
				}
				kNewItem.strOpenTime = splitText[5].Trim();

				if( 6 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 7 in Line {0} CSVCupTeam" , nLineNum) );
				}
				kNewItem.nPeriod = System.Convert.ToInt32( splitText[6] );

				if( 7 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 8 in Line {0} CSVCupTeam" , nLineNum) );
				}
				kNewItem.strLoserReward = splitText[7].Trim();

				if( 8 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 9 in Line {0} CSVCupTeam" , nLineNum) );
				}
				kNewItem.strWinnerReward = splitText[8].Trim();

				if( 9 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 10 in Line {0} CSVCupTeam" , nLineNum) );
				}
				kNewItem.nTeamSize = System.Convert.ToInt32( splitText[9] );

				if( 10 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 11 in Line {0} CSVCupTeam" , nLineNum) );
				}
				kNewItem.nTeamCountMax = System.Convert.ToInt32( splitText[10] );

				if( 11 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 12 in Line {0} CSVCupTeam" , nLineNum) );
				}
				kNewItem.nGuessDuration = System.Convert.ToInt32( splitText[11] );

				if( 12 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 13 in Line {0} CSVCupTeam" , nLineNum) );
				}
				kNewItem.nChampionReward = System.Convert.ToInt32( splitText[12] );

				if( 13 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 14 in Line {0} CSVCupTeam" , nLineNum) );
				}
				// Splits on '|': "10|20" fills slots 0 and 1 with 10 and 20 and leaves slots 2 and
				// 3 at 0, while "1|2|3|4|5" stores 1 to 4 and drops the 5. An empty cell splits
				// into one empty string, which Convert.ToInt32 rejects, ending the load in the
				// catch block.
				string[] arrTopRewardsSplitString = splitText[13].Trim().Split(new char[] {'|'});
				for (int i = 0; i <= Max_arrTopRewardsIndex && i < arrTopRewardsSplitString.Length; ++i)
				{
					kNewItem.arrTopRewards[i] = System.Convert.ToInt32(arrTopRewardsSplitString[i]);
				}

				if( 14 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 15 in Line {0} CSVCupTeam" , nLineNum) );
				}
				kNewItem.strName = splitText[14].Trim();

				// Add throws on a repeated id right after this log, so the catch block ends the
				// load at this line.
				if(m_kItems.ContainsKey(kNewItem.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVCupTeam, line {1}", kNewItem.id, nLineNum));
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
			Debug.LogError("CSVCupTeam load failed");
			Debug.LogError(x.Message);
			sr.Close();
			sr.Dispose();
		}
		finally
		{
			// Runs after both success and exception, but not after the early returns above the
			// try.
			_asset.Unload();
			_asset = null;
		}
	}
	/// <summary>
	/// Returns the id it was given when a row exists, so the result only confirms that the row is
	/// there.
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
	/// <summary>
	/// Returns the trimmed text of column 1, with no numeric conversion.
	/// </summary>
	public bool GetyoutOpen(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.nTryoutOpen;
		return true;
	}
	public bool GetTryoutDuration(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nTryoutDuration;
		return true;
	}
	public bool GetTryoutShowResultTime(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nTryoutShowResultTime;
		return true;
	}
	public bool GetMasterServerID(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nMasterServerID;
		return true;
	}
	public bool GetOpenTime(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strOpenTime;
		return true;
	}
	public bool GetPeriod(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nPeriod;
		return true;
	}
	public bool GetLoserReward(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strLoserReward;
		return true;
	}
	public bool GetWinnerReward(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strWinnerReward;
		return true;
	}
	public bool GetTeamSize(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nTeamSize;
		return true;
	}
	public bool GetTeamCountMax(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nTeamCountMax;
		return true;
	}
	public bool GetGuessDuration(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nGuessDuration;
		return true;
	}
	public bool GetChampionReward(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nChampionReward;
		return true;
	}
	/// <summary>
	/// Like the other string getters, it returns string.Empty for a missing id, so the false result
	/// is what separates a missing row from an empty cell.
	/// </summary>
	public bool GetName(int csvid, out string strValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = kItem.strName;
		return true;
	}
}
