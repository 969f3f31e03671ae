/*
 * Parses a two-column text asset whose chars are XORed with 255, an integer id and a trimmed
 * string, into a dictionary keyed by that id, and serves the string by id. IsAssetPreloaded must
 * have loaded the static _asset before the first Instance() call, whose private constructor parses
 * it once and then unloads it. GetName gives string.Empty and false for an unknown id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
public class CSVCardFuriganaName
{
	private CSVCardFuriganaName()
	{
		InitCSV();
	}
	public static CSVCardFuriganaName Instance()
	{
		if(ms_kInstance == null) {
			ms_kInstance = new CSVCardFuriganaName();
		}
		return ms_kInstance;
	}
	public static bool IsAssetPreloaded()
	{
		if (null == _asset) {
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (null == _asset)
				Debug.LogError("CSVCardFuriganaName file is missing, since it is null when IsAssetPreloaded! ");
		}
		return (null != _asset && _asset.IsLoaded);
	}
	
	public CSVCardFuriganaName.Item GetItem(int nIndex)
	{
		CSVCardFuriganaName.Item value;
		if (m_kItems.TryGetValue(nIndex, out value))
		{
			return value;
		}
		return null;
	}
	
	private void InitCSV()
	{
		if (null == _asset)
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCardFuriganaName");
			if (_asset == null || !_asset.IsLoaded)
			{
				Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
				return;
			}

		TextAsset ta = (_asset.Asset as TextAsset);
		if (null == ta)
			return;
		// Every char except '\0' and 'ÿ' has its low eight bits flipped before the text is split;
		// for example, 0xBE becomes 'A'.
		char[] @char = Encoding.UTF8.GetChars(ta.bytes);
		for (int i = 0; i < @char.Length; i++)
		{
			if (@char[i] != '\0' && @char[i] != 'ÿ')
			{
				@char[i] = (char)((int)@char[i] ^ 255);
			}
		}
		
		string text = new string(@char);
		byte[] bytes = Encoding.UTF8.GetBytes(text);
		MemoryStream stream = new MemoryStream(bytes);
		StreamReader streamReader = null;
		try
		{
			streamReader = new StreamReader(stream,Encoding.UTF8);
			//skip the first row
			streamReader.ReadLine();
			string line = streamReader.ReadLine();
			//Last header line
			line = streamReader.ReadLine();
			string[] columns = CSVReader.SplitCsvLine(line);
			int nColumnNum = columns.Length;
			line = streamReader.ReadLine();
			int nLine = 4;
			while (line != null)
			{
				columns = CSVReader.SplitCsvLine(line);
				if (columns.Length != nColumnNum)
				{
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVCardFuriganaName: {1} != {2}", nLine, columns.Length, nColumnNum));
				}
				CSVCardFuriganaName.Item item = new CSVCardFuriganaName.Item();
				// These checks only log. A short row then throws on the index read, and the catch
				// ends the load, keeping the rows added so far.
				if (0 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVCardFuriganaName", nLine));
				}
				item.id = Convert.ToInt32(columns[0]);
				if (1 >= columns.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVCardFuriganaName", nLine));
				}
				// Trimmed, so surrounding spaces in the cell are dropped and a blank cell gives an
				// empty name.
				item.strName = columns[1].Trim();
				if (this.m_kItems.ContainsKey(item.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVCardFuriganaName, line {1}", item.id, nLine));
				}
				// After a duplicate id is logged, Add throws ArgumentException and the load stops
				// there.
				this.m_kItems.Add(item.id, item);
				line = streamReader.ReadLine();
				nLine++;
			}
			streamReader.Close();
			streamReader.Dispose();
		}
		catch (Exception ex)
		{
			Debug.LogError("CSVCardFuriganaName load failed");
			Debug.LogError(ex.Message);
			streamReader.Close();
			streamReader.Dispose();
		}
		finally {
			_asset.Unload();
			_asset = null;
		}
	}
	
	
	public bool Getd(int csvid, out int nValue)
	{
		CSVCardFuriganaName.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;
	}
	/// <summary>
	/// A found row can also hold an empty name, so rely on the bool to detect a miss.
	/// </summary>
	public bool GetName(int csvid, out string strValue)
	{
		CSVCardFuriganaName.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strName;
		return true;
	}


	private static CSVCardFuriganaName ms_kInstance;

	public Dictionary<int, CSVCardFuriganaName.Item> m_kItems = new Dictionary<int, CSVCardFuriganaName.Item>();
	private const string ASSET_PATH_NAME = "CSV/CSVCardFuriganaName";
	private static AssetResource _asset = null;

	public class Item
	{
		public int id;
		public string strName;
	}
}
