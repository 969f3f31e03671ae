/*
 * Loads a soldier table from a text asset into a dictionary keyed by column 0, reading seventeen
 * columns that mix integers, trimmed strings and floats, and serves lookups by id. Loading takes
 * two steps that must run in order: IsAssetPreloaded fetches the asset into the static _asset, and
 * the first Instance call constructs the singleton, whose constructor parses it once and then
 * unloads it. The text is XORed character by character, the first three lines act as headers, and
 * each later line becomes one Item. When an id is missing, string getters give an empty string and
 * numeric ones give zero, and all of them return false.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVSoldier
{
    private const string ASSET_PATH_NAME = "CSV/CSVSoldier";

    //Cache parsed data,store it in memory
    public Dictionary<int,CSVSoldier.Item> m_kItems = new Dictionary<int,CSVSoldier.Item>();

    /// <summary>
    /// Stays null until the first Instance call; no member here resets it, so all callers share one
    /// parsed table.
    /// </summary>
    static private CSVSoldier ms_kInstance = null;
    /// <summary>
    /// Non-null after a successful IsAssetPreloaded until InitCSV reaches its finally block, or
    /// after one of InitCSV's early returns, which leave it held.
    /// </summary>
    static private AssetResource _asset = null;

    /// <summary>
    /// Private, so Instance is the only creator; parsing runs inside it.
    /// </summary>
    private CSVSoldier()
    {
        InitCSV();
    }

    /// <summary>
    /// Returns the existing instance when set, so a successful construction parses the table only
    /// once; calling it before IsAssetPreloaded succeeds leaves the constructor without a loaded
    /// asset.
    /// </summary>
    static public CSVSoldier Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVSoldier();
        }

        return ms_kInstance;
    }

    /// <summary>
    /// Repeated calls reuse a held handle and only re-check IsLoaded; only a null handle triggers a
    /// new load request, which is logged as an error when the loader returns null.
    /// </summary>
    static public bool IsAssetPreloaded()
    {
        if (null == _asset)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (null == _asset)
            {
                Debug.LogError("CSVSoldier file is missing, since it is null when IsAssetPreloaded! ");
            }
        }

        return null != _asset && _asset.IsLoaded;
    }

    /// <summary>
    /// Expects _asset already loaded by IsAssetPreloaded. If it is not loaded, or the asset is not
    /// a TextAsset, the method returns early, leaving m_kItems empty and _asset still held; past
    /// that point the finally always unloads it.
    /// </summary>
    private void InitCSV()
    {
        if (null == _asset)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVSoldier");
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

        // Characters 0x00 and 0xFF are left as they are; every other char has its low byte
        // inverted by XOR with 0xFF and its high byte kept, so 0x0030 ('0') becomes 0x00CF.
        char[] charData = Encoding.UTF8.GetChars(csvtext.bytes);
        for (int i = 0; i < charData.Length; i ++)
        {
            if (charData[i] == 0xFF || charData[i] == 0x00)
                continue;
            charData[i] ^= (char)0xFF;
        }
        string strText = new string(charData);
        // The changed text is encoded back to UTF-8 bytes so the StreamReader below can read it
        // line by line.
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
                // Only the field count of this third line is kept; it is the width each data row
                // is compared with, and the line itself becomes no Item.
                string[] data = CSVReader.SplitCsvLine(line);
                int columnNum = data.Length;

                line = m_StreamReader.ReadLine();
                int nLineCounter = 4;
                while(line != null)
                {
                    data = CSVReader.SplitCsvLine(line);

                    // Width mismatches are logged but are not fatal: a wider row is parsed with
                    // its extra fields ignored, and a narrower one throws at its first missing
                    // index.
                    if (data.Length != columnNum)
                    {
                        Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVSoldier: {1} != {2}",nLineCounter,data.Length,columnNum));
                    }

                    CSVSoldier.Item Soldier = new CSVSoldier.Item();
                                                          // Each guard logs a short row but does not skip it;
                                                          // the index that follows then throws
                                                          // IndexOutOfRangeException, and the catch abandons
                                                          // every remaining row.
                                                          if (0 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVSoldier", nLineCounter));
                    }
                        // Convert.ToInt32 throws a FormatException on empty or non-numeric fields,
                        // which also ends the load here.
                        Soldier.id = Convert.ToInt32(data[0]);

                                                          if (1 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVSoldier", nLineCounter));
                    }
                        // Text fields are trimmed of surrounding whitespace; an empty field yields
                        // an empty string, not an error.
                        Soldier.strName = data[1].Trim();

                                                          if (2 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVSoldier", nLineCounter));
                    }
                        Soldier.strImgName = data[2].Trim();

                                                          if (3 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVSoldier", nLineCounter));
                    }
                        Soldier.nTech1ID = Convert.ToInt32(data[3]);

                                                          if (4 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVSoldier", nLineCounter));
                    }
                        Soldier.nTech2ID = Convert.ToInt32(data[4]);

                                                          if (5 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVSoldier", nLineCounter));
                    }
                        Soldier.nTech3ID = Convert.ToInt32(data[5]);

                                                          if (6 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVSoldier", nLineCounter));
                    }
                        Soldier.nTech4ID = Convert.ToInt32(data[6]);

                                                          if (7 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVSoldier", nLineCounter));
                    }
                        Soldier.nNeedStar = Convert.ToInt32(data[7]);

                                                          if (8 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVSoldier", nLineCounter));
                    }
                        // Trimmed like the name; an empty description column gives an empty
                        // string.
                        Soldier.strDesc = data[8].Trim();

                                                          if (9 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVSoldier", nLineCounter));
                    }
                        Soldier.nSpAtkType = Convert.ToInt32(data[9]);

                                                          if (10 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVSoldier", nLineCounter));
                    }
                        // float.Parse uses the invariant culture, so "1.5" parses the same
                        // on every locale.
                        Soldier.fSpAtkBonus = float.Parse(data[10], CultureInfo.InvariantCulture);

                                                          if (11 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVSoldier", nLineCounter));
                    }
                        Soldier.nSpAtkRadiusType = Convert.ToInt32(data[11]);

                                                          if (12 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVSoldier", nLineCounter));
                    }
                        Soldier.fSpAtkRadiusBonus = float.Parse(data[12], CultureInfo.InvariantCulture);

                                                          if (13 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVSoldier", nLineCounter));
                    }
                        Soldier.fWuliBonus = float.Parse(data[13], CultureInfo.InvariantCulture);

                                                          if (14 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 15 in Line {0} CSVSoldier", nLineCounter));
                    }
                        Soldier.fZhiliBonus = float.Parse(data[14], CultureInfo.InvariantCulture);

                                                          if (15 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 16 in Line {0} CSVSoldier", nLineCounter));
                    }
                        Soldier.fBingliBonus = float.Parse(data[15], CultureInfo.InvariantCulture);

                                                          if (16 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 17 in Line {0} CSVSoldier", nLineCounter));
                    }
                        // Column 16 is the last one read; any later columns are ignored.
                        Soldier.nUnlockOperation = Convert.ToInt32(data[16]);


                    // Add throws for a key already present, so after this log the catch stops the
                    // load: the earlier row with this id is kept and no further rows are stored.
                    if (m_kItems.ContainsKey(Soldier.id))
                    {
                        Debug.LogError(string.Format("The id {0} is duplicated in CSVSoldier, line {1}",Soldier.id,nLineCounter));
                    }
                    m_kItems.Add(Soldier.id,Soldier);
                    line = m_StreamReader.ReadLine();
                    nLineCounter ++;
                }
                // Closing the reader also closes the MemoryStream it wraps.
                m_StreamReader.Close();
                m_StreamReader.Dispose();
            }
            catch(Exception e)
            {
                // Catches every failure in the row loop; m_kItems keeps the rows added before the
                // failing one.
                Debug.LogError("CSVSoldier load failed");
                Debug.LogError(e.Message);
                m_StreamReader.Close();
                m_StreamReader.Dispose();
            }
            finally
            {
                // Runs whether parsing succeeded or not, so the asset is released after one
                // attempt and IsAssetPreloaded must load it again before any further parse.
                _asset.Unload();
                _asset = null;
            }
        }
    }

    /// <summary>
    /// Dictionary lookup that returns the shared Item reference, or null; the only check on nIndex
    /// is whether it is a key.
    /// </summary>
    public CSVSoldier.Item GetItem(int nIndex)
    {
         CSVSoldier.Item item = null;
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
                  /// Presence check: true means csvid is a key, and the out value is then csvid
                  /// itself.
                  /// </summary>
                  public bool Getd(int csvid,out  int nValue) 
    {
        CSVSoldier.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.id;
        return true;
    }


    /// <summary>
    /// String getters return string.Empty rather than null for a missing id; a stored empty field
    /// looks the same, so rely on the return value.
    /// </summary>
    public bool GetName(int csvid,out string strValue)
    {
        CSVSoldier.Item item = GetItem(csvid);
        if(item == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = item.strName;
        return true;
    }


    public bool GetImgName(int csvid,out string strValue)
    {
        CSVSoldier.Item item = GetItem(csvid);
        if(item == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = item.strImgName;
        return true;
    }


                  /// <summary>
                  /// Integer getters return 0 and false for an unknown id, so a stored 0 shows up
                  /// only through the true result.
                  /// </summary>
                  public bool GetTech1ID(int csvid,out  int nValue) 
    {
        CSVSoldier.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nTech1ID;
        return true;
    }


                  public bool GetTech2ID(int csvid,out  int nValue) 
    {
        CSVSoldier.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nTech2ID;
        return true;
    }


                  public bool GetTech3ID(int csvid,out  int nValue) 
    {
        CSVSoldier.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nTech3ID;
        return true;
    }


                  public bool GetTech4ID(int csvid,out  int nValue) 
    {
        CSVSoldier.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nTech4ID;
        return true;
    }


                  public bool GetNeedStar(int csvid,out  int nValue) 
    {
        CSVSoldier.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nNeedStar;
        return true;
    }


    public bool GetDesc(int csvid,out string strValue)
    {
        CSVSoldier.Item item = GetItem(csvid);
        if(item == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = item.strDesc;
        return true;
    }


                  public bool GetSpAtkType(int csvid,out  int nValue) 
    {
        CSVSoldier.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nSpAtkType;
        return true;
    }


                  /// <summary>
                  /// Float getters use 0.0f as the missing-id value; the stored value came from
                  /// column 10.
                  /// </summary>
                  public bool GetSpAtkBonus(int csvid,out  float fValue) 
    {
        CSVSoldier.Item item = GetItem(csvid);
        if(item == null)
        {
            fValue = 0.0f;
            return false;
        }

        fValue = item.fSpAtkBonus;
        return true;
    }


                  public bool GetSpAtkRadiusType(int csvid,out  int nValue) 
    {
        CSVSoldier.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nSpAtkRadiusType;
        return true;
    }


                  public bool GetSpAtkRadiusBonus(int csvid,out  float fValue) 
    {
        CSVSoldier.Item item = GetItem(csvid);
        if(item == null)
        {
            fValue = 0.0f;
            return false;
        }

        fValue = item.fSpAtkRadiusBonus;
        return true;
    }


                  public bool GetWuliBonus(int csvid,out  float fValue) 
    {
        CSVSoldier.Item item = GetItem(csvid);
        if(item == null)
        {
            fValue = 0.0f;
            return false;
        }

        fValue = item.fWuliBonus;
        return true;
    }


                  public bool GetZhiliBonus(int csvid,out  float fValue) 
    {
        CSVSoldier.Item item = GetItem(csvid);
        if(item == null)
        {
            fValue = 0.0f;
            return false;
        }

        fValue = item.fZhiliBonus;
        return true;
    }


                  public bool GetBingliBonus(int csvid,out  float fValue) 
    {
        CSVSoldier.Item item = GetItem(csvid);
        if(item == null)
        {
            fValue = 0.0f;
            return false;
        }

        fValue = item.fBingliBonus;
        return true;
    }


                  /// <summary>
                  /// Same pattern as the other integer getters; the value is column 16, the last
                  /// field parsed.
                  /// </summary>
                  public bool GetUnlockOperation(int csvid,out  int nValue) 
    {
        CSVSoldier.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.nUnlockOperation;
        return true;
    }



                          
    /// <summary>
    /// One parsed row; its fields map in declaration order to columns 0 to 16.
    /// </summary>
    public class Item
    {
                              public int id;
                      
                              public string strName;
                      
                              public string strImgName;
                      
                              /// <summary>
                              /// Columns 3 to 6 hold nTech1ID to nTech4ID in order.
                              /// </summary>
                              public int nTech1ID;
                      
                              public int nTech2ID;
                      
                              public int nTech3ID;
                      
                              public int nTech4ID;
                      
                              public int nNeedStar;
                      
                              public string strDesc;
                      
                              public int nSpAtkType;
                      
                              /// <summary>
                              /// Column 10; the float fields sit in columns 10, 12, 13, 14 and 15.
                              /// </summary>
                              public float fSpAtkBonus;
                      
                              /// <summary>
                              /// Column 11, an integer between the two float columns 10 and 12.
                              /// </summary>
                              public int nSpAtkRadiusType;
                      
                              public float fSpAtkRadiusBonus;
                      
                              public float fWuliBonus;
                      
                              public float fZhiliBonus;
                      
                              public float fBingliBonus;
                      
                              public int nUnlockOperation;
                          }
}
