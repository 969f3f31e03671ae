/*
 * Loads one encoded CSV table of integer rows into a dictionary keyed by each row's first column,
 * then answers lookups by that id. Callers first call IsAssetPreloaded until it returns true, so
 * the static _asset holds a loaded resource. The first call to Instance() then builds the single
 * instance, and its constructor runs InitCSV, which decodes the bytes, parses every data row into
 * an Item and releases the asset. Parsing happens only once: a failed or partial load keeps
 * whatever rows were added before the failure, and later calls do not retry. Each Get method
 * taking (csvid, out nValue) reads one field of the stored Item and reports through its bool
 * result whether the id was found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// Holds the parsed rows of the table. Instances come only from Instance(), because the single
/// constructor is private.
/// </summary>
public class CSVAccumulationActivityRewards
{
    /// <summary>
    /// The constructor parses at once, so the table is complete, or as complete as the load got,
    /// before Instance() returns. If _asset is not ready at that moment, InitCSV logs and returns,
    /// and the cached instance keeps an empty m_kItems for as long as it lives.
    /// </summary>
    private CSVAccumulationActivityRewards() { InitCSV(); }
    /// <summary>
    /// Cached single instance. It stays null until the first Instance() call, and nothing in this
    /// class sets it back to null.
    /// </summary>
    private static CSVAccumulationActivityRewards ms_kInstance;

    /// <summary>
    /// Creates the instance on first use and returns the same object on every later call. Because
    /// creating it parses the asset, the first call must come after IsAssetPreloaded has returned
    /// true, or the table stays empty for good.
    /// </summary>
    public static CSVAccumulationActivityRewards Instance()
    {
        if (ms_kInstance == null)
        {
            // This is the only place the private constructor runs, so InitCSV runs once per
            // process unless ms_kInstance is replaced elsewhere.
            ms_kInstance = new CSVAccumulationActivityRewards();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Asset path handed to TryLoadExternalAsset whenever IsAssetPreloaded finds no asset cached
    /// yet.
    /// </summary>
    private const string ASSET_PATH_NAME = "CSV/CSVAccumulationActivityRewards";
    /// <summary>
    /// Shared by IsAssetPreloaded, which fills it, and InitCSV, which reads it. Once InitCSV
    /// reaches its try block, it unloads the asset and sets this back to null in the finally block,
    /// so the field holds a resource only between loading and the first parse.
    /// </summary>
    private static AssetResource _asset;

    /// <summary>
    /// Requests the asset on demand and reports whether it is ready for parsing. It returns true
    /// only when a resource was obtained and its IsLoaded flag is set. A false result with no error
    /// logged means a resource exists but has not finished loading; repeated calls reuse that same
    /// resource, so a caller can poll until the result is true and then call Instance().
    /// </summary>
    public static bool IsAssetPreloaded()
    {
        if(_asset == null)
        {
            // The request runs only while _asset is null, so a second call does not ask the loader
            // for the resource again.
            _asset = Singleton<AssetLoader>.Instance().TryLoadExternalAsset(ASSET_PATH_NAME);
            // A null result is logged but not remembered as a failure. _asset stays null, so the
            // next call asks TryLoadExternalAsset again.
            if (_asset == null)
                Debug.LogError("CSVAccumulationActivityRewards file is missing, since it is null when IsAssetPreloaded! ");
        }
        // Both conditions matter. A non-null resource may still report IsLoaded as false, and
        // InitCSV refuses such a resource without parsing it.
        return _asset != null && _asset.IsLoaded;
    }

    /// Beginning of the class Item
    public class Item
    {
        /// <summary>
        /// Item holds one parsed data row. InitCSV fills each field from a fixed column position,
        /// and every field stays 0 until then.
        /// </summary>
        public Item() { }
        /// <summary>
        /// Row key read from column 0. It becomes the dictionary key, so a second row with the same
        /// value is not stored and stops the load.
        /// </summary>
        public int id;
        /// <summary>
        /// Columns 1 to 18 hold six groups of three values: RewardNumStep, RewardAll and MailID, in
        /// that order. Group k starts at column 3k − 2, so this first group reads columns 1, 2 and
        /// 3.
        /// </summary>
        public int iRewardNumStep1;
        public int iRewardAll1;
        public int iMailID1;
        /// <summary>
        /// Second group, read from columns 4, 5 and 6 (3 × 2 − 2 = 4).
        /// </summary>
        public int iRewardNumStep2;
        public int iRewardAll2;
        public int iMailID2;
        /// <summary>
        /// Third group, read from columns 7, 8 and 9.
        /// </summary>
        public int iRewardNumStep3;
        public int iRewardAll3;
        public int iMailID3;
        /// <summary>
        /// Fourth group, read from columns 10, 11 and 12.
        /// </summary>
        public int iRewardNumStep4;
        public int iRewardAll4;
        public int iMailID4;
        /// <summary>
        /// Fifth group, read from columns 13, 14 and 15.
        /// </summary>
        public int iRewardNumStep5;
        public int iRewardAll5;
        public int iMailID5;
        /// <summary>
        /// Sixth and last group, read from columns 16, 17 and 18. The numbered parameters start in
        /// the very next column.
        /// </summary>
        public int iRewardNumStep6;
        public int iRewardAll6;
        public int iMailID6;
        /// <summary>
        /// iParamN is read from column N + 18. This first one comes from column 19, and iParam200
        /// from column 218, so a row needs 219 columns to parse completely.
        /// </summary>
        public int iParam1;
        public int iParam2;
        public int iParam3;
        public int iParam4;
        public int iParam5;
        public int iParam6;
        public int iParam7;
        public int iParam8;
        public int iParam9;
        public int iParam10;
        public int iParam11;
        public int iParam12;
        public int iParam13;
        public int iParam14;
        public int iParam15;
        public int iParam16;
        public int iParam17;
        public int iParam18;
        public int iParam19;
        /// <summary>
        /// Read from column 38 (20 + 18).
        /// </summary>
        public int iParam20;
        public int iParam21;
        public int iParam22;
        public int iParam23;
        public int iParam24;
        public int iParam25;
        public int iParam26;
        public int iParam27;
        public int iParam28;
        public int iParam29;
        public int iParam30;
        public int iParam31;
        public int iParam32;
        public int iParam33;
        public int iParam34;
        public int iParam35;
        public int iParam36;
        public int iParam37;
        public int iParam38;
        public int iParam39;
        public int iParam40;
        public int iParam41;
        public int iParam42;
        public int iParam43;
        public int iParam44;
        public int iParam45;
        public int iParam46;
        public int iParam47;
        public int iParam48;
        public int iParam49;
        /// <summary>
        /// Read from column 68 (50 + 18).
        /// </summary>
        public int iParam50;
        public int iParam51;
        public int iParam52;
        public int iParam53;
        public int iParam54;
        public int iParam55;
        public int iParam56;
        public int iParam57;
        public int iParam58;
        public int iParam59;
        public int iParam60;
        public int iParam61;
        public int iParam62;
        public int iParam63;
        public int iParam64;
        public int iParam65;
        public int iParam66;
        public int iParam67;
        public int iParam68;
        public int iParam69;
        public int iParam70;
        public int iParam71;
        public int iParam72;
        public int iParam73;
        public int iParam74;
        public int iParam75;
        public int iParam76;
        public int iParam77;
        public int iParam78;
        public int iParam79;
        public int iParam80;
        public int iParam81;
        public int iParam82;
        public int iParam83;
        public int iParam84;
        public int iParam85;
        public int iParam86;
        public int iParam87;
        public int iParam88;
        public int iParam89;
        public int iParam90;
        public int iParam91;
        public int iParam92;
        public int iParam93;
        public int iParam94;
        public int iParam95;
        public int iParam96;
        public int iParam97;
        public int iParam98;
        public int iParam99;
        /// <summary>
        /// Read from column 118 (100 + 18).
        /// </summary>
        public int iParam100;
        public int iParam101;
        public int iParam102;
        public int iParam103;
        public int iParam104;
        public int iParam105;
        public int iParam106;
        public int iParam107;
        public int iParam108;
        public int iParam109;
        public int iParam110;
        public int iParam111;
        public int iParam112;
        public int iParam113;
        public int iParam114;
        public int iParam115;
        public int iParam116;
        public int iParam117;
        public int iParam118;
        public int iParam119;
        public int iParam120;
        public int iParam121;
        public int iParam122;
        public int iParam123;
        public int iParam124;
        public int iParam125;
        public int iParam126;
        public int iParam127;
        public int iParam128;
        public int iParam129;
        public int iParam130;
        public int iParam131;
        public int iParam132;
        public int iParam133;
        public int iParam134;
        public int iParam135;
        public int iParam136;
        public int iParam137;
        public int iParam138;
        public int iParam139;
        public int iParam140;
        public int iParam141;
        public int iParam142;
        public int iParam143;
        public int iParam144;
        public int iParam145;
        public int iParam146;
        public int iParam147;
        public int iParam148;
        public int iParam149;
        /// <summary>
        /// Read from column 168 (150 + 18).
        /// </summary>
        public int iParam150;
        public int iParam151;
        public int iParam152;
        public int iParam153;
        public int iParam154;
        public int iParam155;
        public int iParam156;
        public int iParam157;
        public int iParam158;
        public int iParam159;
        public int iParam160;
        public int iParam161;
        public int iParam162;
        public int iParam163;
        public int iParam164;
        public int iParam165;
        public int iParam166;
        public int iParam167;
        public int iParam168;
        public int iParam169;
        public int iParam170;
        public int iParam171;
        public int iParam172;
        public int iParam173;
        public int iParam174;
        public int iParam175;
        public int iParam176;
        public int iParam177;
        public int iParam178;
        public int iParam179;
        public int iParam180;
        public int iParam181;
        public int iParam182;
        public int iParam183;
        public int iParam184;
        public int iParam185;
        public int iParam186;
        public int iParam187;
        public int iParam188;
        public int iParam189;
        public int iParam190;
        public int iParam191;
        public int iParam192;
        public int iParam193;
        public int iParam194;
        public int iParam195;
        public int iParam196;
        public int iParam197;
        public int iParam198;
        public int iParam199;
        /// <summary>
        /// Last field of the row, read from column 218, the highest index InitCSV touches.
        /// </summary>
        public int iParam200;
    };

    /// <summary>
    /// Parsed rows keyed by Item.id. The dictionary is public, so outside code can read or change
    /// the table after loading. It is filled only by InitCSV. When a load stops part way, it keeps
    /// the rows added before the failing one.
    /// </summary>
    public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
    /// <summary>
    /// Looks up a row by id and returns null when the id is absent, which includes every id when
    /// the load failed and the dictionary is empty. Each Get method below starts with this call and
    /// turns the null into a false result. The Item is returned by reference, so changes made to
    /// its fields show up in later getter calls.
    /// </summary>
    public Item GetItem( int nIndex )
    {
        Item value;
        // TryGetValue makes one hash lookup and avoids the KeyNotFoundException that the indexer
        // would throw for an unknown id.
        if (m_kItems.TryGetValue(nIndex, out value))
        {
            return value;
        }
        // Null is the only signal for a missing id. Callers that use the Item directly must check
        // for it before reading fields.
        return null;
    }

    /// <summary>
    /// Decodes the asset text and parses it into m_kItems. It runs once, from the constructor, and
    /// needs _asset loaded. After the two guard checks and the TextAsset cast, the finally block
    /// releases the asset whether parsing succeeded or not, so the raw bytes are not kept once the
    /// table is built.
    /// </summary>
    private void InitCSV()
    {
        // A null asset means IsAssetPreloaded was never called or could not get the resource. The
        // method logs and returns before reading anything, so the table stays empty.
        if(_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVAccumulationActivityRewards");
            return;
        }
        // An asset that exists but is not loaded is refused the same way. _asset is left in place,
        // not unloaded, because this return comes before the try block.
        if(! _asset.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }


        // The payload must be a TextAsset. Any other asset type makes the as-cast yield null.
        TextAsset textAsset = _asset.Asset as TextAsset;
        // This return also comes before the try block, so the finally that unloads _asset does not
        // run on this path. Nothing is logged here, and the table stays empty.
        if (textAsset == null)
            return;

        // The raw bytes are decoded as UTF-8 first, so the loop below works on characters rather
        // than on single bytes.
        char[] chars = Encoding.UTF8.GetChars(textAsset.bytes);
        // Changes the array in place, one character at a time. An empty file gives an empty array,
        // and the loop does nothing.
        for (int i = 0; i < chars.Length; ++i)
        {
            // Characters 0 and 0xff are left alone. XOR with 0xff would turn each one into the
            // other, so skipping both keeps them fixed.
            if ((chars[i]) == 0xff || (chars[i]) == 0)
            {
                continue;
            }
            // XOR with 0xff flips the low eight bits of each remaining character and leaves the
            // higher bits alone, and applying it twice gives back the original. For example, 'A'
            // (0x41) becomes 0xBE, and a character 0x4E2D becomes 0x4ED2.
            chars[i] = (char)((chars[i]) ^ 0xff);
        }
        // The transformed characters form the CSV text that the rest of the method parses.
        string _text = new string(chars);

        // The text is encoded back to UTF-8 and wrapped in a MemoryStream, so a StreamReader can
        // return it line by line.
        byte[] data = Encoding.UTF8.GetBytes(_text);
        MemoryStream _stream = new MemoryStream(data);

        // Declared outside the try block so the catch block can also close it.
        StreamReader _streamReader = null;
        // Read the CSV info
        try
        {
            // Reads with UTF-8, matching the GetBytes call above, so the characters come back as
            // they were before encoding.
            _streamReader = new StreamReader( _stream, Encoding.UTF8 );

            //We have empty lines in the beginning, just igore that
            _streamReader.ReadLine();
            // Together with the previous ReadLine, this drops the first two lines of the file
            // without checking what they contain.
            _streamReader.ReadLine();

            // The third line is the header. Only its number of columns is used; the names
            // themselves are never compared.
            string line = _streamReader.ReadLine();
            // CSVReader.SplitCsvLine does all field splitting, both for the header and for each
            // data row, so quoting and separator rules are whatever that method applies.
            string[] columns = CSVReader.SplitCsvLine(line);
            // Reference width for every data row. A mismatch is only logged. Parsing a row still
            // needs 219 columns, since column 218 is read for iParam200.
            int columnsNum = columns.Length;

            // First data row, which is the fourth line of the file.
            line = _streamReader.ReadLine();
            // 1-based line number of the row being parsed, used only in log messages. It starts at
            // 4 because three lines have already been read.
            int lineNum = 4;

            

            // ReadLine returns null at the end of the stream, which ends the loop. An empty line
            // is not null, so it still goes through the parsing below; its single empty column
            // then fails the number conversion.
            while (line != null)
            {
                // Each row is split again into a fresh array, so columns from the header or an
                // earlier row are never reused.
                columns = CSVReader.SplitCsvLine(line);

                // A width mismatch is reported but does not skip the row. Columns after index 218
                // are ignored, while a missing column makes the first out-of-range index throw.
                if(columns.Length != columnsNum)
                {
                    Debug.LogError(String.Format("ColumnNum is not equal in line {0} of CSVAccumulationActivityRewards: {1} != {2}",lineNum, columns.Length, columnsNum));
                }

                // A new Item for each row, so rows never share field storage.
                Item item = new Item();

                    // Each index check below only logs. The next statement still indexes columns,
                    // so when a check fires, that indexing throws IndexOutOfRangeException,
                    // control jumps to the catch block and no later rows are read. Each message
                    // gives the needed column count, which is the index plus one.
                    if (0 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 1 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // Convert.ToInt32 parses with the current culture and NumberStyles.Integer.
                // Surrounding spaces and a sign are accepted, so " -7 " gives −7, while "7.0" or
                // an empty field throws FormatException and a value beyond the int range throws
                // OverflowException. Either exception ends the load through the catch block.
                item.id = System.Convert.ToInt32(columns[0]);

                    if (1 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 2 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // Column 1 fills the first group's RewardNumStep. Group k's three fields come from
                // columns 3k − 2, 3k − 1 and 3k.
                item.iRewardNumStep1 = System.Convert.ToInt32(columns[1]);

                    if (2 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 3 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // Column 2, second field of group 1.
                item.iRewardAll1 = System.Convert.ToInt32(columns[2]);

                    if (3 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 4 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // Column 3 completes group 1. The same three-column pattern repeats up to column
                // 18.
                item.iMailID1 = System.Convert.ToInt32(columns[3]);

                    if (4 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 5 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // Group 2 starts at column 4 (3 × 2 − 2).
                item.iRewardNumStep2 = System.Convert.ToInt32(columns[4]);

                    if (5 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 6 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // Column 5, second field of group 2.
                item.iRewardAll2 = System.Convert.ToInt32(columns[5]);

                    if (6 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 7 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // Column 6 completes group 2.
                item.iMailID2 = System.Convert.ToInt32(columns[6]);

                    if (7 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 8 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // Group 3 starts at column 7 (3 × 3 − 2).
                item.iRewardNumStep3 = System.Convert.ToInt32(columns[7]);

                    if (8 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 9 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iRewardAll3 = System.Convert.ToInt32(columns[8]);

                    if (9 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 10 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iMailID3 = System.Convert.ToInt32(columns[9]);

                    if (10 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 11 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // Group 4 starts at column 10 (3 × 4 − 2).
                item.iRewardNumStep4 = System.Convert.ToInt32(columns[10]);

                    if (11 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 12 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iRewardAll4 = System.Convert.ToInt32(columns[11]);

                    if (12 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 13 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iMailID4 = System.Convert.ToInt32(columns[12]);

                    if (13 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 14 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // Group 5 starts at column 13.
                item.iRewardNumStep5 = System.Convert.ToInt32(columns[13]);

                    if (14 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 15 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iRewardAll5 = System.Convert.ToInt32(columns[14]);

                    if (15 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 16 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iMailID5 = System.Convert.ToInt32(columns[15]);

                    if (16 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 17 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // Group 6 starts at column 16.
                item.iRewardNumStep6 = System.Convert.ToInt32(columns[16]);

                    if (17 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 18 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iRewardAll6 = System.Convert.ToInt32(columns[17]);

                    if (18 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 19 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // Column 18, MailID of group 6, is the last of the grouped columns.
                item.iMailID6 = System.Convert.ToInt32(columns[18]);

                    if (19 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 20 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // From here on, iParamN takes column N + 18, so iParam1 reads column 19. The
                // offset is the id column plus the eighteen grouped columns.
                item.iParam1 = System.Convert.ToInt32(columns[19]);

                    if (20 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 21 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam2 = System.Convert.ToInt32(columns[20]);

                    if (21 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 22 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam3 = System.Convert.ToInt32(columns[21]);

                    if (22 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 23 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam4 = System.Convert.ToInt32(columns[22]);

                    if (23 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 24 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam5 = System.Convert.ToInt32(columns[23]);

                    if (24 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 25 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam6 = System.Convert.ToInt32(columns[24]);

                    if (25 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 26 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam7 = System.Convert.ToInt32(columns[25]);

                    if (26 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 27 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam8 = System.Convert.ToInt32(columns[26]);

                    if (27 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 28 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam9 = System.Convert.ToInt32(columns[27]);

                    if (28 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 29 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam10 reads column 28 (10 + 18).
                item.iParam10 = System.Convert.ToInt32(columns[28]);

                    if (29 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 30 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam11 = System.Convert.ToInt32(columns[29]);

                    if (30 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 31 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam12 = System.Convert.ToInt32(columns[30]);

                    if (31 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 32 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam13 = System.Convert.ToInt32(columns[31]);

                    if (32 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 33 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam14 = System.Convert.ToInt32(columns[32]);

                    if (33 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 34 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam15 = System.Convert.ToInt32(columns[33]);

                    if (34 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 35 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam16 = System.Convert.ToInt32(columns[34]);

                    if (35 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 36 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam17 = System.Convert.ToInt32(columns[35]);

                    if (36 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 37 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam18 = System.Convert.ToInt32(columns[36]);

                    if (37 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 38 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam19 = System.Convert.ToInt32(columns[37]);

                    if (38 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 39 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam20 reads column 38.
                item.iParam20 = System.Convert.ToInt32(columns[38]);

                    if (39 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 40 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam21 = System.Convert.ToInt32(columns[39]);

                    if (40 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 41 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam22 = System.Convert.ToInt32(columns[40]);

                    if (41 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 42 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam23 = System.Convert.ToInt32(columns[41]);

                    if (42 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 43 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam24 = System.Convert.ToInt32(columns[42]);

                    if (43 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 44 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam25 reads column 43.
                item.iParam25 = System.Convert.ToInt32(columns[43]);

                    if (44 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 45 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam26 = System.Convert.ToInt32(columns[44]);

                    if (45 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 46 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam27 = System.Convert.ToInt32(columns[45]);

                    if (46 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 47 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam28 = System.Convert.ToInt32(columns[46]);

                    if (47 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 48 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam29 = System.Convert.ToInt32(columns[47]);

                    if (48 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 49 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam30 reads column 48.
                item.iParam30 = System.Convert.ToInt32(columns[48]);

                    if (49 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 50 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam31 = System.Convert.ToInt32(columns[49]);

                    if (50 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 51 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam32 = System.Convert.ToInt32(columns[50]);

                    if (51 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 52 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam33 = System.Convert.ToInt32(columns[51]);

                    if (52 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 53 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam34 = System.Convert.ToInt32(columns[52]);

                    if (53 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 54 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam35 = System.Convert.ToInt32(columns[53]);

                    if (54 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 55 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam36 = System.Convert.ToInt32(columns[54]);

                    if (55 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 56 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam37 = System.Convert.ToInt32(columns[55]);

                    if (56 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 57 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam38 = System.Convert.ToInt32(columns[56]);

                    if (57 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 58 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam39 = System.Convert.ToInt32(columns[57]);

                    if (58 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 59 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam40 reads column 58.
                item.iParam40 = System.Convert.ToInt32(columns[58]);

                    if (59 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 60 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam41 = System.Convert.ToInt32(columns[59]);

                    if (60 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 61 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam42 = System.Convert.ToInt32(columns[60]);

                    if (61 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 62 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam43 = System.Convert.ToInt32(columns[61]);

                    if (62 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 63 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam44 = System.Convert.ToInt32(columns[62]);

                    if (63 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 64 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam45 = System.Convert.ToInt32(columns[63]);

                    if (64 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 65 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam46 = System.Convert.ToInt32(columns[64]);

                    if (65 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 66 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam47 = System.Convert.ToInt32(columns[65]);

                    if (66 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 67 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam48 = System.Convert.ToInt32(columns[66]);

                    if (67 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 68 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam49 = System.Convert.ToInt32(columns[67]);

                    if (68 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 69 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam50 reads column 68.
                item.iParam50 = System.Convert.ToInt32(columns[68]);

                    if (69 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 70 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam51 = System.Convert.ToInt32(columns[69]);

                    if (70 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 71 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam52 = System.Convert.ToInt32(columns[70]);

                    if (71 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 72 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam53 = System.Convert.ToInt32(columns[71]);

                    if (72 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 73 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam54 = System.Convert.ToInt32(columns[72]);

                    if (73 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 74 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam55 = System.Convert.ToInt32(columns[73]);

                    if (74 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 75 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam56 = System.Convert.ToInt32(columns[74]);

                    if (75 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 76 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam57 = System.Convert.ToInt32(columns[75]);

                    if (76 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 77 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam58 = System.Convert.ToInt32(columns[76]);

                    if (77 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 78 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam59 = System.Convert.ToInt32(columns[77]);

                    if (78 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 79 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam60 reads column 78.
                item.iParam60 = System.Convert.ToInt32(columns[78]);

                    if (79 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 80 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam61 = System.Convert.ToInt32(columns[79]);

                    if (80 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 81 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam62 = System.Convert.ToInt32(columns[80]);

                    if (81 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 82 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam63 = System.Convert.ToInt32(columns[81]);

                    if (82 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 83 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam64 = System.Convert.ToInt32(columns[82]);

                    if (83 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 84 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam65 = System.Convert.ToInt32(columns[83]);

                    if (84 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 85 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam66 = System.Convert.ToInt32(columns[84]);

                    if (85 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 86 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam67 = System.Convert.ToInt32(columns[85]);

                    if (86 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 87 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam68 = System.Convert.ToInt32(columns[86]);

                    if (87 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 88 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam69 = System.Convert.ToInt32(columns[87]);

                    if (88 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 89 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam70 reads column 88.
                item.iParam70 = System.Convert.ToInt32(columns[88]);

                    if (89 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 90 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam71 = System.Convert.ToInt32(columns[89]);

                    if (90 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 91 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam72 = System.Convert.ToInt32(columns[90]);

                    if (91 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 92 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam73 = System.Convert.ToInt32(columns[91]);

                    if (92 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 93 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam74 = System.Convert.ToInt32(columns[92]);

                    if (93 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 94 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam75 reads column 93.
                item.iParam75 = System.Convert.ToInt32(columns[93]);

                    if (94 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 95 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam76 = System.Convert.ToInt32(columns[94]);

                    if (95 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 96 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam77 = System.Convert.ToInt32(columns[95]);

                    if (96 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 97 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam78 = System.Convert.ToInt32(columns[96]);

                    if (97 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 98 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam79 = System.Convert.ToInt32(columns[97]);

                    if (98 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 99 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam80 reads column 98.
                item.iParam80 = System.Convert.ToInt32(columns[98]);

                    if (99 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 100 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam81 = System.Convert.ToInt32(columns[99]);

                    // Index 100 needs at least 101 columns, which is the number this message
                    // reports.
                    if (100 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 101 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam82 = System.Convert.ToInt32(columns[100]);

                    if (101 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 102 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam83 = System.Convert.ToInt32(columns[101]);

                    if (102 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 103 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam84 = System.Convert.ToInt32(columns[102]);

                    if (103 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 104 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam85 = System.Convert.ToInt32(columns[103]);

                    if (104 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 105 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam86 = System.Convert.ToInt32(columns[104]);

                    if (105 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 106 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam87 = System.Convert.ToInt32(columns[105]);

                    if (106 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 107 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam88 = System.Convert.ToInt32(columns[106]);

                    if (107 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 108 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam89 = System.Convert.ToInt32(columns[107]);

                    if (108 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 109 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam90 reads column 108.
                item.iParam90 = System.Convert.ToInt32(columns[108]);

                    if (109 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 110 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam91 = System.Convert.ToInt32(columns[109]);

                    if (110 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 111 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam92 = System.Convert.ToInt32(columns[110]);

                    if (111 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 112 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam93 = System.Convert.ToInt32(columns[111]);

                    if (112 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 113 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam94 = System.Convert.ToInt32(columns[112]);

                    if (113 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 114 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam95 = System.Convert.ToInt32(columns[113]);

                    if (114 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 115 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam96 = System.Convert.ToInt32(columns[114]);

                    if (115 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 116 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam97 = System.Convert.ToInt32(columns[115]);

                    if (116 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 117 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam98 = System.Convert.ToInt32(columns[116]);

                    if (117 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 118 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam99 = System.Convert.ToInt32(columns[117]);

                    if (118 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 119 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam100 reads column 118 (100 + 18).
                item.iParam100 = System.Convert.ToInt32(columns[118]);

                    if (119 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 120 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam101 = System.Convert.ToInt32(columns[119]);

                    if (120 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 121 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam102 = System.Convert.ToInt32(columns[120]);

                    if (121 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 122 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam103 = System.Convert.ToInt32(columns[121]);

                    if (122 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 123 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam104 = System.Convert.ToInt32(columns[122]);

                    if (123 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 124 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam105 = System.Convert.ToInt32(columns[123]);

                    if (124 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 125 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam106 = System.Convert.ToInt32(columns[124]);

                    if (125 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 126 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam107 = System.Convert.ToInt32(columns[125]);

                    if (126 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 127 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam108 = System.Convert.ToInt32(columns[126]);

                    if (127 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 128 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam109 = System.Convert.ToInt32(columns[127]);

                    if (128 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 129 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam110 reads column 128.
                item.iParam110 = System.Convert.ToInt32(columns[128]);

                    if (129 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 130 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam111 = System.Convert.ToInt32(columns[129]);

                    if (130 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 131 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam112 = System.Convert.ToInt32(columns[130]);

                    if (131 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 132 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam113 = System.Convert.ToInt32(columns[131]);

                    if (132 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 133 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam114 = System.Convert.ToInt32(columns[132]);

                    if (133 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 134 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam115 = System.Convert.ToInt32(columns[133]);

                    if (134 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 135 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam116 = System.Convert.ToInt32(columns[134]);

                    if (135 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 136 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam117 = System.Convert.ToInt32(columns[135]);

                    if (136 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 137 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam118 = System.Convert.ToInt32(columns[136]);

                    if (137 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 138 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam119 = System.Convert.ToInt32(columns[137]);

                    if (138 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 139 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam120 reads column 138.
                item.iParam120 = System.Convert.ToInt32(columns[138]);

                    if (139 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 140 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam121 = System.Convert.ToInt32(columns[139]);

                    if (140 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 141 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam122 = System.Convert.ToInt32(columns[140]);

                    if (141 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 142 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam123 = System.Convert.ToInt32(columns[141]);

                    if (142 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 143 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam124 = System.Convert.ToInt32(columns[142]);

                    if (143 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 144 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam125 reads column 143.
                item.iParam125 = System.Convert.ToInt32(columns[143]);

                    if (144 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 145 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam126 = System.Convert.ToInt32(columns[144]);

                    if (145 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 146 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam127 = System.Convert.ToInt32(columns[145]);

                    if (146 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 147 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam128 = System.Convert.ToInt32(columns[146]);

                    if (147 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 148 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam129 = System.Convert.ToInt32(columns[147]);

                    if (148 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 149 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam130 reads column 148.
                item.iParam130 = System.Convert.ToInt32(columns[148]);

                    if (149 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 150 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam131 = System.Convert.ToInt32(columns[149]);

                    if (150 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 151 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam132 = System.Convert.ToInt32(columns[150]);

                    if (151 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 152 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam133 = System.Convert.ToInt32(columns[151]);

                    if (152 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 153 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam134 = System.Convert.ToInt32(columns[152]);

                    if (153 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 154 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam135 = System.Convert.ToInt32(columns[153]);

                    if (154 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 155 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam136 = System.Convert.ToInt32(columns[154]);

                    if (155 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 156 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam137 = System.Convert.ToInt32(columns[155]);

                    if (156 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 157 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam138 = System.Convert.ToInt32(columns[156]);

                    if (157 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 158 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam139 = System.Convert.ToInt32(columns[157]);

                    if (158 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 159 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam140 reads column 158.
                item.iParam140 = System.Convert.ToInt32(columns[158]);

                    if (159 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 160 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam141 = System.Convert.ToInt32(columns[159]);

                    if (160 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 161 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam142 = System.Convert.ToInt32(columns[160]);

                    if (161 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 162 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam143 = System.Convert.ToInt32(columns[161]);

                    if (162 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 163 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam144 = System.Convert.ToInt32(columns[162]);

                    if (163 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 164 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam145 = System.Convert.ToInt32(columns[163]);

                    if (164 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 165 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam146 = System.Convert.ToInt32(columns[164]);

                    if (165 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 166 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam147 = System.Convert.ToInt32(columns[165]);

                    if (166 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 167 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam148 = System.Convert.ToInt32(columns[166]);

                    if (167 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 168 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam149 = System.Convert.ToInt32(columns[167]);

                    if (168 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 169 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam150 reads column 168.
                item.iParam150 = System.Convert.ToInt32(columns[168]);

                    if (169 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 170 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam151 = System.Convert.ToInt32(columns[169]);

                    if (170 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 171 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam152 = System.Convert.ToInt32(columns[170]);

                    if (171 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 172 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam153 = System.Convert.ToInt32(columns[171]);

                    if (172 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 173 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam154 = System.Convert.ToInt32(columns[172]);

                    if (173 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 174 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam155 = System.Convert.ToInt32(columns[173]);

                    if (174 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 175 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam156 = System.Convert.ToInt32(columns[174]);

                    if (175 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 176 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam157 = System.Convert.ToInt32(columns[175]);

                    if (176 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 177 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam158 = System.Convert.ToInt32(columns[176]);

                    if (177 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 178 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam159 = System.Convert.ToInt32(columns[177]);

                    if (178 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 179 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam160 reads column 178.
                item.iParam160 = System.Convert.ToInt32(columns[178]);

                    if (179 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 180 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam161 = System.Convert.ToInt32(columns[179]);

                    if (180 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 181 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam162 = System.Convert.ToInt32(columns[180]);

                    if (181 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 182 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam163 = System.Convert.ToInt32(columns[181]);

                    if (182 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 183 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam164 = System.Convert.ToInt32(columns[182]);

                    if (183 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 184 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam165 = System.Convert.ToInt32(columns[183]);

                    if (184 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 185 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam166 = System.Convert.ToInt32(columns[184]);

                    if (185 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 186 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam167 = System.Convert.ToInt32(columns[185]);

                    if (186 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 187 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam168 = System.Convert.ToInt32(columns[186]);

                    if (187 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 188 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam169 = System.Convert.ToInt32(columns[187]);

                    if (188 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 189 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam170 reads column 188.
                item.iParam170 = System.Convert.ToInt32(columns[188]);

                    if (189 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 190 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam171 = System.Convert.ToInt32(columns[189]);

                    if (190 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 191 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam172 = System.Convert.ToInt32(columns[190]);

                    if (191 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 192 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam173 = System.Convert.ToInt32(columns[191]);

                    if (192 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 193 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam174 = System.Convert.ToInt32(columns[192]);

                    if (193 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 194 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam175 reads column 193.
                item.iParam175 = System.Convert.ToInt32(columns[193]);

                    if (194 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 195 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam176 = System.Convert.ToInt32(columns[194]);

                    if (195 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 196 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam177 = System.Convert.ToInt32(columns[195]);

                    if (196 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 197 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam178 = System.Convert.ToInt32(columns[196]);

                    if (197 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 198 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam179 = System.Convert.ToInt32(columns[197]);

                    if (198 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 199 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam180 reads column 198.
                item.iParam180 = System.Convert.ToInt32(columns[198]);

                    if (199 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 200 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam181 = System.Convert.ToInt32(columns[199]);

                    if (200 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 201 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam182 = System.Convert.ToInt32(columns[200]);

                    if (201 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 202 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam183 = System.Convert.ToInt32(columns[201]);

                    if (202 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 203 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam184 = System.Convert.ToInt32(columns[202]);

                    if (203 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 204 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam185 = System.Convert.ToInt32(columns[203]);

                    if (204 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 205 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam186 = System.Convert.ToInt32(columns[204]);

                    if (205 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 206 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam187 = System.Convert.ToInt32(columns[205]);

                    if (206 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 207 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam188 = System.Convert.ToInt32(columns[206]);

                    if (207 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 208 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam189 = System.Convert.ToInt32(columns[207]);

                    if (208 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 209 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam190 reads column 208.
                item.iParam190 = System.Convert.ToInt32(columns[208]);

                    if (209 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 210 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam191 = System.Convert.ToInt32(columns[209]);

                    if (210 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 211 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam192 = System.Convert.ToInt32(columns[210]);

                    if (211 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 212 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam193 = System.Convert.ToInt32(columns[211]);

                    if (212 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 213 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam194 = System.Convert.ToInt32(columns[212]);

                    if (213 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 214 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam195 = System.Convert.ToInt32(columns[213]);

                    if (214 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 215 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam196 = System.Convert.ToInt32(columns[214]);

                    if (215 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 216 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam197 = System.Convert.ToInt32(columns[215]);

                    if (216 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 217 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam198 = System.Convert.ToInt32(columns[216]);

                    if (217 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 218 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                item.iParam199 = System.Convert.ToInt32(columns[217]);

                    // This is the last check: index 218 needs 219 columns. A row with exactly as
                    // many columns as a 219-column header passes every check.
                    if (218 >= columns.Length){
                        Debug.LogError(String.Format("Column is less than 219 in Line {0} CSVAccumulationActivityRewards", lineNum));
                    }
                // iParam200 reads column 218 (200 + 18), the last value read from each row.
                item.iParam200 = System.Convert.ToInt32(columns[218]);
                
                                // A duplicate id is logged with its line number. The Add below
                                // then throws ArgumentException because the key already exists, so
                                // the earlier row is kept and the load ends in the catch block.
                                if (m_kItems.ContainsKey(item.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVAccumulationActivityRewards, line {1}", item.id, lineNum));
                }
                // A row is stored only after all 219 of its columns have parsed, so a row that
                // fails part way is never added.
                m_kItems.Add(item.id, item);

                // The next line is read before lineNum is incremented, so the number always
                // matches the line about to be parsed.
                line = _streamReader.ReadLine();
                lineNum++;
            }

            // On the normal path the reader is closed here. Closing a StreamReader also closes the
            // MemoryStream it wraps.
            _streamReader.Close();
            _streamReader.Dispose();
        }
        catch ( Exception e)
        {
            // Any exception from splitting, indexing, number conversion or a duplicate key ends up
            // here. Only the message is logged, without the line number. Rows parsed before the
            // failure stay in m_kItems.
            Debug.LogError("CSVAccumulationActivityRewards load failed");
            Debug.LogError(e.Message);
            // The reader is closed here as well, because the exception skipped the Close call at
            // the end of the try block.
            _streamReader.Close();
            _streamReader.Dispose();
        }
        finally
        {
            // Runs after both the normal and the failing path, and releases the asset once its
            // text has been read.
            _asset.Unload();
            // Clearing the field means a later IsAssetPreloaded call would request the asset
            // again. The table is not parsed a second time, though, because InitCSV runs only from
            // the constructor, which Instance() calls once.
            _asset = null;
        }
    }

    /// <summary>
    /// Returns the row's own id. Rows are keyed by their id, so a successful call always sets
    /// nValue equal to csvid. What the call really tells the caller is the bool: whether that id
    /// exists in the table.
    /// </summary>
    public bool Getd( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            // An unknown id gives false with nValue set to 0. The out parameter must be assigned
            // on every path before returning.
            nValue = 0;
            return false;
        }
        nValue = item.id;
        return true;
    }
    /// <summary>
    /// Each getter below follows the same contract: false with nValue 0 for an unknown id, true
    /// with the stored field otherwise. A stored value can itself be 0, so callers need the bool to
    /// tell a missing row from a zero value.
    /// </summary>
    public bool GetRewardNumStep1( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        // Comes from column 1. For a row whose column 1 held "5", a call with that row's id
        // returns true and 5.
        nValue = item.iRewardNumStep1;
        return true;
    }
    /// <summary>
    /// Reads the value parsed from column 2.
    /// </summary>
    public bool GetRewardAll1( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iRewardAll1;
        return true;
    }
    /// <summary>
    /// Reads the value parsed from column 3, the last of group 1.
    /// </summary>
    public bool GetMailID1( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iMailID1;
        return true;
    }
    /// <summary>
    /// Reads group 2's first value, parsed from column 4.
    /// </summary>
    public bool GetRewardNumStep2( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iRewardNumStep2;
        return true;
    }
    /// <summary>
    /// Reads the value parsed from column 5.
    /// </summary>
    public bool GetRewardAll2( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iRewardAll2;
        return true;
    }
    /// <summary>
    /// Reads the value parsed from column 6.
    /// </summary>
    public bool GetMailID2( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iMailID2;
        return true;
    }
    /// <summary>
    /// Reads group 3's first value, parsed from column 7.
    /// </summary>
    public bool GetRewardNumStep3( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iRewardNumStep3;
        return true;
    }
    /// <summary>
    /// Reads the value parsed from column 8.
    /// </summary>
    public bool GetRewardAll3( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iRewardAll3;
        return true;
    }
    /// <summary>
    /// Reads the value parsed from column 9.
    /// </summary>
    public bool GetMailID3( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iMailID3;
        return true;
    }
    /// <summary>
    /// Reads group 4's first value, parsed from column 10.
    /// </summary>
    public bool GetRewardNumStep4( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iRewardNumStep4;
        return true;
    }
    /// <summary>
    /// Reads the value parsed from column 11.
    /// </summary>
    public bool GetRewardAll4( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iRewardAll4;
        return true;
    }
    /// <summary>
    /// Reads the value parsed from column 12.
    /// </summary>
    public bool GetMailID4( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iMailID4;
        return true;
    }
    /// <summary>
    /// Reads group 5's first value, parsed from column 13.
    /// </summary>
    public bool GetRewardNumStep5( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iRewardNumStep5;
        return true;
    }
    /// <summary>
    /// Reads the value parsed from column 14.
    /// </summary>
    public bool GetRewardAll5( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iRewardAll5;
        return true;
    }
    /// <summary>
    /// Reads the value parsed from column 15.
    /// </summary>
    public bool GetMailID5( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iMailID5;
        return true;
    }
    /// <summary>
    /// Reads group 6's first value, parsed from column 16.
    /// </summary>
    public bool GetRewardNumStep6( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iRewardNumStep6;
        return true;
    }
    /// <summary>
    /// Reads the value parsed from column 17.
    /// </summary>
    public bool GetRewardAll6( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iRewardAll6;
        return true;
    }
    /// <summary>
    /// Reads the value parsed from column 18, the last grouped column.
    /// </summary>
    public bool GetMailID6( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iMailID6;
        return true;
    }
    /// <summary>
    /// First of the 200 numbered parameter getters. GetParamN returns the value parsed from column
    /// N + 18, so this one reports column 19. Each call does its own dictionary lookup. To read
    /// many fields of one row, a single GetItem call fetches the whole Item with one lookup
    /// instead.
    /// </summary>
    public bool GetParam1( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        // nValue receives a copy of the int. Changing it in the caller does not change the stored
        // row.
        nValue = item.iParam1;
        return true;
    }
    public bool GetParam2( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam2;
        return true;
    }
    public bool GetParam3( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam3;
        return true;
    }
    public bool GetParam4( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam4;
        return true;
    }
    public bool GetParam5( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam5;
        return true;
    }
    public bool GetParam6( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam6;
        return true;
    }
    public bool GetParam7( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam7;
        return true;
    }
    public bool GetParam8( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam8;
        return true;
    }
    public bool GetParam9( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam9;
        return true;
    }
    /// <summary>
    /// Reads column 28. If the load stopped before this id's row was parsed, the id is missing and
    /// the result is false, even though the file contains the row.
    /// </summary>
    public bool GetParam10( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam10;
        return true;
    }
    public bool GetParam11( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam11;
        return true;
    }
    public bool GetParam12( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam12;
        return true;
    }
    public bool GetParam13( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam13;
        return true;
    }
    public bool GetParam14( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam14;
        return true;
    }
    public bool GetParam15( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam15;
        return true;
    }
    public bool GetParam16( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam16;
        return true;
    }
    public bool GetParam17( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam17;
        return true;
    }
    public bool GetParam18( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam18;
        return true;
    }
    public bool GetParam19( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam19;
        return true;
    }
    /// <summary>
    /// Reads column 38. Negative numbers are kept as parsed, so a field written as "-3" comes back
    /// as −3 with a true result.
    /// </summary>
    public bool GetParam20( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam20;
        return true;
    }
    public bool GetParam21( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam21;
        return true;
    }
    public bool GetParam22( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam22;
        return true;
    }
    public bool GetParam23( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam23;
        return true;
    }
    public bool GetParam24( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam24;
        return true;
    }
    /// <summary>
    /// Reads column 43.
    /// </summary>
    public bool GetParam25( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam25;
        return true;
    }
    public bool GetParam26( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam26;
        return true;
    }
    public bool GetParam27( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam27;
        return true;
    }
    public bool GetParam28( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam28;
        return true;
    }
    public bool GetParam29( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam29;
        return true;
    }
    /// <summary>
    /// Reads column 48. When two rows share an id, this returns the value from the first of them,
    /// because parsing stopped at the second.
    /// </summary>
    public bool GetParam30( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam30;
        return true;
    }
    public bool GetParam31( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam31;
        return true;
    }
    public bool GetParam32( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam32;
        return true;
    }
    public bool GetParam33( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam33;
        return true;
    }
    public bool GetParam34( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam34;
        return true;
    }
    public bool GetParam35( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam35;
        return true;
    }
    public bool GetParam36( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam36;
        return true;
    }
    public bool GetParam37( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam37;
        return true;
    }
    public bool GetParam38( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam38;
        return true;
    }
    public bool GetParam39( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam39;
        return true;
    }
    /// <summary>
    /// Reads column 58.
    /// </summary>
    public bool GetParam40( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam40;
        return true;
    }
    public bool GetParam41( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam41;
        return true;
    }
    public bool GetParam42( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam42;
        return true;
    }
    public bool GetParam43( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam43;
        return true;
    }
    public bool GetParam44( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam44;
        return true;
    }
    public bool GetParam45( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam45;
        return true;
    }
    public bool GetParam46( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam46;
        return true;
    }
    public bool GetParam47( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam47;
        return true;
    }
    public bool GetParam48( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam48;
        return true;
    }
    public bool GetParam49( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam49;
        return true;
    }
    /// <summary>
    /// Reads column 68. For an id that is present, the result is true and the stored value; for an
    /// id that is not present, such as 0 when no row uses it, the result is false and 0.
    /// </summary>
    public bool GetParam50( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam50;
        return true;
    }
    public bool GetParam51( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam51;
        return true;
    }
    public bool GetParam52( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam52;
        return true;
    }
    public bool GetParam53( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam53;
        return true;
    }
    public bool GetParam54( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam54;
        return true;
    }
    public bool GetParam55( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam55;
        return true;
    }
    public bool GetParam56( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam56;
        return true;
    }
    public bool GetParam57( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam57;
        return true;
    }
    public bool GetParam58( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam58;
        return true;
    }
    public bool GetParam59( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam59;
        return true;
    }
    /// <summary>
    /// Reads column 78.
    /// </summary>
    public bool GetParam60( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam60;
        return true;
    }
    public bool GetParam61( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam61;
        return true;
    }
    public bool GetParam62( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam62;
        return true;
    }
    public bool GetParam63( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam63;
        return true;
    }
    public bool GetParam64( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam64;
        return true;
    }
    public bool GetParam65( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam65;
        return true;
    }
    public bool GetParam66( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam66;
        return true;
    }
    public bool GetParam67( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam67;
        return true;
    }
    public bool GetParam68( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam68;
        return true;
    }
    public bool GetParam69( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam69;
        return true;
    }
    /// <summary>
    /// Reads column 88.
    /// </summary>
    public bool GetParam70( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam70;
        return true;
    }
    public bool GetParam71( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam71;
        return true;
    }
    public bool GetParam72( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam72;
        return true;
    }
    public bool GetParam73( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam73;
        return true;
    }
    public bool GetParam74( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam74;
        return true;
    }
    /// <summary>
    /// Reads column 93. A field written with surrounding spaces, such as " 12 ", was parsed as 12,
    /// so that is what this returns.
    /// </summary>
    public bool GetParam75( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam75;
        return true;
    }
    public bool GetParam76( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam76;
        return true;
    }
    public bool GetParam77( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam77;
        return true;
    }
    public bool GetParam78( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam78;
        return true;
    }
    public bool GetParam79( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam79;
        return true;
    }
    /// <summary>
    /// Reads column 98.
    /// </summary>
    public bool GetParam80( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam80;
        return true;
    }
    public bool GetParam81( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam81;
        return true;
    }
    public bool GetParam82( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam82;
        return true;
    }
    public bool GetParam83( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam83;
        return true;
    }
    public bool GetParam84( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam84;
        return true;
    }
    public bool GetParam85( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam85;
        return true;
    }
    public bool GetParam86( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam86;
        return true;
    }
    public bool GetParam87( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam87;
        return true;
    }
    public bool GetParam88( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam88;
        return true;
    }
    public bool GetParam89( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam89;
        return true;
    }
    /// <summary>
    /// Reads column 108.
    /// </summary>
    public bool GetParam90( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam90;
        return true;
    }
    public bool GetParam91( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam91;
        return true;
    }
    public bool GetParam92( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam92;
        return true;
    }
    public bool GetParam93( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam93;
        return true;
    }
    public bool GetParam94( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam94;
        return true;
    }
    public bool GetParam95( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam95;
        return true;
    }
    public bool GetParam96( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam96;
        return true;
    }
    public bool GetParam97( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam97;
        return true;
    }
    public bool GetParam98( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam98;
        return true;
    }
    public bool GetParam99( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam99;
        return true;
    }
    /// <summary>
    /// Reads column 118 (100 + 18). The getter changes nothing in the table, so calls in any order
    /// return the same values.
    /// </summary>
    public bool GetParam100( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam100;
        return true;
    }
    public bool GetParam101( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam101;
        return true;
    }
    public bool GetParam102( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam102;
        return true;
    }
    public bool GetParam103( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam103;
        return true;
    }
    public bool GetParam104( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam104;
        return true;
    }
    public bool GetParam105( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam105;
        return true;
    }
    public bool GetParam106( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam106;
        return true;
    }
    public bool GetParam107( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam107;
        return true;
    }
    public bool GetParam108( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam108;
        return true;
    }
    public bool GetParam109( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam109;
        return true;
    }
    /// <summary>
    /// Reads column 128.
    /// </summary>
    public bool GetParam110( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam110;
        return true;
    }
    public bool GetParam111( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam111;
        return true;
    }
    public bool GetParam112( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam112;
        return true;
    }
    public bool GetParam113( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam113;
        return true;
    }
    public bool GetParam114( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam114;
        return true;
    }
    public bool GetParam115( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam115;
        return true;
    }
    public bool GetParam116( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam116;
        return true;
    }
    public bool GetParam117( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam117;
        return true;
    }
    public bool GetParam118( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam118;
        return true;
    }
    public bool GetParam119( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam119;
        return true;
    }
    /// <summary>
    /// Reads column 138.
    /// </summary>
    public bool GetParam120( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam120;
        return true;
    }
    public bool GetParam121( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam121;
        return true;
    }
    public bool GetParam122( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam122;
        return true;
    }
    public bool GetParam123( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam123;
        return true;
    }
    public bool GetParam124( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam124;
        return true;
    }
    /// <summary>
    /// Reads column 143.
    /// </summary>
    public bool GetParam125( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam125;
        return true;
    }
    public bool GetParam126( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam126;
        return true;
    }
    public bool GetParam127( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam127;
        return true;
    }
    public bool GetParam128( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam128;
        return true;
    }
    public bool GetParam129( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam129;
        return true;
    }
    /// <summary>
    /// Reads column 148. Code that changes this row's Item through GetItem or m_kItems changes what
    /// this returns, since both paths share one object per id.
    /// </summary>
    public bool GetParam130( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam130;
        return true;
    }
    public bool GetParam131( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam131;
        return true;
    }
    public bool GetParam132( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam132;
        return true;
    }
    public bool GetParam133( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam133;
        return true;
    }
    public bool GetParam134( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam134;
        return true;
    }
    public bool GetParam135( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam135;
        return true;
    }
    public bool GetParam136( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam136;
        return true;
    }
    public bool GetParam137( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam137;
        return true;
    }
    public bool GetParam138( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam138;
        return true;
    }
    public bool GetParam139( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam139;
        return true;
    }
    /// <summary>
    /// Reads column 158.
    /// </summary>
    public bool GetParam140( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam140;
        return true;
    }
    public bool GetParam141( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam141;
        return true;
    }
    public bool GetParam142( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam142;
        return true;
    }
    public bool GetParam143( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam143;
        return true;
    }
    public bool GetParam144( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam144;
        return true;
    }
    public bool GetParam145( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam145;
        return true;
    }
    public bool GetParam146( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam146;
        return true;
    }
    public bool GetParam147( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam147;
        return true;
    }
    public bool GetParam148( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam148;
        return true;
    }
    public bool GetParam149( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam149;
        return true;
    }
    /// <summary>
    /// Reads column 168.
    /// </summary>
    public bool GetParam150( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam150;
        return true;
    }
    public bool GetParam151( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam151;
        return true;
    }
    public bool GetParam152( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam152;
        return true;
    }
    public bool GetParam153( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam153;
        return true;
    }
    public bool GetParam154( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam154;
        return true;
    }
    public bool GetParam155( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam155;
        return true;
    }
    public bool GetParam156( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam156;
        return true;
    }
    public bool GetParam157( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam157;
        return true;
    }
    public bool GetParam158( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam158;
        return true;
    }
    public bool GetParam159( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam159;
        return true;
    }
    /// <summary>
    /// Reads column 178.
    /// </summary>
    public bool GetParam160( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam160;
        return true;
    }
    public bool GetParam161( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam161;
        return true;
    }
    public bool GetParam162( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam162;
        return true;
    }
    public bool GetParam163( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam163;
        return true;
    }
    public bool GetParam164( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam164;
        return true;
    }
    public bool GetParam165( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam165;
        return true;
    }
    public bool GetParam166( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam166;
        return true;
    }
    public bool GetParam167( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam167;
        return true;
    }
    public bool GetParam168( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam168;
        return true;
    }
    public bool GetParam169( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam169;
        return true;
    }
    /// <summary>
    /// Reads column 188.
    /// </summary>
    public bool GetParam170( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam170;
        return true;
    }
    public bool GetParam171( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam171;
        return true;
    }
    public bool GetParam172( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam172;
        return true;
    }
    public bool GetParam173( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam173;
        return true;
    }
    public bool GetParam174( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam174;
        return true;
    }
    /// <summary>
    /// Reads column 193.
    /// </summary>
    public bool GetParam175( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam175;
        return true;
    }
    public bool GetParam176( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam176;
        return true;
    }
    public bool GetParam177( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam177;
        return true;
    }
    public bool GetParam178( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam178;
        return true;
    }
    public bool GetParam179( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam179;
        return true;
    }
    /// <summary>
    /// Reads column 198.
    /// </summary>
    public bool GetParam180( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam180;
        return true;
    }
    public bool GetParam181( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam181;
        return true;
    }
    public bool GetParam182( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam182;
        return true;
    }
    public bool GetParam183( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam183;
        return true;
    }
    public bool GetParam184( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam184;
        return true;
    }
    public bool GetParam185( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam185;
        return true;
    }
    public bool GetParam186( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam186;
        return true;
    }
    public bool GetParam187( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam187;
        return true;
    }
    public bool GetParam188( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam188;
        return true;
    }
    public bool GetParam189( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam189;
        return true;
    }
    /// <summary>
    /// Reads column 208.
    /// </summary>
    public bool GetParam190( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam190;
        return true;
    }
    public bool GetParam191( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam191;
        return true;
    }
    public bool GetParam192( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam192;
        return true;
    }
    public bool GetParam193( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam193;
        return true;
    }
    public bool GetParam194( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam194;
        return true;
    }
    public bool GetParam195( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam195;
        return true;
    }
    public bool GetParam196( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam196;
        return true;
    }
    public bool GetParam197( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam197;
        return true;
    }
    public bool GetParam198( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam198;
        return true;
    }
    /// <summary>
    /// Reads column 217.
    /// </summary>
    public bool GetParam199( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        nValue = item.iParam199;
        return true;
    }
    /// <summary>
    /// Last getter, reading column 218, the final column each row must provide. As with every
    /// getter here, it returns false and 0 when Instance() was created before the asset was ready
    /// and the table is empty.
    /// </summary>
    public bool GetParam200( int csvid, out int nValue )
    {
        Item item = GetItem(csvid);
        if ( item == null )
        {
            nValue = 0;
            return false;
        }
        // For a row whose last column held "250", this sets nValue to 250 and returns true.
        nValue = item.iParam200;
        return true;
    }
}
