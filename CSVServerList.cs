/*
 * Parses CSV/CSVServerList into a table of server rows keyed by the id in column 0, each holding
 * two more integers and a trimmed name. IsAssetPreloaded loads the asset into static _asset and
 * must report true before Instance() creates the singleton, whose constructor runs InitCSV on that
 * asset. InitCSV XORs the text character by character, uses the third line to learn the column
 * count and reads rows from line four. It then unloads the asset and clears _asset. GetItem and
 * the typed getters read the finished dictionary and return false or null for an unknown id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
public class CSVServerList {
	const string ASSET_PATH_NAME = "CSV/CSVServerList";

	private static CSVServerList ms_kInstance;
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	static AssetResource _asset;

	private CSVServerList() {
		InitCSV();
	}

	/// <summary>
	/// The first call does the whole parse; after that, the cached instance is returned without
	/// touching the asset.
	/// </summary>
	public static CSVServerList Instance() {
		if (ms_kInstance == null) {
			ms_kInstance = new CSVServerList();
		}
		return ms_kInstance;
	}

	/// <summary>
	/// A null loader result is logged and reported as false, as is an asset that is not yet loaded.
	/// </summary>
	public static bool IsAssetPreloaded() {
		if (_asset == null) {
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null) {
				Debug.LogError("CSVServerList file is missing, since it is null when IsAssetPreloaded! ");
			}
		}

		return _asset != null && _asset.IsLoaded;
	}

	public Item GetItem(int nIndex) {
		Item kItem;
		if (m_kItems.TryGetValue(nIndex, out kItem)) {
			return kItem;
		}
		return null;
	}

	void InitCSV() {
		if (_asset == null) {
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVServerList");
		}
		if (!_asset.IsLoaded) {
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		TextAsset file = _asset.Asset as TextAsset;
		if (file == null) {
			return;
		}
		// Each character except 0 and 0xFF is XORed with 0xFF, e.g. '1' (0x31) becomes 0xCE, and
		// the text is re-encoded to UTF-8 for the reader.
		char[] chars = Encoding.UTF8.GetChars(file.bytes);
		for (int i = 0; i < chars.Length; i++) {
			if (chars[i] == 0xFF || chars[i] == 0) {
				continue;
			}
			chars[i] ^= (char)0xFF;
		}
		string str = new string(chars);
		byte[] byteArray = Encoding.UTF8.GetBytes(str);
		var stream = new MemoryStream(byteArray);
		StreamReader strReader = null;

		try {
			strReader = new StreamReader(stream, Encoding.UTF8);

			// The first two lines are skipped; the third sets nCol, against which each data row's
			// width is compared.
			strReader.ReadLine();
			strReader.ReadLine();
			string line = strReader.ReadLine();
			string[] splits = CSVReader.SplitCsvLine(line);
			int nCol = splits.Length;

			line = strReader.ReadLine ();
			int nLine = 4;
			while (line != null) {
				splits = CSVReader.SplitCsvLine(line);
				// A wrong width is only logged, and a short row then fails on the index below and
				// aborts the load.
				if (splits.Length != nCol) {
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVServerList: {1} != {2}", nLine, splits.Length, nCol));
				}

				Item item = new Item();
				if (0 >= splits.Length) {
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVServerList", nLine));
				}
				item.id = Convert.ToInt32(splits[0]);
				if(1 >= splits.Length) {
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVServerList", nLine));
				}
				// Columns 1 and 2 are parsed as Int32, so non-numeric text or a value outside the
				// Int32 range throws and ends the load.
				item.nServerIndex = Convert.ToInt32(splits[1]);
				if(2 >= splits.Length) {
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVServerList", nLine));
				}
				item.nCupTeamGroupID = Convert.ToInt32(splits[2]);
				if(3 >= splits.Length) {
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVServerList", nLine));
				}
				item.strName = splits[3].Trim();

				// The duplicate is logged, then Add throws, so the first row with that id is kept
				// and later rows are not read.
				if (m_kItems.ContainsKey(item.id)) {
					Debug.LogError(string.Format("The id {0} is duplicated in CSVServerList, line {1}", item.id, nLine));
				}
				m_kItems.Add(item.id, item);

				line= strReader.ReadLine ();
				nLine++;
			}
			strReader.Close();
			strReader.Dispose();
		} catch (Exception e) {
			Debug.LogError("CSVServerList load failed");
			Debug.LogError(e.Message);
			strReader.Close();
			strReader.Dispose();
		} finally {
			// Runs even after an exception, so the asset is always released once parsing has
			// started.
			_asset.Unload();
			_asset = null;
		}
	}

	public bool Getd(int csvid, out int nValue) {
		var item = GetItem(csvid);
		if (item == null) {
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;
	}

	/// <summary>
	/// nValue is the row's nServerIndex, or 0 with a false result when csvid is unknown.
	/// </summary>
	public bool GetServerIndex(int csvid, out int nValue) {
		var item = GetItem(csvid);
		if (item == null) {
			nValue = 0;
			return false;
		}
		nValue = item.nServerIndex;
		return true;
	}

	public bool GetCupTeamGroupID(int csvid, out int nValue) {
		var item = GetItem(csvid);
		if (item == null) {
			nValue = 0;
			return false;
		}
		nValue = item.nCupTeamGroupID;
		return true;
	}

	/// <summary>
	/// A missing row yields string.Empty, not null.
	/// </summary>
	public bool GetName(int csvid, out string strValue) {
		var item = GetItem(csvid);
		if (item == null) {
			strValue = string.Empty;
			return false;
		}
		strValue = item.strName;
		return true;
	}

	public class Item {
		public int id;
		public int nServerIndex;
		public int nCupTeamGroupID;
		public string strName;

	}

	static CSVServerList() {
	}
}
