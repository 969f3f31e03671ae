/*
 * Reads the CSVShopCard text asset into Items of three integer columns keyed by id, and answers
 * per-column lookups. The static _asset links the two steps. IsAssetPreloaded loads it and must
 * succeed before the first Instance call, because that call's constructor parses it at once
 * through InitCSV. InitCSV flips the low byte of each character, skips three header lines and adds
 * one Item per remaining line. In its finally block it then unloads the asset and sets _asset to
 * null.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Security;
using System.Security.Permissions;
using UnityEngine;

public class CSVShopCard
{
	private const string ASSET_PATH_NAME = "CSV/CSVShopCard";
	/// <summary>
	/// Lazily created singleton. Its single construction is the only point at which the table gets
	/// parsed.
	/// </summary>
	private static CSVShopCard ms_kInstance;
	private static AssetResource _asset = null;

	/// <summary>
	/// Holds the first three cells of a row in order: id, nShopID and nChargeLimit.
	/// </summary>
	public class Item
	{
		public int id;
		public int nShopID;
		public int nChargeLimit;
		public Item(){}
	}

	private CSVShopCard() {InitCSV();}
	public static CSVShopCard Instance() {
		if (ms_kInstance == null) {
			ms_kInstance = new CSVShopCard();
        }
		return ms_kInstance;
	}

	public static bool IsAssetPreloaded()
	{
		// Does nothing while an asset is already held. It returns true only when a non-null asset
		// reports IsLoaded.
		if(_asset == null) {
			_asset = AssetLoader.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
			if(_asset == null) {
				Debug.LogError(string.Format("CSVShopCard file is missing, since it is null when IsAssetPreloaded! "));
			}
		}
		return _asset != null && _asset.IsLoaded;
	}


	/// <summary>
	/// Maps the id column to its row. Only InitCSV adds entries.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	public Item GetItem(int nIndex)
	{
		Item kItem;
		if (m_kItems.TryGetValue(nIndex, out kItem))
		{
			return kItem;
		}
		else
		{
			return null;
		}
	}

	void InitCSV()
	{
		if(_asset == null) {
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVShopCard");
		}
		if(!_asset.IsLoaded) {
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}
		TextAsset textAsset = _asset.Asset as TextAsset;
		if(null == textAsset) {
			return;
		}
		// Every character except 0 and 0xFF is XORed with 0xFF. For example, 0x30 becomes 0xCF,
		// and XORing 0xCF again gives 0x30.
		char[] copy = System.Text.Encoding.UTF8.GetChars(textAsset.bytes);
		for(int i=0; i<copy.Length; ++i)
		{
			if(copy[i] == 0xFF || copy[i] == 0) continue;
			copy[i] ^= (char)0xFF;
		}
		string copyStr = new string(copy);
		byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(copyStr);
		MemoryStream stream = new MemoryStream(byteArray);
		StreamReader reader = null;
		try
		{
			reader = new StreamReader(stream, System.Text.Encoding.UTF8);
			// skip first line and second line, third line gives the column count
			reader.ReadLine();
			reader.ReadLine();
			string tmpBuf = reader.ReadLine();
			string[] arrayData = CSVReader.SplitCsvLine(tmpBuf);
			int columnNum = arrayData.Length;
			tmpBuf = reader.ReadLine();
			// Counts file lines for error messages. The value starts at 4 because three lines were
			// consumed above.
			int lineNum = 4;
			while(tmpBuf != null)
			{ 
				arrayData = CSVReader.SplitCsvLine(tmpBuf);
				// Only logged: a short row goes on to the cell reads below, and the first read
				// past the end throws into the catch block.
				if(arrayData.Length != columnNum) {
					Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVShopCard: {1} != {2}", lineNum, arrayData.Length, columnNum));
				}
				Item kItem = new Item();
				if(0 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVShopCard", lineNum));
				}
				kItem.id = System.Convert.ToInt32(arrayData[0]);
				if(1 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVShopCard", lineNum));
				}
				kItem.nShopID = System.Convert.ToInt32(arrayData[1]);
				if(2 >= arrayData.Length) {
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVShopCard", lineNum));
				}
				kItem.nChargeLimit = System.Convert.ToInt32(arrayData[2]);
				// Because Dictionary.Add throws on a repeated key, a duplicate stops parsing at
				// this row. Entries already added remain.
				if (m_kItems.ContainsKey(kItem.id))
				{
					Debug.LogError(string.Format("The id {0} is duplicated in CSVShopCard, line {1}", kItem.id, lineNum));
				}
				m_kItems.Add(kItem.id, kItem);

				tmpBuf = reader.ReadLine();
				lineNum++;
			}
			reader.Close();
			reader.Dispose();

		}
		catch (Exception ex)
		{
			Debug.LogError("CSVShopCard load failed");
			Debug.LogError(ex.Message);
			reader.Close();
			reader.Dispose();
		}
		finally {
			// Runs after both the normal path and the catch block, leaving _asset null for a later
			// IsAssetPreloaded call.
			_asset.Unload();
			_asset = null;
		}
	}

	/// <summary>
	/// Yields the stored id, the same number as csvid, when the row exists. Otherwise it gives 0
	/// and false.
	/// </summary>
	public bool Getd(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.id;
		return true;
	}
	public bool GetShopID(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nShopID;
		return true;
	}
	/// <summary>
	/// On a miss this sets the out value to 0 and returns false, so callers must check the result
	/// to tell a missing row from a stored 0.
	/// </summary>
	public bool GetChargeLimit(int csvid, out int nValue) {
		Item v = GetItem(csvid);
		if(null == v) {
			nValue = 0;
			return false;
		}
		nValue = v.nChargeLimit;
		return true;
	}
}
