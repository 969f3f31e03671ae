/*
 * Loads an equipment-effect table from a text asset into a dictionary of rows keyed by id, and
 * returns single fields of a row by id. The static IsAssetPreloaded must run first and succeed,
 * because it fetches the asset through AssetLoader into _asset, and the private constructor's
 * InitCSV reads it from there. InitCSV reverses a per-character XOR on the text, skips two header
 * lines and takes the expected column count from the third line. It then parses each later line
 * into an Item, and finally unloads the asset and clears _asset. After that, every lookup reads
 * only m_kItems of the cached singleton.
 */
using System;
using System.IO;
using UnityEngine;
using System.Text;
using System.Collections.Generic;
using System.Globalization;


/// <summary>
/// Lazily created singleton. The table is parsed once, in the constructor, and is not reloaded
/// afterwards.
/// </summary>
public class CSVEquipmentEffect
{
  /// <summary>
  /// One table row. Fields are filled in column order, from column 0 into id through column 36 into
  /// fEffect4, so the declaration order here mirrors the file's column order.
  /// </summary>
  public class Item
  {
    public int id;
    public string strName;
    public string strIcon;
    public string strDesc;
    public string strModel;
    public string strTriggerFx;
    public string strLasted;
    public string strTroopTriggerFx;
    public string strTroopLasted;
    public int nShowFlag;
    public int nBattleShowFlag;
    public int nVisible;
    public int nLifeRound;
    public int nTrigFindType;
    public int nTrigFindSide;
    public float fTrigRange;
    public int nTrigParam1;
    public int nEffectFindType;
    public int nEffectFindSide;
    public int nMaxTarget;
    public float fEffectRange;
    public int nEffectType1;
    public int nEffectRound1;
    public int nAttrType1;
    public float fEffect1;
    public int nEffectType2;
    public int nEffectRound2;
    public int nAttrType2;
    public float fEffect2;
    public int nEffectType3;
    public int nEffectRound3;
    public int nAttrType3;
    public float fEffect3;
    public int nEffectType4;
    public int nEffectRound4;
    public int nAttrType4;
    public float fEffect4;
  }

  /// <summary>
  /// Path handed to TryLoadExternalAsset in IsAssetPreloaded.
  /// </summary>
  private const string ASSET_PATH_NAME = "CSV/CSVEquipmentEffect";
  /// <summary>
  /// Stays null until Instance is first called.
  /// </summary>
  private static CSVEquipmentEffect ms_kInstance = null;

  /// <summary>
  /// Filled only by InitCSV and keyed by Item.id. It is public and mutable, so anything written
  /// here by other code is seen by every getter.
  /// </summary>
  public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();

  private CSVEquipmentEffect()
  {
    InitCSV();
  }

  /// <summary>
  /// No lock guards the creation, so the first call should come from one thread. If InitCSV bailed
  /// out early, the instance is still cached with an empty m_kItems and is never rebuilt.
  /// </summary>
  public static CSVEquipmentEffect Instance()
  {
    if (ms_kInstance == null)
    {
      ms_kInstance = new CSVEquipmentEffect();
    }
    return ms_kInstance;
  }
  /// <summary>
  /// Shared between the two static paths: IsAssetPreloaded sets it, and InitCSV consumes it and
  /// then clears it in its finally block.
  /// </summary>
  private static AssetResource _asset = null;
  /// <summary>
  /// Returns true only when an asset is held and reports IsLoaded. After a failed fetch, a later
  /// call retries TryLoadExternalAsset. After InitCSV has cleared _asset, a call fetches the file
  /// again, although the cached instance will not parse it.
  /// </summary>
  public static bool IsAssetPreloaded()
  {
    if (_asset == null)
    {
      _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
      if (_asset == null)
      {
        UnityEngine.Debug.LogError("CSVEquipmentEffect file is missing, since it is null when IsAssetPreloaded! ");
      }
    }
    return _asset != null && _asset.IsLoaded;
  }

  /// <summary>
  /// Returns null for an unknown id. Every Get* accessor below turns that null into a false result.
  /// </summary>
  public Item GetItem(int nIndex)
  {
    Item ret = null;
    if (m_kItems.TryGetValue(nIndex, out ret))
    {
      return ret;
    }
    return null;
  }

  private void InitCSV()
  {
    // Reached when Instance runs before IsAssetPreloaded has stored an asset. The table then stays
    // empty for the life of the singleton.
    if (_asset == null)
    {
      UnityEngine.Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVEquipmentEffect");
      return;
    }

    if (_asset.IsLoaded == false) // this should never happen!
    {
      UnityEngine.Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
      return;
    }
  
    // A non-text asset leaves the table empty without logging. Because this return comes before
    // the try, the finally block's Unload is also skipped in that case.
    TextAsset assetBytes = _asset.Asset as TextAsset;
    if (assetBytes == null)
    {
      return;
    }

    // Decodes the raw bytes as UTF-8 first, so the XOR below works on characters, not bytes.
    char[] charArray = Encoding.UTF8.GetChars(assetBytes.bytes);
    // Each char other than 0x00 and 0xFF is XORed with 0xFF, which flips its low eight bits. For
    // example, 0x30 becomes 0xCF, and 0xCF becomes 0x30 again. The two skipped values are left
    // alone because the XOR would otherwise swap them with each other.
    for (int i = 0; i < charArray.Length; ++i)
    {
      if (charArray[i] == 0xFF || charArray[i] == 0x00)
        continue;// Skip the decode.

      charArray[i] = (char)(charArray[i] ^ 0xFF);
    }
    // Rebuilds the text and re-encodes it as UTF-8 so that StreamReader can split it into lines.
    string content = new string(charArray);
    byte[] arr = Encoding.UTF8.GetBytes(content);
    MemoryStream mStream = new MemoryStream(arr);
    StreamReader reader = null;

    try
    {
      reader = new StreamReader(mStream, Encoding.UTF8);
      // The first two lines are read and thrown away.
      reader.ReadLine(); // csv header description

      reader.ReadLine(); // csv head id

      // The third line is not stored as a row. Its field count becomes nRight, the width every
      // data row is checked against.
      string sLine = reader.ReadLine();

      string[] sArray = CSVReader.SplitCsvLine(sLine);
      int nRight = sArray.Length;

      sLine = reader.ReadLine();

      // Starts at 4 because three lines have already been read, so it is the 1-based file line of
      // the current row. It is used only in log messages.
      int lineNo = 4;
      while (sLine != null)
      {
        sArray = CSVReader.SplitCsvLine(sLine);

        // A width mismatch is only logged. A row with extra columns is still parsed, and the
        // columns past index 36 are ignored.
        if (sArray.Length != nRight)
        {
          UnityEngine.Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVEquipmentEffect: {1} != {2}", lineNo, sArray.Length, nRight));
        }

        Item item = new Item();
        // Each column check below only logs, and the indexing after it still runs. A short row
        // therefore throws IndexOutOfRangeException, the catch block takes it, and loading ends
        // with only the earlier rows kept.
        if (0 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 1 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        // Convert.ToInt32 throws FormatException on empty or non-numeric text. That also lands in
        // the catch block and stops the load at this row.
        item.id = Convert.ToInt32(sArray[ 0 ]);

        if (1 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 2 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        // Text columns are trimmed of surrounding whitespace. Numeric columns go to their parsers
        // as they are.
        item.strName = sArray[ 1 ].Trim();

        if (2 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 3 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.strIcon = sArray[ 2 ].Trim();

        if (3 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 4 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.strDesc = sArray[ 3 ].Trim();

        if (4 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 5 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.strModel = sArray[ 4 ].Trim();

        if (5 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 6 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.strTriggerFx = sArray[ 5 ].Trim();

        if (6 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 7 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.strLasted = sArray[ 6 ].Trim();

        if (7 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 8 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.strTroopTriggerFx = sArray[ 7 ].Trim();

        if (8 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 9 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.strTroopLasted = sArray[ 8 ].Trim();

        if (9 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 10 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        // Columns 9 through 14 are all whole numbers parsed the same way as id, so a blank cell in
        // any of them stops the load.
        item.nShowFlag = Convert.ToInt32(sArray[ 9 ]);

        if (10 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 11 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.nBattleShowFlag = Convert.ToInt32(sArray[ 10 ]);

        if (11 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 12 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.nVisible = Convert.ToInt32(sArray[ 11 ]);

        if (12 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 13 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.nLifeRound = Convert.ToInt32(sArray[ 12 ]);

        if (13 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 14 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.nTrigFindType = Convert.ToInt32(sArray[ 13 ]);

        if (14 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 15 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.nTrigFindSide = Convert.ToInt32(sArray[ 14 ]);

        if (15 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 16 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        // float.Parse is given the invariant culture, so "1.5" reads the same whatever the
        // device's decimal separator is.
        item.fTrigRange = float.Parse(sArray[ 15 ], CultureInfo.InvariantCulture);

        if (16 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 17 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.nTrigParam1 = Convert.ToInt32(sArray[ 16 ]);

        if (17 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 18 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.nEffectFindType = Convert.ToInt32(sArray[ 17 ]);

        if (18 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 19 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.nEffectFindSide = Convert.ToInt32(sArray[ 18 ]);

        if (19 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 20 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.nMaxTarget = Convert.ToInt32(sArray[ 19 ]);

        if (20 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 21 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        // Parsed with the invariant culture, like fTrigRange, so a value such as "2.5" reads the
        // same on every device.
        item.fEffectRange = float.Parse(sArray[ 20 ], CultureInfo.InvariantCulture);

        if (21 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 22 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        // Columns 21 to 36 hold four groups of four: type, rounds, attribute, value. Group n
        // starts at column 21 + 4 × (n − 1), so group 3 starts at column 29.
        item.nEffectType1 = Convert.ToInt32(sArray[ 21 ]);

        if (22 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 23 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.nEffectRound1 = Convert.ToInt32(sArray[ 22 ]);

        if (23 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 24 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.nAttrType1 = Convert.ToInt32(sArray[ 23 ]);

        if (24 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 25 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.fEffect1 = float.Parse(sArray[ 24 ], CultureInfo.InvariantCulture);

        if (25 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 26 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        // Second group, columns 25 to 28, in the same order as the first.
        item.nEffectType2 = Convert.ToInt32(sArray[ 25 ]);

        if (26 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 27 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.nEffectRound2 = Convert.ToInt32(sArray[ 26 ]);

        if (27 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 28 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.nAttrType2 = Convert.ToInt32(sArray[ 27 ]);

        if (28 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 29 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.fEffect2 = float.Parse(sArray[ 28 ], CultureInfo.InvariantCulture);

        if (29 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 30 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        // Third group, columns 29 to 32.
        item.nEffectType3 = Convert.ToInt32(sArray[ 29 ]);

        if (30 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 31 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.nEffectRound3 = Convert.ToInt32(sArray[ 30 ]);

        if (31 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 32 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.nAttrType3 = Convert.ToInt32(sArray[ 31 ]);

        if (32 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 33 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.fEffect3 = float.Parse(sArray[ 32 ], CultureInfo.InvariantCulture);

        if (33 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 34 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        // Fourth group, columns 33 to 36. fEffect4 is the last column read, so it sets the minimum
        // width of 37 a row needs to parse.
        item.nEffectType4 = Convert.ToInt32(sArray[ 33 ]);

        if (34 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 35 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.nEffectRound4 = Convert.ToInt32(sArray[ 34 ]);

        if (35 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 36 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.nAttrType4 = Convert.ToInt32(sArray[ 35 ]);

        if (36 >= sArray.Length)
        {
         UnityEngine.Debug.LogError( string.Format("Column is less than 37 in Line {0} CSVEquipmentEffect", lineNo ) );
        }
        item.fEffect4 = float.Parse(sArray[ 36 ], CultureInfo.InvariantCulture);

        // A duplicate id is logged, and then Add throws ArgumentException into the catch block.
        // The first row with that id is kept, and loading stops at the duplicate.
        if (m_kItems.ContainsKey(item.id))
        {
          UnityEngine.Debug.LogError(string.Format("The id {0} is duplicated in CSVEquipmentEffect, line {1}", item.id, lineNo));
        }

        m_kItems.Add(item.id, item );

        sLine = reader.ReadLine();
        lineNo++;
      }

      // Reached only when every row parsed. The reader is closed before the finally block unloads
      // the asset.
      reader.Close();
      reader.Dispose();
    }
    catch( Exception e )
    {
      // Only the message is logged, not the stack. Rows added before the failing line stay in
      // m_kItems.
      UnityEngine.Debug.LogError( "CSVEquipmentEffect load failed" );
      UnityEngine.Debug.LogError( e.Message );
      reader.Close();
      reader.Dispose();
    }
    finally
    {
      // Runs after success and failure alike, so the asset is released once parsing has been
      // attempted. Nulling _asset lets IsAssetPreloaded fetch the file again if it is called
      // later.
      _asset.Unload();
      _asset = null;
    }
  }

  /// <summary>
  /// 编号
  /// </summary>
  public bool Getd(int csvid, out int nValue)
  {
    // Returns the id it was given, so a true result only confirms that a row with that id exists.
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.id;
    return true;
  }

  /// <summary>
  /// 名称
  /// </summary>
  public bool GetName(int csvid, out string strValue)
  {
    // String getters return string.Empty on a miss. Callers must check the bool to tell a missing
    // row from an empty cell.
    Item item = GetItem(csvid);
    if (item == null)
    {
      strValue = string.Empty;
      return false;
    }
    strValue = item.strName;
    return true;
  }

  /// <summary>
  /// ICON
  /// </summary>
  public bool GetIcon(int csvid, out string strValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      strValue = string.Empty;
      return false;
    }
    strValue = item.strIcon;
    return true;
  }

  /// <summary>
  /// 默认描述
  /// </summary>
  public bool GetDesc(int csvid, out string strValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      strValue = string.Empty;
      return false;
    }
    strValue = item.strDesc;
    return true;
  }

  /// <summary>
  /// 模型
  /// </summary>
  public bool GetModel(int csvid, out string strValue)
  {
    // Same lookup pattern: false with an empty string when the id is absent.
    Item item = GetItem(csvid);
    if (item == null)
    {
      strValue = string.Empty;
      return false;
    }
    strValue = item.strModel;
    return true;
  }

  /// <summary>
  /// 出场特效
  /// </summary>
  public bool GetTriggerFx(int csvid, out string strValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      strValue = string.Empty;
      return false;
    }
    strValue = item.strTriggerFx;
    return true;
  }

  /// <summary>
  /// 持续特效
  /// </summary>
  public bool GetLasted(int csvid, out string strValue)
  {
    // Returns strLasted from column 6, trimmed at load time.
    Item item = GetItem(csvid);
    if (item == null)
    {
      strValue = string.Empty;
      return false;
    }
    strValue = item.strLasted;
    return true;
  }

  /// <summary>
  /// 作用音效
  /// </summary>
  public bool GetTroopTriggerFx(int csvid, out string strValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      strValue = string.Empty;
      return false;
    }
    strValue = item.strTroopTriggerFx;
    return true;
  }

  /// <summary>
  /// 持续音效
  /// </summary>
  public bool GetTroopLasted(int csvid, out string strValue)
  {
    // Returns strTroopLasted from column 8, trimmed at load time.
    Item item = GetItem(csvid);
    if (item == null)
    {
      strValue = string.Empty;
      return false;
    }
    strValue = item.strTroopLasted;
    return true;
  }

  /// <summary>
  /// ShowFlag
  /// </summary>
  public bool GetShowFlag(int csvid, out int nValue)
  {
    // Integer getters return 0 on a miss, which a caller cannot tell apart from a stored 0 without
    // the bool.
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nShowFlag;
    return true;
  }

  /// <summary>
  /// BattleShowFlag
  /// </summary>
  public bool GetBattleShowFlag(int csvid, out int nValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nBattleShowFlag;
    return true;
  }

  /// <summary>
  /// Visible
  /// </summary>
  public bool GetVisible(int csvid, out int nValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nVisible;
    return true;
  }

  /// <summary>
  /// 生命周期(回合数)
  /// </summary>
  public bool GetLifeRound(int csvid, out int nValue)
  {
    // Returns column 12 exactly as parsed. No range is enforced at load time, so negative values
    // pass through.
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nLifeRound;
    return true;
  }

  /// <summary>
  /// 查找类型
  /// </summary>
  public bool GetTrigFindType(int csvid, out int nValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nTrigFindType;
    return true;
  }

  /// <summary>
  /// 查询目标阵营
  /// </summary>
  public bool GetTrigFindSide(int csvid, out int nValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nTrigFindSide;
    return true;
  }

  /// <summary>
  /// 查找范围
  /// </summary>
  public bool GetTrigRange(int csvid, out float fValue)
  {
    // Float getters return 0.0f on a miss, following the same rule as the integer getters.
    Item item = GetItem(csvid);
    if (item == null)
    {
      fValue = 0.0f;
      return false;
    }
    fValue = item.fTrigRange;
    return true;
  }

  /// <summary>
  /// 查找参数
  /// </summary>
  public bool GetTrigParam1(int csvid, out int nValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nTrigParam1;
    return true;
  }

  /// <summary>
  /// 作用范围
  /// </summary>
  public bool GetEffectFindType(int csvid, out int nValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nEffectFindType;
    return true;
  }

  /// <summary>
  /// 作用阵营
  /// </summary>
  public bool GetEffectFindSide(int csvid, out int nValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nEffectFindSide;
    return true;
  }

  /// <summary>
  /// 作用最大目标数
  /// </summary>
  public bool GetMaxTarget(int csvid, out int nValue)
  {
    // Returns column 19 unchanged. Nothing at load time enforces a minimum or maximum.
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nMaxTarget;
    return true;
  }

  /// <summary>
  /// 作用范围
  /// </summary>
  public bool GetEffectRange(int csvid, out float fValue)
  {
    // Returns the float from column 20, parsed with the invariant culture.
    Item item = GetItem(csvid);
    if (item == null)
    {
      fValue = 0.0f;
      return false;
    }
    fValue = item.fEffectRange;
    return true;
  }

  /// <summary>
  /// 影响1类型
  /// </summary>
  public bool GetEffectType1(int csvid, out int nValue)
  {
    // Reads the type column of the first effect group. Each group's four getters use the same id
    // lookup, so a missing row fails all four together.
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nEffectType1;
    return true;
  }

  /// <summary>
  /// 影响1持续回合
  /// </summary>
  public bool GetEffectRound1(int csvid, out int nValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nEffectRound1;
    return true;
  }

  /// <summary>
  /// 属性1
  /// </summary>
  public bool GetAttrType1(int csvid, out int nValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nAttrType1;
    return true;
  }

  /// <summary>
  /// 属性1值
  /// </summary>
  public bool GetEffect1(int csvid, out float fValue)
  {
    // Returns the value column of group 1, column 24.
    Item item = GetItem(csvid);
    if (item == null)
    {
      fValue = 0.0f;
      return false;
    }
    fValue = item.fEffect1;
    return true;
  }

  /// <summary>
  /// 影响2类型
  /// </summary>
  public bool GetEffectType2(int csvid, out int nValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nEffectType2;
    return true;
  }

  /// <summary>
  /// 影响2持续回合
  /// </summary>
  public bool GetEffectRound2(int csvid, out int nValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nEffectRound2;
    return true;
  }

  /// <summary>
  /// 属性2
  /// </summary>
  public bool GetAttrType2(int csvid, out int nValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nAttrType2;
    return true;
  }

  /// <summary>
  /// 属性2值
  /// </summary>
  public bool GetEffect2(int csvid, out float fValue)
  {
    // Returns the value column of group 2, column 28.
    Item item = GetItem(csvid);
    if (item == null)
    {
      fValue = 0.0f;
      return false;
    }
    fValue = item.fEffect2;
    return true;
  }

  /// <summary>
  /// 影响3类型
  /// </summary>
  public bool GetEffectType3(int csvid, out int nValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nEffectType3;
    return true;
  }

  /// <summary>
  /// 影响3持续回合
  /// </summary>
  public bool GetEffectRound3(int csvid, out int nValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nEffectRound3;
    return true;
  }

  /// <summary>
  /// 属性3
  /// </summary>
  public bool GetAttrType3(int csvid, out int nValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nAttrType3;
    return true;
  }

  /// <summary>
  /// 属性3值
  /// </summary>
  public bool GetEffect3(int csvid, out float fValue)
  {
    // Returns the value column of group 3, column 32.
    Item item = GetItem(csvid);
    if (item == null)
    {
      fValue = 0.0f;
      return false;
    }
    fValue = item.fEffect3;
    return true;
  }

  /// <summary>
  /// 影响4类型
  /// </summary>
  public bool GetEffectType4(int csvid, out int nValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nEffectType4;
    return true;
  }

  /// <summary>
  /// 影响4持续回合
  /// </summary>
  public bool GetEffectRound4(int csvid, out int nValue)
  {
    // Returns the rounds column of group 4, column 34.
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nEffectRound4;
    return true;
  }

  /// <summary>
  /// 属性4
  /// </summary>
  public bool GetAttrType4(int csvid, out int nValue)
  {
    Item item = GetItem(csvid);
    if (item == null)
    {
      nValue = 0;
      return false;
    }
    nValue = item.nAttrType4;
    return true;
  }

  /// <summary>
  /// 属性4值
  /// </summary>
  public bool GetEffect4(int csvid, out float fValue)
  {
    // Returns the last column of the row, fEffect4 from column 36, or false with 0.0f for an
    // unknown id.
    Item item = GetItem(csvid);
    if (item == null)
    {
      fValue = 0.0f;
      return false;
    }
    fValue = item.fEffect4;
    return true;
  }

}
