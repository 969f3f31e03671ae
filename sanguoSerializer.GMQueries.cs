/*
 * Converts a set of query and record messages to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with one static Write and one static Read per type.
 * Each Write emits field headers and values in ascending field-number order, and it leaves out
 * only null strings and null lists. Each Read loops over incoming field headers, creates its
 * target object on the first field it meets, fills the fields it knows and skips the rest. Nested
 * asset records go through their own Write/Read pair inside a length-delimited sub-item. Repeated
 * int fields are written unpacked but can be read packed or unpacked, while the enum pair maps
 * named members to and from field 1 and throws for any other number.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class sanguoSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes all six fields in order; the int and ulong fields are written even when zero, so a
    /// default instance still produces five two-byte pairs plus any non-null strActionType.
    /// </summary>
    private static void Write(global::sanguoprotocol.GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult obj, global::ProtoBuf.ProtoWriter dest){
        // Only the exact type is accepted: an instance of any subclass is rejected through
        // ThrowUnexpectedSubtype rather than being written with just these six fields.
        if(obj.GetType()!=typeof(global::sanguoprotocol.GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult), obj.GetType());

            int nTmp1 = obj.nServerID;
            // The header for field 1 with Variant wire type is the single tag byte (1<<3)|0 =
            // 0x08, so nServerID = 300 is written as 08 AC 02.
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // Int32 goes out as a plain varint without zigzag, so under standard protobuf int32
            // encoding a negative value is sign-extended and takes ten bytes after the header.
            ProtoWriter.WriteInt32(nTmp1, dest);
            
        {
            string strTmp2 = obj.strActionType;
            // A null string is left out entirely, with no header, so the reader leaves
            // strActionType as whatever the target object already holds.
            if(strTmp2 != null)
            {
                // Field 2 with String wire type gives tag byte (2<<3)|2 = 0x12, followed by the
                // UTF-8 byte length and the bytes.
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(strTmp2, dest);
            }
        }
            int nTmp3 = obj.nUseDiamond;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(nTmp3, dest);
            int nTmp4 = obj.nGotDiamond;
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(nTmp4, dest);
            int nTmp5 = obj.nRemainDiamond;
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(nTmp5, dest);
        // nTime is an unsigned 64-bit value written with WriteUInt64, so values above the signed
        // range are encoded directly with no sign handling; its header byte is (6<<3)|0 = 0x30.
        ulong nTmp6 = obj.nTime;
        ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt64(nTmp6, dest);
        
    }
    /// <summary>
    /// obj may be null or an existing instance; fields read from source overwrite or extend that
    /// instance, and the same reference is returned.
    /// </summary>
    private static global::sanguoprotocol.GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult Read(global::sanguoprotocol.GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult obj, global::ProtoBuf.ProtoReader source){
        int num;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop; any positive value is the field number of the next entry.
        while ((num = source.ReadFieldHeader()) > 0){
            switch(num){
                case 1:{
                    // Every case repeats this lazy creation so that whichever field arrives first
                    // builds the instance; NoteObject registers it with the reader before any of
                    // its fields are set.
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                // If field 1 appears more than once, each read overwrites the previous one, so the
                // last value in the stream wins.
                obj.nServerID = source.ReadInt32();
                    
                    break;
                }
                case 2:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                    {
                      // tmpTarget holds the same reference as obj; the string is assigned only
                      // when ReadString gives a non-null result, so a null result leaves the
                      // earlier value in place.
                      var tmpTarget = obj;
                      var tmp = source.ReadString();
                      
                        if(tmp != null)
                        {
                            tmpTarget.strActionType = tmp;
                        }
                    }
                    
                    break;
                }
                case 3:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                // nUseDiamond, nGotDiamond and nRemainDiamond in the next cases follow the same
                // rule as nServerID: a plain int32 read with the last occurrence winning.
                obj.nUseDiamond = source.ReadInt32();
                    
                    break;
                }
                case 4:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                obj.nGotDiamond = source.ReadInt32();
                    
                    break;
                }
                case 5:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                obj.nRemainDiamond = source.ReadInt32();
                    
                    break;
                }
                case 6:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                // Read with ReadUInt64 to match the unsigned write, so a value written as 2^63
                // comes back as 2^63 rather than as a negative number.
                obj.nTime = source.ReadUInt64();
                    
                    break;
                }
                // Any other field number, for example 7, still creates the instance and then
                // SkipField consumes the value according to its wire type, which keeps the reader
                // aligned on the next header.
                default:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        // Reached when the stream held no fields at all: a caller that passed null still gets a
        // new default instance, never null.
        if(obj == null)
        {
            obj = new global::sanguoprotocol.GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            
        }
        return obj;
    }
    /// <summary>
    /// Writes the enum as field 1 of its own small message, holding the underlying int32 of the
    /// matched member.
    /// </summary>
    private static void Write(global::sanguoprotocol.EPlayerAssetType obj, global::ProtoBuf.ProtoWriter dest){
        // The header is written before the value is matched, so an unmatched value throws after
        // the header is already in dest.
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // Each named member is compared in turn; the first match writes its numeric value and
        // returns, so only the eleven listed members can be written.
        if(obj==global::sanguoprotocol.EPlayerAssetType.UNKNOW) {
            ProtoWriter.WriteInt32((int)global::sanguoprotocol.EPlayerAssetType.UNKNOW, dest);
            return;
        }
        if(obj==global::sanguoprotocol.EPlayerAssetType.Diamond) {
            ProtoWriter.WriteInt32((int)global::sanguoprotocol.EPlayerAssetType.Diamond, dest);
            return;
        }
        if(obj==global::sanguoprotocol.EPlayerAssetType.Money) {
            ProtoWriter.WriteInt32((int)global::sanguoprotocol.EPlayerAssetType.Money, dest);
            return;
        }
        if(obj==global::sanguoprotocol.EPlayerAssetType.BindDiamond) {
            ProtoWriter.WriteInt32((int)global::sanguoprotocol.EPlayerAssetType.BindDiamond, dest);
            return;
        }
        if(obj==global::sanguoprotocol.EPlayerAssetType.Honor) {
            ProtoWriter.WriteInt32((int)global::sanguoprotocol.EPlayerAssetType.Honor, dest);
            return;
        }
        if(obj==global::sanguoprotocol.EPlayerAssetType.Experience) {
            ProtoWriter.WriteInt32((int)global::sanguoprotocol.EPlayerAssetType.Experience, dest);
            return;
        }
        if(obj==global::sanguoprotocol.EPlayerAssetType.CityBuildStatistics) {
            ProtoWriter.WriteInt32((int)global::sanguoprotocol.EPlayerAssetType.CityBuildStatistics, dest);
            return;
        }
        if(obj==global::sanguoprotocol.EPlayerAssetType.KillWarriors) {
            ProtoWriter.WriteInt32((int)global::sanguoprotocol.EPlayerAssetType.KillWarriors, dest);
            return;
        }
        if(obj==global::sanguoprotocol.EPlayerAssetType.Lv) {
            ProtoWriter.WriteInt32((int)global::sanguoprotocol.EPlayerAssetType.Lv, dest);
            return;
        }
        if(obj==global::sanguoprotocol.EPlayerAssetType.HeadPortrait) {
            ProtoWriter.WriteInt32((int)global::sanguoprotocol.EPlayerAssetType.HeadPortrait, dest);
            return;
        }
        if(obj==global::sanguoprotocol.EPlayerAssetType.Name) {
            ProtoWriter.WriteInt32((int)global::sanguoprotocol.EPlayerAssetType.Name, dest);
            return;
        }
        // Any value that matched none of the eleven members, such as an integer cast to the enum,
        // ends here and throws instead of being written as a raw number.
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
    }
    
    /// <summary>
    /// Returns the obj passed in unchanged when the stream has no field 1; when field 1 appears
    /// several times, the last recognised value is the one returned.
    /// </summary>
    private static global::sanguoprotocol.EPlayerAssetType Read(global::sanguoprotocol.EPlayerAssetType obj, global::ProtoBuf.ProtoReader source){
        int num;
        while ((num = source.ReadFieldHeader()) > 0){
            switch(num){
                case 1:{
                        // The raw number is read first and then matched against the same eleven
                        // members that Write accepts.
                        int tmp = source.ReadInt32();
                            if(tmp==(int)global::sanguoprotocol.EPlayerAssetType.UNKNOW) {
                                obj = global::sanguoprotocol.EPlayerAssetType.UNKNOW;
                                // This break leaves the switch, not the while loop, so after a
                                // match reading continues with the next field header.
                                break;
                            }
                            if(tmp==(int)global::sanguoprotocol.EPlayerAssetType.Diamond) {
                                obj = global::sanguoprotocol.EPlayerAssetType.Diamond;
                                break;
                            }
                            if(tmp==(int)global::sanguoprotocol.EPlayerAssetType.Money) {
                                obj = global::sanguoprotocol.EPlayerAssetType.Money;
                                break;
                            }
                            if(tmp==(int)global::sanguoprotocol.EPlayerAssetType.BindDiamond) {
                                obj = global::sanguoprotocol.EPlayerAssetType.BindDiamond;
                                break;
                            }
                            if(tmp==(int)global::sanguoprotocol.EPlayerAssetType.Honor) {
                                obj = global::sanguoprotocol.EPlayerAssetType.Honor;
                                break;
                            }
                            if(tmp==(int)global::sanguoprotocol.EPlayerAssetType.Experience) {
                                obj = global::sanguoprotocol.EPlayerAssetType.Experience;
                                break;
                            }
                            if(tmp==(int)global::sanguoprotocol.EPlayerAssetType.CityBuildStatistics) {
                                obj = global::sanguoprotocol.EPlayerAssetType.CityBuildStatistics;
                                break;
                            }
                            if(tmp==(int)global::sanguoprotocol.EPlayerAssetType.KillWarriors) {
                                obj = global::sanguoprotocol.EPlayerAssetType.KillWarriors;
                                break;
                            }
                            if(tmp==(int)global::sanguoprotocol.EPlayerAssetType.Lv) {
                                obj = global::sanguoprotocol.EPlayerAssetType.Lv;
                                break;
                            }
                            if(tmp==(int)global::sanguoprotocol.EPlayerAssetType.HeadPortrait) {
                                obj = global::sanguoprotocol.EPlayerAssetType.HeadPortrait;
                                break;
                            }
                            if(tmp==(int)global::sanguoprotocol.EPlayerAssetType.Name) {
                                obj = global::sanguoprotocol.EPlayerAssetType.Name;
                                break;
                            }
                            // A number that names none of the members throws through the reader
                            // instead of being stored in obj.
                            source.ThrowEnumException(typeof(global::sanguoprotocol.EPlayerAssetType), tmp);
                    
                        break;
                    
                }
                default:{
                    // Unknown field numbers inside the enum message are skipped, and obj keeps its
                    // current value.
                    source.SkipField();
                    break;
                }
            }
        }
        return obj;
    }
    /// <summary>
    /// Writes the player id and then one entry per element of kAssetTypeList.
    /// </summary>
    private static void Write(global::sanguoprotocol.GMPlayerAssetQuery obj, global::ProtoBuf.ProtoWriter dest){
        if(obj.GetType()!=typeof(global::sanguoprotocol.GMPlayerAssetQuery)) TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMPlayerAssetQuery), obj.GetType());

            int nTmp1 = obj.nPlayerID;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(nTmp1, dest);
        
        {
            // A null list and an empty list both produce no field 2, so a reader cannot tell them
            // apart and leaves its own list as it was.
            System.Collections.Generic.List<int> tmpList2 = obj.kAssetTypeList;
            if (tmpList2 != null)
            {
              for(int i = 0; i < tmpList2.Count; i++)
              {
                int instance = tmpList2[i];
                
                    // Elements are written unpacked, each with its own header: the list [3, 5]
                    // becomes 10 03 10 05.
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(instance, dest);
              }
            }
        }
    }
    
    /// <summary>
    /// obj may be null or an existing instance to merge into; field 2 entries are appended to any
    /// list it already holds.
    /// </summary>
    private static global::sanguoprotocol.GMPlayerAssetQuery Read(global::sanguoprotocol.GMPlayerAssetQuery obj, global::ProtoBuf.ProtoReader source){
        int num;
        while ((num = source.ReadFieldHeader()) > 0){
            switch(num){
                case 1:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlayerAssetQuery();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                obj.nPlayerID = source.ReadInt32();
                    
                    break;
                }
                case 2:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlayerAssetQuery();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                    {
                      var tmpTarget = obj;
                      // The existing list is reused, so merging into an object that already holds
                      // [1] and reading [2, 4] leaves [1, 2, 4] rather than replacing it.
                      var tmpList2 = tmpTarget.kAssetTypeList;
                      var tmpOld2 = tmpList2;
                      
                      if(tmpList2 == null)
                      {
                        tmpList2 = new System.Collections.Generic.List<int>();
                      }
                      // Any wire type other than String is treated as an unpacked element, while
                      // the String wire type means a packed block of varints.
                      if (source.WireType != global::ProtoBuf.WireType.String)
                      {
                              int fieldNumber = source.FieldNumber;
                              // TryReadFieldHeader consumes the next header only if it has the
                              // same field number, so a run like 10 03 10 05 is read in one pass;
                              // entries separated by other fields come back through case 2 and
                              // append again.
                              do
                              {
                                tmpList2.Add(source.ReadInt32());
                              }
                              while (source.TryReadFieldHeader(fieldNumber));
                      }
                      else
                      {
                        // Packed form: 12 02 03 05 opens a two-byte sub-item, HasSubValue stays
                        // true until those two bytes are used, giving the values 3 and 5.
                        SubItemToken tmpToken = ProtoReader.StartSubItem(source);
                          while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            tmpList2.Add(source.ReadInt32());
                        ProtoReader.EndSubItem(tmpToken, source);
                      }
                      
                      // tmpOld2 == tmpList2 means the existing list was filled in place and
                      // nothing needs assigning; otherwise the newly created list is stored on the
                      // object.
                      System.Collections.Generic.List<int> tmp = tmpOld2 == tmpList2 ? null : tmpList2;
                      
                        if(tmp != null)
                        {
                            tmpTarget.kAssetTypeList = tmp;
                        }
                    }
                    
                    break;
                }
                default:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlayerAssetQuery();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if(obj == null)
        {
            obj = new global::sanguoprotocol.GMPlayerAssetQuery();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            
        }
        return obj;
    }
    /// <summary>
    /// Writes the player id and then each asset as a nested length-delimited record under field 2.
    /// </summary>
    private static void Write(global::sanguoprotocol.GMPlayerAssetQueryResult obj, global::ProtoBuf.ProtoWriter dest){
        if(obj.GetType()!=typeof(global::sanguoprotocol.GMPlayerAssetQueryResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMPlayerAssetQueryResult), obj.GetType());

            int nTmp1 = obj.nPlayerID;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(nTmp1, dest);
        
        {
            // A null kPlayerAssetList writes nothing for field 2, the same as an empty list.
            System.Collections.Generic.List<global::sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset> tmpList2 = obj.kPlayerAssetList;
            if (tmpList2 != null)
            {
              for(int i = 0; i < tmpList2.Count; i++)
              {
                global::sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset instance = tmpList2[i];
                
                    // Each element gets its own header with String wire type, tag byte 0x12,
                    // because a nested message is length-delimited.
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    // The token from StartSubItem must go to the matching EndSubItem, which closes
                    // this element's length-delimited record before the next element begins.
                    SubItemToken tmpToken = ProtoWriter.StartSubItem(instance, dest);
                        // Overload resolution on the element type selects the GMOnePlayerAsset
                        // Write defined below, which writes that record's own fields 1 to 3.
                        Write(instance, dest);
                    ProtoWriter.EndSubItem(tmpToken, dest);
              }
            }
        }
    }
    
    /// <summary>
    /// obj may be null or an existing instance; field 2 records are added to any asset list it
    /// already holds.
    /// </summary>
    private static global::sanguoprotocol.GMPlayerAssetQueryResult Read(global::sanguoprotocol.GMPlayerAssetQueryResult obj, global::ProtoBuf.ProtoReader source){
        int num;
        while ((num = source.ReadFieldHeader()) > 0){
            switch(num){
                case 1:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlayerAssetQueryResult();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                obj.nPlayerID = source.ReadInt32();
                    
                    break;
                }
                case 2:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlayerAssetQueryResult();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                    {
                      var tmpTarget = obj;
                      var tmpList2 = tmpTarget.kPlayerAssetList;
                      var tmpOld2 = tmpList2;
                      
                      if(tmpList2 == null)
                      {
                        tmpList2 = new System.Collections.Generic.List<global::sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset>();
                      }
                      
                      {
                        // Only the unpacked form is handled here, since protobuf packing applies
                        // only to scalar numeric fields and never to nested messages.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                          var tmpList3 = tmpList2;
                          var tmpToken = ProtoReader.StartSubItem(source);
                          // Passing null makes each element a new instance; the nested Read stops
                          // when ReadFieldHeader reports the end of this sub-item.
                          var tmp2 = Read((global::sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset)null, source);
                          // Closing the sub-item hands reading back to the outer message so that
                          // TryReadFieldHeader sees the next outer header.
                          ProtoReader.EndSubItem(tmpToken, source);
                          
                          tmpList3.Add(tmp2);
                        } while (source.TryReadFieldHeader(fieldNumber));
                      }
                      
                      // As with the int lists, the list is assigned only if it was created here; a
                      // list that existed before was already filled in place.
                      System.Collections.Generic.List<global::sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset> tmp = tmpOld2 == tmpList2 ? null : tmpList2;
                      
                        if(tmp != null)
                        {
                            tmpTarget.kPlayerAssetList = tmp;
                        }
                    }
                    
                    break;
                }
                default:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlayerAssetQueryResult();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if(obj == null)
        {
            obj = new global::sanguoprotocol.GMPlayerAssetQueryResult();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            
        }
        return obj;
    }
    /// <summary>
    /// Writes one asset record: its type number, its numeric value and an optional string value.
    /// </summary>
    private static void Write(global::sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset obj, global::ProtoBuf.ProtoWriter dest){
        if(obj.GetType()!=typeof(global::sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset)) TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset), obj.GetType());

            // ePlayerAssetType is an int here and is written as a plain int32, not through the
            // EPlayerAssetType Write above, so no check against the named members happens on this
            // path.
            int nTmp1 = obj.ePlayerAssetType;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(nTmp1, dest);
            int nTmp2 = obj.nValue;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(nTmp2, dest);
        
        {
            string strTmp3 = obj.strValue;
            // strValue is written only when it is non-null; nValue is always written, even when it
            // is zero.
            if(strTmp3 != null)
            {
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(strTmp3, dest);
            }
        }
    }
    /// <summary>
    /// Reads one asset record; it is called with null for each element of the result list, so it
    /// normally builds a new instance.
    /// </summary>
    private static global::sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset Read(global::sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset obj, global::ProtoBuf.ProtoReader source){
        int num;
        while ((num = source.ReadFieldHeader()) > 0){
            switch(num){
                case 1:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                // Read back as a raw int32 with no enum matching, so any number is accepted,
                // including ones the enum Read would reject.
                obj.ePlayerAssetType = source.ReadInt32();
                    
                    break;
                }
                case 2:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                obj.nValue = source.ReadInt32();
                    
                    break;
                }
                case 3:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                    {
                      var tmpTarget = obj;
                      var tmp = source.ReadString();
                      
                        // A null result from ReadString leaves strValue as it was.
                        if(tmp != null)
                        {
                            tmpTarget.strValue = tmp;
                        }
                    }
                    
                    break;
                }
                default:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if(obj == null)
        {
            obj = new global::sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            
        }
        return obj;
    }
    /// <summary>
    /// The message has only the optional account id, so a null strAccountID produces a message with
    /// no bytes at all.
    /// </summary>
    private static void Write(global::sanguoprotocol.GMPlatformAccountQuery obj, global::ProtoBuf.ProtoWriter dest){
        if(obj.GetType()!=typeof(global::sanguoprotocol.GMPlatformAccountQuery)) TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMPlatformAccountQuery), obj.GetType());

        
        {
            string strTmp1 = obj.strAccountID;
            if(strTmp1 != null)
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(strTmp1, dest);
            }
        }
    }
    /// <summary>
    /// Reads the single string field; an empty stream still yields a new instance when obj is null.
    /// </summary>
    private static global::sanguoprotocol.GMPlatformAccountQuery Read(global::sanguoprotocol.GMPlatformAccountQuery obj, global::ProtoBuf.ProtoReader source){
        int num;
        while ((num = source.ReadFieldHeader()) > 0){
            switch(num){
                case 1:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlatformAccountQuery();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                    {
                      var tmpTarget = obj;
                      var tmp = source.ReadString();
                      
                        if(tmp != null)
                        {
                            tmpTarget.strAccountID = tmp;
                        }
                    }
                    
                    break;
                }
                default:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlatformAccountQuery();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if(obj == null)
        {
            obj = new global::sanguoprotocol.GMPlatformAccountQuery();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            
        }
        return obj;
    }
    /// <summary>
    /// Writes the account id, if non-null, and then the server player list as unpacked int32
    /// entries under field 2.
    /// </summary>
    private static void Write(global::sanguoprotocol.GMPlatformAccountQueryResult obj, global::ProtoBuf.ProtoWriter dest){
        if(obj.GetType()!=typeof(global::sanguoprotocol.GMPlatformAccountQueryResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMPlatformAccountQueryResult), obj.GetType());

        
        {
            string strTmp1 = obj.strAccountID;
            if(strTmp1 != null)
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(strTmp1, dest);
            }
        }
        
        {
            // As with kAssetTypeList, a null or empty kServerPlayerList writes nothing, and each
            // element gets its own 0x10 header.
            System.Collections.Generic.List<int> tmpList2 = obj.kServerPlayerList;
            if (tmpList2 != null)
            {
              for(int i = 0; i < tmpList2.Count; i++)
              {
                int instance = tmpList2[i];
                
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(instance, dest);
              }
            }
        }
    }
    
    /// <summary>
    /// obj may be null or an existing instance; incoming field 2 values are appended to its
    /// kServerPlayerList.
    /// </summary>
    private static global::sanguoprotocol.GMPlatformAccountQueryResult Read(global::sanguoprotocol.GMPlatformAccountQueryResult obj, global::ProtoBuf.ProtoReader source){
        int num;
        while ((num = source.ReadFieldHeader()) > 0){
            switch(num){
                case 1:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlatformAccountQueryResult();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                    {
                      var tmpTarget = obj;
                      var tmp = source.ReadString();
                      
                        if(tmp != null)
                        {
                            tmpTarget.strAccountID = tmp;
                        }
                    }
                    
                    break;
                }
                case 2:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlatformAccountQueryResult();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                    {
                      var tmpTarget = obj;
                      var tmpList2 = tmpTarget.kServerPlayerList;
                      var tmpOld2 = tmpList2;
                      
                      if(tmpList2 == null)
                      {
                        tmpList2 = new System.Collections.Generic.List<int>();
                      }
                      // The same packed and unpacked handling as in GMPlayerAssetQuery: the String
                      // wire type means a length-delimited block of varints, and anything else is
                      // one value per header.
                      if (source.WireType != global::ProtoBuf.WireType.String)
                      {
                              int fieldNumber = source.FieldNumber;
                              do
                              {
                                tmpList2.Add(source.ReadInt32());
                              }
                              while (source.TryReadFieldHeader(fieldNumber));
                      }
                      else
                      {
                        SubItemToken tmpToken = ProtoReader.StartSubItem(source);
                          while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            tmpList2.Add(source.ReadInt32());
                        ProtoReader.EndSubItem(tmpToken, source);
                      }
                      
                      // The list is assigned only when it was created here, because an existing
                      // list was already filled in place.
                      System.Collections.Generic.List<int> tmp = tmpOld2 == tmpList2 ? null : tmpList2;
                      
                        if(tmp != null)
                        {
                            tmpTarget.kServerPlayerList = tmp;
                        }
                    }
                    
                    break;
                }
                default:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.GMPlatformAccountQueryResult();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if(obj == null)
        {
            obj = new global::sanguoprotocol.GMPlatformAccountQueryResult();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            
        }
        return obj;
    }
    /// <summary>
    /// Writes a rank, an optional name and a kill count; the two ints are always written, even when
    /// zero.
    /// </summary>
    private static void Write(global::sanguoprotocol.SCYellowBattlePlayerRecord obj, global::ProtoBuf.ProtoWriter dest){
        if(obj.GetType()!=typeof(global::sanguoprotocol.SCYellowBattlePlayerRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCYellowBattlePlayerRecord), obj.GetType());

            int nTmp1 = obj.nRank;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(nTmp1, dest);
        
        {
            // sName is skipped when null, so the reader keeps whatever name its target already
            // has.
            string sTmp2 = obj.sName;
            if(sTmp2 != null)
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(sTmp2, dest);
            }
        }
            int nTmp3 = obj.nKilledWarriors;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(nTmp3, dest);
    }
    /// <summary>
    /// Reads the three record fields into obj, creating it on the first field; a repeated field
    /// number overwrites the earlier value.
    /// </summary>
    private static global::sanguoprotocol.SCYellowBattlePlayerRecord Read(global::sanguoprotocol.SCYellowBattlePlayerRecord obj, global::ProtoBuf.ProtoReader source){
        int num;
        while ((num = source.ReadFieldHeader()) > 0){
            switch(num){
                case 1:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.SCYellowBattlePlayerRecord();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                obj.nRank = source.ReadInt32();
                    
                    break;
                }
                case 2:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.SCYellowBattlePlayerRecord();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                    {
                      var tmpTarget = obj;
                      var tmp = source.ReadString();
                      
                        if(tmp != null)
                        {
                            tmpTarget.sName = tmp;
                        }
                    }
                    
                    break;
                }
                case 3:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.SCYellowBattlePlayerRecord();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                // A plain int32 read; as with nRank, a negative value written with the ten-byte
                // form reads back as the same negative number.
                obj.nKilledWarriors = source.ReadInt32();
                    
                    break;
                }
                default:{
                    if(obj == null)
                    {
                      obj = new global::sanguoprotocol.SCYellowBattlePlayerRecord();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        // An empty record still yields a new default instance when obj was null, so callers never
        // get null back.
        if(obj == null)
        {
            obj = new global::sanguoprotocol.SCYellowBattlePlayerRecord();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            
        }
        return obj;
    }
}
