/*
 * Loads a table from a masked CSV text asset into a dictionary of rows keyed by their first
 * column, and exposes each column through its own getter. The shared static asset handle must be
 * loaded by IsAssetPreloaded before the first call to Instance(). The lazy singleton's private
 * constructor runs InitCSV, which reads that handle. InitCSV unmasks the bytes, skips two header
 * lines, takes the column count from the third line, and parses every later line into an Item of
 * 46 ints. It then unloads and clears the handle. After loading, GetItem and every Get method look
 * a row up by id and return null, or false with 0, when the row is absent.
 */
using System.Collections.Generic;
using System;
using System.IO;
using UnityEngine;
using System.Text;

public class CSVActivityGoldCard
{
    /// <summary>
    /// One parsed CSV row, with fields in column order: id at zero-based index 0, then 36 nCard
    /// values in four groups of nine (indices 1–36), then nine nSection percent values (indices
    /// 37–45), so a complete row has 46 columns.
    /// </summary>
    public class Item
    {
        public int id;
        /// <summary>
        /// Indices 1–9 of a row fill the nCard1 group in Easy, Normal, Hard order, three values
        /// each.
        /// </summary>
        public int nCard1_Easy1;
        public int nCard1_Easy2;
        public int nCard1_Easy3;
        public int nCard1_Normal1;
        public int nCard1_Normal2;
        public int nCard1_Normal3;
        public int nCard1_Hard1;
        public int nCard1_Hard2;
        public int nCard1_Hard3;
        /// <summary>
        /// Indices 10–18 fill the nCard2 group in the same Easy, Normal, Hard order.
        /// </summary>
        public int nCard2_Easy1;
        public int nCard2_Easy2;
        public int nCard2_Easy3;
        public int nCard2_Normal1;
        public int nCard2_Normal2;
        public int nCard2_Normal3;
        public int nCard2_Hard1;
        public int nCard2_Hard2;
        public int nCard2_Hard3;
        /// <summary>
        /// Indices 19–27 fill the nCard3 group.
        /// </summary>
        public int nCard3_Easy1;
        public int nCard3_Easy2;
        public int nCard3_Easy3;
        public int nCard3_Normal1;
        public int nCard3_Normal2;
        public int nCard3_Normal3;
        public int nCard3_Hard1;
        public int nCard3_Hard2;
        public int nCard3_Hard3;
        /// <summary>
        /// Indices 28–36 fill the nCard4 group.
        /// </summary>
        public int nCard4_Easy1;
        public int nCard4_Easy2;
        public int nCard4_Easy3;
        public int nCard4_Normal1;
        public int nCard4_Normal2;
        public int nCard4_Normal3;
        public int nCard4_Hard1;
        public int nCard4_Hard2;
        public int nCard4_Hard3;
        /// <summary>
        /// Indices 37–45 fill the three nSection groups, three percent values per section.
        /// </summary>
        public int nSection1_EasyPercent;
        public int nSection1_NormalPercent;
        public int nSection1_HardPercent;
        public int nSection2_EasyPercent;
        public int nSection2_NormalPercent;
        public int nSection2_HardPercent;
        public int nSection3_EasyPercent;
        public int nSection3_NormalPercent;
        public int nSection3_HardPercent;
    }

    /// <summary>
    /// Path handed to the asset loader in IsAssetPreloaded; it is the only place the table's
    /// location is named.
    /// </summary>
    const string ASSET_PATH_NAME = "CSV/CSVActivityGoldCard";

    /// <summary>
    /// Created on the first Instance() call and reused afterwards, so InitCSV runs at most once
    /// through Instance().
    /// </summary>
    private static CSVActivityGoldCard ms_kInstance;
    /// <summary>
    /// Shared between IsAssetPreloaded, which fills it, and InitCSV, which reads it and then
    /// unloads it and sets it back to null in its finally block.
    /// </summary>
    private static AssetResource _asset = null;

    /// <summary>
    /// Rows keyed by the value in column 0. The table is filled once by InitCSV during
    /// construction; rows parsed before a mid-file failure stay in it.
    /// </summary>
    public Dictionary<int , Item> m_kItems = new Dictionary<int , Item> ();

    /// <summary>
    /// Private, so construction happens only through Instance(); all parsing happens here, and it
    /// depends on _asset already being loaded.
    /// </summary>
    private CSVActivityGoldCard () 
    {
        InitCSV();
    }

    /// <summary>
    /// Returns the single shared table, building it on first use. The first call must come after
    /// IsAssetPreloaded has returned true, or InitCSV finds no loaded asset.
    /// </summary>
    public static CSVActivityGoldCard Instance ()
    {
        if( ms_kInstance == null )
        {
            ms_kInstance = new CSVActivityGoldCard ();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Returns true only when _asset is non-null and reports IsLoaded. A non-null cached handle is
    /// reused without asking the loader again, so a handle that is not yet loaded gives false until
    /// IsLoaded changes.
    /// </summary>
    public static bool IsAssetPreloaded ()
    {
        if (_asset == null)
        {
            // Asks the shared AssetLoader for the asset at ASSET_PATH_NAME; a null result is
            // logged below and makes the method return false.
            _asset = Singleton<AssetLoader> .Instance().TryLoadExternalAsset(ASSET_PATH_NAME);     
            if (_asset == null)
            {
                Debug.LogError("CSVActivityGoldCard file is missing, since it is null when IsAssetPreloaded! ");
            }
        }

        return _asset != null && _asset.IsLoaded;
    }

    /// <summary>
    /// Single lookup used by every getter below. It returns null rather than throwing when nIndex
    /// is not a loaded id.
    /// </summary>
    public Item GetItem(int nIndex)
    {
        Item kItem;
        if (m_kItems.TryGetValue(nIndex, out kItem))
        {
            return kItem;
        }
        return null;
    }

    /// <summary>
    /// Parses the whole asset into m_kItems. The two early returns below sit outside the try, so on
    /// those paths the finally never runs and _asset is left as it was.
    /// </summary>
    private void InitCSV ()
    {
        if( _asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVActivityGoldCard");
        }

        // A handle that exists but is not yet loaded ends the load here with an empty table.
        if( !_asset.IsLoaded )
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // The asset is read only as a TextAsset; any other asset type makes the cast null and the
        // next check returns with no rows.
        TextAsset csvDataAsset = _asset.Asset as TextAsset;

        if(csvDataAsset == null) {
            return;
        }

        //	decode text asset
        byte[] csvDataBytes = csvDataAsset.bytes;
        // The bytes are decoded as UTF-8 first, so the mask below works on decoded characters, not
        // on raw bytes.
        char[] chars = System.Text.Encoding.UTF8.GetChars(csvDataBytes);
        for( int i = 0; i < chars.Length; i ++ )
        {
            // Characters equal to 0x00 or 0xFF pass through unchanged. Every other character has
            // its low eight bits flipped by XOR with 0xFF. Applying the same XOR twice restores a
            // value, so the step inverts a mask of the same kind.
            if(chars[i] == 0xff || chars[i] == 0x00) {
                continue;
            } else {
                chars[i] ^= (char)0xff;
            }
        }
        // The unmasked characters are re-encoded as UTF-8 bytes, so that StreamReader can split
        // them into lines through a MemoryStream.
        string csv = new string(chars);
        byte[] csvBytes = System.Text.Encoding.UTF8.GetBytes (csv);

        // Get stream.
        MemoryStream stream = new MemoryStream (csvBytes);
        // Declared outside the try so that the catch block can reach the reader and close it.
        StreamReader input = null; 
        try
        {
            input = new StreamReader (stream, System.Text.Encoding.UTF8);
            // First 2 strings are skipped.
            input.ReadLine();
            // The second ReadLine finishes skipping the two leading header lines; their contents
            // are never examined.
            input.ReadLine();
            // Third string gives the number of columns, so let's keep it.
            string buffer = input.ReadLine();
            // The field count of this third line becomes the expected width of every data row. For
            // example, 46 fields here sets variableCount to 46.
            string[] words = CSVReader.SplitCsvLine(buffer);
            // Used only for the width warning below; parsing always reads indices 0–45, whatever
            // this count is.
            int variableCount = words.Length;
            // Get first line.
            buffer = input.ReadLine();
            // Intial line 4 since there are 3 strings.
            int count = 4;
            // If string is not equal to null.
            while(buffer != null)
            {
                // Get words.
                words = CSVReader.SplitCsvLine (buffer);
                // Debug log when total variable of file line is not equal to variable count.
                if(words.Length != variableCount)
                {
                    // A width mismatch only logs, and the row is still parsed. A longer row has
                    // its extra columns ignored; a shorter one fails at its first missing index
                    // further down.
                    Debug.LogError (string.Format( "ColumnNum is not equal in line {0} of CSVActivityGoldCard: {1} != {2}" , count, words.Length , variableCount));                 
                }

                Item kItem = new Item();

                // Each per-column check below only logs. The following words[n] read still runs,
                // so a row with fewer than n+1 fields throws IndexOutOfRangeException there, and
                // the catch ends the whole load, keeping the rows added before it.
                if(0 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVActivityGoldCard", count));   
                }
                // Convert.ToInt32 gives 0 for a null string and throws FormatException or
                // OverflowException for non-numeric or out-of-range text. Either exception also
                // stops the load in the catch.
                kItem.id = Convert.ToInt32(words[0]);

                if(1 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVActivityGoldCard", count));   
                }
                // From here the fields are filled strictly by position, so inserting or reordering
                // a column in the CSV shifts every later field.
                kItem.nCard1_Easy1 = Convert.ToInt32(words[1]);

                if(2 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard1_Easy2 = Convert.ToInt32(words[2]);

                if(3 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard1_Easy3 = Convert.ToInt32(words[3]);

                if(4 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard1_Normal1 = Convert.ToInt32(words[4]);

                if(5 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard1_Normal2 = Convert.ToInt32(words[5]);

                if(6 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard1_Normal3 = Convert.ToInt32(words[6]);

                if(7 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard1_Hard1 = Convert.ToInt32(words[7]);

                if(8 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard1_Hard2 = Convert.ToInt32(words[8]);

                if(9 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard1_Hard3 = Convert.ToInt32(words[9]);

                if(10 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVActivityGoldCard", count));   
                }
                // Index 10 starts the nCard2 group; the check above logs when the row has 10 or
                // fewer fields.
                kItem.nCard2_Easy1 = Convert.ToInt32(words[10]);

                if(11 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard2_Easy2 = Convert.ToInt32(words[11]);

                if(12 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard2_Easy3 = Convert.ToInt32(words[12]);

                if(13 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard2_Normal1 = Convert.ToInt32(words[13]);

                if(14 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 15 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard2_Normal2 = Convert.ToInt32(words[14]);

                if(15 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 16 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard2_Normal3 = Convert.ToInt32(words[15]);

                if(16 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 17 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard2_Hard1 = Convert.ToInt32(words[16]);

                if(17 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 18 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard2_Hard2 = Convert.ToInt32(words[17]);

                if(18 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 19 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard2_Hard3 = Convert.ToInt32(words[18]);

                if(19 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 20 in Line {0} CSVActivityGoldCard", count));   
                }
                // Index 19 starts the nCard3 group.
                kItem.nCard3_Easy1 = Convert.ToInt32(words[19]);

                if(20 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 21 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard3_Easy2 = Convert.ToInt32(words[20]);

                if(21 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 22 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard3_Easy3 = Convert.ToInt32(words[21]);

                if(22 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 23 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard3_Normal1 = Convert.ToInt32(words[22]);

                if(23 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 24 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard3_Normal2 = Convert.ToInt32(words[23]);

                if(24 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 25 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard3_Normal3 = Convert.ToInt32(words[24]);

                if(25 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 26 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard3_Hard1 = Convert.ToInt32(words[25]);

                if(26 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 27 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard3_Hard2 = Convert.ToInt32(words[26]);

                if(27 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 28 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard3_Hard3 = Convert.ToInt32(words[27]);

                if(28 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 29 in Line {0} CSVActivityGoldCard", count));   
                }
                // Index 28 starts the nCard4 group.
                kItem.nCard4_Easy1 = Convert.ToInt32(words[28]);

                if(29 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 30 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard4_Easy2 = Convert.ToInt32(words[29]);

                if(30 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 31 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard4_Easy3 = Convert.ToInt32(words[30]);

                if(31 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 32 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard4_Normal1 = Convert.ToInt32(words[31]);

                if(32 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 33 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard4_Normal2 = Convert.ToInt32(words[32]);

                if(33 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 34 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard4_Normal3 = Convert.ToInt32(words[33]);

                if(34 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 35 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard4_Hard1 = Convert.ToInt32(words[34]);

                if(35 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 36 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard4_Hard2 = Convert.ToInt32(words[35]);

                if(36 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 37 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nCard4_Hard3 = Convert.ToInt32(words[36]);

                if(37 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 38 in Line {0} CSVActivityGoldCard", count));   
                }
                // Index 37 starts the section percent columns. The values are stored as read, with
                // no check that a section's three values add to any total.
                kItem.nSection1_EasyPercent = Convert.ToInt32(words[37]);

                if(38 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 39 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nSection1_NormalPercent = Convert.ToInt32(words[38]);

                if(39 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 40 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nSection1_HardPercent = Convert.ToInt32(words[39]);

                if(40 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 41 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nSection2_EasyPercent = Convert.ToInt32(words[40]);

                if(41 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 42 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nSection2_NormalPercent = Convert.ToInt32(words[41]);

                if(42 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 43 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nSection2_HardPercent = Convert.ToInt32(words[42]);

                if(43 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 44 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nSection3_EasyPercent = Convert.ToInt32(words[43]);

                if(44 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 45 in Line {0} CSVActivityGoldCard", count));   
                }
                kItem.nSection3_NormalPercent = Convert.ToInt32(words[44]);

                if(45 >= words.Length)
                {
                    Debug.LogError(string.Format("Column is less than 46 in Line {0} CSVActivityGoldCard", count));   
                }
                // Index 45 is the last column read, so a row needs at least 46 fields to be fully
                // parsed.
                kItem.nSection3_HardPercent = Convert.ToInt32(words[45]);

                // A duplicate id is logged here, and the Add below then throws ArgumentException,
                // so the first row with that id is kept and loading stops in the catch.
                if( m_kItems.ContainsKey( kItem.id ) )
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVActivityGoldCard, line {1}" , kItem.id , count ) );
                }

                // The row is added only after all 46 columns parse, so m_kItems never holds a
                // partly filled Item.
                m_kItems.Add(kItem.id, kItem);
                // Read next line.
                buffer = input.ReadLine();
                // Line number increment.
                count++;
            }
            // Close input
            input.Close();
            // On a full read the reader is closed and disposed here, before the finally releases
            // the asset.
            input.Dispose();
        }
        catch(Exception e)
        {
            // Reached by parse, index or duplicate-key failures from any row. The message names
            // the table, but not the line; the line number appears only in the column or duplicate
            // logs above.
            Debug.LogError("CSVActivityGoldCard load failed");
            Debug.LogError(e.Message);
            // The reader was created before the loop, so it can be closed here for failures inside
            // the loop.
            input.Close();
            input.Dispose();
        }
        finally
        {
            // Runs on both success and failure once the try is entered. Setting _asset to null
            // means a later IsAssetPreloaded call would ask the loader again.
            _asset.Unload();
            _asset = null;
        }

    }



    /// <summary>
    /// Since rows are keyed by their own id, a successful call returns csvid itself in nValue; this
    /// works as an existence test with the standard out-value signature.
    /// </summary>
    public bool Getd(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.id;
        return true;
    }

    /// <summary>
    /// Column 1. A stored 0 and a missing row both give nValue 0, so callers must check the
    /// returned bool to tell them apart.
    /// </summary>
    public bool GetCard1_Easy1(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard1_Easy1;
        return true;
    }

    /// <summary>
    /// Column 2 of the row, or false with 0 when csvid has no row.
    /// </summary>
    public bool GetCard1_Easy2(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard1_Easy2;
        return true;
    }

    /// <summary>
    /// Column 3; the last of the three nCard1 Easy values.
    /// </summary>
    public bool GetCard1_Easy3(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard1_Easy3;
        return true;
    }

    /// <summary>
    /// Column 4; the first nCard1 Normal value.
    /// </summary>
    public bool GetCard1_Normal1(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard1_Normal1;
        return true;
    }

    /// <summary>
    /// Column 5 of the row.
    /// </summary>
    public bool GetCard1_Normal2(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard1_Normal2;
        return true;
    }

    /// <summary>
    /// Column 6; the last nCard1 Normal value.
    /// </summary>
    public bool GetCard1_Normal3(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard1_Normal3;
        return true;
    }

    /// <summary>
    /// Column 7; the first nCard1 Hard value.
    /// </summary>
    public bool GetCard1_Hard1(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard1_Hard1;
        return true;
    }

    /// <summary>
    /// Column 8 of the row.
    /// </summary>
    public bool GetCard1_Hard2(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard1_Hard2;
        return true;
    }

    /// <summary>
    /// Column 9; it closes the nCard1 group.
    /// </summary>
    public bool GetCard1_Hard3(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard1_Hard3;
        return true;
    }

    /// <summary>
    /// Column 10; it opens the nCard2 group.
    /// </summary>
    public bool GetCard2_Easy1(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard2_Easy1;
        return true;
    }

    /// <summary>
    /// Column 11 of the row.
    /// </summary>
    public bool GetCard2_Easy2(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard2_Easy2;
        return true;
    }

    /// <summary>
    /// Column 12; the last nCard2 Easy value.
    /// </summary>
    public bool GetCard2_Easy3(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard2_Easy3;
        return true;
    }

    /// <summary>
    /// Column 13; the first nCard2 Normal value.
    /// </summary>
    public bool GetCard2_Normal1(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard2_Normal1;
        return true;
    }

    /// <summary>
    /// Column 14 of the row.
    /// </summary>
    public bool GetCard2_Normal2(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard2_Normal2;
        return true;
    }

    /// <summary>
    /// Column 15; the last nCard2 Normal value.
    /// </summary>
    public bool GetCard2_Normal3(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard2_Normal3;
        return true;
    }

    /// <summary>
    /// Column 16; the first nCard2 Hard value.
    /// </summary>
    public bool GetCard2_Hard1(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard2_Hard1;
        return true;
    }

    /// <summary>
    /// Column 17 of the row.
    /// </summary>
    public bool GetCard2_Hard2(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard2_Hard2;
        return true;
    }

    /// <summary>
    /// Column 18; it closes the nCard2 group.
    /// </summary>
    public bool GetCard2_Hard3(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard2_Hard3;
        return true;
    }

    /// <summary>
    /// Column 19; it opens the nCard3 group.
    /// </summary>
    public bool GetCard3_Easy1(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard3_Easy1;
        return true;
    }

    /// <summary>
    /// Column 20 of the row.
    /// </summary>
    public bool GetCard3_Easy2(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard3_Easy2;
        return true;
    }

    /// <summary>
    /// Column 21; the last nCard3 Easy value.
    /// </summary>
    public bool GetCard3_Easy3(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard3_Easy3;
        return true;
    }

    /// <summary>
    /// Column 22; the first nCard3 Normal value.
    /// </summary>
    public bool GetCard3_Normal1(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard3_Normal1;
        return true;
    }

    /// <summary>
    /// Column 23 of the row.
    /// </summary>
    public bool GetCard3_Normal2(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard3_Normal2;
        return true;
    }

    /// <summary>
    /// Column 24; the last nCard3 Normal value.
    /// </summary>
    public bool GetCard3_Normal3(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard3_Normal3;
        return true;
    }

    /// <summary>
    /// Column 25; the first nCard3 Hard value.
    /// </summary>
    public bool GetCard3_Hard1(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard3_Hard1;
        return true;
    }

    /// <summary>
    /// Column 26 of the row.
    /// </summary>
    public bool GetCard3_Hard2(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard3_Hard2;
        return true;
    }

    /// <summary>
    /// Column 27; it closes the nCard3 group.
    /// </summary>
    public bool GetCard3_Hard3(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard3_Hard3;
        return true;
    }

    /// <summary>
    /// Column 28; it opens the nCard4 group.
    /// </summary>
    public bool GetCard4_Easy1(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard4_Easy1;
        return true;
    }

    /// <summary>
    /// Column 29 of the row.
    /// </summary>
    public bool GetCard4_Easy2(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard4_Easy2;
        return true;
    }

    /// <summary>
    /// Column 30; the last nCard4 Easy value.
    /// </summary>
    public bool GetCard4_Easy3(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard4_Easy3;
        return true;
    }

    /// <summary>
    /// Column 31; the first nCard4 Normal value.
    /// </summary>
    public bool GetCard4_Normal1(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard4_Normal1;
        return true;
    }

    /// <summary>
    /// Column 32 of the row.
    /// </summary>
    public bool GetCard4_Normal2(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard4_Normal2;
        return true;
    }

    /// <summary>
    /// Column 33; the last nCard4 Normal value.
    /// </summary>
    public bool GetCard4_Normal3(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard4_Normal3;
        return true;
    }

    /// <summary>
    /// Column 34; the first nCard4 Hard value.
    /// </summary>
    public bool GetCard4_Hard1(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard4_Hard1;
        return true;
    }

    /// <summary>
    /// Column 35 of the row.
    /// </summary>
    public bool GetCard4_Hard2(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard4_Hard2;
        return true;
    }

    /// <summary>
    /// Column 36; the last nCard column before the section percents.
    /// </summary>
    public bool GetCard4_Hard3(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nCard4_Hard3;
        return true;
    }

    /// <summary>
    /// Column 37; the first of section 1's three percent values, returned exactly as parsed.
    /// </summary>
    public bool GetSection1_EasyPercent(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nSection1_EasyPercent;
        return true;
    }

    /// <summary>
    /// Column 38 of the row.
    /// </summary>
    public bool GetSection1_NormalPercent(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nSection1_NormalPercent;
        return true;
    }

    /// <summary>
    /// Column 39; it closes section 1.
    /// </summary>
    public bool GetSection1_HardPercent(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nSection1_HardPercent;
        return true;
    }

    /// <summary>
    /// Column 40; it opens section 2.
    /// </summary>
    public bool GetSection2_EasyPercent(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nSection2_EasyPercent;
        return true;
    }

    /// <summary>
    /// Column 41 of the row.
    /// </summary>
    public bool GetSection2_NormalPercent(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nSection2_NormalPercent;
        return true;
    }

    /// <summary>
    /// Column 42; it closes section 2.
    /// </summary>
    public bool GetSection2_HardPercent(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nSection2_HardPercent;
        return true;
    }

    /// <summary>
    /// Column 43; it opens section 3.
    /// </summary>
    public bool GetSection3_EasyPercent(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nSection3_EasyPercent;
        return true;
    }

    /// <summary>
    /// Column 44 of the row.
    /// </summary>
    public bool GetSection3_NormalPercent(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nSection3_NormalPercent;
        return true;
    }

    /// <summary>
    /// Column 45, the last parsed column; like every getter here, it gives false with 0 when csvid
    /// has no row.
    /// </summary>
    public bool GetSection3_HardPercent(int csvid, out int nValue)
    {
        Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            nValue = 0;
            return false;
        }
        nValue = kItem.nSection3_HardPercent;
        return true;
    }

}
