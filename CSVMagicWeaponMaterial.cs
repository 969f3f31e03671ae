/*
 * Loads a text table whose rows hold an integer id and two trimmed strings into a dictionary keyed
 * by id, and answers lookups by that id. Loading takes two steps that must run in order. First,
 * the static IsAssetPreloaded fetches the asset into a shared static field. Then the private
 * constructor, reached once through Instance, parses that asset and releases it. If Instance is
 * first called before a successful preload, InitCSV logs and returns, and the singleton keeps an
 * empty dictionary for the rest of the run. Each getter goes through GetItem and reports a missing
 * id as false with a default value.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

public  class CSVMagicWeaponMaterial
{
    public class Item
    {
        public int id;
        public string strName;
        public string strIcon;
    }

    private const string ASSET_PATH_NAME = @"CSV/CSVMagicWeaponMaterial";
    private static CSVMagicWeaponMaterial ms_kInstance = null;
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>(); 

    /// <summary>
    /// Shared by IsAssetPreloaded and InitCSV; the finally block in InitCSV unloads it and sets it
    /// back to null after parsing.
    /// </summary>
    private static AssetResource _asset = null;

    private CSVMagicWeaponMaterial() { InitCSV(); }
    static public CSVMagicWeaponMaterial Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVMagicWeaponMaterial();
        }

        return ms_kInstance;
    }

    /// <summary>
    /// Loads only while _asset is null, so repeated calls before Instance reuse one resource; it
    /// returns true only when the resource exists and reports IsLoaded. Because InitCSV nulls
    /// _asset, a call made after the table is built starts a fresh load.
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if (_asset == null)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (_asset == null)
            {
                Debug.LogError("CSVMagicWeaponMaterial file is missing, since it is null when IsAssetPreloaded! ");
            }
        }
        return _asset != null && _asset.IsLoaded;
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
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVMagicWeaponMaterial");
            return;
        }

        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        TextAsset ta = _asset.Asset as TextAsset;
        if (ta == null)
        {
            return;
        }

        // CSV deciphering
        Char[] chars = Encoding.UTF8.GetChars(ta.bytes);
        // Each decoded char other than 0x00 and 0xFF has its low eight bits flipped by XOR with
        // 0xFF, so 0x3F becomes 0xC0; the two skipped values pass through unchanged. The chars are
        // then re-encoded as UTF-8 so StreamReader can split them into lines.
        for (int j = 0; j < chars.Length; j++)
        {
            if (0xFF != chars[j] && 0x0 != chars[j])
            {
                chars[j] ^= (char)0xFF;
            }
        }

        string textString = new string(chars);

        byte[] barray = System.Text.Encoding.UTF8.GetBytes(textString);

        MemoryStream ms = new MemoryStream(barray);
        StreamReader sr = null;

        try
        {
            sr = new StreamReader(ms, System.Text.Encoding.UTF8);
            sr.ReadLine();
            sr.ReadLine();
            string str = sr.ReadLine();
            string[] csv_title = CSVReader.SplitCsvLine(str);
            int totalColumnCount = csv_title.Length;

            str = sr.ReadLine();
            int line = 4;
            while (str != null)
            {
                csv_title = CSVReader.SplitCsvLine(str);
                // A width mismatch is only logged; the row is still parsed.
                if (csv_title.Length != totalColumnCount)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVMagicWeaponMaterial: {1} != {2}", line, csv_title.Length, totalColumnCount));
                }
                Item item = new Item();

                // id		
            	if (0 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVMagicWeaponMaterial", line));
            	}
            	// Convert.ToInt32 throws FormatException on empty or non-numeric text; the catch
            	// then ends the load, keeping only rows already added.
            	item.id = System.Convert.ToInt32(csv_title[0]);
            	
                // name		
            	if (1 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVMagicWeaponMaterial", line));
            	}
            	item.strName = csv_title[1].Trim();
            	
                // icon		
            	if (2 >= csv_title.Length)
            	{
            		Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVMagicWeaponMaterial", line));
            	}
            	item.strIcon = csv_title[2].Trim();
                // A repeated id is logged here, and then Dictionary.Add throws ArgumentException,
                // so the catch ends the load with the earlier row for that id kept.
                if (m_kItems.ContainsKey(item.id))
                {                    
                    Debug.LogError(String.Format("The id {0} is duplicated in CSVMagicWeaponMaterial, line {1}", item.id, line));
                }
                m_kItems.Add(item.id, item);
                str = sr.ReadLine();
                ++line;
            }
            sr.Close();
            sr.Dispose();
        }
        catch (Exception e)
        {
            Debug.LogError("CSVMagicWeaponMaterial load failed");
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
    /// For rows added by InitCSV the key is the item's id, so the value returned equals csvid; the
    /// call works mainly as an existence check.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            nValue = 0;
            return false;
        }
        
        nValue = kValue.id;
        return true;            
    }
    public bool GetName(int csvid, out string strValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kValue.strName;
        return true;            
    }
    public bool GetIcon(int csvid, out string strValue)
    {
        Item kValue = GetItem(csvid);
        if (kValue == null)
        {
            strValue = string.Empty;
            return false;
        }
        
        strValue = kValue.strIcon;
        return true;            
    }
}
