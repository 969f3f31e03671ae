public sealed partial class sanguoSerializer : global::ProtoBuf.Meta.TypeModel {
/// <summary>
/// Writes an ArenaBattleInfo as protobuf fields 1 to 9 in ascending order. The int fields are
/// always written, even when zero. The string and the three lists are written only when they are
/// non-null. For example, with iType = 1 the writer emits header byte 0x08, which is (1 &lt;&lt; 3)
/// | Variant, followed by the varint 0x01.
/// </summary>
private static void Write(global::sanguoprotocol.ArenaBattleInfo obj, global::ProtoBuf.ProtoWriter writer) {
// The check uses exact type equality, so an instance of a derived class throws here instead of
// being written with only the base fields.
if (obj.GetType() != (object)typeof(global::sanguoprotocol.ArenaBattleInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ArenaBattleInfo), obj.GetType());
// Negative ints written through WriteInt32 as Variant are sign-extended to 64 bits, so a value
// such as -1 takes ten bytes on the wire, while small non-negative values take one.
int num = obj.iType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
int num2 = obj.iParam;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
int num3 = obj.iZhanli;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
int num4 = obj.iArenaLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
string text = obj.strName;
// Only null is skipped. An empty string is still written: header byte (5 << 3) | 2 = 0x2A, then a
// zero length, so the reader sets strName to "" and does not leave its previous value.
if(text != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(text, writer);
}
System.Collections.Generic.List<int> list = obj.iCardID;
if(list != null)
{
// The list's struct enumerator is used directly and disposed in the finally block. The list must
// not be modified by another party while it is being written, or MoveNext throws.
System.Collections.Generic.List<int>.Enumerator enumerator0 = list.GetEnumerator();
try
{
while(enumerator0.MoveNext())
{
int num5 = enumerator0.Current;
// Each element gets its own field-6 header, so the list is written unpacked. For example, [10, 20]
// produces two header/varint pairs. An empty list writes nothing, which on the wire looks the same
// as a null list.
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
}
}
finally
{
enumerator0.Dispose();
}
}
System.Collections.Generic.List<int> list2 = obj.iCardAdvLevel;
if(list2 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator1 = list2.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
int num6 = enumerator1.Current;
// Same unpacked layout as iCardID but under field 7. Nothing in the writer ties this list's length
// to iCardID's; any pairing by index is up to the code that fills them.
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num6, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
// Each OneCard is written as a length-delimited nested message under field 8.
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list3 = obj.kTroopInfo;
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
// StartSubItem reserves room for the length prefix of this item. The token must be handed to
// EndSubItem after the nested Write, which fills in the length, so the three calls must stay
// paired and in this order.
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
// Overload resolution picks the OneCard Write overload of this partial class. A null element in
// kTroopInfo would reach that method's GetType check.
Write(item, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
}
}
finally
{
e.Dispose();
}
}
// iCurrentIndex is written after the lists. This order is harmless because Read dispatches on
// field number, not on position.
int num7 = obj.iCurrentIndex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num7, writer);
}
/// <summary>
/// Reads fields until ReadFieldHeader returns 0, which marks the end of the current message or
/// sub-item. obj may be an existing instance to merge into, or null. When it is null, an instance
/// is created lazily on the first field and registered with the reader through NoteObject. Scalar
/// fields overwrite, list fields append, and unknown field numbers are skipped. The method returns
/// a non-null object even when no fields are present.
/// </summary>
private static global::sanguoprotocol.ArenaBattleInfo Read(global::sanguoprotocol.ArenaBattleInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
// This same lazy-create-and-note step is repeated in every branch, so whichever field arrives
// first creates the instance and later branches see it as non-null.
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfo(), reader);  }
// If field 1 appears more than once, each ReadInt32 overwrites the previous value, so the last
// occurrence wins.
obj.iType = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfo(), reader);  }
obj.iParam = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfo(), reader);  }
obj.iZhanli = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfo(), reader);  }
obj.iArenaLevel = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfo(), reader);  }
string text = reader.ReadString();
// A null result leaves any strName already on a merged object untouched. An empty string still
// replaces it.
if(text != null) {
obj.strName = text;
}
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfo(), reader);  }
System.Collections.Generic.List<int> iCardID = obj.iCardID;
// An existing list is reused and appended to rather than replaced. For example, merging a stream
// carrying [2, 3] into an object whose iCardID is [1] yields [1, 2, 3]. A new list is created only
// when the property is null.
System.Collections.Generic.List<int> list = (System.Collections.Generic.List<int>)(object)iCardID ?? new System.Collections.Generic.List<int>();
// Both encodings are accepted. Any wire type other than String is treated as one unpacked value
// per header. String means a packed block: one header and a length, followed by consecutive
// varints, as other protobuf writers may send.
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber = reader.FieldNumber;
do
{
// The first value belongs to the header already consumed by the outer loop, which is why a
// do/while is used: the body must run once before any further header is tried.
list.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber));
}
else
{
global::ProtoBuf.SubItemToken packedToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
// HasSubValue keeps returning true until the length given by StartSubItem is used up. For example,
// a block of length 3 holding the varints 1, 2, 3 adds three entries.
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list.Add(reader.ReadInt32());
// EndSubItem must receive the token from StartSubItem. It checks that the reader ended exactly at
// the block boundary before returning to the outer fields.
global::ProtoBuf.ProtoReader.EndSubItem(packedToken, reader);
}
// The property is assigned only when a fresh list was created. When the existing list was appended
// to, it already holds the new values.
System.Collections.Generic.List<int> newList = (iCardID == list)?null:list;
if(newList != null)
{
obj.iCardID = newList;
}
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfo(), reader);  }
System.Collections.Generic.List<int> iCardAdvLevel = obj.iCardAdvLevel;
// Same merge rule as iCardID: values are appended to any existing iCardAdvLevel list, in both the
// packed and the unpacked form.
System.Collections.Generic.List<int> list2 = (System.Collections.Generic.List<int>)(object)iCardAdvLevel ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber2 = reader.FieldNumber;
do
{
list2.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber2));
}
else
{
global::ProtoBuf.SubItemToken packedToken2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list2.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken2, reader);
}
System.Collections.Generic.List<int> newList2 = (iCardAdvLevel == list2)?null:list2;
if(newList2 != null)
{
obj.iCardAdvLevel = newList2;
}
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfo(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> kTroopInfo = obj.kTroopInfo;
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list3 = (System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>)(object)kTroopInfo ?? new System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>();
// Unlike the int lists, there is no packed branch here. Each OneCard is expected as its own
// length-delimited field-8 entry.
int fieldNumber3 = reader.FieldNumber;
do
{
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> target = list3;
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
// Passing null makes the OneCard reader create a fresh instance for every element, so each list
// entry is a distinct object even when two entries hold equal data.
global::sanguoprotocol.SCDataCards.OneCard card = Read((global::sanguoprotocol.SCDataCards.OneCard)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
// The item is added after EndSubItem, so an item whose sub-message fails to read throws before
// anything is added for it.
target.Add(card);
}
while(reader.TryReadFieldHeader(fieldNumber3));
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> newList3 = (kTroopInfo == list3)?null:list3;
if(newList3 != null)
{
obj.kTroopInfo = newList3;
}
continue;
}
if(num == 9) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfo(), reader);  }
obj.iCurrentIndex = reader.ReadInt32();
continue;
}
// Unknown field numbers still cause the object to be created, then SkipField discards the value
// according to its wire type, so newer senders with extra fields are tolerated.
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfo(), reader);  }
reader.SkipField();
}
// This covers an empty message. For example, a zero-length sub-item yields a new ArenaBattleInfo
// with constructor defaults rather than null.
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfo(), reader);  }
return obj;
}
/// <summary>
/// Writes the three rank-row fields: the two ints always, and the name only when it is non-null. It
/// follows the same exact-type rule as the other writers.
/// </summary>
private static void Write(global::sanguoprotocol.ArenaTotalRankData obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.ArenaTotalRankData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ArenaTotalRankData), obj.GetType());
int num = obj.iZhanli;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
int num2 = obj.iTotalValue;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
string text = obj.strName;
if(text != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(text, writer);
}
}
/// <summary>
/// Same read loop as ArenaBattleInfo, with only scalar fields: repeated fields overwrite earlier
/// ones and unknown fields are skipped.
/// </summary>
private static global::sanguoprotocol.ArenaTotalRankData Read(global::sanguoprotocol.ArenaTotalRankData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaTotalRankData(), reader);  }
obj.iZhanli = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaTotalRankData(), reader);  }
obj.iTotalValue = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaTotalRankData(), reader);  }
string text = reader.ReadString();
// A null read keeps any previously set strName on a merged instance.
if(text != null) {
obj.strName = text;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaTotalRankData(), reader);  }
reader.SkipField();
}
// A row sent with no fields still comes back as a non-null object with constructor defaults.
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaTotalRankData(), reader);  }
return obj;
}
/// <summary>
/// Writes each kTotalRank row as a nested ArenaTotalRankData message under field 1, then iMyRank
/// under field 2. A null or empty list writes no field-1 entries at all.
/// </summary>
private static void Write(global::sanguoprotocol.ArenaTotalRank obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.ArenaTotalRank)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ArenaTotalRank), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.ArenaTotalRankData> list = obj.kTotalRank;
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
// The token pairs with EndSubItem below, which fills in the length prefix of the row just written.
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
// A null entry in kTotalRank reaches the row writer's GetType check.
Write(item, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
}
}
finally
{
e.Dispose();
}
}
int num = obj.iMyRank;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
}
/// <summary>
/// Reads the rank table. Rows are appended to any existing kTotalRank list, and iMyRank is
/// overwritten by the last field-2 value seen.
/// </summary>
private static global::sanguoprotocol.ArenaTotalRank Read(global::sanguoprotocol.ArenaTotalRank obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaTotalRank(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.ArenaTotalRankData> kTotalRank = obj.kTotalRank;
// Merging into an instance that already has rows keeps them and appends the incoming ones after
// them.
System.Collections.Generic.List<global::sanguoprotocol.ArenaTotalRankData> list = (System.Collections.Generic.List<global::sanguoprotocol.ArenaTotalRankData>)(object)kTotalRank ?? new System.Collections.Generic.List<global::sanguoprotocol.ArenaTotalRankData>();
int fieldNumber = reader.FieldNumber;
do
{
System.Collections.Generic.List<global::sanguoprotocol.ArenaTotalRankData> target = list;
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
// Each row is read into a new ArenaTotalRankData, bounded by its own StartSubItem/EndSubItem pair.
global::sanguoprotocol.ArenaTotalRankData item = Read((global::sanguoprotocol.ArenaTotalRankData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
target.Add(item);
}
while(reader.TryReadFieldHeader(fieldNumber));
// Assigned only if a new list was created. A reused list already holds the rows.
System.Collections.Generic.List<global::sanguoprotocol.ArenaTotalRankData> newList = (kTotalRank == list)?null:list;
if(newList != null)
{
obj.kTotalRank = newList;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaTotalRank(), reader);  }
obj.iMyRank = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaTotalRank(), reader);  }
reader.SkipField();
}
// With no fields present, the returned ArenaTotalRank keeps whatever kTotalRank the constructor
// sets.
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaTotalRank(), reader);  }
return obj;
}
/// <summary>
/// Writes the ten int fields 1 to 10 unconditionally and the name as field 11 only when non-null.
/// An all-default instance therefore still produces ten header/value pairs.
/// </summary>
private static void Write(global::sanguoprotocol.ArenaBattleInfoData obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.ArenaBattleInfoData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ArenaBattleInfoData), obj.GetType());
int num = obj.iID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
int num2 = obj.iRankIndex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
int num3 = obj.iPoint;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
int num4 = obj.iTargetPID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
int num5 = obj.iCardSoul;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
int num6 = obj.iTicket;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num6, writer);
int num7 = obj.iStone1;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num7, writer);
int num8 = obj.iStone2;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num8, writer);
int num9 = obj.iStone3;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num9, writer);
int num10 = obj.iStone4;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num10, writer);
string text = obj.strName;
if(text != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(text, writer);
}
}
/// <summary>
/// Maps field numbers 1 to 11 back onto the same properties the writer reads from. The field
/// numbers here and in the writer must change together, or values land in the wrong property.
/// </summary>
private static global::sanguoprotocol.ArenaBattleInfoData Read(global::sanguoprotocol.ArenaBattleInfoData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfoData(), reader);  }
// Each scalar branch overwrites, so a duplicated field keeps its last value.
obj.iID = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfoData(), reader);  }
obj.iRankIndex = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfoData(), reader);  }
obj.iPoint = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfoData(), reader);  }
obj.iTargetPID = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfoData(), reader);  }
obj.iCardSoul = reader.ReadInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfoData(), reader);  }
obj.iTicket = reader.ReadInt32();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfoData(), reader);  }
obj.iStone1 = reader.ReadInt32();
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfoData(), reader);  }
obj.iStone2 = reader.ReadInt32();
continue;
}
if(num == 9) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfoData(), reader);  }
obj.iStone3 = reader.ReadInt32();
continue;
}
if(num == 10) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfoData(), reader);  }
obj.iStone4 = reader.ReadInt32();
continue;
}
if(num == 11) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfoData(), reader);  }
string text = reader.ReadString();
// As in the other readers, a null read does not clear an existing strName.
if(text != null) {
obj.strName = text;
}
continue;
}
// Unrecognised fields are skipped after ensuring the object exists, which keeps the return value
// non-null.
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfoData(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleInfoData(), reader);  }
return obj;
}
/// <summary>
/// Writes only the kBattleInfo list, one nested ArenaBattleInfoData per field-1 entry. A null or
/// empty list produces a zero-length message.
/// </summary>
private static void Write(global::sanguoprotocol.ArenaBattleRecordInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.ArenaBattleRecordInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ArenaBattleRecordInfo), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.ArenaBattleInfoData> list = obj.kBattleInfo;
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
// StartSubItem and EndSubItem bracket the nested row so its length prefix can be filled in after
// it is written.
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
Write(item, writer);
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
/// Reads the battle record list. Because a zero-length message has no field 1, the result then
/// keeps whatever kBattleInfo the constructor provides.
/// </summary>
private static global::sanguoprotocol.ArenaBattleRecordInfo Read(global::sanguoprotocol.ArenaBattleRecordInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleRecordInfo(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.ArenaBattleInfoData> kBattleInfo = obj.kBattleInfo;
// An existing list is extended rather than replaced, so reading into a populated record appends
// the new entries.
System.Collections.Generic.List<global::sanguoprotocol.ArenaBattleInfoData> list = (System.Collections.Generic.List<global::sanguoprotocol.ArenaBattleInfoData>)(object)kBattleInfo ?? new System.Collections.Generic.List<global::sanguoprotocol.ArenaBattleInfoData>();
int fieldNumber = reader.FieldNumber;
do
{
System.Collections.Generic.List<global::sanguoprotocol.ArenaBattleInfoData> target = list;
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
// Passing null gives each entry its own new ArenaBattleInfoData.
global::sanguoprotocol.ArenaBattleInfoData item = Read((global::sanguoprotocol.ArenaBattleInfoData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
target.Add(item);
}
while(reader.TryReadFieldHeader(fieldNumber));
// Only a freshly created list needs to be stored back on the property.
System.Collections.Generic.List<global::sanguoprotocol.ArenaBattleInfoData> newList = (kBattleInfo == list)?null:list;
if(newList != null)
{
obj.kBattleInfo = newList;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleRecordInfo(), reader);  }
reader.SkipField();
}
// Guarantees a non-null record even for an empty message.
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaBattleRecordInfo(), reader);  }
return obj;
}
/// <summary>
/// Writes the fourteen ClientInfo fields in ascending order. The four ints (fields 2, 6, 8, 9) are
/// always written, and each of the ten strings is written only when non-null.
/// </summary>
private static void Write(global::sanguoprotocol.ClientInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.ClientInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ClientInfo), obj.GetType());
// Field 1 uses wire type String, giving header byte (1 << 3) | 2 = 0x0A, followed by the string's
// length and its bytes.
string text = obj.deviceUniqueIdentifier;
if(text != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(text, writer);
}
// Ints go out even when zero, so the reader cannot tell an explicit zero from an unset value; both
// decode to 0.
int num = obj.iChannelType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
string text2 = obj.deviceModel;
if(text2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(text2, writer);
}
string text3 = obj.deviceName;
if(text3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(text3, writer);
}
string text4 = obj.operatingSystem;
if(text4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(text4, writer);
}
int num2 = obj.processorCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
string text5 = obj.processorType;
if(text5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(text5, writer);
}
int num3 = obj.supportedRenderTargetCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
// systemMemorySize is a 32-bit int here, so the writer's range is that of int.
int num4 = obj.systemMemorySize;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
string text6 = obj.sdkuid;
if(text6 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(text6, writer);
}
string text7 = obj.sdkuname;
if(text7 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(text7, writer);
}
string text8 = obj.sdkipv4;
if(text8 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(text8, writer);
}
string text9 = obj.network;
if(text9 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(text9, writer);
}
// QualityLevel is carried as a string, unlike the int fields around it, so it uses the String wire
// type under field 14.
string text10 = obj.QualityLevel;
if(text10 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(text10, writer);
}
}
/// <summary>
/// This is the decoder for ClientInfo, matching the Write above field for field.
/// </summary>
private static global::sanguoprotocol.ClientInfo Read(global::sanguoprotocol.ClientInfo obj, global::ProtoBuf.ProtoReader reader) {
// Each branch either overwrites a scalar or sets a string when the read result is non-null. The
// instance is created lazily on the first field seen.
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientInfo(), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
obj.deviceUniqueIdentifier = text1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientInfo(), reader);  }
// Last occurrence of field 2 wins, as with every scalar here.
obj.iChannelType = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientInfo(), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
obj.deviceModel = text3;
}
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientInfo(), reader);  }
string text4 = reader.ReadString();
if(text4 != null) {
obj.deviceName = text4;
}
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientInfo(), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
obj.operatingSystem = text5;
}
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientInfo(), reader);  }
// processorCount, like the other int fields, is read with ReadInt32 to match the writer's
// WriteInt32.
obj.processorCount = reader.ReadInt32();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientInfo(), reader);  }
string text7 = reader.ReadString();
if(text7 != null) {
obj.processorType = text7;
}
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientInfo(), reader);  }
obj.supportedRenderTargetCount = reader.ReadInt32();
continue;
}
if(num == 9) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientInfo(), reader);  }
obj.systemMemorySize = reader.ReadInt32();
continue;
}
if(num == 10) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientInfo(), reader);  }
string text10 = reader.ReadString();
if(text10 != null) {
// A null string result leaves the property as it was, so merging into an existing ClientInfo keeps
// earlier values for string fields absent from the stream.
obj.sdkuid = text10;
}
continue;
}
if(num == 11) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientInfo(), reader);  }
string text11 = reader.ReadString();
if(text11 != null) {
obj.sdkuname = text11;
}
continue;
}
if(num == 12) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientInfo(), reader);  }
string text12 = reader.ReadString();
if(text12 != null) {
obj.sdkipv4 = text12;
}
continue;
}
if(num == 13) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientInfo(), reader);  }
string text13 = reader.ReadString();
if(text13 != null) {
obj.network = text13;
}
continue;
}
if(num == 14) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientInfo(), reader);  }
string text14 = reader.ReadString();
if(text14 != null) {
obj.QualityLevel = text14;
}
continue;
}
// Unknown fields are skipped after making sure the object exists, so a stream holding only
// unrecognised fields still yields a ClientInfo.
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientInfo(), reader);  }
reader.SkipField();
}
// Covers the empty message: no headers at all still returns a new ClientInfo with constructor
// defaults.
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientInfo(), reader);  }
return obj;
}
}
