public sealed partial class sanguoSerializer : global::ProtoBuf.Meta.TypeModel {
private static void Write(global::sanguoprotocol.ArenaBattleInfo obj, global::ProtoBuf.ProtoWriter writer) {
// Only the exact ArenaBattleInfo type is accepted. A subclass instance throws here rather than
// being written without its extra fields.
if ((object)((global::sanguoprotocol.ArenaBattleInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.ArenaBattleInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ArenaBattleInfo), ((global::sanguoprotocol.ArenaBattleInfo)obj).GetType());
// Int fields are always written, even when zero, so every message carries fields 1 to 4 and 9. On
// the wire, iType = 3 becomes header byte 0x08 ((1 << 3) | 0) followed by 0x03. A negative value
// is sign-extended and takes 10 bytes.
int num = (int)((global::sanguoprotocol.ArenaBattleInfo)obj).iType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num, writer);
int num2 = (int)((global::sanguoprotocol.ArenaBattleInfo)obj).iParam;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num2, writer);
int num3 = (int)((global::sanguoprotocol.ArenaBattleInfo)obj).iZhanli;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num3, writer);
int num4 = (int)((global::sanguoprotocol.ArenaBattleInfo)obj).iArenaLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num4, writer);
string text = ((global::sanguoprotocol.ArenaBattleInfo)obj).strName;
// A null strName is omitted entirely, while an empty string is still written with length 0. A
// reader therefore cannot tell null from "never set", but it can see an empty name.
if(text != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)text, writer);
}
// Each card id gets its own header, so a list of 3 ids writes three field-6 entries. A null list
// and an empty list both produce no bytes and read back the same way.
System.Collections.Generic.List<int> list = ((global::sanguoprotocol.ArenaBattleInfo)obj).iCardID;
if(list != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator0 = list.GetEnumerator();
try
{
while(enumerator0.MoveNext())
{
int num5 = (int)enumerator0.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num5, writer);
}
}
finally
{
// The struct enumerator is disposed in finally so that an exception from the writer mid-list still
// releases it.
enumerator0.Dispose();
}
}
// iCardAdvLevel is written as a separate list from iCardID. Nothing here keeps the two the same
// length, so any pairing by index relies on the sender keeping them aligned.
System.Collections.Generic.List<int> list2 = ((global::sanguoprotocol.ArenaBattleInfo)obj).iCardAdvLevel;
if(list2 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator1 = list2.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
int num6 = (int)enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num6, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
// Each troop entry is a length-delimited sub-message under field 8. Its header byte is (8 << 3) |
// 2 = 0x42.
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list3 = ((global::sanguoprotocol.ArenaBattleInfo)obj).kTroopInfo;
if(list3 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list4 = list3;
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>.Enumerator e = list4.GetEnumerator();
try
{
while(e.MoveNext())
{
global::sanguoprotocol.SCDataCards.OneCard item = e.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
// StartSubItem and EndSubItem must bracket exactly one nested Write. EndSubItem fills in the
// length prefix, so any mismatched pairing corrupts every following field.
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
Write((global::sanguoprotocol.SCDataCards.OneCard)item, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
}
}
finally
{
e.Dispose();
}
}
// Field 9 is written after the repeated fields. Field order does not matter to the reader, which
// dispatches on number alone.
int num7 = (int)((global::sanguoprotocol.ArenaBattleInfo)obj).iCurrentIndex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num7, writer);
}
/// <summary>
/// This is the decoder matching the Write above. It takes either null or an existing instance to
/// merge into, and returns the filled object.
/// </summary>
private static global::sanguoprotocol.ArenaBattleInfo Read(global::sanguoprotocol.ArenaBattleInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which ends the
// loop.
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
// The instance is created lazily on the first field and registered with NoteObject before any
// member is set, so the reader's object tracking sees it. When a caller passes an existing obj,
// fields are merged into it instead.
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfo()), reader);  }
((global::sanguoprotocol.ArenaBattleInfo)obj).iType = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfo()), reader);  }
((global::sanguoprotocol.ArenaBattleInfo)obj).iParam = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfo()), reader);  }
((global::sanguoprotocol.ArenaBattleInfo)obj).iZhanli = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfo()), reader);  }
((global::sanguoprotocol.ArenaBattleInfo)obj).iArenaLevel = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfo()), reader);  }
// A null string leaves any existing strName untouched. An absent field 5 likewise keeps whatever
// value the object already held.
string text = reader.ReadString();
if(text != null) {
((global::sanguoprotocol.ArenaBattleInfo)obj).strName = (string)text;
}
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfo()), reader);  }
System.Collections.Generic.List<int> iCardID = ((global::sanguoprotocol.ArenaBattleInfo)obj).iCardID;
// Elements are appended to the list already on the object, so reading into a populated instance
// adds to it and does not replace it. A new list is made only when the member is null.
System.Collections.Generic.List<int> list = (System.Collections.Generic.List<int>)(object)iCardID ?? new System.Collections.Generic.List<int>();
// Repeated ints are accepted in both encodings. The unpacked form has one varint per header, while
// the packed form is a single length-delimited block. The writer above always emits the unpacked
// form.
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber = reader.FieldNumber;
do
{
list.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber));
}
else
{
global::ProtoBuf.SubItemToken packedToken = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken, (global::ProtoBuf.ProtoReader)reader);
}
// When the existing list was reused it is already attached, so it is not reassigned. Only a newly
// created list is stored back on the object.
System.Collections.Generic.List<int> newList = ((System.Object)iCardID == (System.Object)list)?null:list;
if(newList != null)
{
((global::sanguoprotocol.ArenaBattleInfo)obj).iCardID = (System.Collections.Generic.List<int>)newList;
}
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfo()), reader);  }
System.Collections.Generic.List<int> iCardAdvLevel = ((global::sanguoprotocol.ArenaBattleInfo)obj).iCardAdvLevel;
System.Collections.Generic.List<int> list2 = (System.Collections.Generic.List<int>)(object)iCardAdvLevel ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber2 = reader.FieldNumber;
do
{
list2.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber2));
}
else
{
global::ProtoBuf.SubItemToken packedToken2 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list2.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken2, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList2 = ((System.Object)iCardAdvLevel == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.ArenaBattleInfo)obj).iCardAdvLevel = (System.Collections.Generic.List<int>)newList2;
}
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfo()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> kTroopInfo = ((global::sanguoprotocol.ArenaBattleInfo)obj).kTroopInfo;
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list3 = (System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>)(object)kTroopInfo ?? new System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>();
int fieldNumber3 = reader.FieldNumber;
do
{
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> target = list3;
// StartSubItem limits the nested Read to this element's length prefix. The inner ReadFieldHeader
// loop then stops at the element's end rather than at the end of the message.
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
// Passing null forces a new OneCard for every element, so entries never share or overwrite one
// another.
global::sanguoprotocol.SCDataCards.OneCard card = (global::sanguoprotocol.SCDataCards.OneCard)Read((global::sanguoprotocol.SCDataCards.OneCard)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token, (global::ProtoBuf.ProtoReader)reader);
target.Add((global::sanguoprotocol.SCDataCards.OneCard)card);
}
while(reader.TryReadFieldHeader((int)fieldNumber3));
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> newList3 = ((System.Object)kTroopInfo == (System.Object)list3)?null:list3;
if(newList3 != null)
{
((global::sanguoprotocol.ArenaBattleInfo)obj).kTroopInfo = (System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>)newList3;
}
continue;
}
if(num == 9) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfo()), reader);  }
((global::sanguoprotocol.ArenaBattleInfo)obj).iCurrentIndex = (int)reader.ReadInt32();
continue;
}
// Unknown field numbers are skipped instead of rejected, so a peer that sends newer fields can
// still be read. The object is still created so that a message made only of unknown fields returns
// non-null.
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfo()), reader);  }
reader.SkipField();
}
// This guarantees a non-null result even when the message has no fields at all. An empty payload
// yields a fresh ArenaBattleInfo with every member at its constructor default.
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfo()), reader);  }
return obj;
}
/// <summary>
/// Fields are numbered 1 to 3. These numbers are the wire contract with the server, so renumbering
/// breaks compatibility with peers already deployed.
/// </summary>
private static void Write(global::sanguoprotocol.ArenaTotalRankData obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.ArenaTotalRankData)obj).GetType() != (object)typeof(global::sanguoprotocol.ArenaTotalRankData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ArenaTotalRankData), ((global::sanguoprotocol.ArenaTotalRankData)obj).GetType());
int num = (int)((global::sanguoprotocol.ArenaTotalRankData)obj).iZhanli;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num, writer);
int num2 = (int)((global::sanguoprotocol.ArenaTotalRankData)obj).iTotalValue;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num2, writer);
// As elsewhere, a null name is left out and an empty one is sent.
string text = ((global::sanguoprotocol.ArenaTotalRankData)obj).strName;
if(text != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)text, writer);
}
}
/// <summary>
/// This is the decoder for ArenaTotalRankData. The same lazy-create and merge rules apply as for
/// ArenaBattleInfo.
/// </summary>
private static global::sanguoprotocol.ArenaTotalRankData Read(global::sanguoprotocol.ArenaTotalRankData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaTotalRankData()), reader);  }
((global::sanguoprotocol.ArenaTotalRankData)obj).iZhanli = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaTotalRankData()), reader);  }
((global::sanguoprotocol.ArenaTotalRankData)obj).iTotalValue = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaTotalRankData()), reader);  }
// A null read leaves any previously set strName in place.
string text = reader.ReadString();
if(text != null) {
((global::sanguoprotocol.ArenaTotalRankData)obj).strName = (string)text;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaTotalRankData()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaTotalRankData()), reader);  }
return obj;
}
/// <summary>
/// The ranking list goes under field 1 as sub-messages, and iMyRank is always written under field
/// 2, even when zero.
/// </summary>
private static void Write(global::sanguoprotocol.ArenaTotalRank obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.ArenaTotalRank)obj).GetType() != (object)typeof(global::sanguoprotocol.ArenaTotalRank)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ArenaTotalRank), ((global::sanguoprotocol.ArenaTotalRank)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.ArenaTotalRankData> list = ((global::sanguoprotocol.ArenaTotalRank)obj).kTotalRank;
if(list != null)
{
System.Collections.Generic.List<global::sanguoprotocol.ArenaTotalRankData> list2 = list;
System.Collections.Generic.List<global::sanguoprotocol.ArenaTotalRankData>.Enumerator e = list2.GetEnumerator();
try
{
while(e.MoveNext())
{
global::sanguoprotocol.ArenaTotalRankData item = e.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
Write((global::sanguoprotocol.ArenaTotalRankData)item, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
}
}
finally
{
e.Dispose();
}
}
int num = (int)((global::sanguoprotocol.ArenaTotalRank)obj).iMyRank;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num, writer);
}
/// <summary>
/// This is the decoder for ArenaTotalRank. Rank entries accumulate across repeated field-1
/// occurrences.
/// </summary>
private static global::sanguoprotocol.ArenaTotalRank Read(global::sanguoprotocol.ArenaTotalRank obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaTotalRank()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.ArenaTotalRankData> kTotalRank = ((global::sanguoprotocol.ArenaTotalRank)obj).kTotalRank;
// Reading into an existing ArenaTotalRank appends new entries after the ones already in
// kTotalRank.
System.Collections.Generic.List<global::sanguoprotocol.ArenaTotalRankData> list = (System.Collections.Generic.List<global::sanguoprotocol.ArenaTotalRankData>)(object)kTotalRank ?? new System.Collections.Generic.List<global::sanguoprotocol.ArenaTotalRankData>();
int fieldNumber = reader.FieldNumber;
do
{
System.Collections.Generic.List<global::sanguoprotocol.ArenaTotalRankData> target = list;
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
// A fresh ArenaTotalRankData is built for each entry and bounded by its sub-item length.
global::sanguoprotocol.ArenaTotalRankData item = (global::sanguoprotocol.ArenaTotalRankData)Read((global::sanguoprotocol.ArenaTotalRankData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token, (global::ProtoBuf.ProtoReader)reader);
target.Add((global::sanguoprotocol.ArenaTotalRankData)item);
}
while(reader.TryReadFieldHeader((int)fieldNumber));
// A reused list is already attached to the object, so only a newly created one is assigned.
System.Collections.Generic.List<global::sanguoprotocol.ArenaTotalRankData> newList = ((System.Object)kTotalRank == (System.Object)list)?null:list;
if(newList != null)
{
((global::sanguoprotocol.ArenaTotalRank)obj).kTotalRank = (System.Collections.Generic.List<global::sanguoprotocol.ArenaTotalRankData>)newList;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaTotalRank()), reader);  }
((global::sanguoprotocol.ArenaTotalRank)obj).iMyRank = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaTotalRank()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaTotalRank()), reader);  }
return obj;
}
/// <summary>
/// All ten int fields are emitted unconditionally, so each record costs at least 20 bytes before
/// the name: one header byte plus at least one value byte per field.
/// </summary>
private static void Write(global::sanguoprotocol.ArenaBattleInfoData obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.ArenaBattleInfoData)obj).GetType() != (object)typeof(global::sanguoprotocol.ArenaBattleInfoData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ArenaBattleInfoData), ((global::sanguoprotocol.ArenaBattleInfoData)obj).GetType());
int num = (int)((global::sanguoprotocol.ArenaBattleInfoData)obj).iID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num, writer);
int num2 = (int)((global::sanguoprotocol.ArenaBattleInfoData)obj).iRankIndex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num2, writer);
int num3 = (int)((global::sanguoprotocol.ArenaBattleInfoData)obj).iPoint;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num3, writer);
int num4 = (int)((global::sanguoprotocol.ArenaBattleInfoData)obj).iTargetPID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num4, writer);
int num5 = (int)((global::sanguoprotocol.ArenaBattleInfoData)obj).iCardSoul;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num5, writer);
int num6 = (int)((global::sanguoprotocol.ArenaBattleInfoData)obj).iTicket;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num6, writer);
int num7 = (int)((global::sanguoprotocol.ArenaBattleInfoData)obj).iStone1;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num7, writer);
int num8 = (int)((global::sanguoprotocol.ArenaBattleInfoData)obj).iStone2;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num8, writer);
int num9 = (int)((global::sanguoprotocol.ArenaBattleInfoData)obj).iStone3;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num9, writer);
int num10 = (int)((global::sanguoprotocol.ArenaBattleInfoData)obj).iStone4;
// At field 10 the header is still a single byte, (10 << 3) | 0 = 0x50. One-byte headers last up to
// field 15.
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num10, writer);
// The name is the only optional field in a record and is written last.
string text = ((global::sanguoprotocol.ArenaBattleInfoData)obj).strName;
if(text != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)text, writer);
}
}
/// <summary>
/// This is the decoder for ArenaBattleInfoData. Ints absent from the stream keep their existing
/// values.
/// </summary>
private static global::sanguoprotocol.ArenaBattleInfoData Read(global::sanguoprotocol.ArenaBattleInfoData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfoData()), reader);  }
((global::sanguoprotocol.ArenaBattleInfoData)obj).iID = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfoData()), reader);  }
((global::sanguoprotocol.ArenaBattleInfoData)obj).iRankIndex = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfoData()), reader);  }
((global::sanguoprotocol.ArenaBattleInfoData)obj).iPoint = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfoData()), reader);  }
((global::sanguoprotocol.ArenaBattleInfoData)obj).iTargetPID = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfoData()), reader);  }
((global::sanguoprotocol.ArenaBattleInfoData)obj).iCardSoul = (int)reader.ReadInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfoData()), reader);  }
((global::sanguoprotocol.ArenaBattleInfoData)obj).iTicket = (int)reader.ReadInt32();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfoData()), reader);  }
((global::sanguoprotocol.ArenaBattleInfoData)obj).iStone1 = (int)reader.ReadInt32();
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfoData()), reader);  }
((global::sanguoprotocol.ArenaBattleInfoData)obj).iStone2 = (int)reader.ReadInt32();
continue;
}
if(num == 9) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfoData()), reader);  }
((global::sanguoprotocol.ArenaBattleInfoData)obj).iStone3 = (int)reader.ReadInt32();
continue;
}
if(num == 10) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfoData()), reader);  }
((global::sanguoprotocol.ArenaBattleInfoData)obj).iStone4 = (int)reader.ReadInt32();
continue;
}
if(num == 11) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfoData()), reader);  }
string text = reader.ReadString();
if(text != null) {
((global::sanguoprotocol.ArenaBattleInfoData)obj).strName = (string)text;
}
continue;
}
// Unrecognised fields are skipped so that records from a newer peer still load.
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfoData()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleInfoData()), reader);  }
return obj;
}
/// <summary>
/// A record list has only field 1. A null or empty kBattleInfo writes nothing, and on read it comes
/// back as an empty message with kBattleInfo unchanged from its default.
/// </summary>
private static void Write(global::sanguoprotocol.ArenaBattleRecordInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.ArenaBattleRecordInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.ArenaBattleRecordInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ArenaBattleRecordInfo), ((global::sanguoprotocol.ArenaBattleRecordInfo)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.ArenaBattleInfoData> list = ((global::sanguoprotocol.ArenaBattleRecordInfo)obj).kBattleInfo;
if(list != null)
{
System.Collections.Generic.List<global::sanguoprotocol.ArenaBattleInfoData> list2 = list;
System.Collections.Generic.List<global::sanguoprotocol.ArenaBattleInfoData>.Enumerator e = list2.GetEnumerator();
try
{
while(e.MoveNext())
{
global::sanguoprotocol.ArenaBattleInfoData item = e.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
Write((global::sanguoprotocol.ArenaBattleInfoData)item, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
}
}
finally
{
e.Dispose();
}
}
}
/// <summary>
/// This is the decoder for ArenaBattleRecordInfo. It only knows field 1 and skips everything else.
/// </summary>
private static global::sanguoprotocol.ArenaBattleRecordInfo Read(global::sanguoprotocol.ArenaBattleRecordInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleRecordInfo()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.ArenaBattleInfoData> kBattleInfo = ((global::sanguoprotocol.ArenaBattleRecordInfo)obj).kBattleInfo;
// Existing entries are kept and new records are appended after them.
System.Collections.Generic.List<global::sanguoprotocol.ArenaBattleInfoData> list = (System.Collections.Generic.List<global::sanguoprotocol.ArenaBattleInfoData>)(object)kBattleInfo ?? new System.Collections.Generic.List<global::sanguoprotocol.ArenaBattleInfoData>();
int fieldNumber = reader.FieldNumber;
do
{
System.Collections.Generic.List<global::sanguoprotocol.ArenaBattleInfoData> target = list;
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
// Each battle record is read into a new instance bounded by its own length prefix.
global::sanguoprotocol.ArenaBattleInfoData item = (global::sanguoprotocol.ArenaBattleInfoData)Read((global::sanguoprotocol.ArenaBattleInfoData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token, (global::ProtoBuf.ProtoReader)reader);
target.Add((global::sanguoprotocol.ArenaBattleInfoData)item);
}
while(reader.TryReadFieldHeader((int)fieldNumber));
System.Collections.Generic.List<global::sanguoprotocol.ArenaBattleInfoData> newList = ((System.Object)kBattleInfo == (System.Object)list)?null:list;
if(newList != null)
{
((global::sanguoprotocol.ArenaBattleRecordInfo)obj).kBattleInfo = (System.Collections.Generic.List<global::sanguoprotocol.ArenaBattleInfoData>)newList;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleRecordInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaBattleRecordInfo()), reader);  }
return obj;
}
/// <summary>
/// String members are omitted when null, while processorCount, supportedRenderTargetCount,
/// systemMemorySize and iChannelType are always sent, even as zero.
/// </summary>
private static void Write(global::sanguoprotocol.ClientInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.ClientInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.ClientInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ClientInfo), ((global::sanguoprotocol.ClientInfo)obj).GetType());
string text = ((global::sanguoprotocol.ClientInfo)obj).deviceUniqueIdentifier;
if(text != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)text, writer);
}
int num = (int)((global::sanguoprotocol.ClientInfo)obj).iChannelType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num, writer);
string text2 = ((global::sanguoprotocol.ClientInfo)obj).deviceModel;
if(text2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)text2, writer);
}
string text3 = ((global::sanguoprotocol.ClientInfo)obj).deviceName;
if(text3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)text3, writer);
}
string text4 = ((global::sanguoprotocol.ClientInfo)obj).operatingSystem;
if(text4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)text4, writer);
}
int num2 = (int)((global::sanguoprotocol.ClientInfo)obj).processorCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num2, writer);
string text5 = ((global::sanguoprotocol.ClientInfo)obj).processorType;
if(text5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)text5, writer);
}
int num3 = (int)((global::sanguoprotocol.ClientInfo)obj).supportedRenderTargetCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num3, writer);
// systemMemorySize is written as a 32-bit varint, so its value must fit in int.
int num4 = (int)((global::sanguoprotocol.ClientInfo)obj).systemMemorySize;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)num4, writer);
string text6 = ((global::sanguoprotocol.ClientInfo)obj).sdkuid;
if(text6 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)text6, writer);
}
string text7 = ((global::sanguoprotocol.ClientInfo)obj).sdkuname;
if(text7 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)text7, writer);
}
string text8 = ((global::sanguoprotocol.ClientInfo)obj).sdkipv4;
if(text8 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)text8, writer);
}
string text9 = ((global::sanguoprotocol.ClientInfo)obj).network;
if(text9 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)text9, writer);
}
// QualityLevel is sent as a string, not as an int. It is the highest field at 14, so its header
// byte is (14 << 3) | 2 = 0x72.
string text10 = ((global::sanguoprotocol.ClientInfo)obj).QualityLevel;
if(text10 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)text10, writer);
}
}
/// <summary>
/// This is the decoder for ClientInfo, matching the Write above field for field.
/// </summary>
private static global::sanguoprotocol.ClientInfo Read(global::sanguoprotocol.ClientInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientInfo()), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
((global::sanguoprotocol.ClientInfo)obj).deviceUniqueIdentifier = (string)text1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientInfo()), reader);  }
((global::sanguoprotocol.ClientInfo)obj).iChannelType = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientInfo()), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
((global::sanguoprotocol.ClientInfo)obj).deviceModel = (string)text3;
}
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientInfo()), reader);  }
string text4 = reader.ReadString();
if(text4 != null) {
((global::sanguoprotocol.ClientInfo)obj).deviceName = (string)text4;
}
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientInfo()), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
((global::sanguoprotocol.ClientInfo)obj).operatingSystem = (string)text5;
}
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientInfo()), reader);  }
((global::sanguoprotocol.ClientInfo)obj).processorCount = (int)reader.ReadInt32();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientInfo()), reader);  }
string text7 = reader.ReadString();
if(text7 != null) {
((global::sanguoprotocol.ClientInfo)obj).processorType = (string)text7;
}
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientInfo()), reader);  }
((global::sanguoprotocol.ClientInfo)obj).supportedRenderTargetCount = (int)reader.ReadInt32();
continue;
}
if(num == 9) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientInfo()), reader);  }
((global::sanguoprotocol.ClientInfo)obj).systemMemorySize = (int)reader.ReadInt32();
continue;
}
if(num == 10) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientInfo()), reader);  }
string text10 = reader.ReadString();
if(text10 != null) {
((global::sanguoprotocol.ClientInfo)obj).sdkuid = (string)text10;
}
continue;
}
if(num == 11) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientInfo()), reader);  }
string text11 = reader.ReadString();
if(text11 != null) {
((global::sanguoprotocol.ClientInfo)obj).sdkuname = (string)text11;
}
continue;
}
if(num == 12) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientInfo()), reader);  }
string text12 = reader.ReadString();
if(text12 != null) {
((global::sanguoprotocol.ClientInfo)obj).sdkipv4 = (string)text12;
}
continue;
}
if(num == 13) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientInfo()), reader);  }
string text13 = reader.ReadString();
if(text13 != null) {
((global::sanguoprotocol.ClientInfo)obj).network = (string)text13;
}
continue;
}
if(num == 14) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientInfo()), reader);  }
string text14 = reader.ReadString();
if(text14 != null) {
((global::sanguoprotocol.ClientInfo)obj).QualityLevel = (string)text14;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientInfo()), reader);  }
return obj;
}
}
