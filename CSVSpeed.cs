/*
 * Loads a four-column table of an integer id and three float speeds from a text asset into a
 * dictionary keyed by id, and returns those speeds by id. The static _asset must be loaded through
 * IsAssetPreloaded before Instance first runs, since construction parses that asset and then
 * unloads it. The text is XORed per character, two header lines are skipped, the third fixes the
 * column count, and each later line becomes an Item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Text;
using UnityEngine;

public class CSVSpeed
{
    private const string ASSET_PATH_NAME = "CSV/CSVSpeed";

    //Cache parsed data,store it in memory
    public Dictionary<int,CSVSpeed.Item> m_kItems = new Dictionary<int,CSVSpeed.Item>();

    static private CSVSpeed ms_kInstance = null;
    /// <summary>
    /// Handle passed from IsAssetPreloaded to InitCSV; it is cleared in InitCSV's finally, so
    /// preloading again is needed before any new parse.
    /// </summary>
    static private AssetResource _asset = null;

    private CSVSpeed()
    {
        InitCSV();
    }

    /// <summary>
    /// Lazily constructs the singleton; the parse happens inside that first call.
    /// </summary>
    static public CSVSpeed Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new CSVSpeed();
        }

        return ms_kInstance;
    }

    /// <summary>
    /// Returns true only when a handle is held and reports IsLoaded; a null loader result is logged
    /// and leaves the handle null, so the next call retries.
    /// </summary>
    static public bool IsAssetPreloaded()
    {
        if (null == _asset)
        {
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            if (null == _asset)
            {
                Debug.LogError("CSVSpeed file is missing, since it is null when IsAssetPreloaded! ");
            }
        }

        return null != _asset && _asset.IsLoaded;
    }

    /// <summary>
    /// Without a loaded TextAsset the method returns before the try block, so no rows are read and
    /// the finally does not run.
    /// </summary>
    private void InitCSV()
    {
        if (null == _asset)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVSpeed");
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

        // Characters are XORed with 0xFF except 0x00 and 0xFF, which pass through unchanged;
        // 0x0020 (space) becomes 0x00DF.
        char[] charData = Encoding.UTF8.GetChars(csvtext.bytes);
        for (int i = 0; i < charData.Length; i ++)
        {
            if (charData[i] == 0xFF || charData[i] == 0x00)
                continue;
            charData[i] ^= (char)0xFF;
        }
        string strText = new string(charData);
        // Back to UTF-8 bytes, the form the StreamReader below reads.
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
                // Column count of the third line, the reference width for each data row; that line
                // adds no Item.
                int columnNum = data.Length;

                line = m_StreamReader.ReadLine();
                int nLineCounter = 4;
                while(line != null)
                {
                    data = CSVReader.SplitCsvLine(line);

                    // A mismatch is reported but the row is still parsed; surplus fields are
                    // ignored.
                    if (data.Length != columnNum)
                    {
                        Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVSpeed: {1} != {2}",nLineCounter,data.Length,columnNum));
                    }

                    CSVSpeed.Item Speed = new CSVSpeed.Item();
                                                          // Short rows are logged and then throw on indexing,
                                                          // ending the load for the remaining lines.
                                                          if (0 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVSpeed", nLineCounter));
                    }
                        // Convert.ToInt32 throws on empty or non-numeric ids.
                        Speed.id = Convert.ToInt32(data[0]);

                                                          if (1 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVSpeed", nLineCounter));
                    }
                        // The three speed columns are parsed with float.Parse under the invariant
                        // culture. Any failure stops the load at this row.
                        Speed.fSpeedQiang = float.Parse(data[1], CultureInfo.InvariantCulture);

                                                          if (2 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVSpeed", nLineCounter));
                    }
                        Speed.fSpeedGong = float.Parse(data[2], CultureInfo.InvariantCulture);

                                                          if (3 >= data.Length) 
                    {
                        Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVSpeed", nLineCounter));
                    }
                        Speed.fSpeedQi = float.Parse(data[3], CultureInfo.InvariantCulture);


                    // Logged first, then Add throws on the repeated key, so the earlier row wins
                    // and the loop stops.
                    if (m_kItems.ContainsKey(Speed.id))
                    {
                        Debug.LogError(string.Format("The id {0} is duplicated in CSVSpeed, line {1}",Speed.id,nLineCounter));
                    }
                    m_kItems.Add(Speed.id,Speed);
                    line = m_StreamReader.ReadLine();
                    nLineCounter ++;
                }
                m_StreamReader.Close();
                m_StreamReader.Dispose();
            }
            catch(Exception e)
            {
                // m_kItems keeps the rows parsed before the failure; no retry is made.
                Debug.LogError("CSVSpeed load failed");
                Debug.LogError(e.Message);
                m_StreamReader.Close();
                m_StreamReader.Dispose();
            }
            finally
            {
                // Unloads after success or failure alike.
                _asset.Unload();
                _asset = null;
            }
        }
    }

    /// <summary>
    /// Returns the shared Item, or null when the id is not a key.
    /// </summary>
    public CSVSpeed.Item GetItem(int nIndex)
    {
         CSVSpeed.Item item = null;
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
                  /// True exactly when csvid is stored; the out value then equals csvid.
                  /// </summary>
                  public bool Getd(int csvid,out  int nValue) 
    {
        CSVSpeed.Item item = GetItem(csvid);
        if(item == null)
        {
            nValue = 0;
            return false;
        }

        nValue = item.id;
        return true;
    }


                  /// <summary>
                  /// Each speed getter gives 0.0f and false for an unknown id, so a stored zero
                  /// speed is told apart only by the true result.
                  /// </summary>
                  public bool GetSpeedQiang(int csvid,out  float fValue) 
    {
        CSVSpeed.Item item = GetItem(csvid);
        if(item == null)
        {
            fValue = 0.0f;
            return false;
        }

        fValue = item.fSpeedQiang;
        return true;
    }


                  public bool GetSpeedGong(int csvid,out  float fValue) 
    {
        CSVSpeed.Item item = GetItem(csvid);
        if(item == null)
        {
            fValue = 0.0f;
            return false;
        }

        fValue = item.fSpeedGong;
        return true;
    }


                  public bool GetSpeedQi(int csvid,out  float fValue) 
    {
        CSVSpeed.Item item = GetItem(csvid);
        if(item == null)
        {
            fValue = 0.0f;
            return false;
        }

        fValue = item.fSpeedQi;
        return true;
    }



                          
    /// <summary>
    /// One row: id from column 0, then fSpeedQiang, fSpeedGong and fSpeedQi from columns 1 to 3.
    /// </summary>
    public class Item
    {
                              public int id;
                      
                              public float fSpeedQiang;
                      
                              public float fSpeedGong;
                      
                              public float fSpeedQi;
                          }
}
