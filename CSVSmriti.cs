/*
 * Loads a six-column integer table from a text asset into a dictionary keyed by its first column
 * and answers lookups by id. IsAssetPreloaded must return true before the first Instance call,
 * because the singleton's constructor parses the asset held in the static _asset and then unloads
 * it. Parsing undoes a per-character XOR, reads past three header lines and turns each later row
 * into an Item. All getters go through GetItem and report a missing id as false with a zero value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVSmriti
{
    private const string ASSET_PATH_NAME = "CSV/CSVSmriti";

    //Cache parsed data,store it in memory
    public Dictionary<int,CSVSmriti.Item> m_kItems = new Dictionary<int,CSVSmriti.Item>();

    static private CSVSmriti ms_kInstance = null;
    /// <summary>
    /// Set by IsAssetPreloaded and consumed by InitCSV, which unloads and nulls it once parsing
    /// starts, so a later IsAssetPreloaded call loads the asset again.
    /// </summary>
    static private AssetResource _asset = null;

    private CSVSmriti()
    {
        InitCSV();
    }

    /// <summary>
    /// Builds the table on the first call only; the constructor reads _asset but never loads it
    /// itself.
    /// </summary>
    static public CSVSmriti Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVSmriti();
        }

        return ms_kInstance;
    }

    /// <summary>
    /// Fetches the asset only when no handle is held. It returns false both when the loader gives
    /// null and when a handle exists but is not yet loaded; in the second case later calls re-check
    /// the same handle.
    /// </summary>
    static public bool IsAssetPreloaded()
    {
        if (null == _asset)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (null == _asset)
            {
                Debug.LogError("CSVSmriti file is missing, since it is null when IsAssetPreloaded! ");
            }
        }

        return null != _asset && _asset.IsLoaded;
    }

    private void InitCSV()
    {
        if (null == _asset)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVSmriti");
        }

        if (!_asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        TextAsset csvtext = _asset.Asset as TextAsset;

        if (null == csvtext)
        {
            return;
        }

        // XOR every decoded character except 0x00 and 0xFF with 0xFF, which flips only its low
        // byte: 'A' (0x0041) becomes 0x00BE, and 0x4E2D becomes 0x4ED2. Skipping those two values
        // keeps them fixed instead of letting them turn into each other.
        char[] charData = Encoding.UTF8.GetChars(csvtext.bytes);
        for (int i = 0; i < charData.Length; i ++)
        {
            if (charData[i] == 0xFF || charData[i] == 0x00)
                continue;
            charData[i] ^= (char)0xFF;
        }
        string strText = new string(charData);
        byte[] btText = Encoding.UTF8.GetBytes( strText );

        using (MemoryStream m_MemoryStream = new MemoryStream( btText ))
        {
            System.IO.StreamReader m_StreamReader = null;

            try
            {
                //get file and creac header define
                m_StreamReader = new System.IO.StreamReader(m_MemoryStream, System.Text.Encoding.UTF8);
                //discard the first line,it's the description line
                m_StreamReader.ReadLine();
                //discard the second line,it's the variant name line
                m_StreamReader.ReadLine();

                //Analysis column number from the third line of csv
                string line = m_StreamReader.ReadLine();
                // This third line becomes no Item; its field count is the expected width of every
                // data row.
                string[] data = CSVReader.SplitCsvLine(line);
                int columnNum = data.Length;

                line = m_StreamReader.ReadLine();
                // One-based file line of the current row, used only in log messages; three lines
                // were read before it.
                int nLineCounter = 4;
                while(line != null)
                {
                    data = CSVReader.SplitCsvLine(line);

                    if (data.Length != columnNum)
                    {
                        Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVSmriti: {1} != {2}",nLineCounter,data.Length,columnNum));
                    }

                    CSVSmriti.Item Smriti = new CSVSmriti.Item();
                                                          // These checks only log. Indexing past the end then
                                                          // throws, and the catch ends the whole load while
                                                          // keeping rows already added; Convert.ToInt32
                                                          // failing on empty or non-numeric text ends it the
                                                          // same way.
                                                          if (0 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVSmriti", nLineCounter));
                    }
                        Smriti.id = Convert.ToInt32(data[0]);

                                                          if (1 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVSmriti", nLineCounter));
                    }
                        Smriti.nQuality = Convert.ToInt32(data[1]);

                                                          if (2 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVSmriti", nLineCounter));
                    }
                        Smriti.nAdvLevel = Convert.ToInt32(data[2]);

                                                          if (3 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVSmriti", nLineCounter));
                    }
                        Smriti.nNeedDiamond = Convert.ToInt32(data[3]);

                                                          if (4 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVSmriti", nLineCounter));
                    }
                        Smriti.nSuperNeedDiamond = Convert.ToInt32(data[4]);

                                                          if (5 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVSmriti", nLineCounter));
                    }
                        Smriti.nWeaponNeedDiamond = Convert.ToInt32(data[5]);


                    // The duplicate is logged, then Add throws for the existing key, so the first
                    // row with that id stays and no later row is read.
                    if (m_kItems.ContainsKey(Smriti.id))
                    {
                        Debug.LogError(string.Format("The id {0} is duplicated in CSVSmriti, line {1}",Smriti.id,nLineCounter));
                    }
                    m_kItems.Add(Smriti.id,Smriti);
                    line = m_StreamReader.ReadLine();
                    nLineCounter ++;
                }
                m_StreamReader.Close();
                m_StreamReader.Dispose();
            }
            catch(Exception e)
            {
                Debug.LogError("CSVSmriti load failed");
                Debug.LogError(e.Message);
                m_StreamReader.Close();
                m_StreamReader.Dispose();
            }
            finally
            {
                // Runs on success and failure alike, releasing the asset so that IsAssetPreloaded
                // would have to fetch it anew.
                _asset.Unload();
                _asset = null;
            }
        }
    }

    /// <summary>
    /// Returns the cached Item itself, so changing its fields changes what later lookups see; null
    /// when the id is absent.
    /// </summary>
    public CSVSmriti.Item GetItem(int nIndex)
    {
         CSVSmriti.Item item = null;
        if (m_kItems.TryGetValue(nIndex, out item))
        {
            return item;
        }
        else
        {
            return null;
        }
    }

                  /// <summary>
                  /// True only for a stored id, and then the out value just echoes csvid.
                  /// </summary>
                  public bool Getd(int csvid,out  int nValue) 
    {
        CSVSmriti.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.id;
        return true;
    }


    /// <summary>
    /// Like every getter here: the field and true when the id exists, otherwise 0 and false, so
    /// only the return value tells a stored 0 from a missing row.
    /// </summary>
    public bool GetQuality(int csvid,out  int nValue) 
    {
        CSVSmriti.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nQuality;
        return true;
    }


    public bool GetAdvLevel(int csvid,out  int nValue) 
    {
        CSVSmriti.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nAdvLevel;
        return true;
    }


    public bool GetNeedDiamond(int csvid,out  int nValue) 
    {
        CSVSmriti.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nNeedDiamond;
        return true;
    }


    public bool GetSuperNeedDiamond(int csvid,out  int nValue) 
    {
        CSVSmriti.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nSuperNeedDiamond;
        return true;
    }


    public bool GetWeaponNeedDiamond(int csvid,out  int nValue) 
    {
        CSVSmriti.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nWeaponNeedDiamond;
        return true;
    }



                          
    /// <summary>
    /// One row; the fields hold columns 0 to 5 in declaration order.
    /// </summary>
    public class Item
    {
                              public int id;
                      
                              public int nQuality;
                      
                              public int nAdvLevel;
                      
                              public int nNeedDiamond;
                      
                              public int nSuperNeedDiamond;
                      
                              public int nWeaponNeedDiamond;
                          }
}
