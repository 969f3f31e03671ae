/*
 * Loads a two-column CSV of bet values into m_kItems keyed by id, parsing once when Instance first
 * builds the object. IsAssetPreloaded has to supply a loaded asset in _asset before that first
 * call, and InitCSV unloads and clears it afterwards. Getd and GetBetValue look a row up by id and
 * report false with 0 when it is absent.
 */
using UnityEngine;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class CSVCupTeamBet
{
	private const string ASSET_PATH_NAME = "CSV/CSVCupTeamBet";
	static private CSVCupTeamBet ms_kInstance = null;
	/// <summary>
	/// Written by IsAssetPreloaded; InitCSV's finally block unloads it and sets it to null once
	/// parsing ends.
	/// </summary>
	static private AssetResource _asset = null;

	public class Item
	{
		public int id = 0;
		public int nBetValue = 0;
	}
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	private CSVCupTeamBet()
	{
		InitCSV();
	}

	/// <summary>
	/// An asset that is present but not yet loaded at the first call leaves this instance with an
	/// empty table for good.
	/// </summary>
	public static CSVCupTeamBet Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVCupTeamBet();
		}
		return ms_kInstance;
	}
	public static bool IsAssetPreloaded()
	{
		if (_asset == null)
		{
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null)
			{
				Debug.LogError("CSVCupTeamBet file is missing, since it is null when IsAssetPreloaded! ");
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
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCupTeamBet");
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
		// XOR with 0xFF flips the low eight bits of every character except 0x00 and 0xFF, and
		// applying it twice gives back the original character.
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
				if(splitText.Length != nColumnNum)
				{
					Debug.LogError( string.Format("ColumnNum is not equal in line {0} of CSVCupTeamBet: {1} != {2}" , nLineNum , splitText.Length , nColumnNum));
				}
				Item kNewItem = new Item();

				if( 0 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 1 in Line {0} CSVCupTeamBet" , nLineNum) );
				}
				// Non-numeric text in either column makes Convert.ToInt32 throw, which ends the
				// load and keeps the rows read so far.
				kNewItem.id = System.Convert.ToInt32( splitText[0] );

				if( 1 >= splitText.Length )
				{
					Debug.LogError( string.Format("Column is less than 2 in Line {0} CSVCupTeamBet" , nLineNum) );
				}
				kNewItem.nBetValue = System.Convert.ToInt32( splitText[1] );

				// A repeated id is logged here, then Add throws and the catch block stops the
				// load.
				if(m_kItems.ContainsKey(kNewItem.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVCupTeamBet, line {1}", kNewItem.id, nLineNum));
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
			Debug.LogError("CSVCupTeamBet load failed");
			Debug.LogError(x.Message);
			sr.Close();
			sr.Dispose();
		}
		finally
		{
			// Skipped by the early returns before the try, which leave the asset loaded.
			_asset.Unload();
			_asset = null;
		}
	}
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
	/// Returns 0 and false for an unknown id, so a stored bet value of 0 can only be told apart by
	/// the true result.
	/// </summary>
	public bool GetBetValue(int csvid, out int nValue)
	{
		Item kItem = GetItem(csvid);
		if (kItem == null)
		{
			nValue = 0;
			return false;
		}
		nValue = kItem.nBetValue;
		return true;
	}
}
