/*
 * Builds a lookup table of market rows from the CSV asset at CSV/CSVSMarketItem, keyed by the
 * integer in column 0. IsAssetPreloaded must be called and return true before the first Instance()
 * call, because the private constructor parses whatever asset that static method left in _asset.
 * InitCSV XORs the text character by character, skips two header lines, takes the column count
 * from the third line and turns each later line into an Item. The asset is unloaded and cleared
 * once parsing ends, so the singleton's dictionary is the only copy kept, and the Get methods read
 * from it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
public class CSVSMarketItem {
	const string ASSET_PATH_NAME = "CSV/CSVSMarketItem";

	private static CSVSMarketItem ms_kInstance;
	/// <summary>
	/// Filled once by InitCSV and not cleared here; each key is the id of its Item.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

	/// <summary>
	/// Set by IsAssetPreloaded, then read and nulled by InitCSV, so the static check and the
	/// instance constructor share it.
	/// </summary>
	static AssetResource _asset;

	private CSVSMarketItem() {
		InitCSV();
	}

	/// <summary>
	/// Built on the first call; later calls return the same object even after _asset has been
	/// cleared, so the file is parsed once.
	/// </summary>
	public static CSVSMarketItem Instance() {
		if (ms_kInstance == null) {
			ms_kInstance = new CSVSMarketItem();
		}
		return ms_kInstance;
	}

	/// <summary>
	/// Loads only when nothing is held yet; false means either no asset came back or it is not yet
	/// loaded.
	/// </summary>
	public static bool IsAssetPreloaded() {
		if (_asset == null) {
			_asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if (_asset == null) {
				Debug.LogError("CSVSMarketItem file is missing, since it is null when IsAssetPreloaded! ");
			}
		}

		return _asset != null && _asset.IsLoaded;
	}

	/// <summary>
	/// Returns null for an unknown id instead of throwing; the typed getters below rely on this.
	/// </summary>
	public Item GetItem(int nIndex) {
		Item kItem;
		if (m_kItems.TryGetValue(nIndex, out kItem)) {
			return kItem;
		}
		return null;
	}

	void InitCSV() {
		if (_asset == null) {
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVSMarketItem");
		}
		if (!_asset.IsLoaded) {
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		TextAsset file = _asset.Asset as TextAsset;
		if (file == null) {
			return;
		}
		// Each character except 0 and 0xFF has its low eight bits flipped, e.g. 'A' (0x41) becomes
		// 0xBE; 0 and 0xFF are skipped, since XOR would turn each into the other.
		char[] chars = Encoding.UTF8.GetChars(file.bytes);
		for (int i = 0; i < chars.Length; i++) {
			if (chars[i] == 0xFF || chars[i] == 0) {
				continue;
			}
			chars[i] ^= (char)0xFF;
		}
		string str = new string(chars);
		// The changed text is encoded back to UTF-8 bytes so a StreamReader can split it into
		// lines.
		byte[] byteArray = Encoding.UTF8.GetBytes(str);
		var stream = new MemoryStream(byteArray);
		StreamReader strReader = null;

		try {
			strReader = new StreamReader(stream, Encoding.UTF8);

			// The first two lines are discarded; the third only sets nCol, the count that every
			// data row is checked against.
			strReader.ReadLine();
			strReader.ReadLine();
			string line = strReader.ReadLine();
			string[] splits = CSVReader.SplitCsvLine(line);
			int nCol = splits.Length;

			line = strReader.ReadLine ();
			// Data starts on the file's fourth line, so nLine is the 1-based line number used in
			// log messages.
			int nLine = 4;
			while (line != null) {
				splits = CSVReader.SplitCsvLine(line);
				// A mismatch is only logged: extra columns are ignored, and missing ones make the
				// indexing below throw, which the catch turns into a failed load.
				if (splits.Length != nCol) {
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVSMarketItem: {1} != {2}", nLine, splits.Length, nCol));
				}

				Item item = new Item();
				if (0 >= splits.Length) {
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVSMarketItem", nLine));
				}
				// Columns 0 to 7 go through Convert.ToInt32, so non-numeric text throws
				// FormatException and ends parsing at this row; rows added earlier stay.
				item.id = Convert.ToInt32(splits[0]);
				if(1 >= splits.Length) {
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVSMarketItem", nLine));
				}
				item.nItemClass = Convert.ToInt32(splits[1]);
				if(2 >= splits.Length) {
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVSMarketItem", nLine));
				}
				item.nItemType = Convert.ToInt32(splits[2]);
				if(3 >= splits.Length) {
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVSMarketItem", nLine));
				}
				item.nItemCount = Convert.ToInt32(splits[3]);
				if(4 >= splits.Length) {
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVSMarketItem", nLine));
				}
				item.nNeedZhanli = Convert.ToInt32(splits[4]);
				if(5 >= splits.Length) {
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVSMarketItem", nLine));
				}
				item.nPriceClass = Convert.ToInt32(splits[5]);
				if(6 >= splits.Length) {
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVSMarketItem", nLine));
				}
				item.nPriceType = Convert.ToInt32(splits[6]);
				if(7 >= splits.Length) {
					Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVSMarketItem", nLine));
				}
				item.nPriceCount = Convert.ToInt32(splits[7]);
				if(8 >= splits.Length) {
					Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVSMarketItem", nLine));
				}
				item.strDesc = splits[8].Trim();

				// A repeated id is logged, then Add throws ArgumentException, so the first row
				// with that id is kept and loading stops here.
				if (m_kItems.ContainsKey(item.id)) {
					Debug.LogError(string.Format("The id {0} is duplicated in CSVSMarketItem, line {1}", item.id, nLine));
				}
				m_kItems.Add(item.id, item);

				line= strReader.ReadLine ();
				nLine++;
			}
			strReader.Close();
			strReader.Dispose();
		} catch (Exception e) {
			Debug.LogError("CSVSMarketItem load failed");
			Debug.LogError(e.Message);
			strReader.Close();
			strReader.Dispose();
		} finally {
			// Runs on success and on failure: the asset is released and _asset nulled, so a later
			// IsAssetPreloaded call would load it again.
			_asset.Unload();
			_asset = null;
		}
	}

	/// <summary>
	/// Returns the stored id, which equals csvid whenever the row exists.
	/// </summary>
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
	/// Copies one field of the row into nValue, or sets 0 and returns false when the id is absent;
	/// the getters below follow the same pattern.
	/// </summary>
	public bool GetItemClass(int csvid, out int nValue) {
		var item = GetItem(csvid);
		if (item == null) {
			nValue = 0;
			return false;
		}
		nValue = item.nItemClass;
		return true;
	}

	public bool GetItemType(int csvid, out int nValue) {
		var item = GetItem(csvid);
		if (item == null) {
			nValue = 0;
			return false;
		}
		nValue = item.nItemType;
		return true;
	}

	public bool GetItemCount(int csvid, out int nValue) {
		var item = GetItem(csvid);
		if (item == null) {
			nValue = 0;
			return false;
		}
		nValue = item.nItemCount;
		return true;
	}

	public bool GetNeedZhanli(int csvid, out int nValue) {
		var item = GetItem(csvid);
		if (item == null) {
			nValue = 0;
			return false;
		}
		nValue = item.nNeedZhanli;
		return true;
	}

	public bool GetPriceClass(int csvid, out int nValue) {
		var item = GetItem(csvid);
		if (item == null) {
			nValue = 0;
			return false;
		}
		nValue = item.nPriceClass;
		return true;
	}

	public bool GetPriceType(int csvid, out int nValue) {
		var item = GetItem(csvid);
		if (item == null) {
			nValue = 0;
			return false;
		}
		nValue = item.nPriceType;
		return true;
	}

	public bool GetPriceCount(int csvid, out int nValue) {
		var item = GetItem(csvid);
		if (item == null) {
			nValue = 0;
			return false;
		}
		nValue = item.nPriceCount;
		return true;
	}

	/// <summary>
	/// Gives string.Empty, not null, for a missing row.
	/// </summary>
	public bool GetDesc(int csvid, out string strValue) {
		var item = GetItem(csvid);
		if (item == null) {
			strValue = string.Empty;
			return false;
		}
		strValue = item.strDesc;
		return true;
	}

	/// <summary>
	/// One data row; the fields are filled from columns 0 to 8 in declaration order.
	/// </summary>
	public class Item {
		public int id;
		public int nItemClass;
		public int nItemType;
		public int nItemCount;
		public int nNeedZhanli;
		public int nPriceClass;
		public int nPriceType;
		public int nPriceCount;
		public string strDesc;

	}

	static CSVSMarketItem() {
	}
}
