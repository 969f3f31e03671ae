public sealed partial class sanguoSerializer : global::ProtoBuf.Meta.TypeModel {
private static void Write(global::sanguoprotocol.point2 obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.point2)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.point2), obj.GetType());
}
private static global::sanguoprotocol.point2 Read(global::sanguoprotocol.point2 obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.point2(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.point2(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.NCSLogin obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.NCSLogin)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.NCSLogin), obj.GetType());
int value1 = obj.uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.serverid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
string value3 = obj.accountID;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value3, writer);
}
string value4 = obj.sessionID;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value4, writer);
}
string value5 = obj.strMac;
if(value5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value5, writer);
}
}
private static global::sanguoprotocol.NCSLogin Read(global::sanguoprotocol.NCSLogin obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NCSLogin(), reader);  }
obj.uid = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NCSLogin(), reader);  }
obj.serverid = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NCSLogin(), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
obj.accountID = text3;
}
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NCSLogin(), reader);  }
string text4 = reader.ReadString();
if(text4 != null) {
obj.sessionID = text4;
}
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NCSLogin(), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
obj.strMac = text5;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NCSLogin(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NCSLogin(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.NSCLogin obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.NSCLogin)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.NSCLogin), obj.GetType());
int value1 = obj.uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.aid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.playerid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.serverid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
string value5 = obj.strMac;
if(value5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value5, writer);
}
string value6 = obj.accountID;
if(value6 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value6, writer);
}
string value7 = obj.jsonParam;
if(value7 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value7, writer);
}
}
private static global::sanguoprotocol.NSCLogin Read(global::sanguoprotocol.NSCLogin obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NSCLogin(), reader);  }
obj.uid = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NSCLogin(), reader);  }
obj.aid = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NSCLogin(), reader);  }
obj.playerid = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NSCLogin(), reader);  }
obj.serverid = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NSCLogin(), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
obj.strMac = text5;
}
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NSCLogin(), reader);  }
string text6 = reader.ReadString();
if(text6 != null) {
obj.accountID = text6;
}
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NSCLogin(), reader);  }
string text7 = reader.ReadString();
if(text7 != null) {
obj.jsonParam = text7;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NSCLogin(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NSCLogin(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.NEnterGame obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.NEnterGame)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.NEnterGame), obj.GetType());
int value1 = obj.uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.playerid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.bDebug;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.serverid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
string value5 = obj.accountID;
if(value5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value5, writer);
}
string value6 = obj.jsonParam;
if(value6 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value6, writer);
}
}
private static global::sanguoprotocol.NEnterGame Read(global::sanguoprotocol.NEnterGame obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NEnterGame(), reader);  }
obj.uid = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NEnterGame(), reader);  }
obj.playerid = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NEnterGame(), reader);  }
obj.bDebug = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NEnterGame(), reader);  }
obj.serverid = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NEnterGame(), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
obj.accountID = text5;
}
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NEnterGame(), reader);  }
string text6 = reader.ReadString();
if(text6 != null) {
obj.jsonParam = text6;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NEnterGame(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.NEnterGame(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSLogout obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSLogout)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSLogout), obj.GetType());
}
private static global::sanguoprotocol.CSLogout Read(global::sanguoprotocol.CSLogout obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSLogout(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSLogout(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCViewPositionDiffData obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCViewPositionDiffData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCViewPositionDiffData), obj.GetType());
int value1 = obj.playerid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
float value2 = obj.destposx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value2, writer);
float value3 = obj.destposz;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value3, writer);
int value4 = obj.zhanLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
}
private static global::sanguoprotocol.SCViewPositionDiffData Read(global::sanguoprotocol.SCViewPositionDiffData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViewPositionDiffData(), reader);  }
obj.playerid = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViewPositionDiffData(), reader);  }
obj.destposx = reader.ReadSingle();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViewPositionDiffData(), reader);  }
obj.destposz = reader.ReadSingle();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViewPositionDiffData(), reader);  }
obj.zhanLevel = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViewPositionDiffData(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViewPositionDiffData(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCViewPlayerRemoveList obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCViewPlayerRemoveList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCViewPlayerRemoveList), obj.GetType());
System.Collections.Generic.List<int> list1 = obj.playerid;
if(list1 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
int value1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.SCViewPlayerRemoveList Read(global::sanguoprotocol.SCViewPlayerRemoveList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViewPlayerRemoveList(), reader);  }
System.Collections.Generic.List<int> old1 = obj.playerid;
System.Collections.Generic.List<int> list1 = (System.Collections.Generic.List<int>)(object)old1 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber1 = reader.FieldNumber;
do
{
list1.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber1));
}
else
{
global::ProtoBuf.SubItemToken packedToken1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list1.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken1, reader);
}
System.Collections.Generic.List<int> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.playerid = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViewPlayerRemoveList(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViewPlayerRemoveList(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.RemotePlayerInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.RemotePlayerInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.RemotePlayerInfo), obj.GetType());
uint value1 = obj.playerid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
int value2 = obj.avatarid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.zhanLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
string value4 = obj.playername;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value4, writer);
}
int value5 = obj.coreWarriorCardId;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
int value6 = obj.coreWarriorSkillId;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
}
private static global::sanguoprotocol.RemotePlayerInfo Read(global::sanguoprotocol.RemotePlayerInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RemotePlayerInfo(), reader);  }
obj.playerid = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RemotePlayerInfo(), reader);  }
obj.avatarid = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RemotePlayerInfo(), reader);  }
obj.zhanLevel = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RemotePlayerInfo(), reader);  }
string text4 = reader.ReadString();
if(text4 != null) {
obj.playername = text4;
}
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RemotePlayerInfo(), reader);  }
obj.coreWarriorCardId = reader.ReadInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RemotePlayerInfo(), reader);  }
obj.coreWarriorSkillId = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RemotePlayerInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RemotePlayerInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ShrinkedCard obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.ShrinkedCard)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ShrinkedCard), obj.GetType());
}
private static global::sanguoprotocol.ShrinkedCard Read(global::sanguoprotocol.ShrinkedCard obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ShrinkedCard(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ShrinkedCard(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCRemotePlayerDetailedInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCRemotePlayerDetailedInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCRemotePlayerDetailedInfo), obj.GetType());
int value1 = obj.iRemotePlayerID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
string value2 = obj.strRemotePlayerName;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
}
int value3 = obj.iZhanValue;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.iZhanLvl;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
int value5 = obj.iArenaLvl;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
int value6 = obj.challengeDisable;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
int value7 = obj.iTechGong;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value7, writer);
int value8 = obj.iTechQiang;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value8, writer);
int value9 = obj.iTechQi;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value9, writer);
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list10 = obj.kTroopInfo;
if(list10 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>.Enumerator enumerator10 = list10.GetEnumerator();
try
{
while(enumerator10.MoveNext())
{
global::sanguoprotocol.SCDataCards.OneCard item10 = enumerator10.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token10 = global::ProtoBuf.ProtoWriter.StartSubItem(item10, writer);
Write(item10, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token10, writer);
}
}
finally
{
enumerator10.Dispose();
}
}
}
private static global::sanguoprotocol.SCRemotePlayerDetailedInfo Read(global::sanguoprotocol.SCRemotePlayerDetailedInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo(), reader);  }
obj.iRemotePlayerID = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo(), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
obj.strRemotePlayerName = text2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo(), reader);  }
obj.iZhanValue = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo(), reader);  }
obj.iZhanLvl = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo(), reader);  }
obj.iArenaLvl = reader.ReadInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo(), reader);  }
obj.challengeDisable = reader.ReadInt32();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo(), reader);  }
obj.iTechGong = reader.ReadInt32();
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo(), reader);  }
obj.iTechQiang = reader.ReadInt32();
continue;
}
if(num == 9) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo(), reader);  }
obj.iTechQi = reader.ReadInt32();
continue;
}
if(num == 10) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> old10 = obj.kTroopInfo;
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list10 = (System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>)(object)old10 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>();
int fieldNumber10 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token10 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.SCDataCards.OneCard item10 = Read((global::sanguoprotocol.SCDataCards.OneCard)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token10, reader);
list10.Add(item10);
}
while(reader.TryReadFieldHeader(fieldNumber10));
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> newList10 = (old10 == list10)?null:list10;
if(newList10 != null)
{
obj.kTroopInfo = newList10;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCViewPlayerAddList obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCViewPlayerAddList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCViewPlayerAddList), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.RemotePlayerInfo> list1 = obj.changedlist;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.RemotePlayerInfo>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.RemotePlayerInfo item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.SCViewPlayerAddList Read(global::sanguoprotocol.SCViewPlayerAddList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViewPlayerAddList(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.RemotePlayerInfo> old1 = obj.changedlist;
System.Collections.Generic.List<global::sanguoprotocol.RemotePlayerInfo> list1 = (System.Collections.Generic.List<global::sanguoprotocol.RemotePlayerInfo>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.RemotePlayerInfo>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.RemotePlayerInfo item1 = Read((global::sanguoprotocol.RemotePlayerInfo)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.RemotePlayerInfo> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.changedlist = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViewPlayerAddList(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViewPlayerAddList(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSMove obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSMove)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSMove), obj.GetType());
int value1 = obj.prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
float value2 = obj.posx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value2, writer);
float value3 = obj.posz;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value3, writer);
float value4 = obj.destposx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value4, writer);
float value5 = obj.destposz;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value5, writer);
int value6 = obj.mapid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
}
private static global::sanguoprotocol.CSMove Read(global::sanguoprotocol.CSMove obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSMove(), reader);  }
obj.prototype = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSMove(), reader);  }
obj.posx = reader.ReadSingle();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSMove(), reader);  }
obj.posz = reader.ReadSingle();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSMove(), reader);  }
obj.destposx = reader.ReadSingle();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSMove(), reader);  }
obj.destposz = reader.ReadSingle();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSMove(), reader);  }
obj.mapid = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSMove(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSMove(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSBattle obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSBattle)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSBattle), obj.GetType());
int value1 = obj.prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.battleType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.battleValue;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
}
private static global::sanguoprotocol.CSBattle Read(global::sanguoprotocol.CSBattle obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSBattle(), reader);  }
obj.prototype = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSBattle(), reader);  }
obj.battleType = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSBattle(), reader);  }
obj.battleValue = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSBattle(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSBattle(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCBattleResult obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCBattleResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCBattleResult), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Frame> list1 = obj.frames;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Frame>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SCBattleResult.Frame item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.SCBattleResult Read(global::sanguoprotocol.SCBattleResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Frame> old1 = obj.frames;
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Frame> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Frame>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Frame>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.SCBattleResult.Frame item1 = Read((global::sanguoprotocol.SCBattleResult.Frame)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Frame> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.frames = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCBattleResult.Action obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCBattleResult.Action)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCBattleResult.Action), obj.GetType());
int value1 = obj.warriorID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.actionType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.actionValue;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
float value4 = obj.posx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value4, writer);
float value5 = obj.posy;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value5, writer);
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action.TargetDetail> list6 = obj.targetWarriors;
if(list6 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action.TargetDetail>.Enumerator enumerator6 = list6.GetEnumerator();
try
{
while(enumerator6.MoveNext())
{
global::sanguoprotocol.SCBattleResult.Action.TargetDetail item6 = enumerator6.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoWriter.StartSubItem(item6, writer);
Write(item6, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token6, writer);
}
}
finally
{
enumerator6.Dispose();
}
}
}
private static global::sanguoprotocol.SCBattleResult.Action Read(global::sanguoprotocol.SCBattleResult.Action obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Action(), reader);  }
obj.warriorID = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Action(), reader);  }
obj.actionType = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Action(), reader);  }
obj.actionValue = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Action(), reader);  }
obj.posx = reader.ReadSingle();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Action(), reader);  }
obj.posy = reader.ReadSingle();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Action(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action.TargetDetail> old6 = obj.targetWarriors;
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action.TargetDetail> list6 = (System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action.TargetDetail>)(object)old6 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action.TargetDetail>();
int fieldNumber6 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.SCBattleResult.Action.TargetDetail item6 = Read((global::sanguoprotocol.SCBattleResult.Action.TargetDetail)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token6, reader);
list6.Add(item6);
}
while(reader.TryReadFieldHeader(fieldNumber6));
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action.TargetDetail> newList6 = (old6 == list6)?null:list6;
if(newList6 != null)
{
obj.targetWarriors = newList6;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Action(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Action(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCBattleResult.Action.TargetDetail obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCBattleResult.Action.TargetDetail)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCBattleResult.Action.TargetDetail), obj.GetType());
int value1 = obj.targetID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
float value2 = obj.detailValue;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value2, writer);
int value3 = obj.nSkillIndex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
}
private static global::sanguoprotocol.SCBattleResult.Action.TargetDetail Read(global::sanguoprotocol.SCBattleResult.Action.TargetDetail obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Action.TargetDetail(), reader);  }
obj.targetID = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Action.TargetDetail(), reader);  }
obj.detailValue = reader.ReadSingle();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Action.TargetDetail(), reader);  }
obj.nSkillIndex = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Action.TargetDetail(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Action.TargetDetail(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCBattleResult.Frame obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCBattleResult.Frame)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCBattleResult.Frame), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action> list1 = obj.actions;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SCBattleResult.Action item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
System.Collections.Generic.List<float> list2 = obj.redhp;
if(list2 != null)
{
System.Collections.Generic.List<float>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
float value2 = (float)enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
System.Collections.Generic.List<float> list3 = obj.bluehp;
if(list3 != null)
{
System.Collections.Generic.List<float>.Enumerator enumerator3 = list3.GetEnumerator();
try
{
while(enumerator3.MoveNext())
{
float value3 = (float)enumerator3.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value3, writer);
}
}
finally
{
enumerator3.Dispose();
}
}
float value4 = obj.redSideMorale;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value4, writer);
float value5 = obj.blueSideMorale;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value5, writer);
System.Collections.Generic.List<float> list6 = obj.redForce;
if(list6 != null)
{
System.Collections.Generic.List<float>.Enumerator enumerator6 = list6.GetEnumerator();
try
{
while(enumerator6.MoveNext())
{
float value6 = (float)enumerator6.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value6, writer);
}
}
finally
{
enumerator6.Dispose();
}
}
System.Collections.Generic.List<float> list7 = obj.blueForce;
if(list7 != null)
{
System.Collections.Generic.List<float>.Enumerator enumerator7 = list7.GetEnumerator();
try
{
while(enumerator7.MoveNext())
{
float value7 = (float)enumerator7.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value7, writer);
}
}
finally
{
enumerator7.Dispose();
}
}
System.Collections.Generic.List<float> list8 = obj.redIntel;
if(list8 != null)
{
System.Collections.Generic.List<float>.Enumerator enumerator8 = list8.GetEnumerator();
try
{
while(enumerator8.MoveNext())
{
float value8 = (float)enumerator8.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value8, writer);
}
}
finally
{
enumerator8.Dispose();
}
}
System.Collections.Generic.List<float> list9 = obj.blueIntel;
if(list9 != null)
{
System.Collections.Generic.List<float>.Enumerator enumerator9 = list9.GetEnumerator();
try
{
while(enumerator9.MoveNext())
{
float value9 = (float)enumerator9.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value9, writer);
}
}
finally
{
enumerator9.Dispose();
}
}
}
private static global::sanguoprotocol.SCBattleResult.Frame Read(global::sanguoprotocol.SCBattleResult.Frame obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Frame(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action> old1 = obj.actions;
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.SCBattleResult.Action item1 = Read((global::sanguoprotocol.SCBattleResult.Action)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.actions = newList1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Frame(), reader);  }
System.Collections.Generic.List<float> old2 = obj.redhp;
System.Collections.Generic.List<float> list2 = (System.Collections.Generic.List<float>)(object)old2 ?? new System.Collections.Generic.List<float>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber2 = reader.FieldNumber;
do
{
list2.Add((float)reader.ReadSingle());
}
while(reader.TryReadFieldHeader(fieldNumber2));
}
else
{
global::ProtoBuf.SubItemToken packedToken2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader))
list2.Add((float)reader.ReadSingle());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken2, reader);
}
System.Collections.Generic.List<float> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.redhp = newList2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Frame(), reader);  }
System.Collections.Generic.List<float> old3 = obj.bluehp;
System.Collections.Generic.List<float> list3 = (System.Collections.Generic.List<float>)(object)old3 ?? new System.Collections.Generic.List<float>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber3 = reader.FieldNumber;
do
{
list3.Add((float)reader.ReadSingle());
}
while(reader.TryReadFieldHeader(fieldNumber3));
}
else
{
global::ProtoBuf.SubItemToken packedToken3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader))
list3.Add((float)reader.ReadSingle());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken3, reader);
}
System.Collections.Generic.List<float> newList3 = (old3 == list3)?null:list3;
if(newList3 != null)
{
obj.bluehp = newList3;
}
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Frame(), reader);  }
obj.redSideMorale = reader.ReadSingle();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Frame(), reader);  }
obj.blueSideMorale = reader.ReadSingle();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Frame(), reader);  }
System.Collections.Generic.List<float> old6 = obj.redForce;
System.Collections.Generic.List<float> list6 = (System.Collections.Generic.List<float>)(object)old6 ?? new System.Collections.Generic.List<float>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber6 = reader.FieldNumber;
do
{
list6.Add((float)reader.ReadSingle());
}
while(reader.TryReadFieldHeader(fieldNumber6));
}
else
{
global::ProtoBuf.SubItemToken packedToken6 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader))
list6.Add((float)reader.ReadSingle());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken6, reader);
}
System.Collections.Generic.List<float> newList6 = (old6 == list6)?null:list6;
if(newList6 != null)
{
obj.redForce = newList6;
}
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Frame(), reader);  }
System.Collections.Generic.List<float> old7 = obj.blueForce;
System.Collections.Generic.List<float> list7 = (System.Collections.Generic.List<float>)(object)old7 ?? new System.Collections.Generic.List<float>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber7 = reader.FieldNumber;
do
{
list7.Add((float)reader.ReadSingle());
}
while(reader.TryReadFieldHeader(fieldNumber7));
}
else
{
global::ProtoBuf.SubItemToken packedToken7 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader))
list7.Add((float)reader.ReadSingle());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken7, reader);
}
System.Collections.Generic.List<float> newList7 = (old7 == list7)?null:list7;
if(newList7 != null)
{
obj.blueForce = newList7;
}
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Frame(), reader);  }
System.Collections.Generic.List<float> old8 = obj.redIntel;
System.Collections.Generic.List<float> list8 = (System.Collections.Generic.List<float>)(object)old8 ?? new System.Collections.Generic.List<float>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber8 = reader.FieldNumber;
do
{
list8.Add((float)reader.ReadSingle());
}
while(reader.TryReadFieldHeader(fieldNumber8));
}
else
{
global::ProtoBuf.SubItemToken packedToken8 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader))
list8.Add((float)reader.ReadSingle());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken8, reader);
}
System.Collections.Generic.List<float> newList8 = (old8 == list8)?null:list8;
if(newList8 != null)
{
obj.redIntel = newList8;
}
continue;
}
if(num == 9) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Frame(), reader);  }
System.Collections.Generic.List<float> old9 = obj.blueIntel;
System.Collections.Generic.List<float> list9 = (System.Collections.Generic.List<float>)(object)old9 ?? new System.Collections.Generic.List<float>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber9 = reader.FieldNumber;
do
{
list9.Add((float)reader.ReadSingle());
}
while(reader.TryReadFieldHeader(fieldNumber9));
}
else
{
global::ProtoBuf.SubItemToken packedToken9 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader))
list9.Add((float)reader.ReadSingle());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken9, reader);
}
System.Collections.Generic.List<float> newList9 = (old9 == list9)?null:list9;
if(newList9 != null)
{
obj.blueIntel = newList9;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Frame(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBattleResult.Frame(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataUser obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCDataUser)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataUser), obj.GetType());
uint value1 = obj.uiPlayerID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
string value2 = obj.playername;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
}
int value3 = obj.avatarmodel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
}
private static global::sanguoprotocol.SCDataUser Read(global::sanguoprotocol.SCDataUser obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataUser(), reader);  }
obj.uiPlayerID = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataUser(), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
obj.playername = text2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataUser(), reader);  }
obj.avatarmodel = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataUser(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataUser(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataLevels obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCDataLevels)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataLevels), obj.GetType());
System.Collections.Generic.List<int> list1 = obj.normalopen;
if(list1 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
int value1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
System.Collections.Generic.List<int> list2 = obj.normalstars;
if(list2 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
int value2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
System.Collections.Generic.List<int> list3 = obj.hellstars;
if(list3 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator3 = list3.GetEnumerator();
try
{
while(enumerator3.MoveNext())
{
int value3 = enumerator3.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
}
}
finally
{
enumerator3.Dispose();
}
}
}
private static global::sanguoprotocol.SCDataLevels Read(global::sanguoprotocol.SCDataLevels obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataLevels(), reader);  }
System.Collections.Generic.List<int> old1 = obj.normalopen;
System.Collections.Generic.List<int> list1 = (System.Collections.Generic.List<int>)(object)old1 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber1 = reader.FieldNumber;
do
{
list1.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber1));
}
else
{
global::ProtoBuf.SubItemToken packedToken1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list1.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken1, reader);
}
System.Collections.Generic.List<int> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.normalopen = newList1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataLevels(), reader);  }
System.Collections.Generic.List<int> old2 = obj.normalstars;
System.Collections.Generic.List<int> list2 = (System.Collections.Generic.List<int>)(object)old2 ?? new System.Collections.Generic.List<int>();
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
System.Collections.Generic.List<int> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.normalstars = newList2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataLevels(), reader);  }
System.Collections.Generic.List<int> old3 = obj.hellstars;
System.Collections.Generic.List<int> list3 = (System.Collections.Generic.List<int>)(object)old3 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber3 = reader.FieldNumber;
do
{
list3.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber3));
}
else
{
global::ProtoBuf.SubItemToken packedToken3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list3.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken3, reader);
}
System.Collections.Generic.List<int> newList3 = (old3 == list3)?null:list3;
if(newList3 != null)
{
obj.hellstars = newList3;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataLevels(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataLevels(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataSoldiresTech obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCDataSoldiresTech)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataSoldiresTech), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech> list1 = obj.soldires;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.SCDataSoldiresTech Read(global::sanguoprotocol.SCDataSoldiresTech obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataSoldiresTech(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech> old1 = obj.soldires;
System.Collections.Generic.List<global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech item1 = Read((global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.soldires = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataSoldiresTech(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataSoldiresTech(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech), obj.GetType());
int value1 = obj.level;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
}
private static global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech Read(global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech(), reader);  }
obj.level = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSTechClean obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSTechClean)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSTechClean), obj.GetType());
}
private static global::sanguoprotocol.CSTechClean Read(global::sanguoprotocol.CSTechClean obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTechClean(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTechClean(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataTroops obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCDataTroops)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataTroops), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.SCDataTroops.OneTroop> list1 = obj.troops;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCDataTroops.OneTroop>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SCDataTroops.OneTroop item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
int value2 = obj.usingplan;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.planindex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
}
private static global::sanguoprotocol.SCDataTroops Read(global::sanguoprotocol.SCDataTroops obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataTroops(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCDataTroops.OneTroop> old1 = obj.troops;
System.Collections.Generic.List<global::sanguoprotocol.SCDataTroops.OneTroop> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SCDataTroops.OneTroop>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCDataTroops.OneTroop>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.SCDataTroops.OneTroop item1 = Read((global::sanguoprotocol.SCDataTroops.OneTroop)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SCDataTroops.OneTroop> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.troops = newList1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataTroops(), reader);  }
obj.usingplan = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataTroops(), reader);  }
obj.planindex = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataTroops(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataTroops(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataTroops.OneTroop obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCDataTroops.OneTroop)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataTroops.OneTroop), obj.GetType());
int value1 = obj.commandercardguid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.fujiangcardguid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.junshicardguid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.xianfengcardguid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
int value5 = obj.shinvcardguid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
int value6 = obj.magicweaponguid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
float value7 = obj.fx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value7, writer);
float value8 = obj.fy;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value8, writer);
int value9 = obj.zhanfa;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value9, writer);
int value10 = obj.SkillPriority;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value10, writer);
}
private static global::sanguoprotocol.SCDataTroops.OneTroop Read(global::sanguoprotocol.SCDataTroops.OneTroop obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataTroops.OneTroop(), reader);  }
obj.commandercardguid = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataTroops.OneTroop(), reader);  }
obj.fujiangcardguid = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataTroops.OneTroop(), reader);  }
obj.junshicardguid = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataTroops.OneTroop(), reader);  }
obj.xianfengcardguid = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataTroops.OneTroop(), reader);  }
obj.shinvcardguid = reader.ReadInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataTroops.OneTroop(), reader);  }
obj.magicweaponguid = reader.ReadInt32();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataTroops.OneTroop(), reader);  }
obj.fx = reader.ReadSingle();
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataTroops.OneTroop(), reader);  }
obj.fy = reader.ReadSingle();
continue;
}
if(num == 9) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataTroops.OneTroop(), reader);  }
obj.zhanfa = reader.ReadInt32();
continue;
}
if(num == 10) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataTroops.OneTroop(), reader);  }
obj.SkillPriority = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataTroops.OneTroop(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataTroops.OneTroop(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataCards obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCDataCards)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataCards), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list1 = obj.cards;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SCDataCards.OneCard item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
byte[] value2 = obj.arrCollectFlag;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteBytes(value2, writer);
}
}
private static global::sanguoprotocol.SCDataCards Read(global::sanguoprotocol.SCDataCards obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataCards(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> old1 = obj.cards;
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.SCDataCards.OneCard item1 = Read((global::sanguoprotocol.SCDataCards.OneCard)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.cards = newList1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataCards(), reader);  }
obj.arrCollectFlag = global::ProtoBuf.ProtoReader.AppendBytes(null, reader);
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataCards(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataCards(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataCards.OneCard obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCDataCards.OneCard)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataCards.OneCard), obj.GetType());
int value1 = obj.guid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.cardID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.caredLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.cardAdvLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
System.Collections.Generic.List<int> list5 = obj.arrStoneLevel;
if(list5 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator5 = list5.GetEnumerator();
try
{
while(enumerator5.MoveNext())
{
int value5 = enumerator5.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
}
}
finally
{
enumerator5.Dispose();
}
}
System.Collections.Generic.List<int> list6 = obj.arrStoneStar;
if(list6 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator6 = list6.GetEnumerator();
try
{
while(enumerator6.MoveNext())
{
int value6 = enumerator6.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
}
}
finally
{
enumerator6.Dispose();
}
}
}
private static global::sanguoprotocol.SCDataCards.OneCard Read(global::sanguoprotocol.SCDataCards.OneCard obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataCards.OneCard(), reader);  }
obj.guid = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataCards.OneCard(), reader);  }
obj.cardID = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataCards.OneCard(), reader);  }
obj.caredLevel = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataCards.OneCard(), reader);  }
obj.cardAdvLevel = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataCards.OneCard(), reader);  }
System.Collections.Generic.List<int> old5 = obj.arrStoneLevel;
System.Collections.Generic.List<int> list5 = (System.Collections.Generic.List<int>)(object)old5 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber5 = reader.FieldNumber;
do
{
list5.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber5));
}
else
{
global::ProtoBuf.SubItemToken packedToken5 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list5.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken5, reader);
}
System.Collections.Generic.List<int> newList5 = (old5 == list5)?null:list5;
if(newList5 != null)
{
obj.arrStoneLevel = newList5;
}
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataCards.OneCard(), reader);  }
System.Collections.Generic.List<int> old6 = obj.arrStoneStar;
System.Collections.Generic.List<int> list6 = (System.Collections.Generic.List<int>)(object)old6 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber6 = reader.FieldNumber;
do
{
list6.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber6));
}
else
{
global::ProtoBuf.SubItemToken packedToken6 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list6.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken6, reader);
}
System.Collections.Generic.List<int> newList6 = (old6 == list6)?null:list6;
if(newList6 != null)
{
obj.arrStoneStar = newList6;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataCards.OneCard(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataCards.OneCard(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.OneMagicWeapon obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.OneMagicWeapon)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.OneMagicWeapon), obj.GetType());
int value1 = obj.guid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.csvID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.formulaID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.enhanceLev;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
System.Collections.Generic.List<int> list5 = obj.baseAttrs;
if(list5 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator5 = list5.GetEnumerator();
try
{
while(enumerator5.MoveNext())
{
int value5 = enumerator5.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
}
}
finally
{
enumerator5.Dispose();
}
}
System.Collections.Generic.List<int> list6 = obj.ultraAttrs;
if(list6 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator6 = list6.GetEnumerator();
try
{
while(enumerator6.MoveNext())
{
int value6 = enumerator6.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
}
}
finally
{
enumerator6.Dispose();
}
}
System.Collections.Generic.List<int> list7 = obj.ultraExps;
if(list7 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator7 = list7.GetEnumerator();
try
{
while(enumerator7.MoveNext())
{
int value7 = enumerator7.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value7, writer);
}
}
finally
{
enumerator7.Dispose();
}
}
}
private static global::sanguoprotocol.OneMagicWeapon Read(global::sanguoprotocol.OneMagicWeapon obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.OneMagicWeapon(), reader);  }
obj.guid = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.OneMagicWeapon(), reader);  }
obj.csvID = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.OneMagicWeapon(), reader);  }
obj.formulaID = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.OneMagicWeapon(), reader);  }
obj.enhanceLev = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.OneMagicWeapon(), reader);  }
System.Collections.Generic.List<int> old5 = obj.baseAttrs;
System.Collections.Generic.List<int> list5 = (System.Collections.Generic.List<int>)(object)old5 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber5 = reader.FieldNumber;
do
{
list5.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber5));
}
else
{
global::ProtoBuf.SubItemToken packedToken5 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list5.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken5, reader);
}
System.Collections.Generic.List<int> newList5 = (old5 == list5)?null:list5;
if(newList5 != null)
{
obj.baseAttrs = newList5;
}
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.OneMagicWeapon(), reader);  }
System.Collections.Generic.List<int> old6 = obj.ultraAttrs;
System.Collections.Generic.List<int> list6 = (System.Collections.Generic.List<int>)(object)old6 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber6 = reader.FieldNumber;
do
{
list6.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber6));
}
else
{
global::ProtoBuf.SubItemToken packedToken6 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list6.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken6, reader);
}
System.Collections.Generic.List<int> newList6 = (old6 == list6)?null:list6;
if(newList6 != null)
{
obj.ultraAttrs = newList6;
}
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.OneMagicWeapon(), reader);  }
System.Collections.Generic.List<int> old7 = obj.ultraExps;
System.Collections.Generic.List<int> list7 = (System.Collections.Generic.List<int>)(object)old7 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber7 = reader.FieldNumber;
do
{
list7.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber7));
}
else
{
global::ProtoBuf.SubItemToken packedToken7 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list7.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken7, reader);
}
System.Collections.Generic.List<int> newList7 = (old7 == list7)?null:list7;
if(newList7 != null)
{
obj.ultraExps = newList7;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.OneMagicWeapon(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.OneMagicWeapon(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataMagicWeapons obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCDataMagicWeapons)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataMagicWeapons), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.OneMagicWeapon> list1 = obj.weapons;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.OneMagicWeapon>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.OneMagicWeapon item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
System.Collections.Generic.List<int> list2 = obj.materials;
if(list2 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
int value2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
}
private static global::sanguoprotocol.SCDataMagicWeapons Read(global::sanguoprotocol.SCDataMagicWeapons obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMagicWeapons(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.OneMagicWeapon> old1 = obj.weapons;
System.Collections.Generic.List<global::sanguoprotocol.OneMagicWeapon> list1 = (System.Collections.Generic.List<global::sanguoprotocol.OneMagicWeapon>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.OneMagicWeapon>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.OneMagicWeapon item1 = Read((global::sanguoprotocol.OneMagicWeapon)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.OneMagicWeapon> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.weapons = newList1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMagicWeapons(), reader);  }
System.Collections.Generic.List<int> old2 = obj.materials;
System.Collections.Generic.List<int> list2 = (System.Collections.Generic.List<int>)(object)old2 ?? new System.Collections.Generic.List<int>();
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
System.Collections.Generic.List<int> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.materials = newList2;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMagicWeapons(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMagicWeapons(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCTopItem obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCTopItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCTopItem), obj.GetType());
int value1 = obj.rank;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.playerID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
string value3 = obj.playername;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value3, writer);
}
int value4 = obj.maxZhanli;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
int value5 = obj.param1;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
int value6 = obj.score;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
int value7 = obj.avatarID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value7, writer);
}
private static global::sanguoprotocol.SCTopItem Read(global::sanguoprotocol.SCTopItem obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTopItem(), reader);  }
obj.rank = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTopItem(), reader);  }
obj.playerID = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTopItem(), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
obj.playername = text3;
}
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTopItem(), reader);  }
obj.maxZhanli = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTopItem(), reader);  }
obj.param1 = reader.ReadInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTopItem(), reader);  }
obj.score = reader.ReadInt32();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTopItem(), reader);  }
obj.avatarID = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTopItem(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTopItem(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCTopList obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCTopList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCTopList), obj.GetType());
int value1 = obj.topCsvID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
bool value2 = obj.changed;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean(value2, writer);
int value3 = obj.updateDate;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.nextResetDate;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
System.Collections.Generic.List<global::sanguoprotocol.SCTopItem> list5 = obj.topItems;
if(list5 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCTopItem>.Enumerator enumerator5 = list5.GetEnumerator();
try
{
while(enumerator5.MoveNext())
{
global::sanguoprotocol.SCTopItem item5 = enumerator5.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem(item5, writer);
Write(item5, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
}
}
finally
{
enumerator5.Dispose();
}
}
}
private static global::sanguoprotocol.SCTopList Read(global::sanguoprotocol.SCTopList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTopList(), reader);  }
obj.topCsvID = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTopList(), reader);  }
obj.changed = reader.ReadBoolean();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTopList(), reader);  }
obj.updateDate = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTopList(), reader);  }
obj.nextResetDate = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTopList(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCTopItem> old5 = obj.topItems;
System.Collections.Generic.List<global::sanguoprotocol.SCTopItem> list5 = (System.Collections.Generic.List<global::sanguoprotocol.SCTopItem>)(object)old5 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCTopItem>();
int fieldNumber5 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.SCTopItem item5 = Read((global::sanguoprotocol.SCTopItem)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token5, reader);
list5.Add(item5);
}
while(reader.TryReadFieldHeader(fieldNumber5));
System.Collections.Generic.List<global::sanguoprotocol.SCTopItem> newList5 = (old5 == list5)?null:list5;
if(newList5 != null)
{
obj.topItems = newList5;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTopList(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTopList(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSTroopsBuzhenInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSTroopsBuzhenInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSTroopsBuzhenInfo), obj.GetType());
int value1 = obj.prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
System.Collections.Generic.List<global::sanguoprotocol.CSTroopsBuzhenInfo.vector2> list2 = obj.positions;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.CSTroopsBuzhenInfo.vector2>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.CSTroopsBuzhenInfo.vector2 item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(item2, writer);
Write(item2, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
}
private static global::sanguoprotocol.CSTroopsBuzhenInfo Read(global::sanguoprotocol.CSTroopsBuzhenInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo(), reader);  }
obj.prototype = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.CSTroopsBuzhenInfo.vector2> old2 = obj.positions;
System.Collections.Generic.List<global::sanguoprotocol.CSTroopsBuzhenInfo.vector2> list2 = (System.Collections.Generic.List<global::sanguoprotocol.CSTroopsBuzhenInfo.vector2>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.CSTroopsBuzhenInfo.vector2>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.CSTroopsBuzhenInfo.vector2 item2 = Read((global::sanguoprotocol.CSTroopsBuzhenInfo.vector2)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
list2.Add(item2);
}
while(reader.TryReadFieldHeader(fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.CSTroopsBuzhenInfo.vector2> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.positions = newList2;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSTroopsBuzhenInfo.vector2 obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSTroopsBuzhenInfo.vector2)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSTroopsBuzhenInfo.vector2), obj.GetType());
float value1 = obj.fx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value1, writer);
float value2 = obj.fy;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value2, writer);
int value3 = obj.zhanfa;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
}
private static global::sanguoprotocol.CSTroopsBuzhenInfo.vector2 Read(global::sanguoprotocol.CSTroopsBuzhenInfo.vector2 obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo.vector2(), reader);  }
obj.fx = reader.ReadSingle();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo.vector2(), reader);  }
obj.fy = reader.ReadSingle();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo.vector2(), reader);  }
obj.zhanfa = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo.vector2(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo.vector2(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSTroopsSetSkillPriority obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSTroopsSetSkillPriority)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSTroopsSetSkillPriority), obj.GetType());
int value1 = obj.troopindex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.Priority;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
private static global::sanguoprotocol.CSTroopsSetSkillPriority Read(global::sanguoprotocol.CSTroopsSetSkillPriority obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsSetSkillPriority(), reader);  }
obj.troopindex = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsSetSkillPriority(), reader);  }
obj.Priority = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsSetSkillPriority(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsSetSkillPriority(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSTroopsRoleChanged obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSTroopsRoleChanged)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSTroopsRoleChanged), obj.GetType());
int value1 = obj.prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.troopindex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.roletype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.newroleindex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
}
private static global::sanguoprotocol.CSTroopsRoleChanged Read(global::sanguoprotocol.CSTroopsRoleChanged obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsRoleChanged(), reader);  }
obj.prototype = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsRoleChanged(), reader);  }
obj.troopindex = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsRoleChanged(), reader);  }
obj.roletype = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsRoleChanged(), reader);  }
obj.newroleindex = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsRoleChanged(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTroopsRoleChanged(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSHeartBeat obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSHeartBeat)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSHeartBeat), obj.GetType());
}
private static global::sanguoprotocol.CSHeartBeat Read(global::sanguoprotocol.CSHeartBeat obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSHeartBeat(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSHeartBeat(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSTaskFinished obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSTaskFinished)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSTaskFinished), obj.GetType());
int value1 = obj.prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.storyid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
private static global::sanguoprotocol.CSTaskFinished Read(global::sanguoprotocol.CSTaskFinished obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTaskFinished(), reader);  }
obj.prototype = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTaskFinished(), reader);  }
obj.storyid = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTaskFinished(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSTaskFinished(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataMyTasks obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCDataMyTasks)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataMyTasks), obj.GetType());
int value1 = obj.finishedtaskid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
}
private static global::sanguoprotocol.SCDataMyTasks Read(global::sanguoprotocol.SCDataMyTasks obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyTasks(), reader);  }
obj.finishedtaskid = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyTasks(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyTasks(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSSoldireTechUpgrade obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSSoldireTechUpgrade)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSSoldireTechUpgrade), obj.GetType());
}
private static global::sanguoprotocol.CSSoldireTechUpgrade Read(global::sanguoprotocol.CSSoldireTechUpgrade obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSSoldireTechUpgrade(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSSoldireTechUpgrade(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataMyAssets obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCDataMyAssets)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataMyAssets), obj.GetType());
System.Collections.Generic.List<int> list1 = obj.nStone;
if(list1 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
int value1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
int value2 = obj.nMoney;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.nGoldCoin;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.nSilverCoin;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
int value5 = obj.nGoldKey;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
int value6 = obj.nSilverKey;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
int value7 = obj.nBlood;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value7, writer);
int value8 = obj.nCardSoul;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value8, writer);
int value9 = obj.nJade;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value9, writer);
int value10 = obj.nMilitaryOrder;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value10, writer);
int value11 = obj.nSmritiReel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value11, writer);
int value12 = obj.nTechPower;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value12, writer);
int value13 = obj.nGodLottery;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value13, writer);
int value14 = obj.nFreeLotteryCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value14, writer);
int value15 = obj.nLotteryStoneTicket;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value15, writer);
int value16 = obj.nDailyLotteryStoneCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value16, writer);
int value17 = obj.nMaxZhanli;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value17, writer);
int value18 = obj.bFirstRecharge;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value18, writer);
}
private static global::sanguoprotocol.SCDataMyAssets Read(global::sanguoprotocol.SCDataMyAssets obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
System.Collections.Generic.List<int> old1 = obj.nStone;
System.Collections.Generic.List<int> list1 = (System.Collections.Generic.List<int>)(object)old1 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber1 = reader.FieldNumber;
do
{
list1.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber1));
}
else
{
global::ProtoBuf.SubItemToken packedToken1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list1.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken1, reader);
}
System.Collections.Generic.List<int> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.nStone = newList1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
obj.nMoney = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
obj.nGoldCoin = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
obj.nSilverCoin = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
obj.nGoldKey = reader.ReadInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
obj.nSilverKey = reader.ReadInt32();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
obj.nBlood = reader.ReadInt32();
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
obj.nCardSoul = reader.ReadInt32();
continue;
}
if(num == 9) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
obj.nJade = reader.ReadInt32();
continue;
}
if(num == 10) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
obj.nMilitaryOrder = reader.ReadInt32();
continue;
}
if(num == 11) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
obj.nSmritiReel = reader.ReadInt32();
continue;
}
if(num == 12) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
obj.nTechPower = reader.ReadInt32();
continue;
}
if(num == 13) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
obj.nGodLottery = reader.ReadInt32();
continue;
}
if(num == 14) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
obj.nFreeLotteryCount = reader.ReadInt32();
continue;
}
if(num == 15) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
obj.nLotteryStoneTicket = reader.ReadInt32();
continue;
}
if(num == 16) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
obj.nDailyLotteryStoneCount = reader.ReadInt32();
continue;
}
if(num == 17) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
obj.nMaxZhanli = reader.ReadInt32();
continue;
}
if(num == 18) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
obj.bFirstRecharge = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataMyAssets(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSCardDecompose obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSCardDecompose)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSCardDecompose), obj.GetType());
int value1 = obj.prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
System.Collections.Generic.List<int> list2 = obj.cardguid;
if(list2 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
int value2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
}
private static global::sanguoprotocol.CSCardDecompose Read(global::sanguoprotocol.CSCardDecompose obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardDecompose(), reader);  }
obj.prototype = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardDecompose(), reader);  }
System.Collections.Generic.List<int> old2 = obj.cardguid;
System.Collections.Generic.List<int> list2 = (System.Collections.Generic.List<int>)(object)old2 ?? new System.Collections.Generic.List<int>();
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
System.Collections.Generic.List<int> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.cardguid = newList2;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardDecompose(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardDecompose(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSCardUpgrade obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSCardUpgrade)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSCardUpgrade), obj.GetType());
int value1 = obj.prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.cardguid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.levelnum;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
}
private static global::sanguoprotocol.CSCardUpgrade Read(global::sanguoprotocol.CSCardUpgrade obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardUpgrade(), reader);  }
obj.prototype = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardUpgrade(), reader);  }
obj.cardguid = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardUpgrade(), reader);  }
obj.levelnum = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardUpgrade(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardUpgrade(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSCardAdvanced obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSCardAdvanced)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSCardAdvanced), obj.GetType());
int value1 = obj.prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.advcardguid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
System.Collections.Generic.List<int> list3 = obj.sacrificeCardList;
if(list3 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator3 = list3.GetEnumerator();
try
{
while(enumerator3.MoveNext())
{
int value3 = enumerator3.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
}
}
finally
{
enumerator3.Dispose();
}
}
}
private static global::sanguoprotocol.CSCardAdvanced Read(global::sanguoprotocol.CSCardAdvanced obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardAdvanced(), reader);  }
obj.prototype = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardAdvanced(), reader);  }
obj.advcardguid = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardAdvanced(), reader);  }
System.Collections.Generic.List<int> old3 = obj.sacrificeCardList;
System.Collections.Generic.List<int> list3 = (System.Collections.Generic.List<int>)(object)old3 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber3 = reader.FieldNumber;
do
{
list3.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber3));
}
else
{
global::ProtoBuf.SubItemToken packedToken3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list3.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken3, reader);
}
System.Collections.Generic.List<int> newList3 = (old3 == list3)?null:list3;
if(newList3 != null)
{
obj.sacrificeCardList = newList3;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardAdvanced(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardAdvanced(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCCardAdvSuccessResult obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCCardAdvSuccessResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCCardAdvSuccessResult), obj.GetType());
}
private static global::sanguoprotocol.SCCardAdvSuccessResult Read(global::sanguoprotocol.SCCardAdvSuccessResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCCardAdvSuccessResult(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCCardAdvSuccessResult(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSLotteryCard obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSLotteryCard)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSLotteryCard), obj.GetType());
int value1 = obj.lotterytype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.times;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
private static global::sanguoprotocol.CSLotteryCard Read(global::sanguoprotocol.CSLotteryCard obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSLotteryCard(), reader);  }
obj.lotterytype = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSLotteryCard(), reader);  }
obj.times = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSLotteryCard(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSLotteryCard(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCLotteryCard obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCLotteryCard)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCLotteryCard), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list1 = obj.cards;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SCDataCards.OneCard item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list2 = obj.liecards;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.SCDataCards.OneCard item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(item2, writer);
Write(item2, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
}
private static global::sanguoprotocol.SCLotteryCard Read(global::sanguoprotocol.SCLotteryCard obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCLotteryCard(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> old1 = obj.cards;
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.SCDataCards.OneCard item1 = Read((global::sanguoprotocol.SCDataCards.OneCard)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.cards = newList1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCLotteryCard(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> old2 = obj.liecards;
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list2 = (System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.SCDataCards.OneCard item2 = Read((global::sanguoprotocol.SCDataCards.OneCard)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
list2.Add(item2);
}
while(reader.TryReadFieldHeader(fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.liecards = newList2;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCLotteryCard(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCLotteryCard(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSCardSmritiRequest obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSCardSmritiRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSCardSmritiRequest), obj.GetType());
int value1 = obj.nInCardGuid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.nOutCardGuid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.nSmritiLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
}
private static global::sanguoprotocol.CSCardSmritiRequest Read(global::sanguoprotocol.CSCardSmritiRequest obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardSmritiRequest(), reader);  }
obj.nInCardGuid = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardSmritiRequest(), reader);  }
obj.nOutCardGuid = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardSmritiRequest(), reader);  }
obj.nSmritiLevel = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardSmritiRequest(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardSmritiRequest(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSCardAdvStarRequest obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSCardAdvStarRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSCardAdvStarRequest), obj.GetType());
int value1 = obj.nparentCardGuid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.nextraCardGuid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.targetCardCsvId;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
}
private static global::sanguoprotocol.CSCardAdvStarRequest Read(global::sanguoprotocol.CSCardAdvStarRequest obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardAdvStarRequest(), reader);  }
obj.nparentCardGuid = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardAdvStarRequest(), reader);  }
obj.nextraCardGuid = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardAdvStarRequest(), reader);  }
obj.targetCardCsvId = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardAdvStarRequest(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardAdvStarRequest(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSCardCompoundRequest obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSCardCompoundRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSCardCompoundRequest), obj.GetType());
}
private static global::sanguoprotocol.CSCardCompoundRequest Read(global::sanguoprotocol.CSCardCompoundRequest obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardCompoundRequest(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCardCompoundRequest(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSCreateChar obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSCreateChar)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSCreateChar), obj.GetType());
int value1 = obj.prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.avatar;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
string value3 = obj.name;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value3, writer);
}
}
private static global::sanguoprotocol.CSCreateChar Read(global::sanguoprotocol.CSCreateChar obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCreateChar(), reader);  }
obj.prototype = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCreateChar(), reader);  }
obj.avatar = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCreateChar(), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
obj.name = text3;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCreateChar(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCreateChar(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCCreateCharResult obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCCreateCharResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCCreateCharResult), obj.GetType());
int value1 = obj.result;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
}
private static global::sanguoprotocol.SCCreateCharResult Read(global::sanguoprotocol.SCCreateCharResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCCreateCharResult(), reader);  }
obj.result = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCCreateCharResult(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCCreateCharResult(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSPickFirstCard obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSPickFirstCard)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSPickFirstCard), obj.GetType());
}
private static global::sanguoprotocol.CSPickFirstCard Read(global::sanguoprotocol.CSPickFirstCard obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSPickFirstCard(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSPickFirstCard(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqShopBuy obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqShopBuy)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqShopBuy), obj.GetType());
}
private static global::sanguoprotocol.CSReqShopBuy Read(global::sanguoprotocol.CSReqShopBuy obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqShopBuy(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqShopBuy(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCShopCardData obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCShopCardData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCShopCardData), obj.GetType());
int value1 = obj.goodsid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.cardID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.cardLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.cardAdvLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
int value5 = obj.consumeCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
int value6 = obj.cardStatus;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
}
private static global::sanguoprotocol.SCShopCardData Read(global::sanguoprotocol.SCShopCardData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCShopCardData(), reader);  }
obj.goodsid = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCShopCardData(), reader);  }
obj.cardID = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCShopCardData(), reader);  }
obj.cardLevel = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCShopCardData(), reader);  }
obj.cardAdvLevel = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCShopCardData(), reader);  }
obj.consumeCount = reader.ReadInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCShopCardData(), reader);  }
obj.cardStatus = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCShopCardData(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCShopCardData(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCRechargeReward obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCRechargeReward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCRechargeReward), obj.GetType());
int value1 = obj.rspType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
System.Collections.Generic.List<global::sanguoprotocol.SCShopCardData> list2 = obj.cards;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCShopCardData>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.SCShopCardData item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(item2, writer);
Write(item2, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
}
private static global::sanguoprotocol.SCRechargeReward Read(global::sanguoprotocol.SCRechargeReward obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRechargeReward(), reader);  }
obj.rspType = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRechargeReward(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCShopCardData> old2 = obj.cards;
System.Collections.Generic.List<global::sanguoprotocol.SCShopCardData> list2 = (System.Collections.Generic.List<global::sanguoprotocol.SCShopCardData>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCShopCardData>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.SCShopCardData item2 = Read((global::sanguoprotocol.SCShopCardData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
list2.Add(item2);
}
while(reader.TryReadFieldHeader(fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.SCShopCardData> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.cards = newList2;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRechargeReward(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRechargeReward(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataGuide obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCDataGuide)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataGuide), obj.GetType());
int value1 = obj.nGuideData;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
}
private static global::sanguoprotocol.SCDataGuide Read(global::sanguoprotocol.SCDataGuide obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataGuide(), reader);  }
obj.nGuideData = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataGuide(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDataGuide(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSFinishGuide obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSFinishGuide)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSFinishGuide), obj.GetType());
int value1 = obj.prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.eGuideType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
private static global::sanguoprotocol.CSFinishGuide Read(global::sanguoprotocol.CSFinishGuide obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSFinishGuide(), reader);  }
obj.prototype = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSFinishGuide(), reader);  }
obj.eGuideType = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSFinishGuide(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSFinishGuide(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCTuituRewardAsset obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCTuituRewardAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCTuituRewardAsset), obj.GetType());
System.Collections.Generic.List<int> list1 = obj.kRewardID;
if(list1 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
int value1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
System.Collections.Generic.List<int> list2 = obj.kStatus;
if(list2 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
int value2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
}
private static global::sanguoprotocol.SCTuituRewardAsset Read(global::sanguoprotocol.SCTuituRewardAsset obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTuituRewardAsset(), reader);  }
System.Collections.Generic.List<int> old1 = obj.kRewardID;
System.Collections.Generic.List<int> list1 = (System.Collections.Generic.List<int>)(object)old1 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber1 = reader.FieldNumber;
do
{
list1.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber1));
}
else
{
global::ProtoBuf.SubItemToken packedToken1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list1.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken1, reader);
}
System.Collections.Generic.List<int> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.kRewardID = newList1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTuituRewardAsset(), reader);  }
System.Collections.Generic.List<int> old2 = obj.kStatus;
System.Collections.Generic.List<int> list2 = (System.Collections.Generic.List<int>)(object)old2 ?? new System.Collections.Generic.List<int>();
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
System.Collections.Generic.List<int> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.kStatus = newList2;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTuituRewardAsset(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTuituRewardAsset(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSDailyFreeDiamond obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSDailyFreeDiamond)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSDailyFreeDiamond), obj.GetType());
}
private static global::sanguoprotocol.CSDailyFreeDiamond Read(global::sanguoprotocol.CSDailyFreeDiamond obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSDailyFreeDiamond(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSDailyFreeDiamond(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSAdventureRequest obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSAdventureRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSAdventureRequest), obj.GetType());
uint value1 = obj.prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
int value2 = obj.nAdventureID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
private static global::sanguoprotocol.CSAdventureRequest Read(global::sanguoprotocol.CSAdventureRequest obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSAdventureRequest(), reader);  }
obj.prototype = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSAdventureRequest(), reader);  }
obj.nAdventureID = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSAdventureRequest(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSAdventureRequest(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCAdventureResult obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCAdventureResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCAdventureResult), obj.GetType());
int value1 = obj.nAdventureID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
System.Collections.Generic.List<int> list2 = obj.nAdventureResultList;
if(list2 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
int value2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
}
private static global::sanguoprotocol.SCAdventureResult Read(global::sanguoprotocol.SCAdventureResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAdventureResult(), reader);  }
obj.nAdventureID = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAdventureResult(), reader);  }
System.Collections.Generic.List<int> old2 = obj.nAdventureResultList;
System.Collections.Generic.List<int> list2 = (System.Collections.Generic.List<int>)(object)old2 ?? new System.Collections.Generic.List<int>();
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
System.Collections.Generic.List<int> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.nAdventureResultList = newList2;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAdventureResult(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAdventureResult(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCTimeAdventureInit obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCTimeAdventureInit)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCTimeAdventureInit), obj.GetType());
}
private static global::sanguoprotocol.SCTimeAdventureInit Read(global::sanguoprotocol.SCTimeAdventureInit obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTimeAdventureInit(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTimeAdventureInit(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure), obj.GetType());
}
private static global::sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure Read(global::sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCAdventureArchive obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCAdventureArchive)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCAdventureArchive), obj.GetType());
byte[] value1 = obj.arrCardAdventureFlag;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteBytes(value1, writer);
}
int value2 = obj.nTopForceAdventure;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.nTopTaskAdventure;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
System.Collections.Generic.List<global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure> list4 = obj.kSCOneTimeAdventure;
if(list4 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure>.Enumerator enumerator4 = list4.GetEnumerator();
try
{
while(enumerator4.MoveNext())
{
global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure item4 = enumerator4.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(item4, writer);
Write(item4, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
}
}
finally
{
enumerator4.Dispose();
}
}
}
private static global::sanguoprotocol.SCAdventureArchive Read(global::sanguoprotocol.SCAdventureArchive obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAdventureArchive(), reader);  }
obj.arrCardAdventureFlag = global::ProtoBuf.ProtoReader.AppendBytes(null, reader);
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAdventureArchive(), reader);  }
obj.nTopForceAdventure = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAdventureArchive(), reader);  }
obj.nTopTaskAdventure = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAdventureArchive(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure> old4 = obj.kSCOneTimeAdventure;
System.Collections.Generic.List<global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure> list4 = (System.Collections.Generic.List<global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure>)(object)old4 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure>();
int fieldNumber4 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure item4 = Read((global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token4, reader);
list4.Add(item4);
}
while(reader.TryReadFieldHeader(fieldNumber4));
System.Collections.Generic.List<global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure> newList4 = (old4 == list4)?null:list4;
if(newList4 != null)
{
obj.kSCOneTimeAdventure = newList4;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAdventureArchive(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAdventureArchive(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure), obj.GetType());
int value1 = obj.nAdventureID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.nInterval;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
private static global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure Read(global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure(), reader);  }
obj.nAdventureID = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure(), reader);  }
obj.nInterval = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSOpenResUnit obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSOpenResUnit)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSOpenResUnit), obj.GetType());
int value1 = obj.prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.unitindex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
private static global::sanguoprotocol.CSOpenResUnit Read(global::sanguoprotocol.CSOpenResUnit obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSOpenResUnit(), reader);  }
obj.prototype = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSOpenResUnit(), reader);  }
obj.unitindex = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSOpenResUnit(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSOpenResUnit(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSHarvestResUnit obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSHarvestResUnit)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSHarvestResUnit), obj.GetType());
int value1 = obj.prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.unitindex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
private static global::sanguoprotocol.CSHarvestResUnit Read(global::sanguoprotocol.CSHarvestResUnit obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSHarvestResUnit(), reader);  }
obj.prototype = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSHarvestResUnit(), reader);  }
obj.unitindex = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSHarvestResUnit(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSHarvestResUnit(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSSetResUnitAttribute obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSSetResUnitAttribute)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSSetResUnitAttribute), obj.GetType());
int value1 = obj.prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.unitindex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.level;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
}
private static global::sanguoprotocol.CSSetResUnitAttribute Read(global::sanguoprotocol.CSSetResUnitAttribute obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSSetResUnitAttribute(), reader);  }
obj.prototype = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSSetResUnitAttribute(), reader);  }
obj.unitindex = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSSetResUnitAttribute(), reader);  }
obj.level = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSSetResUnitAttribute(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSSetResUnitAttribute(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCResourceProduceAsset obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCResourceProduceAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCResourceProduceAsset), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.SCResourceProduceAsset.ResUnit> list1 = obj.arrUnit;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCResourceProduceAsset.ResUnit>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SCResourceProduceAsset.ResUnit item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
int value2 = obj.giud1;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.giud2;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.giud3;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
}
private static global::sanguoprotocol.SCResourceProduceAsset Read(global::sanguoprotocol.SCResourceProduceAsset obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCResourceProduceAsset(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCResourceProduceAsset.ResUnit> old1 = obj.arrUnit;
System.Collections.Generic.List<global::sanguoprotocol.SCResourceProduceAsset.ResUnit> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SCResourceProduceAsset.ResUnit>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCResourceProduceAsset.ResUnit>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.SCResourceProduceAsset.ResUnit item1 = Read((global::sanguoprotocol.SCResourceProduceAsset.ResUnit)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SCResourceProduceAsset.ResUnit> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.arrUnit = newList1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCResourceProduceAsset(), reader);  }
obj.giud1 = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCResourceProduceAsset(), reader);  }
obj.giud2 = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCResourceProduceAsset(), reader);  }
obj.giud3 = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCResourceProduceAsset(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCResourceProduceAsset(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCResourceProduceAsset.ResUnit obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCResourceProduceAsset.ResUnit)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCResourceProduceAsset.ResUnit), obj.GetType());
int value1 = obj.bValid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.iLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
uint value3 = obj.harvesttime;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
int value4 = obj.leftRes;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
int value5 = obj.iEventFlag;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
}
private static global::sanguoprotocol.SCResourceProduceAsset.ResUnit Read(global::sanguoprotocol.SCResourceProduceAsset.ResUnit obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCResourceProduceAsset.ResUnit(), reader);  }
obj.bValid = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCResourceProduceAsset.ResUnit(), reader);  }
obj.iLevel = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCResourceProduceAsset.ResUnit(), reader);  }
obj.harvesttime = reader.ReadUInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCResourceProduceAsset.ResUnit(), reader);  }
obj.leftRes = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCResourceProduceAsset.ResUnit(), reader);  }
obj.iEventFlag = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCResourceProduceAsset.ResUnit(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCResourceProduceAsset.ResUnit(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.LimitAsset obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.LimitAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.LimitAsset), obj.GetType());
System.Collections.Generic.List<int> list1 = obj.IntFlag;
if(list1 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
int value1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.LimitAsset Read(global::sanguoprotocol.LimitAsset obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.LimitAsset(), reader);  }
System.Collections.Generic.List<int> old1 = obj.IntFlag;
System.Collections.Generic.List<int> list1 = (System.Collections.Generic.List<int>)(object)old1 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber1 = reader.FieldNumber;
do
{
list1.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber1));
}
else
{
global::ProtoBuf.SubItemToken packedToken1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list1.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken1, reader);
}
System.Collections.Generic.List<int> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.IntFlag = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.LimitAsset(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.LimitAsset(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.EnemyItem obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.EnemyItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.EnemyItem), obj.GetType());
int value1 = obj.iEnemyPID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
string value2 = obj.strName;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
}
uint value3 = obj.LastTime;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
int value4 = obj.LostRes;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
int value5 = obj.iMaxZhanli;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
int value6 = obj.WarriorID1;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
int value7 = obj.WarriorID2;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value7, writer);
int value8 = obj.WarriorID3;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value8, writer);
int value9 = obj.WarriorID4;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value9, writer);
int value10 = obj.WarriorID5;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value10, writer);
}
private static global::sanguoprotocol.EnemyItem Read(global::sanguoprotocol.EnemyItem obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EnemyItem(), reader);  }
obj.iEnemyPID = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EnemyItem(), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
obj.strName = text2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EnemyItem(), reader);  }
obj.LastTime = reader.ReadUInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EnemyItem(), reader);  }
obj.LostRes = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EnemyItem(), reader);  }
obj.iMaxZhanli = reader.ReadInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EnemyItem(), reader);  }
obj.WarriorID1 = reader.ReadInt32();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EnemyItem(), reader);  }
obj.WarriorID2 = reader.ReadInt32();
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EnemyItem(), reader);  }
obj.WarriorID3 = reader.ReadInt32();
continue;
}
if(num == 9) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EnemyItem(), reader);  }
obj.WarriorID4 = reader.ReadInt32();
continue;
}
if(num == 10) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EnemyItem(), reader);  }
obj.WarriorID5 = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EnemyItem(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EnemyItem(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.EnemyAsset obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.EnemyAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.EnemyAsset), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.EnemyItem> list1 = obj.arrEnemyItem;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.EnemyItem>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.EnemyItem item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.EnemyAsset Read(global::sanguoprotocol.EnemyAsset obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EnemyAsset(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.EnemyItem> old1 = obj.arrEnemyItem;
System.Collections.Generic.List<global::sanguoprotocol.EnemyItem> list1 = (System.Collections.Generic.List<global::sanguoprotocol.EnemyItem>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.EnemyItem>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.EnemyItem item1 = Read((global::sanguoprotocol.EnemyItem)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.EnemyItem> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.arrEnemyItem = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EnemyAsset(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EnemyAsset(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ReservedDataAsset obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.ReservedDataAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ReservedDataAsset), obj.GetType());
System.Collections.Generic.List<int> list1 = obj.Int32Data;
if(list1 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
int value1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.ReservedDataAsset Read(global::sanguoprotocol.ReservedDataAsset obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ReservedDataAsset(), reader);  }
System.Collections.Generic.List<int> old1 = obj.Int32Data;
System.Collections.Generic.List<int> list1 = (System.Collections.Generic.List<int>)(object)old1 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber1 = reader.FieldNumber;
do
{
list1.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber1));
}
else
{
global::ProtoBuf.SubItemToken packedToken1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list1.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken1, reader);
}
System.Collections.Generic.List<int> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.Int32Data = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ReservedDataAsset(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ReservedDataAsset(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ChallengeDataNode obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.ChallengeDataNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ChallengeDataNode), obj.GetType());
int value1 = obj.iIndex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.iValue;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
private static global::sanguoprotocol.ChallengeDataNode Read(global::sanguoprotocol.ChallengeDataNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChallengeDataNode(), reader);  }
obj.iIndex = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChallengeDataNode(), reader);  }
obj.iValue = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChallengeDataNode(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChallengeDataNode(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ChallengeDataAsset obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.ChallengeDataAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ChallengeDataAsset), obj.GetType());
int value1 = obj.iChallengeCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> list2 = obj.ChallengeItems;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.ChallengeDataNode item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(item2, writer);
Write(item2, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> list3 = obj.ChallengeLevels;
if(list3 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>.Enumerator enumerator3 = list3.GetEnumerator();
try
{
while(enumerator3.MoveNext())
{
global::sanguoprotocol.ChallengeDataNode item3 = enumerator3.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(item3, writer);
Write(item3, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
}
}
finally
{
enumerator3.Dispose();
}
}
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> list4 = obj.ChallengeMaxLevelRecords;
if(list4 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>.Enumerator enumerator4 = list4.GetEnumerator();
try
{
while(enumerator4.MoveNext())
{
global::sanguoprotocol.ChallengeDataNode item4 = enumerator4.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(item4, writer);
Write(item4, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
}
}
finally
{
enumerator4.Dispose();
}
}
}
private static global::sanguoprotocol.ChallengeDataAsset Read(global::sanguoprotocol.ChallengeDataAsset obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChallengeDataAsset(), reader);  }
obj.iChallengeCount = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChallengeDataAsset(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> old2 = obj.ChallengeItems;
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> list2 = (System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.ChallengeDataNode item2 = Read((global::sanguoprotocol.ChallengeDataNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
list2.Add(item2);
}
while(reader.TryReadFieldHeader(fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.ChallengeItems = newList2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChallengeDataAsset(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> old3 = obj.ChallengeLevels;
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> list3 = (System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>)(object)old3 ?? new System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>();
int fieldNumber3 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.ChallengeDataNode item3 = Read((global::sanguoprotocol.ChallengeDataNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
list3.Add(item3);
}
while(reader.TryReadFieldHeader(fieldNumber3));
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> newList3 = (old3 == list3)?null:list3;
if(newList3 != null)
{
obj.ChallengeLevels = newList3;
}
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChallengeDataAsset(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> old4 = obj.ChallengeMaxLevelRecords;
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> list4 = (System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>)(object)old4 ?? new System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>();
int fieldNumber4 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.ChallengeDataNode item4 = Read((global::sanguoprotocol.ChallengeDataNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token4, reader);
list4.Add(item4);
}
while(reader.TryReadFieldHeader(fieldNumber4));
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> newList4 = (old4 == list4)?null:list4;
if(newList4 != null)
{
obj.ChallengeMaxLevelRecords = newList4;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChallengeDataAsset(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChallengeDataAsset(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSChallengeIndex obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSChallengeIndex)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSChallengeIndex), obj.GetType());
}
private static global::sanguoprotocol.CSChallengeIndex Read(global::sanguoprotocol.CSChallengeIndex obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSChallengeIndex(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSChallengeIndex(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSPvPFindTarget obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSPvPFindTarget)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSPvPFindTarget), obj.GetType());
int value1 = obj.prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.pvptype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.targetid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
}
private static global::sanguoprotocol.CSPvPFindTarget Read(global::sanguoprotocol.CSPvPFindTarget obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSPvPFindTarget(), reader);  }
obj.prototype = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSPvPFindTarget(), reader);  }
obj.pvptype = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSPvPFindTarget(), reader);  }
obj.targetid = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSPvPFindTarget(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSPvPFindTarget(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCPVPBattleRankInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCPVPBattleRankInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCPVPBattleRankInfo), obj.GetType());
}
private static global::sanguoprotocol.SCPVPBattleRankInfo Read(global::sanguoprotocol.SCPVPBattleRankInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCPVPBattleRankInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCPVPBattleRankInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SPvPWarriorInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SPvPWarriorInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SPvPWarriorInfo), obj.GetType());
}
private static global::sanguoprotocol.SPvPWarriorInfo Read(global::sanguoprotocol.SPvPWarriorInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SPvPWarriorInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SPvPWarriorInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCPvPInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCPvPInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCPvPInfo), obj.GetType());
float value1 = obj.force;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value1, writer);
float value2 = obj.intelligence;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value2, writer);
float value3 = obj.troops;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value3, writer);
}
private static global::sanguoprotocol.SCPvPInfo Read(global::sanguoprotocol.SCPvPInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCPvPInfo(), reader);  }
obj.force = reader.ReadSingle();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCPvPInfo(), reader);  }
obj.intelligence = reader.ReadSingle();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCPvPInfo(), reader);  }
obj.troops = reader.ReadSingle();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCPvPInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCPvPInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSStartPvP obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSStartPvP)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSStartPvP), obj.GetType());
}
private static global::sanguoprotocol.CSStartPvP Read(global::sanguoprotocol.CSStartPvP obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSStartPvP(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSStartPvP(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GameEvent obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GameEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GameEvent), obj.GetType());
int value1 = obj.eventtype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
System.Collections.Generic.List<int> list2 = obj.intparam;
if(list2 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
int value2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
System.Collections.Generic.List<uint> list3 = obj.uintparam;
if(list3 != null)
{
System.Collections.Generic.List<uint>.Enumerator enumerator3 = list3.GetEnumerator();
try
{
while(enumerator3.MoveNext())
{
uint value3 = enumerator3.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
}
}
finally
{
enumerator3.Dispose();
}
}
System.Collections.Generic.List<long> list4 = obj.int64param;
if(list4 != null)
{
System.Collections.Generic.List<long>.Enumerator enumerator4 = list4.GetEnumerator();
try
{
while(enumerator4.MoveNext())
{
long value4 = enumerator4.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt64(value4, writer);
}
}
finally
{
enumerator4.Dispose();
}
}
System.Collections.Generic.List<string> list5 = obj.strparam;
if(list5 != null)
{
System.Collections.Generic.List<string>.Enumerator enumerator5 = list5.GetEnumerator();
try
{
while(enumerator5.MoveNext())
{
string value5 = enumerator5.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value5, writer);
}
}
finally
{
enumerator5.Dispose();
}
}
}
private static global::sanguoprotocol.GameEvent Read(global::sanguoprotocol.GameEvent obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GameEvent(), reader);  }
obj.eventtype = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GameEvent(), reader);  }
System.Collections.Generic.List<int> old2 = obj.intparam;
System.Collections.Generic.List<int> list2 = (System.Collections.Generic.List<int>)(object)old2 ?? new System.Collections.Generic.List<int>();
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
System.Collections.Generic.List<int> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.intparam = newList2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GameEvent(), reader);  }
System.Collections.Generic.List<uint> old3 = obj.uintparam;
System.Collections.Generic.List<uint> list3 = (System.Collections.Generic.List<uint>)(object)old3 ?? new System.Collections.Generic.List<uint>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber3 = reader.FieldNumber;
do
{
list3.Add(reader.ReadUInt32());
}
while(reader.TryReadFieldHeader(fieldNumber3));
}
else
{
global::ProtoBuf.SubItemToken packedToken3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list3.Add(reader.ReadUInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken3, reader);
}
System.Collections.Generic.List<uint> newList3 = (old3 == list3)?null:list3;
if(newList3 != null)
{
obj.uintparam = newList3;
}
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GameEvent(), reader);  }
System.Collections.Generic.List<long> old4 = obj.int64param;
System.Collections.Generic.List<long> list4 = (System.Collections.Generic.List<long>)(object)old4 ?? new System.Collections.Generic.List<long>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber4 = reader.FieldNumber;
do
{
list4.Add(reader.ReadInt64());
}
while(reader.TryReadFieldHeader(fieldNumber4));
}
else
{
global::ProtoBuf.SubItemToken packedToken4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list4.Add(reader.ReadInt64());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken4, reader);
}
System.Collections.Generic.List<long> newList4 = (old4 == list4)?null:list4;
if(newList4 != null)
{
obj.int64param = newList4;
}
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GameEvent(), reader);  }
System.Collections.Generic.List<string> old5 = obj.strparam;
System.Collections.Generic.List<string> list5 = (System.Collections.Generic.List<string>)(object)old5 ?? new System.Collections.Generic.List<string>();
int fieldNumber5 = reader.FieldNumber;
do
{
list5.Add(reader.ReadString());
}
while(reader.TryReadFieldHeader(fieldNumber5));
System.Collections.Generic.List<string> newList5 = (old5 == list5)?null:list5;
if(newList5 != null)
{
obj.strparam = newList5;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GameEvent(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GameEvent(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.WarriorDesc obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.WarriorDesc)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.WarriorDesc), obj.GetType());
int value1 = obj.csvid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.nMiliType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
float value3 = obj.nForce;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value3, writer);
float value4 = obj.nIntelligence;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value4, writer);
float value5 = obj.nTroops;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value5, writer);
float value6 = obj.fMorale;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value6, writer);
int value7 = obj.nSkillID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value7, writer);
int value8 = obj.nZhanfa;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value8, writer);
float value9 = obj.fStartPosX;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value9, writer);
float value10 = obj.fStartPosY;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value10, writer);
int value11 = obj.nNation;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value11, writer);
int value12 = obj.nLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value12, writer);
int value13 = obj.nAdvLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value13, writer);
int value14 = obj.nSkillPriority;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value14, writer);
int value15 = obj.gender;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value15, writer);
int value16 = obj.ability;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value16, writer);
float value17 = obj.attackRange;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value17, writer);
float value18 = obj.speed;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value18, writer);
bool value19 = obj.summonedunit;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean(value19, writer);
bool value20 = obj.hasMatchWeapon;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean(value20, writer);
System.Collections.Generic.List<int> list21 = obj.passiveskills;
if(list21 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator21 = list21.GetEnumerator();
try
{
while(enumerator21.MoveNext())
{
int value21 = enumerator21.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value21, writer);
}
}
finally
{
enumerator21.Dispose();
}
}
}
private static global::sanguoprotocol.WarriorDesc Read(global::sanguoprotocol.WarriorDesc obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.csvid = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.nMiliType = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.nForce = reader.ReadSingle();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.nIntelligence = reader.ReadSingle();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.nTroops = reader.ReadSingle();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.fMorale = reader.ReadSingle();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.nSkillID = reader.ReadInt32();
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.nZhanfa = reader.ReadInt32();
continue;
}
if(num == 9) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.fStartPosX = reader.ReadSingle();
continue;
}
if(num == 10) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.fStartPosY = reader.ReadSingle();
continue;
}
if(num == 11) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.nNation = reader.ReadInt32();
continue;
}
if(num == 12) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.nLevel = reader.ReadInt32();
continue;
}
if(num == 13) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.nAdvLevel = reader.ReadInt32();
continue;
}
if(num == 14) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.nSkillPriority = reader.ReadInt32();
continue;
}
if(num == 15) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.gender = reader.ReadInt32();
continue;
}
if(num == 16) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.ability = reader.ReadInt32();
continue;
}
if(num == 17) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.attackRange = reader.ReadSingle();
continue;
}
if(num == 18) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.speed = reader.ReadSingle();
continue;
}
if(num == 19) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.summonedunit = reader.ReadBoolean();
continue;
}
if(num == 20) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
obj.hasMatchWeapon = reader.ReadBoolean();
continue;
}
if(num == 21) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
System.Collections.Generic.List<int> old21 = obj.passiveskills;
System.Collections.Generic.List<int> list21 = (System.Collections.Generic.List<int>)(object)old21 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber21 = reader.FieldNumber;
do
{
list21.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber21));
}
else
{
global::ProtoBuf.SubItemToken packedToken21 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list21.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken21, reader);
}
System.Collections.Generic.List<int> newList21 = (old21 == list21)?null:list21;
if(newList21 != null)
{
obj.passiveskills = newList21;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.WarriorDesc(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.EquipGrowth obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.EquipGrowth)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.EquipGrowth), obj.GetType());
int value1 = obj.type;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
float value2 = obj.value;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value2, writer);
}
private static global::sanguoprotocol.EquipGrowth Read(global::sanguoprotocol.EquipGrowth obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EquipGrowth(), reader);  }
obj.type = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EquipGrowth(), reader);  }
obj.value = reader.ReadSingle();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EquipGrowth(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EquipGrowth(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.EquipDesc obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.EquipDesc)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.EquipDesc), obj.GetType());
int value1 = obj.csvid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
float value2 = obj.posx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value2, writer);
float value3 = obj.posy;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value3, writer);
System.Collections.Generic.List<global::sanguoprotocol.EquipGrowth> list4 = obj.growth;
if(list4 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.EquipGrowth>.Enumerator enumerator4 = list4.GetEnumerator();
try
{
while(enumerator4.MoveNext())
{
global::sanguoprotocol.EquipGrowth item4 = enumerator4.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(item4, writer);
Write(item4, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
}
}
finally
{
enumerator4.Dispose();
}
}
}
private static global::sanguoprotocol.EquipDesc Read(global::sanguoprotocol.EquipDesc obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EquipDesc(), reader);  }
obj.csvid = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EquipDesc(), reader);  }
obj.posx = reader.ReadSingle();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EquipDesc(), reader);  }
obj.posy = reader.ReadSingle();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EquipDesc(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.EquipGrowth> old4 = obj.growth;
System.Collections.Generic.List<global::sanguoprotocol.EquipGrowth> list4 = (System.Collections.Generic.List<global::sanguoprotocol.EquipGrowth>)(object)old4 ?? new System.Collections.Generic.List<global::sanguoprotocol.EquipGrowth>();
int fieldNumber4 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.EquipGrowth item4 = Read((global::sanguoprotocol.EquipGrowth)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token4, reader);
list4.Add(item4);
}
while(reader.TryReadFieldHeader(fieldNumber4));
System.Collections.Generic.List<global::sanguoprotocol.EquipGrowth> newList4 = (old4 == list4)?null:list4;
if(newList4 != null)
{
obj.growth = newList4;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EquipDesc(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.EquipDesc(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.DamageParams obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.DamageParams)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.DamageParams), obj.GetType());
}
private static global::sanguoprotocol.DamageParams Read(global::sanguoprotocol.DamageParams obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.DamageParams(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.DamageParams(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SkillDesc obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SkillDesc)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SkillDesc), obj.GetType());
}
private static global::sanguoprotocol.SkillDesc Read(global::sanguoprotocol.SkillDesc obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SkillDesc(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SkillDesc(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SkillDescList obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SkillDescList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SkillDescList), obj.GetType());
}
private static global::sanguoprotocol.SkillDescList Read(global::sanguoprotocol.SkillDescList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SkillDescList(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SkillDescList(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.Path obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.Path)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.Path), obj.GetType());
}
private static global::sanguoprotocol.Path Read(global::sanguoprotocol.Path obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.Path(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.Path(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.PathList obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.PathList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.PathList), obj.GetType());
}
private static global::sanguoprotocol.PathList Read(global::sanguoprotocol.PathList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.PathList(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.PathList(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.MiliRestraint obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.MiliRestraint)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.MiliRestraint), obj.GetType());
}
private static global::sanguoprotocol.MiliRestraint Read(global::sanguoprotocol.MiliRestraint obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MiliRestraint(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MiliRestraint(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SpecialAttack obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SpecialAttack)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SpecialAttack), obj.GetType());
}
private static global::sanguoprotocol.SpecialAttack Read(global::sanguoprotocol.SpecialAttack obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SpecialAttack(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SpecialAttack(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SpecialAttack.Item obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SpecialAttack.Item)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SpecialAttack.Item), obj.GetType());
}
private static global::sanguoprotocol.SpecialAttack.Item Read(global::sanguoprotocol.SpecialAttack.Item obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SpecialAttack.Item(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SpecialAttack.Item(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.Zhanfa obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.Zhanfa)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.Zhanfa), obj.GetType());
}
private static global::sanguoprotocol.Zhanfa Read(global::sanguoprotocol.Zhanfa obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.Zhanfa(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.Zhanfa(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.Zhanfa.Item obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.Zhanfa.Item)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.Zhanfa.Item), obj.GetType());
}
private static global::sanguoprotocol.Zhanfa.Item Read(global::sanguoprotocol.Zhanfa.Item obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.Zhanfa.Item(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.Zhanfa.Item(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SkillCastQueue obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SkillCastQueue)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SkillCastQueue), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.SkillCastQueue.Item> list1 = obj.items;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SkillCastQueue.Item>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SkillCastQueue.Item item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.SkillCastQueue Read(global::sanguoprotocol.SkillCastQueue obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SkillCastQueue(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SkillCastQueue.Item> old1 = obj.items;
System.Collections.Generic.List<global::sanguoprotocol.SkillCastQueue.Item> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SkillCastQueue.Item>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SkillCastQueue.Item>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.SkillCastQueue.Item item1 = Read((global::sanguoprotocol.SkillCastQueue.Item)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SkillCastQueue.Item> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.items = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SkillCastQueue(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SkillCastQueue(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SkillCastQueue.Item obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SkillCastQueue.Item)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SkillCastQueue.Item), obj.GetType());
int value1 = obj.side;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.castFrame;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.casterGID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.skillID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
}
private static global::sanguoprotocol.SkillCastQueue.Item Read(global::sanguoprotocol.SkillCastQueue.Item obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SkillCastQueue.Item(), reader);  }
obj.side = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SkillCastQueue.Item(), reader);  }
obj.castFrame = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SkillCastQueue.Item(), reader);  }
obj.casterGID = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SkillCastQueue.Item(), reader);  }
obj.skillID = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SkillCastQueue.Item(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SkillCastQueue.Item(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.TechRestraint obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.TechRestraint)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.TechRestraint), obj.GetType());
float value1 = obj.fQiangToQi;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value1, writer);
float value2 = obj.fQiToGong;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value2, writer);
float value3 = obj.fGongToQiang;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value3, writer);
}
private static global::sanguoprotocol.TechRestraint Read(global::sanguoprotocol.TechRestraint obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.TechRestraint(), reader);  }
obj.fQiangToQi = reader.ReadSingle();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.TechRestraint(), reader);  }
obj.fQiToGong = reader.ReadSingle();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.TechRestraint(), reader);  }
obj.fGongToQiang = reader.ReadSingle();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.TechRestraint(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.TechRestraint(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.BattleTroop obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.BattleTroop)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.BattleTroop), obj.GetType());
uint value1 = obj.pid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
System.Collections.Generic.List<global::sanguoprotocol.WarriorDesc> list2 = obj.warriors;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.WarriorDesc>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.WarriorDesc item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(item2, writer);
Write(item2, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
System.Collections.Generic.List<global::sanguoprotocol.EquipDesc> list3 = obj.equipments;
if(list3 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.EquipDesc>.Enumerator enumerator3 = list3.GetEnumerator();
try
{
while(enumerator3.MoveNext())
{
global::sanguoprotocol.EquipDesc item3 = enumerator3.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(item3, writer);
Write(item3, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
}
}
finally
{
enumerator3.Dispose();
}
}
global::sanguoprotocol.SkillCastQueue item4 = obj.skillQueue;
if(item4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(item4, writer);
Write(item4, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
}
global::sanguoprotocol.TechRestraint item5 = obj.tech;
if(item5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem(item5, writer);
Write(item5, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
}
float value6 = obj.extramorale;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value6, writer);
int value7 = obj.hitnum;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value7, writer);
int value8 = obj.zhanli;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value8, writer);
}
private static global::sanguoprotocol.BattleTroop Read(global::sanguoprotocol.BattleTroop obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleTroop(), reader);  }
obj.pid = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleTroop(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.WarriorDesc> old2 = obj.warriors;
System.Collections.Generic.List<global::sanguoprotocol.WarriorDesc> list2 = (System.Collections.Generic.List<global::sanguoprotocol.WarriorDesc>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.WarriorDesc>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.WarriorDesc item2 = Read((global::sanguoprotocol.WarriorDesc)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
list2.Add(item2);
}
while(reader.TryReadFieldHeader(fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.WarriorDesc> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.warriors = newList2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleTroop(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.EquipDesc> old3 = obj.equipments;
System.Collections.Generic.List<global::sanguoprotocol.EquipDesc> list3 = (System.Collections.Generic.List<global::sanguoprotocol.EquipDesc>)(object)old3 ?? new System.Collections.Generic.List<global::sanguoprotocol.EquipDesc>();
int fieldNumber3 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.EquipDesc item3 = Read((global::sanguoprotocol.EquipDesc)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
list3.Add(item3);
}
while(reader.TryReadFieldHeader(fieldNumber3));
System.Collections.Generic.List<global::sanguoprotocol.EquipDesc> newList3 = (old3 == list3)?null:list3;
if(newList3 != null)
{
obj.equipments = newList3;
}
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleTroop(), reader);  }
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.SkillCastQueue item4 = Read(obj.skillQueue, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token4, reader);
if(item4 != null) {
obj.skillQueue = item4;
}
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleTroop(), reader);  }
global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.TechRestraint item5 = Read(obj.tech, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token5, reader);
if(item5 != null) {
obj.tech = item5;
}
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleTroop(), reader);  }
obj.extramorale = reader.ReadSingle();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleTroop(), reader);  }
obj.hitnum = reader.ReadInt32();
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleTroop(), reader);  }
obj.zhanli = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleTroop(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleTroop(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.BattleAbstract obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.BattleAbstract)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.BattleAbstract), obj.GetType());
}
private static global::sanguoprotocol.BattleAbstract Read(global::sanguoprotocol.BattleAbstract obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleAbstract(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleAbstract(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.PVPRegister obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.PVPRegister)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.PVPRegister), obj.GetType());
}
private static global::sanguoprotocol.PVPRegister Read(global::sanguoprotocol.PVPRegister obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.PVPRegister(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.PVPRegister(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.BattleInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.BattleInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.BattleInfo), obj.GetType());
global::sanguoprotocol.BattleData item1 = obj.battledata;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
bool value2 = obj.bWin;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean(value2, writer);
int value3 = obj.iGetStar;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.iround;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
System.Collections.Generic.List<int> list5 = obj.iparam;
if(list5 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator5 = list5.GetEnumerator();
try
{
while(enumerator5.MoveNext())
{
int value5 = enumerator5.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
}
}
finally
{
enumerator5.Dispose();
}
}
}
private static global::sanguoprotocol.BattleInfo Read(global::sanguoprotocol.BattleInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleInfo(), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.BattleData item1 = Read(obj.battledata, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
if(item1 != null) {
obj.battledata = item1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleInfo(), reader);  }
obj.bWin = reader.ReadBoolean();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleInfo(), reader);  }
obj.iGetStar = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleInfo(), reader);  }
obj.iround = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleInfo(), reader);  }
System.Collections.Generic.List<int> old5 = obj.iparam;
System.Collections.Generic.List<int> list5 = (System.Collections.Generic.List<int>)(object)old5 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber5 = reader.FieldNumber;
do
{
list5.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber5));
}
else
{
global::ProtoBuf.SubItemToken packedToken5 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list5.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken5, reader);
}
System.Collections.Generic.List<int> newList5 = (old5 == list5)?null:list5;
if(newList5 != null)
{
obj.iparam = newList5;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BattleInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqBuyGoods obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqBuyGoods)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqBuyGoods), obj.GetType());
int value1 = obj.iGoodsId;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.iGoodsCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.iPlatformMoney;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.iPlatformType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
int value5 = obj.iZoneID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
string value6 = obj.strNote;
if(value6 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value6, writer);
}
}
private static global::sanguoprotocol.CSReqBuyGoods Read(global::sanguoprotocol.CSReqBuyGoods obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqBuyGoods(), reader);  }
obj.iGoodsId = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqBuyGoods(), reader);  }
obj.iGoodsCount = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqBuyGoods(), reader);  }
obj.iPlatformMoney = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqBuyGoods(), reader);  }
obj.iPlatformType = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqBuyGoods(), reader);  }
obj.iZoneID = reader.ReadInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqBuyGoods(), reader);  }
string text6 = reader.ReadString();
if(text6 != null) {
obj.strNote = text6;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqBuyGoods(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqBuyGoods(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCRltBuyGoods obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCRltBuyGoods)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCRltBuyGoods), obj.GetType());
int value1 = obj.iGoodsId;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.iPlatformMoney;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
string value3 = obj.strCooOrderSerial;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value3, writer);
}
}
private static global::sanguoprotocol.SCRltBuyGoods Read(global::sanguoprotocol.SCRltBuyGoods obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRltBuyGoods(), reader);  }
obj.iGoodsId = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRltBuyGoods(), reader);  }
obj.iPlatformMoney = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRltBuyGoods(), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
obj.strCooOrderSerial = text3;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRltBuyGoods(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRltBuyGoods(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMCommand obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GMCommand)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMCommand), obj.GetType());
}
private static global::sanguoprotocol.GMCommand Read(global::sanguoprotocol.GMCommand obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMCommand(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMCommand(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ActivityPlayerData obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.ActivityPlayerData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ActivityPlayerData), obj.GetType());
int value1 = obj.iID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
System.Collections.Generic.List<int> list2 = obj.iParam;
if(list2 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
int value2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
}
private static global::sanguoprotocol.ActivityPlayerData Read(global::sanguoprotocol.ActivityPlayerData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ActivityPlayerData(), reader);  }
obj.iID = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ActivityPlayerData(), reader);  }
System.Collections.Generic.List<int> old2 = obj.iParam;
System.Collections.Generic.List<int> list2 = (System.Collections.Generic.List<int>)(object)old2 ?? new System.Collections.Generic.List<int>();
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
System.Collections.Generic.List<int> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.iParam = newList2;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ActivityPlayerData(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ActivityPlayerData(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ActivityAsset obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.ActivityAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ActivityAsset), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.ActivityPlayerData> list1 = obj.kActivityAsset;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.ActivityPlayerData>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.ActivityPlayerData item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.ActivityAsset Read(global::sanguoprotocol.ActivityAsset obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ActivityAsset(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.ActivityPlayerData> old1 = obj.kActivityAsset;
System.Collections.Generic.List<global::sanguoprotocol.ActivityPlayerData> list1 = (System.Collections.Generic.List<global::sanguoprotocol.ActivityPlayerData>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.ActivityPlayerData>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.ActivityPlayerData item1 = Read((global::sanguoprotocol.ActivityPlayerData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.ActivityPlayerData> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.kActivityAsset = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ActivityAsset(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ActivityAsset(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.AccumulationActivityPlayerData obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.AccumulationActivityPlayerData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.AccumulationActivityPlayerData), obj.GetType());
int value1 = obj.iActivityId;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.iAccumulationAmount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.iRewardedTimes;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
byte[] value4 = obj.byteStepRewardedFlag;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteBytes(value4, writer);
}
}
private static global::sanguoprotocol.AccumulationActivityPlayerData Read(global::sanguoprotocol.AccumulationActivityPlayerData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.AccumulationActivityPlayerData(), reader);  }
obj.iActivityId = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.AccumulationActivityPlayerData(), reader);  }
obj.iAccumulationAmount = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.AccumulationActivityPlayerData(), reader);  }
obj.iRewardedTimes = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.AccumulationActivityPlayerData(), reader);  }
obj.byteStepRewardedFlag = global::ProtoBuf.ProtoReader.AppendBytes(null, reader);
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.AccumulationActivityPlayerData(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.AccumulationActivityPlayerData(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.AccumulationActivityAsset obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.AccumulationActivityAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.AccumulationActivityAsset), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.AccumulationActivityPlayerData> list1 = obj.kAccumulationActivityAsset;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.AccumulationActivityPlayerData>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.AccumulationActivityPlayerData item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.AccumulationActivityAsset Read(global::sanguoprotocol.AccumulationActivityAsset obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.AccumulationActivityAsset(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.AccumulationActivityPlayerData> old1 = obj.kAccumulationActivityAsset;
System.Collections.Generic.List<global::sanguoprotocol.AccumulationActivityPlayerData> list1 = (System.Collections.Generic.List<global::sanguoprotocol.AccumulationActivityPlayerData>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.AccumulationActivityPlayerData>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.AccumulationActivityPlayerData item1 = Read((global::sanguoprotocol.AccumulationActivityPlayerData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.AccumulationActivityPlayerData> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.kAccumulationActivityAsset = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.AccumulationActivityAsset(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.AccumulationActivityAsset(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ActivityInfoData obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.ActivityInfoData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ActivityInfoData), obj.GetType());
int value1 = obj.iID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.iType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
private static global::sanguoprotocol.ActivityInfoData Read(global::sanguoprotocol.ActivityInfoData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ActivityInfoData(), reader);  }
obj.iID = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ActivityInfoData(), reader);  }
obj.iType = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ActivityInfoData(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ActivityInfoData(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ActivityInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.ActivityInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ActivityInfo), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.ActivityInfoData> list1 = obj.kActivityInfo;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.ActivityInfoData>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.ActivityInfoData item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.ActivityInfo Read(global::sanguoprotocol.ActivityInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ActivityInfo(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.ActivityInfoData> old1 = obj.kActivityInfo;
System.Collections.Generic.List<global::sanguoprotocol.ActivityInfoData> list1 = (System.Collections.Generic.List<global::sanguoprotocol.ActivityInfoData>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.ActivityInfoData>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.ActivityInfoData item1 = Read((global::sanguoprotocol.ActivityInfoData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.ActivityInfoData> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.kActivityInfo = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ActivityInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ActivityInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.MailAffixData obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.MailAffixData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.MailAffixData), obj.GetType());
int value1 = obj.bValid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.iType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.iAffixParam1;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.iNum;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
int value5 = obj.bUsed;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
}
private static global::sanguoprotocol.MailAffixData Read(global::sanguoprotocol.MailAffixData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailAffixData(), reader);  }
obj.bValid = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailAffixData(), reader);  }
obj.iType = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailAffixData(), reader);  }
obj.iAffixParam1 = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailAffixData(), reader);  }
obj.iNum = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailAffixData(), reader);  }
obj.bUsed = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailAffixData(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailAffixData(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.MailBaseData obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.MailBaseData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.MailBaseData), obj.GetType());
int value1 = obj.iID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.iTextID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
uint value3 = obj.iReciveTime;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
int value4 = obj.bRead;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
string value5 = obj.strName;
if(value5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value5, writer);
}
string value6 = obj.strTitle;
if(value6 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value6, writer);
}
string value7 = obj.strText;
if(value7 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value7, writer);
}
System.Collections.Generic.List<int> list8 = obj.iParam;
if(list8 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator8 = list8.GetEnumerator();
try
{
while(enumerator8.MoveNext())
{
int value8 = enumerator8.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value8, writer);
}
}
finally
{
enumerator8.Dispose();
}
}
System.Collections.Generic.List<global::sanguoprotocol.MailAffixData> list9 = obj.kAffixData;
if(list9 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.MailAffixData>.Enumerator enumerator9 = list9.GetEnumerator();
try
{
while(enumerator9.MoveNext())
{
global::sanguoprotocol.MailAffixData item9 = enumerator9.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoWriter.StartSubItem(item9, writer);
Write(item9, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token9, writer);
}
}
finally
{
enumerator9.Dispose();
}
}
}
private static global::sanguoprotocol.MailBaseData Read(global::sanguoprotocol.MailBaseData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailBaseData(), reader);  }
obj.iID = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailBaseData(), reader);  }
obj.iTextID = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailBaseData(), reader);  }
obj.iReciveTime = reader.ReadUInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailBaseData(), reader);  }
obj.bRead = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailBaseData(), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
obj.strName = text5;
}
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailBaseData(), reader);  }
string text6 = reader.ReadString();
if(text6 != null) {
obj.strTitle = text6;
}
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailBaseData(), reader);  }
string text7 = reader.ReadString();
if(text7 != null) {
obj.strText = text7;
}
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailBaseData(), reader);  }
System.Collections.Generic.List<int> old8 = obj.iParam;
System.Collections.Generic.List<int> list8 = (System.Collections.Generic.List<int>)(object)old8 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber8 = reader.FieldNumber;
do
{
list8.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber8));
}
else
{
global::ProtoBuf.SubItemToken packedToken8 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list8.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken8, reader);
}
System.Collections.Generic.List<int> newList8 = (old8 == list8)?null:list8;
if(newList8 != null)
{
obj.iParam = newList8;
}
continue;
}
if(num == 9) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailBaseData(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.MailAffixData> old9 = obj.kAffixData;
System.Collections.Generic.List<global::sanguoprotocol.MailAffixData> list9 = (System.Collections.Generic.List<global::sanguoprotocol.MailAffixData>)(object)old9 ?? new System.Collections.Generic.List<global::sanguoprotocol.MailAffixData>();
int fieldNumber9 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.MailAffixData item9 = Read((global::sanguoprotocol.MailAffixData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token9, reader);
list9.Add(item9);
}
while(reader.TryReadFieldHeader(fieldNumber9));
System.Collections.Generic.List<global::sanguoprotocol.MailAffixData> newList9 = (old9 == list9)?null:list9;
if(newList9 != null)
{
obj.kAffixData = newList9;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailBaseData(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailBaseData(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.MailBaseAesst obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.MailBaseAesst)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.MailBaseAesst), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.MailBaseData> list1 = obj.kMailBaseAesst;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.MailBaseData>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.MailBaseData item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.MailBaseAesst Read(global::sanguoprotocol.MailBaseAesst obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailBaseAesst(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.MailBaseData> old1 = obj.kMailBaseAesst;
System.Collections.Generic.List<global::sanguoprotocol.MailBaseData> list1 = (System.Collections.Generic.List<global::sanguoprotocol.MailBaseData>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.MailBaseData>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.MailBaseData item1 = Read((global::sanguoprotocol.MailBaseData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.MailBaseData> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.kMailBaseAesst = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailBaseAesst(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailBaseAesst(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.OneAttachment obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.OneAttachment)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.OneAttachment), obj.GetType());
}
private static global::sanguoprotocol.OneAttachment Read(global::sanguoprotocol.OneAttachment obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.OneAttachment(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.OneAttachment(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.MailForm obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.MailForm)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.MailForm), obj.GetType());
}
private static global::sanguoprotocol.MailForm Read(global::sanguoprotocol.MailForm obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailForm(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailForm(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.OneMailAsset obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.OneMailAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.OneMailAsset), obj.GetType());
}
private static global::sanguoprotocol.OneMailAsset Read(global::sanguoprotocol.OneMailAsset obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.OneMailAsset(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.OneMailAsset(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.MailAssets obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.MailAssets)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.MailAssets), obj.GetType());
}
private static global::sanguoprotocol.MailAssets Read(global::sanguoprotocol.MailAssets obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailAssets(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailAssets(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.MailRewards obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.MailRewards)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.MailRewards), obj.GetType());
}
private static global::sanguoprotocol.MailRewards Read(global::sanguoprotocol.MailRewards obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailRewards(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.MailRewards(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.FriendData obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.FriendData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.FriendData), obj.GetType());
int value1 = obj.iPlayerID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
string value2 = obj.strName;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
}
int value3 = obj.iZhanli;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.iCardID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
int value5 = obj.iSkill;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
int value6 = obj.iCharType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
int value7 = obj.bOnLine;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value7, writer);
int value8 = obj.iReciveGiftCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value8, writer);
int value9 = obj.iRankType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value9, writer);
int value10 = obj.iRankNum;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value10, writer);
}
private static global::sanguoprotocol.FriendData Read(global::sanguoprotocol.FriendData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendData(), reader);  }
obj.iPlayerID = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendData(), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
obj.strName = text2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendData(), reader);  }
obj.iZhanli = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendData(), reader);  }
obj.iCardID = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendData(), reader);  }
obj.iSkill = reader.ReadInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendData(), reader);  }
obj.iCharType = reader.ReadInt32();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendData(), reader);  }
obj.bOnLine = reader.ReadInt32();
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendData(), reader);  }
obj.iReciveGiftCount = reader.ReadInt32();
continue;
}
if(num == 9) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendData(), reader);  }
obj.iRankType = reader.ReadInt32();
continue;
}
if(num == 10) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendData(), reader);  }
obj.iRankNum = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendData(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendData(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.FriendAesst obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.FriendAesst)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.FriendAesst), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.FriendData> list1 = obj.kFriendAesst;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.FriendData>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.FriendData item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.FriendAesst Read(global::sanguoprotocol.FriendAesst obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendAesst(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.FriendData> old1 = obj.kFriendAesst;
System.Collections.Generic.List<global::sanguoprotocol.FriendData> list1 = (System.Collections.Generic.List<global::sanguoprotocol.FriendData>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.FriendData>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.FriendData item1 = Read((global::sanguoprotocol.FriendData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.FriendData> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.kFriendAesst = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendAesst(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendAesst(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.FriendReqList obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.FriendReqList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.FriendReqList), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.FriendData> list1 = obj.kFriendReqList;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.FriendData>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.FriendData item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.FriendReqList Read(global::sanguoprotocol.FriendReqList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendReqList(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.FriendData> old1 = obj.kFriendReqList;
System.Collections.Generic.List<global::sanguoprotocol.FriendData> list1 = (System.Collections.Generic.List<global::sanguoprotocol.FriendData>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.FriendData>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.FriendData item1 = Read((global::sanguoprotocol.FriendData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.FriendData> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.kFriendReqList = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendReqList(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.FriendReqList(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.InviteAesst obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.InviteAesst)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.InviteAesst), obj.GetType());
System.Collections.Generic.List<int> list1 = obj.iInviteState;
if(list1 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
int value1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.InviteAesst Read(global::sanguoprotocol.InviteAesst obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.InviteAesst(), reader);  }
System.Collections.Generic.List<int> old1 = obj.iInviteState;
System.Collections.Generic.List<int> list1 = (System.Collections.Generic.List<int>)(object)old1 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber1 = reader.FieldNumber;
do
{
list1.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber1));
}
else
{
global::ProtoBuf.SubItemToken packedToken1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list1.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken1, reader);
}
System.Collections.Generic.List<int> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.iInviteState = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.InviteAesst(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.InviteAesst(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ArenaAesst obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.ArenaAesst)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ArenaAesst), obj.GetType());
int value1 = obj.iArenaLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.iArenaPoint;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.iBattleCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.iAdvancedBattleCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
int value5 = obj.iAdvancedBattleWinCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
int value6 = obj.iCurSeasonID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
uint value7 = obj.uiLastGetGiftTime;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value7, writer);
}
private static global::sanguoprotocol.ArenaAesst Read(global::sanguoprotocol.ArenaAesst obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaAesst(), reader);  }
obj.iArenaLevel = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaAesst(), reader);  }
obj.iArenaPoint = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaAesst(), reader);  }
obj.iBattleCount = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaAesst(), reader);  }
obj.iAdvancedBattleCount = reader.ReadInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaAesst(), reader);  }
obj.iAdvancedBattleWinCount = reader.ReadInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaAesst(), reader);  }
obj.iCurSeasonID = reader.ReadInt32();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaAesst(), reader);  }
obj.uiLastGetGiftTime = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaAesst(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ArenaAesst(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ClientIdentifyInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.ClientIdentifyInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ClientIdentifyInfo), obj.GetType());
}
private static global::sanguoprotocol.ClientIdentifyInfo Read(global::sanguoprotocol.ClientIdentifyInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientIdentifyInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ClientIdentifyInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.IdentifyInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.IdentifyInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.IdentifyInfo), obj.GetType());
}
private static global::sanguoprotocol.IdentifyInfo Read(global::sanguoprotocol.IdentifyInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.IdentifyInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.IdentifyInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMLoginRequest obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GMLoginRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMLoginRequest), obj.GetType());
}
private static global::sanguoprotocol.GMLoginRequest Read(global::sanguoprotocol.GMLoginRequest obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMLoginRequest(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMLoginRequest(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMCharSet obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GMCharSet)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMCharSet), obj.GetType());
}
private static global::sanguoprotocol.GMCharSet Read(global::sanguoprotocol.GMCharSet obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMCharSet(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMCharSet(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMLoginResult obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GMLoginResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMLoginResult), obj.GetType());
}
private static global::sanguoprotocol.GMLoginResult Read(global::sanguoprotocol.GMLoginResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMLoginResult(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMLoginResult(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMClientUpdateRequest obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GMClientUpdateRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMClientUpdateRequest), obj.GetType());
int value1 = obj.srcClient;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.destServer;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
string value3 = obj.signature;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value3, writer);
}
System.Collections.Generic.List<int> list4 = obj.intparam;
if(list4 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator4 = list4.GetEnumerator();
try
{
while(enumerator4.MoveNext())
{
int value4 = enumerator4.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
}
}
finally
{
enumerator4.Dispose();
}
}
System.Collections.Generic.List<string> list5 = obj.strparam;
if(list5 != null)
{
System.Collections.Generic.List<string>.Enumerator enumerator5 = list5.GetEnumerator();
try
{
while(enumerator5.MoveNext())
{
string value5 = enumerator5.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value5, writer);
}
}
finally
{
enumerator5.Dispose();
}
}
}
private static global::sanguoprotocol.GMClientUpdateRequest Read(global::sanguoprotocol.GMClientUpdateRequest obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMClientUpdateRequest(), reader);  }
obj.srcClient = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMClientUpdateRequest(), reader);  }
obj.destServer = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMClientUpdateRequest(), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
obj.signature = text3;
}
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMClientUpdateRequest(), reader);  }
System.Collections.Generic.List<int> old4 = obj.intparam;
System.Collections.Generic.List<int> list4 = (System.Collections.Generic.List<int>)(object)old4 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber4 = reader.FieldNumber;
do
{
list4.Add(reader.ReadInt32());
}
while(reader.TryReadFieldHeader(fieldNumber4));
}
else
{
global::ProtoBuf.SubItemToken packedToken4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list4.Add(reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken4, reader);
}
System.Collections.Generic.List<int> newList4 = (old4 == list4)?null:list4;
if(newList4 != null)
{
obj.intparam = newList4;
}
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMClientUpdateRequest(), reader);  }
System.Collections.Generic.List<string> old5 = obj.strparam;
System.Collections.Generic.List<string> list5 = (System.Collections.Generic.List<string>)(object)old5 ?? new System.Collections.Generic.List<string>();
int fieldNumber5 = reader.FieldNumber;
do
{
list5.Add(reader.ReadString());
}
while(reader.TryReadFieldHeader(fieldNumber5));
System.Collections.Generic.List<string> newList5 = (old5 == list5)?null:list5;
if(newList5 != null)
{
obj.strparam = newList5;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMClientUpdateRequest(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMClientUpdateRequest(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMServerUpdateResult obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GMServerUpdateResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMServerUpdateResult), obj.GetType());
}
private static global::sanguoprotocol.GMServerUpdateResult Read(global::sanguoprotocol.GMServerUpdateResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMServerUpdateResult(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMServerUpdateResult(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GameConnectGMRequest obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GameConnectGMRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GameConnectGMRequest), obj.GetType());
}
private static global::sanguoprotocol.GameConnectGMRequest Read(global::sanguoprotocol.GameConnectGMRequest obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GameConnectGMRequest(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GameConnectGMRequest(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMMailFileCreate obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GMMailFileCreate)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMMailFileCreate), obj.GetType());
}
private static global::sanguoprotocol.GMMailFileCreate Read(global::sanguoprotocol.GMMailFileCreate obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMMailFileCreate(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMMailFileCreate(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMMailFileData obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GMMailFileData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMMailFileData), obj.GetType());
}
private static global::sanguoprotocol.GMMailFileData Read(global::sanguoprotocol.GMMailFileData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMMailFileData(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMMailFileData(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMMailFileEnd obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GMMailFileEnd)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMMailFileEnd), obj.GetType());
}
private static global::sanguoprotocol.GMMailFileEnd Read(global::sanguoprotocol.GMMailFileEnd obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMMailFileEnd(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMMailFileEnd(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMDealResult obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GMDealResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMDealResult), obj.GetType());
}
private static global::sanguoprotocol.GMDealResult Read(global::sanguoprotocol.GMDealResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMDealResult(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMDealResult(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMPlayerCardQuery obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GMPlayerCardQuery)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMPlayerCardQuery), obj.GetType());
}
private static global::sanguoprotocol.GMPlayerCardQuery Read(global::sanguoprotocol.GMPlayerCardQuery obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMPlayerCardQuery(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMPlayerCardQuery(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMPlayerCardQueryResult obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GMPlayerCardQueryResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMPlayerCardQueryResult), obj.GetType());
}
private static global::sanguoprotocol.GMPlayerCardQueryResult Read(global::sanguoprotocol.GMPlayerCardQueryResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMPlayerCardQueryResult(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMPlayerCardQueryResult(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMPlayerDiamondQuery obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GMPlayerDiamondQuery)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMPlayerDiamondQuery), obj.GetType());
}
private static global::sanguoprotocol.GMPlayerDiamondQuery Read(global::sanguoprotocol.GMPlayerDiamondQuery obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMPlayerDiamondQuery(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMPlayerDiamondQuery(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMPlayerDiamondQueryResult obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GMPlayerDiamondQueryResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMPlayerDiamondQueryResult), obj.GetType());
}
private static global::sanguoprotocol.GMPlayerDiamondQueryResult Read(global::sanguoprotocol.GMPlayerDiamondQueryResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMPlayerDiamondQueryResult(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GMPlayerDiamondQueryResult(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCYellowBattleActivityInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCYellowBattleActivityInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCYellowBattleActivityInfo), obj.GetType());
}
private static global::sanguoprotocol.SCYellowBattleActivityInfo Read(global::sanguoprotocol.SCYellowBattleActivityInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCYellowBattleActivityInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCYellowBattleActivityInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCYellowBattlePlayerInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCYellowBattlePlayerInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCYellowBattlePlayerInfo), obj.GetType());
}
private static global::sanguoprotocol.SCYellowBattlePlayerInfo Read(global::sanguoprotocol.SCYellowBattlePlayerInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCYellowBattlePlayerInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCYellowBattlePlayerInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCYellowBattleOneNotice obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCYellowBattleOneNotice)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCYellowBattleOneNotice), obj.GetType());
}
private static global::sanguoprotocol.SCYellowBattleOneNotice Read(global::sanguoprotocol.SCYellowBattleOneNotice obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCYellowBattleOneNotice(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCYellowBattleOneNotice(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCYellowBattleNotices obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCYellowBattleNotices)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCYellowBattleNotices), obj.GetType());
}
private static global::sanguoprotocol.SCYellowBattleNotices Read(global::sanguoprotocol.SCYellowBattleNotices obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCYellowBattleNotices(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCYellowBattleNotices(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ChatMsg obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.ChatMsg)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ChatMsg), obj.GetType());
int value1 = obj.iChatType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.iSrcID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
int value3 = obj.iTargetID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
string value4 = obj.strSrcName;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value4, writer);
}
string value5 = obj.strTargetName;
if(value5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value5, writer);
}
string value6 = obj.strContent;
if(value6 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value6, writer);
}
int value7 = obj.iHeadCardID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value7, writer);
int value8 = obj.iZhanliLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value8, writer);
int value9 = obj.iRankType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value9, writer);
int value10 = obj.iRankNum;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value10, writer);
}
private static global::sanguoprotocol.ChatMsg Read(global::sanguoprotocol.ChatMsg obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChatMsg(), reader);  }
obj.iChatType = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChatMsg(), reader);  }
obj.iSrcID = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChatMsg(), reader);  }
obj.iTargetID = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChatMsg(), reader);  }
string text4 = reader.ReadString();
if(text4 != null) {
obj.strSrcName = text4;
}
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChatMsg(), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
obj.strTargetName = text5;
}
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChatMsg(), reader);  }
string text6 = reader.ReadString();
if(text6 != null) {
obj.strContent = text6;
}
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChatMsg(), reader);  }
obj.iHeadCardID = reader.ReadInt32();
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChatMsg(), reader);  }
obj.iZhanliLevel = reader.ReadInt32();
continue;
}
if(num == 9) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChatMsg(), reader);  }
obj.iRankType = reader.ReadInt32();
continue;
}
if(num == 10) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChatMsg(), reader);  }
obj.iRankNum = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChatMsg(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.ChatMsg(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSCharActive obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSCharActive)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSCharActive), obj.GetType());
uint value1 = obj.iPlayerId;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
string value2 = obj.strSdkUid;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
}
string value3 = obj.strSdkIpv4;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value3, writer);
}
string value4 = obj.strSdkUname;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value4, writer);
}
string value5 = obj.strIsNew;
if(value5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value5, writer);
}
}
private static global::sanguoprotocol.CSCharActive Read(global::sanguoprotocol.CSCharActive obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCharActive(), reader);  }
obj.iPlayerId = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCharActive(), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
obj.strSdkUid = text2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCharActive(), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
obj.strSdkIpv4 = text3;
}
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCharActive(), reader);  }
string text4 = reader.ReadString();
if(text4 != null) {
obj.strSdkUname = text4;
}
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCharActive(), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
obj.strIsNew = text5;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCharActive(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSCharActive(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCPositionAsset obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCPositionAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCPositionAsset), obj.GetType());
}
private static global::sanguoprotocol.SCPositionAsset Read(global::sanguoprotocol.SCPositionAsset obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCPositionAsset(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCPositionAsset(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCRechargeBackAsset obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCRechargeBackAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCRechargeBackAsset), obj.GetType());
int value1 = obj.iFirstActivityID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
bool value2 = obj.bRecharged;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean(value2, writer);
int value3 = obj.iAcitivityID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
byte[] value4 = obj.bitFlag;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteBytes(value4, writer);
}
}
private static global::sanguoprotocol.SCRechargeBackAsset Read(global::sanguoprotocol.SCRechargeBackAsset obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRechargeBackAsset(), reader);  }
obj.iFirstActivityID = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRechargeBackAsset(), reader);  }
obj.bRecharged = reader.ReadBoolean();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRechargeBackAsset(), reader);  }
obj.iAcitivityID = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRechargeBackAsset(), reader);  }
obj.bitFlag = global::ProtoBuf.ProtoReader.AppendBytes(null, reader);
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRechargeBackAsset(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCRechargeBackAsset(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCLunaCardData obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCLunaCardData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCLunaCardData), obj.GetType());
int value1 = obj.iActivityID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
bool value2 = obj.bPaid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean(value2, writer);
int value3 = obj.iBuyEndTime;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
int value4 = obj.iCDEndTime;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
}
private static global::sanguoprotocol.SCLunaCardData Read(global::sanguoprotocol.SCLunaCardData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCLunaCardData(), reader);  }
obj.iActivityID = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCLunaCardData(), reader);  }
obj.bPaid = reader.ReadBoolean();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCLunaCardData(), reader);  }
obj.iBuyEndTime = reader.ReadInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCLunaCardData(), reader);  }
obj.iCDEndTime = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCLunaCardData(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCLunaCardData(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCLunaCardAsset obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCLunaCardAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCLunaCardAsset), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.SCLunaCardData> list1 = obj.kLunaCardDatas;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCLunaCardData>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SCLunaCardData item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.SCLunaCardAsset Read(global::sanguoprotocol.SCLunaCardAsset obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCLunaCardAsset(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCLunaCardData> old1 = obj.kLunaCardDatas;
System.Collections.Generic.List<global::sanguoprotocol.SCLunaCardData> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SCLunaCardData>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCLunaCardData>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.SCLunaCardData item1 = Read((global::sanguoprotocol.SCLunaCardData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SCLunaCardData> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.kLunaCardDatas = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCLunaCardAsset(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCLunaCardAsset(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.RepeatBattleResult obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.RepeatBattleResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.RepeatBattleResult), obj.GetType());
int value1 = obj.iCardID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.iWeaponID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
}
private static global::sanguoprotocol.RepeatBattleResult Read(global::sanguoprotocol.RepeatBattleResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RepeatBattleResult(), reader);  }
obj.iCardID = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RepeatBattleResult(), reader);  }
obj.iWeaponID = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RepeatBattleResult(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RepeatBattleResult(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.RepeatBattleResultList obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.RepeatBattleResultList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.RepeatBattleResultList), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.RepeatBattleResult> list1 = obj.kResult;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.RepeatBattleResult>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.RepeatBattleResult item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.RepeatBattleResultList Read(global::sanguoprotocol.RepeatBattleResultList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RepeatBattleResultList(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.RepeatBattleResult> old1 = obj.kResult;
System.Collections.Generic.List<global::sanguoprotocol.RepeatBattleResult> list1 = (System.Collections.Generic.List<global::sanguoprotocol.RepeatBattleResult>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.RepeatBattleResult>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.RepeatBattleResult item1 = Read((global::sanguoprotocol.RepeatBattleResult)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.RepeatBattleResult> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.kResult = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RepeatBattleResultList(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RepeatBattleResultList(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildApplicantInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildApplicantInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildApplicantInfo), obj.GetType());
uint value1 = obj.uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
string value2 = obj.name;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
}
uint value3 = obj.level;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
uint value4 = obj.total_contribution;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value4, writer);
uint value5 = obj.friend_warrior;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value5, writer);
}
private static global::sanguoprotocol.GuildApplicantInfo Read(global::sanguoprotocol.GuildApplicantInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildApplicantInfo(), reader);  }
obj.uid = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildApplicantInfo(), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
obj.name = text2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildApplicantInfo(), reader);  }
obj.level = reader.ReadUInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildApplicantInfo(), reader);  }
obj.total_contribution = reader.ReadUInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildApplicantInfo(), reader);  }
obj.friend_warrior = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildApplicantInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildApplicantInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildDetailInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildDetailInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildDetailInfo), obj.GetType());
uint value1 = obj.id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
string value2 = obj.name;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
}
uint value3 = obj.level;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
string value4 = obj.master_name;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value4, writer);
}
uint value5 = obj.mem_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value5, writer);
uint value6 = obj.ranking;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value6, writer);
string value7 = obj.desc;
if(value7 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value7, writer);
}
uint value8 = obj.total_fighting;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value8, writer);
uint value9 = obj.exp;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value9, writer);
uint value10 = obj.money;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value10, writer);
string value11 = obj.notice;
if(value11 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value11, writer);
}
}
private static global::sanguoprotocol.GuildDetailInfo Read(global::sanguoprotocol.GuildDetailInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildDetailInfo(), reader);  }
obj.id = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildDetailInfo(), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
obj.name = text2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildDetailInfo(), reader);  }
obj.level = reader.ReadUInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildDetailInfo(), reader);  }
string text4 = reader.ReadString();
if(text4 != null) {
obj.master_name = text4;
}
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildDetailInfo(), reader);  }
obj.mem_count = reader.ReadUInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildDetailInfo(), reader);  }
obj.ranking = reader.ReadUInt32();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildDetailInfo(), reader);  }
string text7 = reader.ReadString();
if(text7 != null) {
obj.desc = text7;
}
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildDetailInfo(), reader);  }
obj.total_fighting = reader.ReadUInt32();
continue;
}
if(num == 9) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildDetailInfo(), reader);  }
obj.exp = reader.ReadUInt32();
continue;
}
if(num == 10) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildDetailInfo(), reader);  }
obj.money = reader.ReadUInt32();
continue;
}
if(num == 11) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildDetailInfo(), reader);  }
string text11 = reader.ReadString();
if(text11 != null) {
obj.notice = text11;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildDetailInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildDetailInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildMemberInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildMemberInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildMemberInfo), obj.GetType());
uint value1 = obj.uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
string value2 = obj.name;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
}
uint value3 = obj.title;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
uint value4 = obj.fighting;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value4, writer);
uint value5 = obj.total_contribution;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value5, writer);
uint value6 = obj.cur_contribution;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value6, writer);
uint value7 = obj.last_online_time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value7, writer);
uint value8 = obj.last_donate_time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value8, writer);
}
private static global::sanguoprotocol.GuildMemberInfo Read(global::sanguoprotocol.GuildMemberInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildMemberInfo(), reader);  }
obj.uid = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildMemberInfo(), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
obj.name = text2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildMemberInfo(), reader);  }
obj.title = reader.ReadUInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildMemberInfo(), reader);  }
obj.fighting = reader.ReadUInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildMemberInfo(), reader);  }
obj.total_contribution = reader.ReadUInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildMemberInfo(), reader);  }
obj.cur_contribution = reader.ReadUInt32();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildMemberInfo(), reader);  }
obj.last_online_time = reader.ReadUInt32();
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildMemberInfo(), reader);  }
obj.last_donate_time = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildMemberInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildMemberInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildNewsInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildNewsInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildNewsInfo), obj.GetType());
uint value1 = obj.op_type;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.op_time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
string value3 = obj.op_name;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value3, writer);
}
uint value4 = obj.char_uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value4, writer);
string value5 = obj.char_name;
if(value5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value5, writer);
}
uint value6 = obj.news_data;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value6, writer);
uint value7 = obj.news_data1;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value7, writer);
}
private static global::sanguoprotocol.GuildNewsInfo Read(global::sanguoprotocol.GuildNewsInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildNewsInfo(), reader);  }
obj.op_type = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildNewsInfo(), reader);  }
obj.op_time = reader.ReadUInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildNewsInfo(), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
obj.op_name = text3;
}
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildNewsInfo(), reader);  }
obj.char_uid = reader.ReadUInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildNewsInfo(), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
obj.char_name = text5;
}
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildNewsInfo(), reader);  }
obj.news_data = reader.ReadUInt32();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildNewsInfo(), reader);  }
obj.news_data1 = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildNewsInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildNewsInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildList obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGuildList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildList), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildDetailInfo> list1 = obj.guild_infos;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildDetailInfo>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildDetailInfo item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
System.Collections.Generic.List<uint> list2 = obj.applied_guilds;
if(list2 != null)
{
System.Collections.Generic.List<uint>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
uint value2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
}
private static global::sanguoprotocol.SCGuildList Read(global::sanguoprotocol.SCGuildList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildList(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildDetailInfo> old1 = obj.guild_infos;
System.Collections.Generic.List<global::sanguoprotocol.GuildDetailInfo> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildDetailInfo>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildDetailInfo>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildDetailInfo item1 = Read((global::sanguoprotocol.GuildDetailInfo)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildDetailInfo> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.guild_infos = newList1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildList(), reader);  }
System.Collections.Generic.List<uint> old2 = obj.applied_guilds;
System.Collections.Generic.List<uint> list2 = (System.Collections.Generic.List<uint>)(object)old2 ?? new System.Collections.Generic.List<uint>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber2 = reader.FieldNumber;
do
{
list2.Add(reader.ReadUInt32());
}
while(reader.TryReadFieldHeader(fieldNumber2));
}
else
{
global::ProtoBuf.SubItemToken packedToken2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list2.Add(reader.ReadUInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken2, reader);
}
System.Collections.Generic.List<uint> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.applied_guilds = newList2;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildList(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildList(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqCreateGuild obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqCreateGuild)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqCreateGuild), obj.GetType());
string value1 = obj.guild_name;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value1, writer);
}
uint value2 = obj.pay_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
}
private static global::sanguoprotocol.CSReqCreateGuild Read(global::sanguoprotocol.CSReqCreateGuild obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqCreateGuild(), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
obj.guild_name = text1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqCreateGuild(), reader);  }
obj.pay_id = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqCreateGuild(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqCreateGuild(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCCreateGuild obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCCreateGuild)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCCreateGuild), obj.GetType());
global::sanguoprotocol.GuildDetailInfo item1 = obj.guild_info;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
private static global::sanguoprotocol.SCCreateGuild Read(global::sanguoprotocol.SCCreateGuild obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCCreateGuild(), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildDetailInfo item1 = Read(obj.guild_info, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
if(item1 != null) {
obj.guild_info = item1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCCreateGuild(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCCreateGuild(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqApplyGuild obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqApplyGuild)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqApplyGuild), obj.GetType());
uint value1 = obj.guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.op_type;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
}
private static global::sanguoprotocol.CSReqApplyGuild Read(global::sanguoprotocol.CSReqApplyGuild obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqApplyGuild(), reader);  }
obj.guild_id = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqApplyGuild(), reader);  }
obj.op_type = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqApplyGuild(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqApplyGuild(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCApplyGuild obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCApplyGuild)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCApplyGuild), obj.GetType());
}
private static global::sanguoprotocol.SCApplyGuild Read(global::sanguoprotocol.SCApplyGuild obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCApplyGuild(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCApplyGuild(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildBaseInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGuildBaseInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildBaseInfo), obj.GetType());
global::sanguoprotocol.GuildDetailInfo item1 = obj.guild_info;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
private static global::sanguoprotocol.SCGuildBaseInfo Read(global::sanguoprotocol.SCGuildBaseInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildBaseInfo(), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildDetailInfo item1 = Read(obj.guild_info, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
if(item1 != null) {
obj.guild_info = item1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildBaseInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildBaseInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCReqGuildMemberList obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCReqGuildMemberList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCReqGuildMemberList), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildMemberInfo> list1 = obj.members;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildMemberInfo>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildMemberInfo item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.SCReqGuildMemberList Read(global::sanguoprotocol.SCReqGuildMemberList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCReqGuildMemberList(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildMemberInfo> old1 = obj.members;
System.Collections.Generic.List<global::sanguoprotocol.GuildMemberInfo> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildMemberInfo>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildMemberInfo>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildMemberInfo item1 = Read((global::sanguoprotocol.GuildMemberInfo)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildMemberInfo> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.members = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCReqGuildMemberList(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCReqGuildMemberList(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqDonateToGuild obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqDonateToGuild)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqDonateToGuild), obj.GetType());
uint value1 = obj.donate_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
}
private static global::sanguoprotocol.CSReqDonateToGuild Read(global::sanguoprotocol.CSReqDonateToGuild obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqDonateToGuild(), reader);  }
obj.donate_id = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqDonateToGuild(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqDonateToGuild(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDonateToGuild obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCDonateToGuild)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDonateToGuild), obj.GetType());
uint value1 = obj.guild_level;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.guild_exp;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
}
private static global::sanguoprotocol.SCDonateToGuild Read(global::sanguoprotocol.SCDonateToGuild obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDonateToGuild(), reader);  }
obj.guild_level = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDonateToGuild(), reader);  }
obj.guild_exp = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDonateToGuild(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDonateToGuild(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCQuitGuild obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCQuitGuild)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCQuitGuild), obj.GetType());
}
private static global::sanguoprotocol.SCQuitGuild Read(global::sanguoprotocol.SCQuitGuild obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCQuitGuild(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCQuitGuild(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqModifyGuildDesc obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqModifyGuildDesc)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqModifyGuildDesc), obj.GetType());
string value1 = obj.new_desc;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value1, writer);
}
}
private static global::sanguoprotocol.CSReqModifyGuildDesc Read(global::sanguoprotocol.CSReqModifyGuildDesc obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqModifyGuildDesc(), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
obj.new_desc = text1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqModifyGuildDesc(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqModifyGuildDesc(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCModifyGuildDesc obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCModifyGuildDesc)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCModifyGuildDesc), obj.GetType());
}
private static global::sanguoprotocol.SCModifyGuildDesc Read(global::sanguoprotocol.SCModifyGuildDesc obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCModifyGuildDesc(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCModifyGuildDesc(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDismissGuild obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCDismissGuild)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDismissGuild), obj.GetType());
}
private static global::sanguoprotocol.SCDismissGuild Read(global::sanguoprotocol.SCDismissGuild obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDismissGuild(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCDismissGuild(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqPassGuildApplicant obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqPassGuildApplicant)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqPassGuildApplicant), obj.GetType());
uint value1 = obj.applicant_uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
}
private static global::sanguoprotocol.CSReqPassGuildApplicant Read(global::sanguoprotocol.CSReqPassGuildApplicant obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqPassGuildApplicant(), reader);  }
obj.applicant_uid = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqPassGuildApplicant(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqPassGuildApplicant(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGetGuildTech obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGetGuildTech)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGetGuildTech), obj.GetType());
uint value1 = obj.guild_tech_level;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
}
private static global::sanguoprotocol.SCGetGuildTech Read(global::sanguoprotocol.SCGetGuildTech obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGetGuildTech(), reader);  }
obj.guild_tech_level = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGetGuildTech(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGetGuildTech(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqVisitGuildMember obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqVisitGuildMember)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqVisitGuildMember), obj.GetType());
uint value1 = obj.visiting_uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
}
private static global::sanguoprotocol.CSReqVisitGuildMember Read(global::sanguoprotocol.CSReqVisitGuildMember obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqVisitGuildMember(), reader);  }
obj.visiting_uid = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqVisitGuildMember(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqVisitGuildMember(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCVisitGuildMember obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCVisitGuildMember)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCVisitGuildMember), obj.GetType());
string value1 = obj.visited_name;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value1, writer);
}
uint value2 = obj.obtained_junling;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
}
private static global::sanguoprotocol.SCVisitGuildMember Read(global::sanguoprotocol.SCVisitGuildMember obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCVisitGuildMember(), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
obj.visited_name = text1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCVisitGuildMember(), reader);  }
obj.obtained_junling = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCVisitGuildMember(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCVisitGuildMember(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqKickoffGuildMember obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqKickoffGuildMember)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqKickoffGuildMember), obj.GetType());
uint value1 = obj.member_uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
}
private static global::sanguoprotocol.CSReqKickoffGuildMember Read(global::sanguoprotocol.CSReqKickoffGuildMember obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqKickoffGuildMember(), reader);  }
obj.member_uid = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqKickoffGuildMember(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqKickoffGuildMember(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqViceMasterTitleChange obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqViceMasterTitleChange)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqViceMasterTitleChange), obj.GetType());
uint value1 = obj.op_type;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.op_uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
}
private static global::sanguoprotocol.CSReqViceMasterTitleChange Read(global::sanguoprotocol.CSReqViceMasterTitleChange obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqViceMasterTitleChange(), reader);  }
obj.op_type = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqViceMasterTitleChange(), reader);  }
obj.op_uid = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqViceMasterTitleChange(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqViceMasterTitleChange(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCViceMasterTitleChange obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCViceMasterTitleChange)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCViceMasterTitleChange), obj.GetType());
}
private static global::sanguoprotocol.SCViceMasterTitleChange Read(global::sanguoprotocol.SCViceMasterTitleChange obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViceMasterTitleChange(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViceMasterTitleChange(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildActivityInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGuildActivityInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildActivityInfo), obj.GetType());
uint value1 = obj.jubaopen_member_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.huangjin_member_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
uint value3 = obj.extra_rewards;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
System.Collections.Generic.List<string> list4 = obj.jubaopen_news;
if(list4 != null)
{
System.Collections.Generic.List<string>.Enumerator enumerator4 = list4.GetEnumerator();
try
{
while(enumerator4.MoveNext())
{
string value4 = enumerator4.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value4, writer);
}
}
finally
{
enumerator4.Dispose();
}
}
}
private static global::sanguoprotocol.SCGuildActivityInfo Read(global::sanguoprotocol.SCGuildActivityInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildActivityInfo(), reader);  }
obj.jubaopen_member_count = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildActivityInfo(), reader);  }
obj.huangjin_member_count = reader.ReadUInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildActivityInfo(), reader);  }
obj.extra_rewards = reader.ReadUInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildActivityInfo(), reader);  }
System.Collections.Generic.List<string> old4 = obj.jubaopen_news;
System.Collections.Generic.List<string> list4 = (System.Collections.Generic.List<string>)(object)old4 ?? new System.Collections.Generic.List<string>();
int fieldNumber4 = reader.FieldNumber;
do
{
list4.Add(reader.ReadString());
}
while(reader.TryReadFieldHeader(fieldNumber4));
System.Collections.Generic.List<string> newList4 = (old4 == list4)?null:list4;
if(newList4 != null)
{
obj.jubaopen_news = newList4;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildActivityInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildActivityInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGainRewardJubaopen obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGainRewardJubaopen)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGainRewardJubaopen), obj.GetType());
}
private static global::sanguoprotocol.SCGainRewardJubaopen Read(global::sanguoprotocol.SCGainRewardJubaopen obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGainRewardJubaopen(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGainRewardJubaopen(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCReqGuildApplicants obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCReqGuildApplicants)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCReqGuildApplicants), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildApplicantInfo> list1 = obj.applicants;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildApplicantInfo>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildApplicantInfo item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.SCReqGuildApplicants Read(global::sanguoprotocol.SCReqGuildApplicants obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCReqGuildApplicants(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildApplicantInfo> old1 = obj.applicants;
System.Collections.Generic.List<global::sanguoprotocol.GuildApplicantInfo> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildApplicantInfo>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildApplicantInfo>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildApplicantInfo item1 = Read((global::sanguoprotocol.GuildApplicantInfo)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildApplicantInfo> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.applicants = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCReqGuildApplicants(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCReqGuildApplicants(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCReqGuildNews obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCReqGuildNews)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCReqGuildNews), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildNewsInfo> list1 = obj.news;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildNewsInfo>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildNewsInfo item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.SCReqGuildNews Read(global::sanguoprotocol.SCReqGuildNews obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCReqGuildNews(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildNewsInfo> old1 = obj.news;
System.Collections.Generic.List<global::sanguoprotocol.GuildNewsInfo> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildNewsInfo>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildNewsInfo>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildNewsInfo item1 = Read((global::sanguoprotocol.GuildNewsInfo)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildNewsInfo> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.news = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCReqGuildNews(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCReqGuildNews(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildMemberInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGuildMemberInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildMemberInfo), obj.GetType());
global::sanguoprotocol.GuildMemberInfo item1 = obj.member_self;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
private static global::sanguoprotocol.SCGuildMemberInfo Read(global::sanguoprotocol.SCGuildMemberInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildMemberInfo(), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildMemberInfo item1 = Read(obj.member_self, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
if(item1 != null) {
obj.member_self = item1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildMemberInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildMemberInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqModifyGuildNotice obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqModifyGuildNotice)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqModifyGuildNotice), obj.GetType());
string value1 = obj.new_notice;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value1, writer);
}
}
private static global::sanguoprotocol.CSReqModifyGuildNotice Read(global::sanguoprotocol.CSReqModifyGuildNotice obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqModifyGuildNotice(), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
obj.new_notice = text1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqModifyGuildNotice(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqModifyGuildNotice(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCModifyGuildNotice obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCModifyGuildNotice)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCModifyGuildNotice), obj.GetType());
string value1 = obj.new_notice;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value1, writer);
}
}
private static global::sanguoprotocol.SCModifyGuildNotice Read(global::sanguoprotocol.SCModifyGuildNotice obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCModifyGuildNotice(), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
obj.new_notice = text1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCModifyGuildNotice(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCModifyGuildNotice(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CompetitorData obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CompetitorData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CompetitorData), obj.GetType());
int value1 = obj.type;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.iStreakWinCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
string value3 = obj.strWinName;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value3, writer);
}
string value4 = obj.strLoseName;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value4, writer);
}
int value5 = obj.iPoint;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
}
private static global::sanguoprotocol.CompetitorData Read(global::sanguoprotocol.CompetitorData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CompetitorData(), reader);  }
obj.type = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CompetitorData(), reader);  }
obj.iStreakWinCount = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CompetitorData(), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
obj.strWinName = text3;
}
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CompetitorData(), reader);  }
string text4 = reader.ReadString();
if(text4 != null) {
obj.strLoseName = text4;
}
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CompetitorData(), reader);  }
obj.iPoint = reader.ReadInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CompetitorData(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CompetitorData(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CompetitorInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CompetitorInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CompetitorInfo), obj.GetType());
int value1 = obj.iSeasonID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
int value2 = obj.iPoint;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
bool value3 = obj.bOpen;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean(value3, writer);
bool value4 = obj.bResultShow;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean(value4, writer);
bool value5 = obj.bFinalsOpen;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean(value5, writer);
System.Collections.Generic.List<global::sanguoprotocol.CompetitorData> list6 = obj.kBattleRecord;
if(list6 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.CompetitorData>.Enumerator enumerator6 = list6.GetEnumerator();
try
{
while(enumerator6.MoveNext())
{
global::sanguoprotocol.CompetitorData item6 = enumerator6.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoWriter.StartSubItem(item6, writer);
Write(item6, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token6, writer);
}
}
finally
{
enumerator6.Dispose();
}
}
}
private static global::sanguoprotocol.CompetitorInfo Read(global::sanguoprotocol.CompetitorInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CompetitorInfo(), reader);  }
obj.iSeasonID = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CompetitorInfo(), reader);  }
obj.iPoint = reader.ReadInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CompetitorInfo(), reader);  }
obj.bOpen = reader.ReadBoolean();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CompetitorInfo(), reader);  }
obj.bResultShow = reader.ReadBoolean();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CompetitorInfo(), reader);  }
obj.bFinalsOpen = reader.ReadBoolean();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CompetitorInfo(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.CompetitorData> old6 = obj.kBattleRecord;
System.Collections.Generic.List<global::sanguoprotocol.CompetitorData> list6 = (System.Collections.Generic.List<global::sanguoprotocol.CompetitorData>)(object)old6 ?? new System.Collections.Generic.List<global::sanguoprotocol.CompetitorData>();
int fieldNumber6 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.CompetitorData item6 = Read((global::sanguoprotocol.CompetitorData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token6, reader);
list6.Add(item6);
}
while(reader.TryReadFieldHeader(fieldNumber6));
System.Collections.Generic.List<global::sanguoprotocol.CompetitorData> newList6 = (old6 == list6)?null:list6;
if(newList6 != null)
{
obj.kBattleRecord = newList6;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CompetitorInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CompetitorInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildHuangjinRankingNode obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildHuangjinRankingNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildHuangjinRankingNode), obj.GetType());
}
private static global::sanguoprotocol.GuildHuangjinRankingNode Read(global::sanguoprotocol.GuildHuangjinRankingNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildHuangjinRankingNode(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildHuangjinRankingNode(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildHuangjinRankingInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGuildHuangjinRankingInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildHuangjinRankingInfo), obj.GetType());
}
private static global::sanguoprotocol.SCGuildHuangjinRankingInfo Read(global::sanguoprotocol.SCGuildHuangjinRankingInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildHuangjinRankingInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildHuangjinRankingInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.AccreditCardRequestNode obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.AccreditCardRequestNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.AccreditCardRequestNode), obj.GetType());
}
private static global::sanguoprotocol.AccreditCardRequestNode Read(global::sanguoprotocol.AccreditCardRequestNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.AccreditCardRequestNode(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.AccreditCardRequestNode(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqAccreditCard obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqAccreditCard)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqAccreditCard), obj.GetType());
}
private static global::sanguoprotocol.CSReqAccreditCard Read(global::sanguoprotocol.CSReqAccreditCard obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqAccreditCard(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqAccreditCard(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.AccreditCardNode obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.AccreditCardNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.AccreditCardNode), obj.GetType());
}
private static global::sanguoprotocol.AccreditCardNode Read(global::sanguoprotocol.AccreditCardNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.AccreditCardNode(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.AccreditCardNode(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.AccreditMapNode obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.AccreditMapNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.AccreditMapNode), obj.GetType());
}
private static global::sanguoprotocol.AccreditMapNode Read(global::sanguoprotocol.AccreditMapNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.AccreditMapNode(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.AccreditMapNode(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCAccreditCardInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCAccreditCardInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCAccreditCardInfo), obj.GetType());
}
private static global::sanguoprotocol.SCAccreditCardInfo Read(global::sanguoprotocol.SCAccreditCardInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAccreditCardInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAccreditCardInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqCompleteEvent obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqCompleteEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqCompleteEvent), obj.GetType());
}
private static global::sanguoprotocol.CSReqCompleteEvent Read(global::sanguoprotocol.CSReqCompleteEvent obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqCompleteEvent(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqCompleteEvent(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCNotifyEventShow obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCNotifyEventShow)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCNotifyEventShow), obj.GetType());
}
private static global::sanguoprotocol.SCNotifyEventShow Read(global::sanguoprotocol.SCNotifyEventShow obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyEventShow(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyEventShow(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGetCompleteEventRewards obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqGetCompleteEventRewards)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGetCompleteEventRewards), obj.GetType());
}
private static global::sanguoprotocol.CSReqGetCompleteEventRewards Read(global::sanguoprotocol.CSReqGetCompleteEventRewards obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGetCompleteEventRewards(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGetCompleteEventRewards(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCAccreditEventList obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCAccreditEventList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCAccreditEventList), obj.GetType());
}
private static global::sanguoprotocol.SCAccreditEventList Read(global::sanguoprotocol.SCAccreditEventList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAccreditEventList(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCAccreditEventList(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCCardTransferInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCCardTransferInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCCardTransferInfo), obj.GetType());
}
private static global::sanguoprotocol.SCCardTransferInfo Read(global::sanguoprotocol.SCCardTransferInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCCardTransferInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCCardTransferInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCTransferCardToBlood obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCTransferCardToBlood)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCTransferCardToBlood), obj.GetType());
}
private static global::sanguoprotocol.SCTransferCardToBlood Read(global::sanguoprotocol.SCTransferCardToBlood obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTransferCardToBlood(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCTransferCardToBlood(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CardTransferBloodRankingNode obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CardTransferBloodRankingNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CardTransferBloodRankingNode), obj.GetType());
}
private static global::sanguoprotocol.CardTransferBloodRankingNode Read(global::sanguoprotocol.CardTransferBloodRankingNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CardTransferBloodRankingNode(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CardTransferBloodRankingNode(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCCardTransferBloodRankingList obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCCardTransferBloodRankingList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCCardTransferBloodRankingList), obj.GetType());
}
private static global::sanguoprotocol.SCCardTransferBloodRankingList Read(global::sanguoprotocol.SCCardTransferBloodRankingList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCCardTransferBloodRankingList(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCCardTransferBloodRankingList(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CardTransferBloodNode obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CardTransferBloodNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CardTransferBloodNode), obj.GetType());
}
private static global::sanguoprotocol.CardTransferBloodNode Read(global::sanguoprotocol.CardTransferBloodNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CardTransferBloodNode(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CardTransferBloodNode(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCHammerBeat obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCHammerBeat)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCHammerBeat), obj.GetType());
}
private static global::sanguoprotocol.SCHammerBeat Read(global::sanguoprotocol.SCHammerBeat obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCHammerBeat(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCHammerBeat(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCCardTransferBloodFeedList obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCCardTransferBloodFeedList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCCardTransferBloodFeedList), obj.GetType());
}
private static global::sanguoprotocol.SCCardTransferBloodFeedList Read(global::sanguoprotocol.SCCardTransferBloodFeedList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCCardTransferBloodFeedList(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCCardTransferBloodFeedList(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.RepeatChallengeResult obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.RepeatChallengeResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.RepeatChallengeResult), obj.GetType());
int value1 = obj.iCardID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
bool value2 = obj.bGetItem;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean(value2, writer);
}
private static global::sanguoprotocol.RepeatChallengeResult Read(global::sanguoprotocol.RepeatChallengeResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RepeatChallengeResult(), reader);  }
obj.iCardID = reader.ReadInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RepeatChallengeResult(), reader);  }
obj.bGetItem = reader.ReadBoolean();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RepeatChallengeResult(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RepeatChallengeResult(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.RepeatChallengeResultList obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.RepeatChallengeResultList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.RepeatChallengeResultList), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.RepeatChallengeResult> list1 = obj.kResult;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.RepeatChallengeResult>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.RepeatChallengeResult item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.RepeatChallengeResultList Read(global::sanguoprotocol.RepeatChallengeResultList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RepeatChallengeResultList(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.RepeatChallengeResult> old1 = obj.kResult;
System.Collections.Generic.List<global::sanguoprotocol.RepeatChallengeResult> list1 = (System.Collections.Generic.List<global::sanguoprotocol.RepeatChallengeResult>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.RepeatChallengeResult>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.RepeatChallengeResult item1 = Read((global::sanguoprotocol.RepeatChallengeResult)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.RepeatChallengeResult> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.kResult = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RepeatChallengeResultList(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.RepeatChallengeResultList(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarBidSimpleNode obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildWarBidSimpleNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarBidSimpleNode), obj.GetType());
string value1 = obj.name;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value1, writer);
}
uint value2 = obj.bid_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
}
private static global::sanguoprotocol.GuildWarBidSimpleNode Read(global::sanguoprotocol.GuildWarBidSimpleNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBidSimpleNode(), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
obj.name = text1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBidSimpleNode(), reader);  }
obj.bid_count = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBidSimpleNode(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBidSimpleNode(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarBidFeedNode obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildWarBidFeedNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarBidFeedNode), obj.GetType());
string value1 = obj.name;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value1, writer);
}
uint value2 = obj.bid_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
}
private static global::sanguoprotocol.GuildWarBidFeedNode Read(global::sanguoprotocol.GuildWarBidFeedNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBidFeedNode(), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
obj.name = text1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBidFeedNode(), reader);  }
obj.bid_count = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBidFeedNode(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBidFeedNode(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGetAllGuildWarBidInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGetAllGuildWarBidInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGetAllGuildWarBidInfo), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidSimpleNode> list1 = obj.all_bid_guilds;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidSimpleNode>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildWarBidSimpleNode item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidFeedNode> list2 = obj.all_bid_feeds;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidFeedNode>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.GuildWarBidFeedNode item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(item2, writer);
Write(item2, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
uint value3 = obj.bid_left_time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
uint value4 = obj.guild_bid_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value4, writer);
uint value5 = obj.guild_money;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value5, writer);
uint value6 = obj.guild_title;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value6, writer);
}
private static global::sanguoprotocol.SCGetAllGuildWarBidInfo Read(global::sanguoprotocol.SCGetAllGuildWarBidInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGetAllGuildWarBidInfo(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidSimpleNode> old1 = obj.all_bid_guilds;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidSimpleNode> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidSimpleNode>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidSimpleNode>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarBidSimpleNode item1 = Read((global::sanguoprotocol.GuildWarBidSimpleNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidSimpleNode> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.all_bid_guilds = newList1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGetAllGuildWarBidInfo(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidFeedNode> old2 = obj.all_bid_feeds;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidFeedNode> list2 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidFeedNode>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidFeedNode>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarBidFeedNode item2 = Read((global::sanguoprotocol.GuildWarBidFeedNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
list2.Add(item2);
}
while(reader.TryReadFieldHeader(fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidFeedNode> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.all_bid_feeds = newList2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGetAllGuildWarBidInfo(), reader);  }
obj.bid_left_time = reader.ReadUInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGetAllGuildWarBidInfo(), reader);  }
obj.guild_bid_count = reader.ReadUInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGetAllGuildWarBidInfo(), reader);  }
obj.guild_money = reader.ReadUInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGetAllGuildWarBidInfo(), reader);  }
obj.guild_title = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGetAllGuildWarBidInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGetAllGuildWarBidInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqBidForGuildWar obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqBidForGuildWar)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqBidForGuildWar), obj.GetType());
uint value1 = obj.bid_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
}
private static global::sanguoprotocol.CSReqBidForGuildWar Read(global::sanguoprotocol.CSReqBidForGuildWar obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqBidForGuildWar(), reader);  }
obj.bid_count = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqBidForGuildWar(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqBidForGuildWar(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCBidForGuildWar obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCBidForGuildWar)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCBidForGuildWar), obj.GetType());
}
private static global::sanguoprotocol.SCBidForGuildWar Read(global::sanguoprotocol.SCBidForGuildWar obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBidForGuildWar(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCBidForGuildWar(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.BuildingPlayerNode obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.BuildingPlayerNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.BuildingPlayerNode), obj.GetType());
uint value1 = obj.player_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
string value3 = obj.player_name;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value3, writer);
}
uint value4 = obj.avatar_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value4, writer);
uint value5 = obj.guild_title;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value5, writer);
uint value6 = obj.fighting;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value6, writer);
uint value7 = obj.tired_layer;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value7, writer);
}
private static global::sanguoprotocol.BuildingPlayerNode Read(global::sanguoprotocol.BuildingPlayerNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingPlayerNode(), reader);  }
obj.player_id = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingPlayerNode(), reader);  }
obj.guild_id = reader.ReadUInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingPlayerNode(), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
obj.player_name = text3;
}
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingPlayerNode(), reader);  }
obj.avatar_id = reader.ReadUInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingPlayerNode(), reader);  }
obj.guild_title = reader.ReadUInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingPlayerNode(), reader);  }
obj.fighting = reader.ReadUInt32();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingPlayerNode(), reader);  }
obj.tired_layer = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingPlayerNode(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingPlayerNode(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarPlayerState obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildWarPlayerState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarPlayerState), obj.GetType());
uint value1 = obj.player_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
string value3 = obj.player_name;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value3, writer);
}
uint value4 = obj.state;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value4, writer);
uint value5 = obj.state_left_time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value5, writer);
uint value6 = obj.from_building_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value6, writer);
uint value7 = obj.to_building_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value7, writer);
uint value8 = obj.target_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value8, writer);
uint value9 = obj.fighting;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value9, writer);
uint value10 = obj.tired_layer;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value10, writer);
uint value11 = obj.win_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value11, writer);
uint value12 = obj.battle_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value12, writer);
uint value13 = obj.buy_battle_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value13, writer);
}
private static global::sanguoprotocol.GuildWarPlayerState Read(global::sanguoprotocol.GuildWarPlayerState obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerState(), reader);  }
obj.player_id = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerState(), reader);  }
obj.guild_id = reader.ReadUInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerState(), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
obj.player_name = text3;
}
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerState(), reader);  }
obj.state = reader.ReadUInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerState(), reader);  }
obj.state_left_time = reader.ReadUInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerState(), reader);  }
obj.from_building_id = reader.ReadUInt32();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerState(), reader);  }
obj.to_building_id = reader.ReadUInt32();
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerState(), reader);  }
obj.target_id = reader.ReadUInt32();
continue;
}
if(num == 9) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerState(), reader);  }
obj.fighting = reader.ReadUInt32();
continue;
}
if(num == 10) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerState(), reader);  }
obj.tired_layer = reader.ReadUInt32();
continue;
}
if(num == 11) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerState(), reader);  }
obj.win_count = reader.ReadUInt32();
continue;
}
if(num == 12) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerState(), reader);  }
obj.battle_count = reader.ReadUInt32();
continue;
}
if(num == 13) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerState(), reader);  }
obj.buy_battle_count = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerState(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerState(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarGuildSimpleInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildWarGuildSimpleInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarGuildSimpleInfo), obj.GetType());
uint value1 = obj.guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.server_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
string value3 = obj.guild_name;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value3, writer);
}
uint value4 = obj.level;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value4, writer);
uint value5 = obj.mem_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value5, writer);
uint value6 = obj.rank;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value6, writer);
uint value7 = obj.total_fighting;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value7, writer);
uint value8 = obj.backup_flag;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value8, writer);
}
private static global::sanguoprotocol.GuildWarGuildSimpleInfo Read(global::sanguoprotocol.GuildWarGuildSimpleInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo(), reader);  }
obj.guild_id = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo(), reader);  }
obj.server_id = reader.ReadUInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo(), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
obj.guild_name = text3;
}
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo(), reader);  }
obj.level = reader.ReadUInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo(), reader);  }
obj.mem_count = reader.ReadUInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo(), reader);  }
obj.rank = reader.ReadUInt32();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo(), reader);  }
obj.total_fighting = reader.ReadUInt32();
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo(), reader);  }
obj.backup_flag = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarPairNode obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildWarPairNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarPairNode), obj.GetType());
global::sanguoprotocol.GuildWarGuildSimpleInfo item1 = obj.guild_info_a;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
global::sanguoprotocol.GuildWarGuildSimpleInfo item2 = obj.guild_info_b;
if(item2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(item2, writer);
Write(item2, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
}
uint value3 = obj.battle_score_a;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
uint value4 = obj.battle_score_b;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value4, writer);
System.Collections.Generic.List<uint> list5 = obj.rlts_a;
if(list5 != null)
{
System.Collections.Generic.List<uint>.Enumerator enumerator5 = list5.GetEnumerator();
try
{
while(enumerator5.MoveNext())
{
uint value5 = enumerator5.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value5, writer);
}
}
finally
{
enumerator5.Dispose();
}
}
System.Collections.Generic.List<uint> list6 = obj.rlts_b;
if(list6 != null)
{
System.Collections.Generic.List<uint>.Enumerator enumerator6 = list6.GetEnumerator();
try
{
while(enumerator6.MoveNext())
{
uint value6 = enumerator6.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value6, writer);
}
}
finally
{
enumerator6.Dispose();
}
}
uint value7 = obj.battle_rlt_a;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value7, writer);
uint value8 = obj.battle_rlt_b;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value8, writer);
}
private static global::sanguoprotocol.GuildWarPairNode Read(global::sanguoprotocol.GuildWarPairNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPairNode(), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarGuildSimpleInfo item1 = Read(obj.guild_info_a, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
if(item1 != null) {
obj.guild_info_a = item1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPairNode(), reader);  }
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarGuildSimpleInfo item2 = Read(obj.guild_info_b, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
if(item2 != null) {
obj.guild_info_b = item2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPairNode(), reader);  }
obj.battle_score_a = reader.ReadUInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPairNode(), reader);  }
obj.battle_score_b = reader.ReadUInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPairNode(), reader);  }
System.Collections.Generic.List<uint> old5 = obj.rlts_a;
System.Collections.Generic.List<uint> list5 = (System.Collections.Generic.List<uint>)(object)old5 ?? new System.Collections.Generic.List<uint>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber5 = reader.FieldNumber;
do
{
list5.Add(reader.ReadUInt32());
}
while(reader.TryReadFieldHeader(fieldNumber5));
}
else
{
global::ProtoBuf.SubItemToken packedToken5 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list5.Add(reader.ReadUInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken5, reader);
}
System.Collections.Generic.List<uint> newList5 = (old5 == list5)?null:list5;
if(newList5 != null)
{
obj.rlts_a = newList5;
}
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPairNode(), reader);  }
System.Collections.Generic.List<uint> old6 = obj.rlts_b;
System.Collections.Generic.List<uint> list6 = (System.Collections.Generic.List<uint>)(object)old6 ?? new System.Collections.Generic.List<uint>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber6 = reader.FieldNumber;
do
{
list6.Add(reader.ReadUInt32());
}
while(reader.TryReadFieldHeader(fieldNumber6));
}
else
{
global::ProtoBuf.SubItemToken packedToken6 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list6.Add(reader.ReadUInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken6, reader);
}
System.Collections.Generic.List<uint> newList6 = (old6 == list6)?null:list6;
if(newList6 != null)
{
obj.rlts_b = newList6;
}
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPairNode(), reader);  }
obj.battle_rlt_a = reader.ReadUInt32();
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPairNode(), reader);  }
obj.battle_rlt_b = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPairNode(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPairNode(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.BuildingConquereState obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.BuildingConquereState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.BuildingConquereState), obj.GetType());
uint value1 = obj.conquere_player_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.left_length;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
uint value3 = obj.total_length;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
uint value4 = obj.speed;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value4, writer);
}
private static global::sanguoprotocol.BuildingConquereState Read(global::sanguoprotocol.BuildingConquereState obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingConquereState(), reader);  }
obj.conquere_player_count = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingConquereState(), reader);  }
obj.left_length = reader.ReadUInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingConquereState(), reader);  }
obj.total_length = reader.ReadUInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingConquereState(), reader);  }
obj.speed = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingConquereState(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingConquereState(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.BuildingStateNode obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.BuildingStateNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.BuildingStateNode), obj.GetType());
uint value1 = obj.building_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.building_state;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
uint value3 = obj.building_state_left_time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
uint value4 = obj.owner_guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value4, writer);
uint value5 = obj.guild_id_a;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value5, writer);
uint value6 = obj.guild_id_b;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value6, writer);
uint value7 = obj.player_count_a;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value7, writer);
uint value8 = obj.player_count_b;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value8, writer);
global::sanguoprotocol.BuildingConquereState item9 = obj.conquere_info;
if(item9 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoWriter.StartSubItem(item9, writer);
Write(item9, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token9, writer);
}
}
private static global::sanguoprotocol.BuildingStateNode Read(global::sanguoprotocol.BuildingStateNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingStateNode(), reader);  }
obj.building_id = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingStateNode(), reader);  }
obj.building_state = reader.ReadUInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingStateNode(), reader);  }
obj.building_state_left_time = reader.ReadUInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingStateNode(), reader);  }
obj.owner_guild_id = reader.ReadUInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingStateNode(), reader);  }
obj.guild_id_a = reader.ReadUInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingStateNode(), reader);  }
obj.guild_id_b = reader.ReadUInt32();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingStateNode(), reader);  }
obj.player_count_a = reader.ReadUInt32();
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingStateNode(), reader);  }
obj.player_count_b = reader.ReadUInt32();
continue;
}
if(num == 9) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingStateNode(), reader);  }
global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.BuildingConquereState item9 = Read(obj.conquere_info, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token9, reader);
if(item9 != null) {
obj.conquere_info = item9;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingStateNode(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingStateNode(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarGlobalInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildWarGlobalInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarGlobalInfo), obj.GetType());
uint value1 = obj.guild_war_idx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.round_idx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
uint value3 = obj.stage_idx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
uint value4 = obj.stage_end_time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value4, writer);
uint value5 = obj.in_guild_war;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value5, writer);
}
private static global::sanguoprotocol.GuildWarGlobalInfo Read(global::sanguoprotocol.GuildWarGlobalInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGlobalInfo(), reader);  }
obj.guild_war_idx = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGlobalInfo(), reader);  }
obj.round_idx = reader.ReadUInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGlobalInfo(), reader);  }
obj.stage_idx = reader.ReadUInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGlobalInfo(), reader);  }
obj.stage_end_time = reader.ReadUInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGlobalInfo(), reader);  }
obj.in_guild_war = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGlobalInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGlobalInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.BuildingBattlePairNode obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.BuildingBattlePairNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.BuildingBattlePairNode), obj.GetType());
string value1 = obj.battle_id;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value1, writer);
}
uint value2 = obj.player_id_A;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
uint value3 = obj.player_id_B;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
uint value4 = obj.winner_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value4, writer);
}
private static global::sanguoprotocol.BuildingBattlePairNode Read(global::sanguoprotocol.BuildingBattlePairNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingBattlePairNode(), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
obj.battle_id = text1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingBattlePairNode(), reader);  }
obj.player_id_A = reader.ReadUInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingBattlePairNode(), reader);  }
obj.player_id_B = reader.ReadUInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingBattlePairNode(), reader);  }
obj.winner_id = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingBattlePairNode(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.BuildingBattlePairNode(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarSingleServerGuilds obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildWarSingleServerGuilds)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarSingleServerGuilds), obj.GetType());
uint value1 = obj.server_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildSimpleInfo> list2 = obj.guilds;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildSimpleInfo>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.GuildWarGuildSimpleInfo item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(item2, writer);
Write(item2, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
}
private static global::sanguoprotocol.GuildWarSingleServerGuilds Read(global::sanguoprotocol.GuildWarSingleServerGuilds obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarSingleServerGuilds(), reader);  }
obj.server_id = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarSingleServerGuilds(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildSimpleInfo> old2 = obj.guilds;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildSimpleInfo> list2 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildSimpleInfo>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildSimpleInfo>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarGuildSimpleInfo item2 = Read((global::sanguoprotocol.GuildWarGuildSimpleInfo)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
list2.Add(item2);
}
while(reader.TryReadFieldHeader(fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildSimpleInfo> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.guilds = newList2;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarSingleServerGuilds(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarSingleServerGuilds(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGroupServerGuilds obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGroupServerGuilds)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGroupServerGuilds), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildWarSingleServerGuilds> list1 = obj.server_guilds;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarSingleServerGuilds>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildWarSingleServerGuilds item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.SCGroupServerGuilds Read(global::sanguoprotocol.SCGroupServerGuilds obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGroupServerGuilds(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarSingleServerGuilds> old1 = obj.server_guilds;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarSingleServerGuilds> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarSingleServerGuilds>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarSingleServerGuilds>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarSingleServerGuilds item1 = Read((global::sanguoprotocol.GuildWarSingleServerGuilds)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarSingleServerGuilds> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.server_guilds = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGroupServerGuilds(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGroupServerGuilds(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGlobalGuildInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqGlobalGuildInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGlobalGuildInfo), obj.GetType());
uint value1 = obj.guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
}
private static global::sanguoprotocol.CSReqGlobalGuildInfo Read(global::sanguoprotocol.CSReqGlobalGuildInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGlobalGuildInfo(), reader);  }
obj.guild_id = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGlobalGuildInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGlobalGuildInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGlobalGuildInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGlobalGuildInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGlobalGuildInfo), obj.GetType());
string value1 = obj.master_name;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value1, writer);
}
uint value2 = obj.avatar_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
uint value3 = obj.master_fighting;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
}
private static global::sanguoprotocol.SCGlobalGuildInfo Read(global::sanguoprotocol.SCGlobalGuildInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGlobalGuildInfo(), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
obj.master_name = text1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGlobalGuildInfo(), reader);  }
obj.avatar_id = reader.ReadUInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGlobalGuildInfo(), reader);  }
obj.master_fighting = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGlobalGuildInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGlobalGuildInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarRoundPairNode obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildWarRoundPairNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarRoundPairNode), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPairNode> list1 = obj.pairs;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPairNode>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildWarPairNode item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.GuildWarRoundPairNode Read(global::sanguoprotocol.GuildWarRoundPairNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarRoundPairNode(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPairNode> old1 = obj.pairs;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPairNode> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarPairNode>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarPairNode>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarPairNode item1 = Read((global::sanguoprotocol.GuildWarPairNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPairNode> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.pairs = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarRoundPairNode(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarRoundPairNode(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarMasterCmdNode obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildWarMasterCmdNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarMasterCmdNode), obj.GetType());
uint value1 = obj.building_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.send_time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
}
private static global::sanguoprotocol.GuildWarMasterCmdNode Read(global::sanguoprotocol.GuildWarMasterCmdNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarMasterCmdNode(), reader);  }
obj.building_id = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarMasterCmdNode(), reader);  }
obj.send_time = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarMasterCmdNode(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarMasterCmdNode(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGuildWarInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqGuildWarInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGuildWarInfo), obj.GetType());
uint value1 = obj.guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.server_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
}
private static global::sanguoprotocol.CSReqGuildWarInfo Read(global::sanguoprotocol.CSReqGuildWarInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarInfo(), reader);  }
obj.guild_id = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarInfo(), reader);  }
obj.server_id = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarInfo), obj.GetType());
global::sanguoprotocol.GuildWarGlobalInfo item1 = obj.season_info;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
uint value2 = obj.cur_building_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
uint value3 = obj.guild_title;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
global::sanguoprotocol.GuildWarPairNode item4 = obj.pair_info;
if(item4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(item4, writer);
Write(item4, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
}
global::sanguoprotocol.GuildWarPlayerState item5 = obj.player_info;
if(item5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem(item5, writer);
Write(item5, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
}
global::sanguoprotocol.GuildWarPlayerState item6 = obj.self_state;
if(item6 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoWriter.StartSubItem(item6, writer);
Write(item6, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token6, writer);
}
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState> list7 = obj.player_states;
if(list7 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState>.Enumerator enumerator7 = list7.GetEnumerator();
try
{
while(enumerator7.MoveNext())
{
global::sanguoprotocol.GuildWarPlayerState item7 = enumerator7.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoWriter.StartSubItem(item7, writer);
Write(item7, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token7, writer);
}
}
finally
{
enumerator7.Dispose();
}
}
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode> list8 = obj.building_states;
if(list8 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode>.Enumerator enumerator8 = list8.GetEnumerator();
try
{
while(enumerator8.MoveNext())
{
global::sanguoprotocol.BuildingStateNode item8 = enumerator8.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token8 = global::ProtoBuf.ProtoWriter.StartSubItem(item8, writer);
Write(item8, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token8, writer);
}
}
finally
{
enumerator8.Dispose();
}
}
global::sanguoprotocol.GuildWarMasterCmdNode item9 = obj.cmd;
if(item9 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoWriter.StartSubItem(item9, writer);
Write(item9, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token9, writer);
}
}
private static global::sanguoprotocol.SCGuildWarInfo Read(global::sanguoprotocol.SCGuildWarInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarInfo(), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarGlobalInfo item1 = Read(obj.season_info, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
if(item1 != null) {
obj.season_info = item1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarInfo(), reader);  }
obj.cur_building_id = reader.ReadUInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarInfo(), reader);  }
obj.guild_title = reader.ReadUInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarInfo(), reader);  }
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarPairNode item4 = Read(obj.pair_info, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token4, reader);
if(item4 != null) {
obj.pair_info = item4;
}
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarInfo(), reader);  }
global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarPlayerState item5 = Read(obj.player_info, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token5, reader);
if(item5 != null) {
obj.player_info = item5;
}
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarInfo(), reader);  }
global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarPlayerState item6 = Read(obj.self_state, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token6, reader);
if(item6 != null) {
obj.self_state = item6;
}
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarInfo(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState> old7 = obj.player_states;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState> list7 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState>)(object)old7 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState>();
int fieldNumber7 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarPlayerState item7 = Read((global::sanguoprotocol.GuildWarPlayerState)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token7, reader);
list7.Add(item7);
}
while(reader.TryReadFieldHeader(fieldNumber7));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState> newList7 = (old7 == list7)?null:list7;
if(newList7 != null)
{
obj.player_states = newList7;
}
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarInfo(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode> old8 = obj.building_states;
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode> list8 = (System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode>)(object)old8 ?? new System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode>();
int fieldNumber8 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token8 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.BuildingStateNode item8 = Read((global::sanguoprotocol.BuildingStateNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token8, reader);
list8.Add(item8);
}
while(reader.TryReadFieldHeader(fieldNumber8));
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode> newList8 = (old8 == list8)?null:list8;
if(newList8 != null)
{
obj.building_states = newList8;
}
continue;
}
if(num == 9) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarInfo(), reader);  }
global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarMasterCmdNode item9 = Read(obj.cmd, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token9, reader);
if(item9 != null) {
obj.cmd = item9;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGuildWarPairInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqGuildWarPairInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGuildWarPairInfo), obj.GetType());
uint value1 = obj.guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.server_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
}
private static global::sanguoprotocol.CSReqGuildWarPairInfo Read(global::sanguoprotocol.CSReqGuildWarPairInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarPairInfo(), reader);  }
obj.guild_id = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarPairInfo(), reader);  }
obj.server_id = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarPairInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarPairInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarPairInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarPairInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarPairInfo), obj.GetType());
uint value1 = obj.guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
global::sanguoprotocol.GuildWarGlobalInfo item2 = obj.season_info;
if(item2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(item2, writer);
Write(item2, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
}
System.Collections.Generic.List<global::sanguoprotocol.GuildWarRoundPairNode> list3 = obj.pairs;
if(list3 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarRoundPairNode>.Enumerator enumerator3 = list3.GetEnumerator();
try
{
while(enumerator3.MoveNext())
{
global::sanguoprotocol.GuildWarRoundPairNode item3 = enumerator3.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(item3, writer);
Write(item3, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
}
}
finally
{
enumerator3.Dispose();
}
}
}
private static global::sanguoprotocol.SCGuildWarPairInfo Read(global::sanguoprotocol.SCGuildWarPairInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarPairInfo(), reader);  }
obj.guild_id = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarPairInfo(), reader);  }
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarGlobalInfo item2 = Read(obj.season_info, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
if(item2 != null) {
obj.season_info = item2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarPairInfo(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarRoundPairNode> old3 = obj.pairs;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarRoundPairNode> list3 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarRoundPairNode>)(object)old3 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarRoundPairNode>();
int fieldNumber3 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarRoundPairNode item3 = Read((global::sanguoprotocol.GuildWarRoundPairNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
list3.Add(item3);
}
while(reader.TryReadFieldHeader(fieldNumber3));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarRoundPairNode> newList3 = (old3 == list3)?null:list3;
if(newList3 != null)
{
obj.pairs = newList3;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarPairInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarPairInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGuildWarGuildBattleInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqGuildWarGuildBattleInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGuildWarGuildBattleInfo), obj.GetType());
}
private static global::sanguoprotocol.CSReqGuildWarGuildBattleInfo Read(global::sanguoprotocol.CSReqGuildWarGuildBattleInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarGuildBattleInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarGuildBattleInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarBattleRlt obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildWarBattleRlt)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarBattleRlt), obj.GetType());
}
private static global::sanguoprotocol.GuildWarBattleRlt Read(global::sanguoprotocol.GuildWarBattleRlt obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBattleRlt(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBattleRlt(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarGuildBattleInfo obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarGuildBattleInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarGuildBattleInfo), obj.GetType());
}
private static global::sanguoprotocol.SCGuildWarGuildBattleInfo Read(global::sanguoprotocol.SCGuildWarGuildBattleInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarGuildBattleInfo(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarGuildBattleInfo(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarGuildScore obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildWarGuildScore)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarGuildScore), obj.GetType());
uint value1 = obj.guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
string value2 = obj.guild_name;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
}
uint value3 = obj.rank;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
uint value4 = obj.round_win;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value4, writer);
uint value5 = obj.win_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value5, writer);
uint value6 = obj.battle_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value6, writer);
}
private static global::sanguoprotocol.GuildWarGuildScore Read(global::sanguoprotocol.GuildWarGuildScore obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildScore(), reader);  }
obj.guild_id = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildScore(), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
obj.guild_name = text2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildScore(), reader);  }
obj.rank = reader.ReadUInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildScore(), reader);  }
obj.round_win = reader.ReadUInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildScore(), reader);  }
obj.win_count = reader.ReadUInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildScore(), reader);  }
obj.battle_count = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildScore(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildScore(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarGlobalGuildRanking obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarGlobalGuildRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarGlobalGuildRanking), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildScore> list1 = obj.GuildScores;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildScore>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildWarGuildScore item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.SCGuildWarGlobalGuildRanking Read(global::sanguoprotocol.SCGuildWarGlobalGuildRanking obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarGlobalGuildRanking(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildScore> old1 = obj.GuildScores;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildScore> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildScore>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildScore>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarGuildScore item1 = Read((global::sanguoprotocol.GuildWarGuildScore)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildScore> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.GuildScores = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarGlobalGuildRanking(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarGlobalGuildRanking(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarPlayerScore obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildWarPlayerScore)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarPlayerScore), obj.GetType());
uint value1 = obj.player_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
string value3 = obj.player_name;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value3, writer);
}
string value4 = obj.guild_name;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value4, writer);
}
uint value5 = obj.rank;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value5, writer);
uint value6 = obj.round_win;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value6, writer);
uint value7 = obj.win_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value7, writer);
uint value8 = obj.battle_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value8, writer);
}
private static global::sanguoprotocol.GuildWarPlayerScore Read(global::sanguoprotocol.GuildWarPlayerScore obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerScore(), reader);  }
obj.player_id = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerScore(), reader);  }
obj.guild_id = reader.ReadUInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerScore(), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
obj.player_name = text3;
}
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerScore(), reader);  }
string text4 = reader.ReadString();
if(text4 != null) {
obj.guild_name = text4;
}
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerScore(), reader);  }
obj.rank = reader.ReadUInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerScore(), reader);  }
obj.round_win = reader.ReadUInt32();
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerScore(), reader);  }
obj.win_count = reader.ReadUInt32();
continue;
}
if(num == 8) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerScore(), reader);  }
obj.battle_count = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerScore(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarPlayerScore(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarGlobalPlayerRanking obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarGlobalPlayerRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarGlobalPlayerRanking), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore> list1 = obj.PlayerScores;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildWarPlayerScore item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.SCGuildWarGlobalPlayerRanking Read(global::sanguoprotocol.SCGuildWarGlobalPlayerRanking obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarGlobalPlayerRanking(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore> old1 = obj.PlayerScores;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarPlayerScore item1 = Read((global::sanguoprotocol.GuildWarPlayerScore)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.PlayerScores = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarGlobalPlayerRanking(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarGlobalPlayerRanking(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGuildWarAct obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqGuildWarAct)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGuildWarAct), obj.GetType());
uint value1 = obj.act_type;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.player_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
uint value3 = obj.guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
uint value4 = obj.server_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value4, writer);
uint value5 = obj.building_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value5, writer);
System.Collections.Generic.List<uint> list6 = obj.path_nodes;
if(list6 != null)
{
System.Collections.Generic.List<uint>.Enumerator enumerator6 = list6.GetEnumerator();
try
{
while(enumerator6.MoveNext())
{
uint value6 = enumerator6.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value6, writer);
}
}
finally
{
enumerator6.Dispose();
}
}
}
private static global::sanguoprotocol.CSReqGuildWarAct Read(global::sanguoprotocol.CSReqGuildWarAct obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarAct(), reader);  }
obj.act_type = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarAct(), reader);  }
obj.player_id = reader.ReadUInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarAct(), reader);  }
obj.guild_id = reader.ReadUInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarAct(), reader);  }
obj.server_id = reader.ReadUInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarAct(), reader);  }
obj.building_id = reader.ReadUInt32();
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarAct(), reader);  }
System.Collections.Generic.List<uint> old6 = obj.path_nodes;
System.Collections.Generic.List<uint> list6 = (System.Collections.Generic.List<uint>)(object)old6 ?? new System.Collections.Generic.List<uint>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber6 = reader.FieldNumber;
do
{
list6.Add(reader.ReadUInt32());
}
while(reader.TryReadFieldHeader(fieldNumber6));
}
else
{
global::ProtoBuf.SubItemToken packedToken6 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
list6.Add(reader.ReadUInt32());
global::ProtoBuf.ProtoReader.EndSubItem(packedToken6, reader);
}
System.Collections.Generic.List<uint> newList6 = (old6 == list6)?null:list6;
if(newList6 != null)
{
obj.path_nodes = newList6;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarAct(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarAct(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCViewBuilding obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCViewBuilding)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCViewBuilding), obj.GetType());
global::sanguoprotocol.BuildingStateNode item1 = obj.building_state;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
System.Collections.Generic.List<global::sanguoprotocol.BuildingPlayerNode> list2 = obj.all_players;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.BuildingPlayerNode>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.BuildingPlayerNode item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(item2, writer);
Write(item2, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
System.Collections.Generic.List<global::sanguoprotocol.BuildingBattlePairNode> list3 = obj.battle_pairs;
if(list3 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.BuildingBattlePairNode>.Enumerator enumerator3 = list3.GetEnumerator();
try
{
while(enumerator3.MoveNext())
{
global::sanguoprotocol.BuildingBattlePairNode item3 = enumerator3.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(item3, writer);
Write(item3, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
}
}
finally
{
enumerator3.Dispose();
}
}
}
private static global::sanguoprotocol.SCViewBuilding Read(global::sanguoprotocol.SCViewBuilding obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViewBuilding(), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.BuildingStateNode item1 = Read(obj.building_state, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
if(item1 != null) {
obj.building_state = item1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViewBuilding(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.BuildingPlayerNode> old2 = obj.all_players;
System.Collections.Generic.List<global::sanguoprotocol.BuildingPlayerNode> list2 = (System.Collections.Generic.List<global::sanguoprotocol.BuildingPlayerNode>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.BuildingPlayerNode>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.BuildingPlayerNode item2 = Read((global::sanguoprotocol.BuildingPlayerNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
list2.Add(item2);
}
while(reader.TryReadFieldHeader(fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.BuildingPlayerNode> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.all_players = newList2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViewBuilding(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.BuildingBattlePairNode> old3 = obj.battle_pairs;
System.Collections.Generic.List<global::sanguoprotocol.BuildingBattlePairNode> list3 = (System.Collections.Generic.List<global::sanguoprotocol.BuildingBattlePairNode>)(object)old3 ?? new System.Collections.Generic.List<global::sanguoprotocol.BuildingBattlePairNode>();
int fieldNumber3 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.BuildingBattlePairNode item3 = Read((global::sanguoprotocol.BuildingBattlePairNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
list3.Add(item3);
}
while(reader.TryReadFieldHeader(fieldNumber3));
System.Collections.Generic.List<global::sanguoprotocol.BuildingBattlePairNode> newList3 = (old3 == list3)?null:list3;
if(newList3 != null)
{
obj.battle_pairs = newList3;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViewBuilding(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCViewBuilding(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking), obj.GetType());
}
private static global::sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking Read(global::sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarRoundGuildPlayerRanking obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarRoundGuildPlayerRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarRoundGuildPlayerRanking), obj.GetType());
}
private static global::sanguoprotocol.SCGuildWarRoundGuildPlayerRanking Read(global::sanguoprotocol.SCGuildWarRoundGuildPlayerRanking obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarRoundGuildPlayerRanking(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarRoundGuildPlayerRanking(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking), obj.GetType());
uint value1 = obj.guild_id_a;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.guild_id_b;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
uint value3 = obj.round_idx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
}
private static global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking Read(global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking(), reader);  }
obj.guild_id_a = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking(), reader);  }
obj.guild_id_b = reader.ReadUInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking(), reader);  }
obj.round_idx = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking), obj.GetType());
uint value1 = obj.player_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore> list2 = obj.PlayerScores;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.GuildWarPlayerScore item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(item2, writer);
Write(item2, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
}
private static global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking Read(global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking(), reader);  }
obj.player_id = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore> old2 = obj.PlayerScores;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore> list2 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarPlayerScore item2 = Read((global::sanguoprotocol.GuildWarPlayerScore)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
list2.Add(item2);
}
while(reader.TryReadFieldHeader(fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore> newList2 = (old2 == list2)?null:list2;
if(newList2 != null)
{
obj.PlayerScores = newList2;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarBattleFeed obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildWarBattleFeed)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarBattleFeed), obj.GetType());
uint value1 = obj.op_type;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
uint value3 = obj.guild_id_1;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
uint value4 = obj.guild_id_2;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value4, writer);
string value5 = obj.name_1;
if(value5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value5, writer);
}
string value6 = obj.name_2;
if(value6 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value6, writer);
}
uint value7 = obj.extra_data;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value7, writer);
}
private static global::sanguoprotocol.GuildWarBattleFeed Read(global::sanguoprotocol.GuildWarBattleFeed obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBattleFeed(), reader);  }
obj.op_type = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBattleFeed(), reader);  }
obj.time = reader.ReadUInt32();
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBattleFeed(), reader);  }
obj.guild_id_1 = reader.ReadUInt32();
continue;
}
if(num == 4) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBattleFeed(), reader);  }
obj.guild_id_2 = reader.ReadUInt32();
continue;
}
if(num == 5) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBattleFeed(), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
obj.name_1 = text5;
}
continue;
}
if(num == 6) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBattleFeed(), reader);  }
string text6 = reader.ReadString();
if(text6 != null) {
obj.name_2 = text6;
}
continue;
}
if(num == 7) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBattleFeed(), reader);  }
obj.extra_data = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBattleFeed(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarBattleFeed(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGuildWarBattleFeed obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqGuildWarBattleFeed)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGuildWarBattleFeed), obj.GetType());
uint value1 = obj.guild_id_a;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.guild_id_b;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
}
private static global::sanguoprotocol.CSReqGuildWarBattleFeed Read(global::sanguoprotocol.CSReqGuildWarBattleFeed obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarBattleFeed(), reader);  }
obj.guild_id_a = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarBattleFeed(), reader);  }
obj.guild_id_b = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarBattleFeed(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarBattleFeed(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarBattleFeed obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarBattleFeed)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarBattleFeed), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBattleFeed> list1 = obj.feeds;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBattleFeed>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildWarBattleFeed item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.SCGuildWarBattleFeed Read(global::sanguoprotocol.SCGuildWarBattleFeed obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarBattleFeed(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBattleFeed> old1 = obj.feeds;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBattleFeed> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarBattleFeed>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarBattleFeed>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarBattleFeed item1 = Read((global::sanguoprotocol.GuildWarBattleFeed)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBattleFeed> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.feeds = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarBattleFeed(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarBattleFeed(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCNotifyPlayerBattle obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCNotifyPlayerBattle)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCNotifyPlayerBattle), obj.GetType());
string value1 = obj.battle_id;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value1, writer);
}
string value2 = obj.target_name;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
}
uint value3 = obj.tired_layer;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value3, writer);
}
private static global::sanguoprotocol.SCNotifyPlayerBattle Read(global::sanguoprotocol.SCNotifyPlayerBattle obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyPlayerBattle(), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
obj.battle_id = text1;
}
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyPlayerBattle(), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
obj.target_name = text2;
}
continue;
}
if(num == 3) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyPlayerBattle(), reader);  }
obj.tired_layer = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyPlayerBattle(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyPlayerBattle(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCNotifyBuildingConquereState obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCNotifyBuildingConquereState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCNotifyBuildingConquereState), obj.GetType());
}
private static global::sanguoprotocol.SCNotifyBuildingConquereState Read(global::sanguoprotocol.SCNotifyBuildingConquereState obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyBuildingConquereState(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyBuildingConquereState(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCNotifyBuildingState obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCNotifyBuildingState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCNotifyBuildingState), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode> list1 = obj.state_info;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.BuildingStateNode item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.SCNotifyBuildingState Read(global::sanguoprotocol.SCNotifyBuildingState obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyBuildingState(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode> old1 = obj.state_info;
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode> list1 = (System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.BuildingStateNode item1 = Read((global::sanguoprotocol.BuildingStateNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.state_info = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyBuildingState(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyBuildingState(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCNotifyGuildWarPlayerState obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCNotifyGuildWarPlayerState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCNotifyGuildWarPlayerState), obj.GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState> list1 = obj.player_state;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildWarPlayerState item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
}
private static global::sanguoprotocol.SCNotifyGuildWarPlayerState Read(global::sanguoprotocol.SCNotifyGuildWarPlayerState obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyGuildWarPlayerState(), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState> old1 = obj.player_state;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarPlayerState item1 = Read((global::sanguoprotocol.GuildWarPlayerState)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
}
while(reader.TryReadFieldHeader(fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState> newList1 = (old1 == list1)?null:list1;
if(newList1 != null)
{
obj.player_state = newList1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyGuildWarPlayerState(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyGuildWarPlayerState(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCNotifyGuildWarStage obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCNotifyGuildWarStage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCNotifyGuildWarStage), obj.GetType());
global::sanguoprotocol.GuildWarGlobalInfo item1 = obj.season_info;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
private static global::sanguoprotocol.SCNotifyGuildWarStage Read(global::sanguoprotocol.SCNotifyGuildWarStage obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyGuildWarStage(), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarGlobalInfo item1 = Read(obj.season_info, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
if(item1 != null) {
obj.season_info = item1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyGuildWarStage(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyGuildWarStage(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCNotifyGuildWarBattleRlt obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCNotifyGuildWarBattleRlt)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCNotifyGuildWarBattleRlt), obj.GetType());
uint value1 = obj.guild_id_winner;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.guild_id_loser;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
}
private static global::sanguoprotocol.SCNotifyGuildWarBattleRlt Read(global::sanguoprotocol.SCNotifyGuildWarBattleRlt obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyGuildWarBattleRlt(), reader);  }
obj.guild_id_winner = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyGuildWarBattleRlt(), reader);  }
obj.guild_id_loser = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyGuildWarBattleRlt(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCNotifyGuildWarBattleRlt(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGuildWarMasterCmd obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.CSReqGuildWarMasterCmd)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGuildWarMasterCmd), obj.GetType());
uint value1 = obj.building_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value1, writer);
uint value2 = obj.cmd_type;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(value2, writer);
}
private static global::sanguoprotocol.CSReqGuildWarMasterCmd Read(global::sanguoprotocol.CSReqGuildWarMasterCmd obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarMasterCmd(), reader);  }
obj.building_id = reader.ReadUInt32();
continue;
}
if(num == 2) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarMasterCmd(), reader);  }
obj.cmd_type = reader.ReadUInt32();
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarMasterCmd(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.CSReqGuildWarMasterCmd(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarMasterCmd obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarMasterCmd)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarMasterCmd), obj.GetType());
global::sanguoprotocol.GuildWarMasterCmdNode item1 = obj.cmd;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
Write(item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
private static global::sanguoprotocol.SCGuildWarMasterCmd Read(global::sanguoprotocol.SCGuildWarMasterCmd obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarMasterCmd(), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::sanguoprotocol.GuildWarMasterCmdNode item1 = Read(obj.cmd, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
if(item1 != null) {
obj.cmd = item1;
}
continue;
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarMasterCmd(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SCGuildWarMasterCmd(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSReqGuildWarAct obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SSReqGuildWarAct)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSReqGuildWarAct), obj.GetType());
}
private static global::sanguoprotocol.SSReqGuildWarAct Read(global::sanguoprotocol.SSReqGuildWarAct obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSReqGuildWarAct(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSReqGuildWarAct(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSNotifyBuildingState obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SSNotifyBuildingState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSNotifyBuildingState), obj.GetType());
}
private static global::sanguoprotocol.SSNotifyBuildingState Read(global::sanguoprotocol.SSNotifyBuildingState obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSNotifyBuildingState(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSNotifyBuildingState(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSNotifyGuildWarPlayerState obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SSNotifyGuildWarPlayerState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSNotifyGuildWarPlayerState), obj.GetType());
}
private static global::sanguoprotocol.SSNotifyGuildWarPlayerState Read(global::sanguoprotocol.SSNotifyGuildWarPlayerState obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSNotifyGuildWarPlayerState(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSNotifyGuildWarPlayerState(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSNotifyGuildWarStage obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SSNotifyGuildWarStage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSNotifyGuildWarStage), obj.GetType());
}
private static global::sanguoprotocol.SSNotifyGuildWarStage Read(global::sanguoprotocol.SSNotifyGuildWarStage obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSNotifyGuildWarStage(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSNotifyGuildWarStage(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSNotifyPlayerBattle obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SSNotifyPlayerBattle)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSNotifyPlayerBattle), obj.GetType());
}
private static global::sanguoprotocol.SSNotifyPlayerBattle Read(global::sanguoprotocol.SSNotifyPlayerBattle obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSNotifyPlayerBattle(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSNotifyPlayerBattle(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSNotifyBuildingConquereState obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SSNotifyBuildingConquereState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSNotifyBuildingConquereState), obj.GetType());
}
private static global::sanguoprotocol.SSNotifyBuildingConquereState Read(global::sanguoprotocol.SSNotifyBuildingConquereState obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSNotifyBuildingConquereState(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSNotifyBuildingConquereState(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSNotifyGuildWarBattleRlt obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SSNotifyGuildWarBattleRlt)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSNotifyGuildWarBattleRlt), obj.GetType());
}
private static global::sanguoprotocol.SSNotifyGuildWarBattleRlt Read(global::sanguoprotocol.SSNotifyGuildWarBattleRlt obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSNotifyGuildWarBattleRlt(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSNotifyGuildWarBattleRlt(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarGuildRanking obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.GuildWarGuildRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarGuildRanking), obj.GetType());
}
private static global::sanguoprotocol.GuildWarGuildRanking Read(global::sanguoprotocol.GuildWarGuildRanking obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildRanking(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.GuildWarGuildRanking(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSNotifyGuildWarRanking obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SSNotifyGuildWarRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSNotifyGuildWarRanking), obj.GetType());
}
private static global::sanguoprotocol.SSNotifyGuildWarRanking Read(global::sanguoprotocol.SSNotifyGuildWarRanking obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSNotifyGuildWarRanking(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSNotifyGuildWarRanking(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSNotifyGuildWarBattleFeed obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SSNotifyGuildWarBattleFeed)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSNotifyGuildWarBattleFeed), obj.GetType());
}
private static global::sanguoprotocol.SSNotifyGuildWarBattleFeed Read(global::sanguoprotocol.SSNotifyGuildWarBattleFeed obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSNotifyGuildWarBattleFeed(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSNotifyGuildWarBattleFeed(), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSReqBuyBattleCount obj, global::ProtoBuf.ProtoWriter writer) {
if (obj.GetType() != (object)typeof(global::sanguoprotocol.SSReqBuyBattleCount)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSReqBuyBattleCount), obj.GetType());
}
private static global::sanguoprotocol.SSReqBuyBattleCount Read(global::sanguoprotocol.SSReqBuyBattleCount obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSReqBuyBattleCount(), reader);  }
reader.SkipField();
}
if(obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sanguoprotocol.SSReqBuyBattleCount(), reader);  }
return obj;
}
}
