/*
 * Loads a two-column table of id and text from the asset "CSV/CSVRemoteMessageBox" into a
 * dictionary, then answers lookups from that dictionary. IsAssetPreloaded must load the asset and
 * return true before the first call to Instance, because the private constructor reads that shared
 * static asset once through InitCSV. InitCSV XORs the characters, parses the rows into m_kItems,
 * then unloads the asset and clears the field. After that, GetItem and the Get methods read only
 * the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;

public class CSVRemoteMessageBox
{
	private const string ASSET_PATH_NAME = "CSV/CSVRemoteMessageBox";
	private static CSVRemoteMessageBox ms_kInstance = null;
	/// <summary>
	/// Set by IsAssetPreloaded and read by InitCSV, which unloads it and sets it back to null once
	/// parsing has started. A later IsAssetPreloaded call therefore loads the file again.
	/// </summary>
	private static AssetResource _asset = null;

	public class Item
	{
		public int id;
		public string strConctent;	//内容
	}
	public Dictionary<int, CSVRemoteMessageBox.Item> m_kItems = new Dictionary<int, CSVRemoteMessageBox.Item>();


	private CSVRemoteMessageBox()
	{
		InitCSV();
	}

	public static CSVRemoteMessageBox Instance()
	{
		if (ms_kInstance == null)
		{
			ms_kInstance = new CSVRemoteMessageBox();
		}
		return ms_kInstance;
	}

	public static bool IsAssetPreloaded()
	{
		if (CSVRemoteMessageBox._asset == null)
		{
			// Loads only when no asset is held, so repeated calls before Instance reuse the same
			// resource. The result is true only once the asset reports IsLoaded.
			CSVRemoteMessageBox._asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset("CSV/CSVRemoteMessageBox");
			if (CSVRemoteMessageBox._asset == null)
			{
				UnityEngine.Debug.LogError("CSVRemoteMessageBox file is missing, since it is null when IsAssetPreloaded! ");
			}
		}
		return CSVRemoteMessageBox._asset != null && CSVRemoteMessageBox._asset.IsLoaded;
	}
	
	public CSVRemoteMessageBox.Item GetItem(int nIndex)
	{
		Item item = null;
		if (!m_kItems.TryGetValue(nIndex, out item))
		{
			return null;
		}
		return item;
	}

	void InitCSV()
	{
		if (CSVRemoteMessageBox._asset == null)
		{
			UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVRemoteMessageBox");
		}
		if (!CSVRemoteMessageBox._asset.IsLoaded)
		{
			UnityEngine.Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		TextAsset textAsset = CSVRemoteMessageBox._asset.Asset as TextAsset;
		if (textAsset == null)
		{
			return;
		}
		// Every character except 'ÿ' and '\0' is XORed with 'ÿ'. This flips its low eight bits and
		// leaves any higher bits unchanged, and the CSV rows are read from the result.
		char[] chars = Encoding.UTF8.GetChars(textAsset.bytes);
		for (int i = 0; i < chars.Length; i++)
		{
			if (chars[i] != 'ÿ' && chars[i] != '\0')
			{
				chars[i] ^= 'ÿ';
			}
		}
		string value = new string(chars);
		// The changed text goes back to UTF-8 bytes so that StreamReader can read it line by line
		// from memory.
		byte[] bytes = Encoding.UTF8.GetBytes(value);
		MemoryStream stream = new MemoryStream(bytes);
		StreamReader streamReader = null;
		try
		{
			streamReader = new StreamReader(stream, Encoding.UTF8);
			streamReader.ReadLine();
			streamReader.ReadLine();
			string line = streamReader.ReadLine();
			string[] columns = CSVReader.SplitCsvLine(line);
			int nColumnNum = columns.Length;
			line = streamReader.ReadLine();
			for (int nLine = 4; line != null; nLine++)
			{
				columns = CSVReader.SplitCsvLine(line);
				// A column-count mismatch only logs, and the row is still read.
				if (columns.Length != nColumnNum)
				{
					UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVRemoteMessageBox: {1} != {2}", nLine, columns.Length, nColumnNum));
				}
				CSVRemoteMessageBox.Item item = new CSVRemoteMessageBox.Item();
				if (0 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVRemoteMessageBox", nLine));
				}
				// Convert.ToInt32 throws on text that is not a whole number, and any exception
				// here ends the loop in the catch below. Rows already added stay in m_kItems.
				// Example: a row split into "7" and " Hi " gives id 7 and text "Hi".
				item.id = Convert.ToInt32(columns[0]);
				if (1 >= columns.Length)
				{
					UnityEngine.Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVRemoteMessageBox", nLine));
				}
				item.strConctent = columns[1].Trim();
				// A duplicate id is logged, and then Dictionary.Add throws, so loading stops at
				// that row.
				if (m_kItems.ContainsKey(item.id))
				{
					UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVRemoteMessageBox, line {1}", item.id, nLine));
				}
				this.m_kItems.Add(item.id, item);
				line = streamReader.ReadLine();
			}
			streamReader.Close();
			streamReader.Dispose();
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("CSVRemoteMessageBox load failed");
			UnityEngine.Debug.LogError(ex.Message);
			streamReader.Close();
			streamReader.Dispose();
		}
		finally
		{
			// Runs on success and failure alike once the try block is entered. The early returns
			// above happen before the try, so they leave _asset held.
			CSVRemoteMessageBox._asset.Unload();
			CSVRemoteMessageBox._asset = null;
		}
	}

	public bool Getd(int csvid, out int nValue)
	{
		CSVRemoteMessageBox.Item item = this.GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;
	}

	/// <summary>
	/// Returns false with an empty string for an unknown id. Callers can use the bool to tell a
	/// missing row from a row whose text is empty.
	/// </summary>
	public bool GetConctent(int csvid, out string strValue)
	{
		CSVRemoteMessageBox.Item item = this.GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strConctent;
		return true;
	}
}
