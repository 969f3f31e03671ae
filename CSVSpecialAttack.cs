/*
 * Loads a three-column table (integer id, trimmed name, float force) from a text asset into a
 * dictionary and answers lookups by id. IsAssetPreloaded has to succeed before the first Instance
 * call, because the private constructor parses the asset already held in _asset and then unloads
 * it. The loader XORs the text per character, uses the third line only to count columns, and
 * builds one Item for each later line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class CSVSpecialAttack
{
    private const string ASSET_PATH_NAME = "CSV/CSVSpecialAttack";

    //Cache parsed data,store it in memory
    public Dictionary<int,CSVSpecialAttack.Item> m_kItems = new Dictionary<int,CSVSpecialAttack.Item>();

    static private CSVSpecialAttack ms_kInstance = null;
    /// <summary>
    /// Non-null only from a successful IsAssetPreloaded until InitCSV reaches its finally, or after
    /// one of InitCSV's early returns.
    /// </summary>
    static private AssetResource _asset = null;

    private CSVSpecialAttack()
    {
        InitCSV();
    }

    /// <summary>
    /// The first call constructs and parses; later calls return the same object.
    /// </summary>
    static public CSVSpecialAttack Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVSpecialAttack();
        }

        return ms_kInstance;
    }

    static public bool IsAssetPreloaded()
    {
        if (null == _asset)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (null == _asset)
            {
                Debug.LogError("CSVSpecialAttack file is missing, since it is null when IsAssetPreloaded! ");
            }
        }

        return null != _asset && _asset.IsLoaded;
    }

    /// <summary>
    /// Rows are added one at a time, so a failure partway through leaves m_kItems holding the rows
    /// before the failing line.
    /// </summary>
    private void InitCSV()
    {
        if (null == _asset)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVSpecialAttack");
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

        // Every char other than 0x00 and 0xFF is XORed with 0xFF, which inverts its low byte only:
        // 0x0031 ('1') becomes 0x00CE. The loop covers the whole text, header lines included.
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
                string[] data = CSVReader.SplitCsvLine(line);
                // Expected field count, taken from the third line, which is not stored as a row.
                int columnNum = data.Length;

                line = m_StreamReader.ReadLine();
                // File line number of the current row, starting at 4 after three header reads.
                int nLineCounter = 4;
                while(line != null)
                {
                    data = CSVReader.SplitCsvLine(line);

                    // Logged only; the row is still parsed, and a row wider than three fields is
                    // accepted with its extra fields ignored.
                    if (data.Length != columnNum)
                    {
                        Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVSpecialAttack: {1} != {2}",nLineCounter,data.Length,columnNum));
                    }

                    CSVSpecialAttack.Item SpecialAttack = new CSVSpecialAttack.Item();
                                                          // A short row is logged here and then fails when
                                                          // indexed, which ends the load through the catch.
                                                          if (0 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVSpecialAttack", nLineCounter));
                    }
                        // Empty or non-numeric ids throw FormatException from Convert.ToInt32.
                        SpecialAttack.id = Convert.ToInt32(data[0]);

                                                          if (1 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVSpecialAttack", nLineCounter));
                    }
                        SpecialAttack.strName = data[1].Trim();

                                                          if (2 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVSpecialAttack", nLineCounter));
                    }
                        // float.Parse uses the invariant culture. A parse failure ends the
                        // load for this row and every row after it.
                        SpecialAttack.fForce = float.Parse(data[2], System.Globalization.CultureInfo.InvariantCulture);


                    // A repeated id is logged and then rejected by Add with an exception, so the
                    // first row with that id is kept.
                    if (m_kItems.ContainsKey(SpecialAttack.id))
                    {
                        Debug.LogError(string.Format("The id {0} is duplicated in CSVSpecialAttack, line {1}",SpecialAttack.id,nLineCounter));
                    }
                    m_kItems.Add(SpecialAttack.id,SpecialAttack);
                    line = m_StreamReader.ReadLine();
                    nLineCounter ++;
                }
                m_StreamReader.Close();
                m_StreamReader.Dispose();
            }
            catch(Exception e)
            {
                Debug.LogError("CSVSpecialAttack load failed");
                Debug.LogError(e.Message);
                m_StreamReader.Close();
                m_StreamReader.Dispose();
            }
            finally
            {
                // Releases the asset on every path that reached the stream block.
                _asset.Unload();
                _asset = null;
            }
        }
    }

    /// <summary>
    /// Returns the stored Item reference, or null for an unknown id.
    /// </summary>
    public CSVSpecialAttack.Item GetItem(int nIndex)
    {
         CSVSpecialAttack.Item item = null;
        if (m_kItems.TryGetValue(nIndex, out item))
        {
            return item;
        }
        else
        {
            return null;
        }
    }

                  public bool Getd(int csvid,out  int nValue) 
    {
        CSVSpecialAttack.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.id;
        return true;
    }


    /// <summary>
    /// A missing id gives string.Empty and false; a row whose name column was blank gives
    /// string.Empty and true.
    /// </summary>
    public bool GetName(int csvid,out string strValue)
    {
        CSVSpecialAttack.Item item = GetItem(csvid);
        if(item == null)
        {
            strValue = string.Empty;
            return false;
        }

        strValue = item.strName;
        return true;
    }


                  /// <summary>
                  /// A missing id gives 0.0f and false, while a stored force of 0 gives true.
                  /// </summary>
                  public bool GetForce(int csvid,out  float fValue) 
    {
        CSVSpecialAttack.Item item = GetItem(csvid);
        if(item == null)
        {
            fValue = 0.0f;
            return false;
        }

        fValue = item.fForce;
        return true;
    }



                          
    /// <summary>
    /// One row: id, name and force from columns 0, 1 and 2.
    /// </summary>
    public class Item
    {
                              public int id;
                      
                              public string strName;
                      
                              public float fForce;
                          }
}
