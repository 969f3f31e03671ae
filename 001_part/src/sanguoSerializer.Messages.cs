public sealed partial class sanguoSerializer : global::ProtoBuf.Meta.TypeModel {
private static void Write(global::sanguoprotocol.point2 obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.point2)obj).GetType() != (object)typeof(global::sanguoprotocol.point2)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.point2), ((global::sanguoprotocol.point2)obj).GetType());
}
private static global::sanguoprotocol.point2 Read(global::sanguoprotocol.point2 obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.point2()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.point2()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.NCSLogin obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.NCSLogin)obj).GetType() != (object)typeof(global::sanguoprotocol.NCSLogin)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.NCSLogin), ((global::sanguoprotocol.NCSLogin)obj).GetType());
int value1 = (int)((global::sanguoprotocol.NCSLogin)obj).uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.NCSLogin)obj).serverid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
string value3 = ((global::sanguoprotocol.NCSLogin)obj).accountID;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value3, writer);
}
string value4 = ((global::sanguoprotocol.NCSLogin)obj).sessionID;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value4, writer);
}
string value5 = ((global::sanguoprotocol.NCSLogin)obj).strMac;
if(value5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value5, writer);
}
}
private static global::sanguoprotocol.NCSLogin Read(global::sanguoprotocol.NCSLogin obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NCSLogin()), reader);  }
((global::sanguoprotocol.NCSLogin)obj).uid = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NCSLogin()), reader);  }
((global::sanguoprotocol.NCSLogin)obj).serverid = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NCSLogin()), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
((global::sanguoprotocol.NCSLogin)obj).accountID = (string)text3;
}
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NCSLogin()), reader);  }
string text4 = reader.ReadString();
if(text4 != null) {
((global::sanguoprotocol.NCSLogin)obj).sessionID = (string)text4;
}
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NCSLogin()), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
((global::sanguoprotocol.NCSLogin)obj).strMac = (string)text5;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NCSLogin()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NCSLogin()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.NSCLogin obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.NSCLogin)obj).GetType() != (object)typeof(global::sanguoprotocol.NSCLogin)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.NSCLogin), ((global::sanguoprotocol.NSCLogin)obj).GetType());
int value1 = (int)((global::sanguoprotocol.NSCLogin)obj).uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.NSCLogin)obj).aid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.NSCLogin)obj).playerid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.NSCLogin)obj).serverid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
string value5 = ((global::sanguoprotocol.NSCLogin)obj).strMac;
if(value5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value5, writer);
}
string value6 = ((global::sanguoprotocol.NSCLogin)obj).accountID;
if(value6 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value6, writer);
}
string value7 = ((global::sanguoprotocol.NSCLogin)obj).jsonParam;
if(value7 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value7, writer);
}
}
private static global::sanguoprotocol.NSCLogin Read(global::sanguoprotocol.NSCLogin obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NSCLogin()), reader);  }
((global::sanguoprotocol.NSCLogin)obj).uid = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NSCLogin()), reader);  }
((global::sanguoprotocol.NSCLogin)obj).aid = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NSCLogin()), reader);  }
((global::sanguoprotocol.NSCLogin)obj).playerid = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NSCLogin()), reader);  }
((global::sanguoprotocol.NSCLogin)obj).serverid = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NSCLogin()), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
((global::sanguoprotocol.NSCLogin)obj).strMac = (string)text5;
}
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NSCLogin()), reader);  }
string text6 = reader.ReadString();
if(text6 != null) {
((global::sanguoprotocol.NSCLogin)obj).accountID = (string)text6;
}
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NSCLogin()), reader);  }
string text7 = reader.ReadString();
if(text7 != null) {
((global::sanguoprotocol.NSCLogin)obj).jsonParam = (string)text7;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NSCLogin()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NSCLogin()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.NEnterGame obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.NEnterGame)obj).GetType() != (object)typeof(global::sanguoprotocol.NEnterGame)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.NEnterGame), ((global::sanguoprotocol.NEnterGame)obj).GetType());
int value1 = (int)((global::sanguoprotocol.NEnterGame)obj).uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.NEnterGame)obj).playerid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.NEnterGame)obj).bDebug;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.NEnterGame)obj).serverid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
string value5 = ((global::sanguoprotocol.NEnterGame)obj).accountID;
if(value5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value5, writer);
}
string value6 = ((global::sanguoprotocol.NEnterGame)obj).jsonParam;
if(value6 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value6, writer);
}
}
private static global::sanguoprotocol.NEnterGame Read(global::sanguoprotocol.NEnterGame obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NEnterGame()), reader);  }
((global::sanguoprotocol.NEnterGame)obj).uid = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NEnterGame()), reader);  }
((global::sanguoprotocol.NEnterGame)obj).playerid = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NEnterGame()), reader);  }
((global::sanguoprotocol.NEnterGame)obj).bDebug = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NEnterGame()), reader);  }
((global::sanguoprotocol.NEnterGame)obj).serverid = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NEnterGame()), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
((global::sanguoprotocol.NEnterGame)obj).accountID = (string)text5;
}
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NEnterGame()), reader);  }
string text6 = reader.ReadString();
if(text6 != null) {
((global::sanguoprotocol.NEnterGame)obj).jsonParam = (string)text6;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NEnterGame()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.NEnterGame()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSLogout obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSLogout)obj).GetType() != (object)typeof(global::sanguoprotocol.CSLogout)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSLogout), ((global::sanguoprotocol.CSLogout)obj).GetType());
}
private static global::sanguoprotocol.CSLogout Read(global::sanguoprotocol.CSLogout obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSLogout()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSLogout()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCViewPositionDiffData obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCViewPositionDiffData)obj).GetType() != (object)typeof(global::sanguoprotocol.SCViewPositionDiffData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCViewPositionDiffData), ((global::sanguoprotocol.SCViewPositionDiffData)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCViewPositionDiffData)obj).playerid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
float value2 = (float)((global::sanguoprotocol.SCViewPositionDiffData)obj).destposx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value2, writer);
float value3 = (float)((global::sanguoprotocol.SCViewPositionDiffData)obj).destposz;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value3, writer);
int value4 = (int)((global::sanguoprotocol.SCViewPositionDiffData)obj).zhanLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
}
private static global::sanguoprotocol.SCViewPositionDiffData Read(global::sanguoprotocol.SCViewPositionDiffData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViewPositionDiffData()), reader);  }
((global::sanguoprotocol.SCViewPositionDiffData)obj).playerid = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViewPositionDiffData()), reader);  }
((global::sanguoprotocol.SCViewPositionDiffData)obj).destposx = (float)reader.ReadSingle();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViewPositionDiffData()), reader);  }
((global::sanguoprotocol.SCViewPositionDiffData)obj).destposz = (float)reader.ReadSingle();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViewPositionDiffData()), reader);  }
((global::sanguoprotocol.SCViewPositionDiffData)obj).zhanLevel = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViewPositionDiffData()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViewPositionDiffData()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCViewPlayerRemoveList obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCViewPlayerRemoveList)obj).GetType() != (object)typeof(global::sanguoprotocol.SCViewPlayerRemoveList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCViewPlayerRemoveList), ((global::sanguoprotocol.SCViewPlayerRemoveList)obj).GetType());
System.Collections.Generic.List<int> list1 = ((global::sanguoprotocol.SCViewPlayerRemoveList)obj).playerid;
if(list1 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
int value1 = (int)enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViewPlayerRemoveList()), reader);  }
System.Collections.Generic.List<int> old1 = ((global::sanguoprotocol.SCViewPlayerRemoveList)obj).playerid;
System.Collections.Generic.List<int> list1 = (System.Collections.Generic.List<int>)(object)old1 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber1 = reader.FieldNumber;
do
{
list1.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
}
else
{
global::ProtoBuf.SubItemToken packedToken1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list1.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken1, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCViewPlayerRemoveList)obj).playerid = (System.Collections.Generic.List<int>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViewPlayerRemoveList()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViewPlayerRemoveList()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.RemotePlayerInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.RemotePlayerInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.RemotePlayerInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.RemotePlayerInfo), ((global::sanguoprotocol.RemotePlayerInfo)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.RemotePlayerInfo)obj).playerid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
int value2 = (int)((global::sanguoprotocol.RemotePlayerInfo)obj).avatarid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.RemotePlayerInfo)obj).zhanLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
string value4 = ((global::sanguoprotocol.RemotePlayerInfo)obj).playername;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value4, writer);
}
int value5 = (int)((global::sanguoprotocol.RemotePlayerInfo)obj).coreWarriorCardId;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value5, writer);
int value6 = (int)((global::sanguoprotocol.RemotePlayerInfo)obj).coreWarriorSkillId;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value6, writer);
}
private static global::sanguoprotocol.RemotePlayerInfo Read(global::sanguoprotocol.RemotePlayerInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RemotePlayerInfo()), reader);  }
((global::sanguoprotocol.RemotePlayerInfo)obj).playerid = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RemotePlayerInfo()), reader);  }
((global::sanguoprotocol.RemotePlayerInfo)obj).avatarid = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RemotePlayerInfo()), reader);  }
((global::sanguoprotocol.RemotePlayerInfo)obj).zhanLevel = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RemotePlayerInfo()), reader);  }
string text4 = reader.ReadString();
if(text4 != null) {
((global::sanguoprotocol.RemotePlayerInfo)obj).playername = (string)text4;
}
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RemotePlayerInfo()), reader);  }
((global::sanguoprotocol.RemotePlayerInfo)obj).coreWarriorCardId = (int)reader.ReadInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RemotePlayerInfo()), reader);  }
((global::sanguoprotocol.RemotePlayerInfo)obj).coreWarriorSkillId = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RemotePlayerInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RemotePlayerInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ShrinkedCard obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.ShrinkedCard)obj).GetType() != (object)typeof(global::sanguoprotocol.ShrinkedCard)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ShrinkedCard), ((global::sanguoprotocol.ShrinkedCard)obj).GetType());
}
private static global::sanguoprotocol.ShrinkedCard Read(global::sanguoprotocol.ShrinkedCard obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ShrinkedCard()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ShrinkedCard()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCRemotePlayerDetailedInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.SCRemotePlayerDetailedInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCRemotePlayerDetailedInfo), ((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).iRemotePlayerID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
string value2 = ((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).strRemotePlayerName;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value2, writer);
}
int value3 = (int)((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).iZhanValue;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).iZhanLvl;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
int value5 = (int)((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).iArenaLvl;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value5, writer);
int value6 = (int)((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).challengeDisable;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value6, writer);
int value7 = (int)((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).iTechGong;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value7, writer);
int value8 = (int)((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).iTechQiang;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value8, writer);
int value9 = (int)((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).iTechQi;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value9, writer);
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list10 = ((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).kTroopInfo;
if(list10 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>.Enumerator enumerator10 = list10.GetEnumerator();
try
{
while(enumerator10.MoveNext())
{
global::sanguoprotocol.SCDataCards.OneCard item10 = enumerator10.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token10 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item10, writer);
Write((global::sanguoprotocol.SCDataCards.OneCard)item10, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo()), reader);  }
((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).iRemotePlayerID = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo()), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).strRemotePlayerName = (string)text2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo()), reader);  }
((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).iZhanValue = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo()), reader);  }
((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).iZhanLvl = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo()), reader);  }
((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).iArenaLvl = (int)reader.ReadInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo()), reader);  }
((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).challengeDisable = (int)reader.ReadInt32();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo()), reader);  }
((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).iTechGong = (int)reader.ReadInt32();
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo()), reader);  }
((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).iTechQiang = (int)reader.ReadInt32();
continue;
}
if(num == 9) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo()), reader);  }
((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).iTechQi = (int)reader.ReadInt32();
continue;
}
if(num == 10) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> old10 = ((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).kTroopInfo;
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list10 = (System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>)(object)old10 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>();
int fieldNumber10 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token10 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.SCDataCards.OneCard item10 = (global::sanguoprotocol.SCDataCards.OneCard)Read((global::sanguoprotocol.SCDataCards.OneCard)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token10, (global::ProtoBuf.ProtoReader)reader);
list10.Add((global::sanguoprotocol.SCDataCards.OneCard)item10);
}
while(reader.TryReadFieldHeader((int)fieldNumber10));
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> newList10 = ((System.Object)old10 == (System.Object)list10)?null:list10;
if(newList10 != null)
{
((global::sanguoprotocol.SCRemotePlayerDetailedInfo)obj).kTroopInfo = (System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>)newList10;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRemotePlayerDetailedInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCViewPlayerAddList obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCViewPlayerAddList)obj).GetType() != (object)typeof(global::sanguoprotocol.SCViewPlayerAddList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCViewPlayerAddList), ((global::sanguoprotocol.SCViewPlayerAddList)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.RemotePlayerInfo> list1 = ((global::sanguoprotocol.SCViewPlayerAddList)obj).changedlist;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.RemotePlayerInfo>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.RemotePlayerInfo item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.RemotePlayerInfo)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViewPlayerAddList()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.RemotePlayerInfo> old1 = ((global::sanguoprotocol.SCViewPlayerAddList)obj).changedlist;
System.Collections.Generic.List<global::sanguoprotocol.RemotePlayerInfo> list1 = (System.Collections.Generic.List<global::sanguoprotocol.RemotePlayerInfo>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.RemotePlayerInfo>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.RemotePlayerInfo item1 = (global::sanguoprotocol.RemotePlayerInfo)Read((global::sanguoprotocol.RemotePlayerInfo)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.RemotePlayerInfo)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.RemotePlayerInfo> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCViewPlayerAddList)obj).changedlist = (System.Collections.Generic.List<global::sanguoprotocol.RemotePlayerInfo>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViewPlayerAddList()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViewPlayerAddList()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSMove obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSMove)obj).GetType() != (object)typeof(global::sanguoprotocol.CSMove)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSMove), ((global::sanguoprotocol.CSMove)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSMove)obj).prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
float value2 = (float)((global::sanguoprotocol.CSMove)obj).posx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value2, writer);
float value3 = (float)((global::sanguoprotocol.CSMove)obj).posz;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value3, writer);
float value4 = (float)((global::sanguoprotocol.CSMove)obj).destposx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value4, writer);
float value5 = (float)((global::sanguoprotocol.CSMove)obj).destposz;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value5, writer);
int value6 = (int)((global::sanguoprotocol.CSMove)obj).mapid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value6, writer);
}
private static global::sanguoprotocol.CSMove Read(global::sanguoprotocol.CSMove obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSMove()), reader);  }
((global::sanguoprotocol.CSMove)obj).prototype = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSMove()), reader);  }
((global::sanguoprotocol.CSMove)obj).posx = (float)reader.ReadSingle();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSMove()), reader);  }
((global::sanguoprotocol.CSMove)obj).posz = (float)reader.ReadSingle();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSMove()), reader);  }
((global::sanguoprotocol.CSMove)obj).destposx = (float)reader.ReadSingle();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSMove()), reader);  }
((global::sanguoprotocol.CSMove)obj).destposz = (float)reader.ReadSingle();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSMove()), reader);  }
((global::sanguoprotocol.CSMove)obj).mapid = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSMove()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSMove()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSBattle obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSBattle)obj).GetType() != (object)typeof(global::sanguoprotocol.CSBattle)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSBattle), ((global::sanguoprotocol.CSBattle)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSBattle)obj).prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CSBattle)obj).battleType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.CSBattle)obj).battleValue;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
}
private static global::sanguoprotocol.CSBattle Read(global::sanguoprotocol.CSBattle obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSBattle()), reader);  }
((global::sanguoprotocol.CSBattle)obj).prototype = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSBattle()), reader);  }
((global::sanguoprotocol.CSBattle)obj).battleType = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSBattle()), reader);  }
((global::sanguoprotocol.CSBattle)obj).battleValue = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSBattle()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSBattle()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCBattleResult obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCBattleResult)obj).GetType() != (object)typeof(global::sanguoprotocol.SCBattleResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCBattleResult), ((global::sanguoprotocol.SCBattleResult)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Frame> list1 = ((global::sanguoprotocol.SCBattleResult)obj).frames;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Frame>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SCBattleResult.Frame item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.SCBattleResult.Frame)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Frame> old1 = ((global::sanguoprotocol.SCBattleResult)obj).frames;
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Frame> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Frame>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Frame>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.SCBattleResult.Frame item1 = (global::sanguoprotocol.SCBattleResult.Frame)Read((global::sanguoprotocol.SCBattleResult.Frame)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.SCBattleResult.Frame)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Frame> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCBattleResult)obj).frames = (System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Frame>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCBattleResult.Action obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCBattleResult.Action)obj).GetType() != (object)typeof(global::sanguoprotocol.SCBattleResult.Action)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCBattleResult.Action), ((global::sanguoprotocol.SCBattleResult.Action)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCBattleResult.Action)obj).warriorID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.SCBattleResult.Action)obj).actionType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.SCBattleResult.Action)obj).actionValue;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
float value4 = (float)((global::sanguoprotocol.SCBattleResult.Action)obj).posx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value4, writer);
float value5 = (float)((global::sanguoprotocol.SCBattleResult.Action)obj).posy;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value5, writer);
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action.TargetDetail> list6 = ((global::sanguoprotocol.SCBattleResult.Action)obj).targetWarriors;
if(list6 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action.TargetDetail>.Enumerator enumerator6 = list6.GetEnumerator();
try
{
while(enumerator6.MoveNext())
{
global::sanguoprotocol.SCBattleResult.Action.TargetDetail item6 = enumerator6.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item6, writer);
Write((global::sanguoprotocol.SCBattleResult.Action.TargetDetail)item6, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Action()), reader);  }
((global::sanguoprotocol.SCBattleResult.Action)obj).warriorID = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Action()), reader);  }
((global::sanguoprotocol.SCBattleResult.Action)obj).actionType = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Action()), reader);  }
((global::sanguoprotocol.SCBattleResult.Action)obj).actionValue = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Action()), reader);  }
((global::sanguoprotocol.SCBattleResult.Action)obj).posx = (float)reader.ReadSingle();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Action()), reader);  }
((global::sanguoprotocol.SCBattleResult.Action)obj).posy = (float)reader.ReadSingle();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Action()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action.TargetDetail> old6 = ((global::sanguoprotocol.SCBattleResult.Action)obj).targetWarriors;
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action.TargetDetail> list6 = (System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action.TargetDetail>)(object)old6 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action.TargetDetail>();
int fieldNumber6 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.SCBattleResult.Action.TargetDetail item6 = (global::sanguoprotocol.SCBattleResult.Action.TargetDetail)Read((global::sanguoprotocol.SCBattleResult.Action.TargetDetail)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token6, (global::ProtoBuf.ProtoReader)reader);
list6.Add((global::sanguoprotocol.SCBattleResult.Action.TargetDetail)item6);
}
while(reader.TryReadFieldHeader((int)fieldNumber6));
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action.TargetDetail> newList6 = ((System.Object)old6 == (System.Object)list6)?null:list6;
if(newList6 != null)
{
((global::sanguoprotocol.SCBattleResult.Action)obj).targetWarriors = (System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action.TargetDetail>)newList6;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Action()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Action()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCBattleResult.Action.TargetDetail obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCBattleResult.Action.TargetDetail)obj).GetType() != (object)typeof(global::sanguoprotocol.SCBattleResult.Action.TargetDetail)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCBattleResult.Action.TargetDetail), ((global::sanguoprotocol.SCBattleResult.Action.TargetDetail)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCBattleResult.Action.TargetDetail)obj).targetID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
float value2 = (float)((global::sanguoprotocol.SCBattleResult.Action.TargetDetail)obj).detailValue;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value2, writer);
int value3 = (int)((global::sanguoprotocol.SCBattleResult.Action.TargetDetail)obj).nSkillIndex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
}
private static global::sanguoprotocol.SCBattleResult.Action.TargetDetail Read(global::sanguoprotocol.SCBattleResult.Action.TargetDetail obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Action.TargetDetail()), reader);  }
((global::sanguoprotocol.SCBattleResult.Action.TargetDetail)obj).targetID = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Action.TargetDetail()), reader);  }
((global::sanguoprotocol.SCBattleResult.Action.TargetDetail)obj).detailValue = (float)reader.ReadSingle();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Action.TargetDetail()), reader);  }
((global::sanguoprotocol.SCBattleResult.Action.TargetDetail)obj).nSkillIndex = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Action.TargetDetail()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Action.TargetDetail()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCBattleResult.Frame obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCBattleResult.Frame)obj).GetType() != (object)typeof(global::sanguoprotocol.SCBattleResult.Frame)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCBattleResult.Frame), ((global::sanguoprotocol.SCBattleResult.Frame)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action> list1 = ((global::sanguoprotocol.SCBattleResult.Frame)obj).actions;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SCBattleResult.Action item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.SCBattleResult.Action)item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
System.Collections.Generic.List<float> list2 = ((global::sanguoprotocol.SCBattleResult.Frame)obj).redhp;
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
System.Collections.Generic.List<float> list3 = ((global::sanguoprotocol.SCBattleResult.Frame)obj).bluehp;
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
float value4 = (float)((global::sanguoprotocol.SCBattleResult.Frame)obj).redSideMorale;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value4, writer);
float value5 = (float)((global::sanguoprotocol.SCBattleResult.Frame)obj).blueSideMorale;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value5, writer);
System.Collections.Generic.List<float> list6 = ((global::sanguoprotocol.SCBattleResult.Frame)obj).redForce;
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
System.Collections.Generic.List<float> list7 = ((global::sanguoprotocol.SCBattleResult.Frame)obj).blueForce;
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
System.Collections.Generic.List<float> list8 = ((global::sanguoprotocol.SCBattleResult.Frame)obj).redIntel;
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
System.Collections.Generic.List<float> list9 = ((global::sanguoprotocol.SCBattleResult.Frame)obj).blueIntel;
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Frame()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action> old1 = ((global::sanguoprotocol.SCBattleResult.Frame)obj).actions;
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.SCBattleResult.Action item1 = (global::sanguoprotocol.SCBattleResult.Action)Read((global::sanguoprotocol.SCBattleResult.Action)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.SCBattleResult.Action)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCBattleResult.Frame)obj).actions = (System.Collections.Generic.List<global::sanguoprotocol.SCBattleResult.Action>)newList1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Frame()), reader);  }
System.Collections.Generic.List<float> old2 = ((global::sanguoprotocol.SCBattleResult.Frame)obj).redhp;
System.Collections.Generic.List<float> list2 = (System.Collections.Generic.List<float>)(object)old2 ?? new System.Collections.Generic.List<float>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber2 = reader.FieldNumber;
do
{
list2.Add((float)reader.ReadSingle());
}
while(reader.TryReadFieldHeader((int)fieldNumber2));
}
else
{
global::ProtoBuf.SubItemToken packedToken2 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, (global::ProtoBuf.ProtoReader)reader))
list2.Add((float)reader.ReadSingle());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken2, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<float> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.SCBattleResult.Frame)obj).redhp = (System.Collections.Generic.List<float>)newList2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Frame()), reader);  }
System.Collections.Generic.List<float> old3 = ((global::sanguoprotocol.SCBattleResult.Frame)obj).bluehp;
System.Collections.Generic.List<float> list3 = (System.Collections.Generic.List<float>)(object)old3 ?? new System.Collections.Generic.List<float>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber3 = reader.FieldNumber;
do
{
list3.Add((float)reader.ReadSingle());
}
while(reader.TryReadFieldHeader((int)fieldNumber3));
}
else
{
global::ProtoBuf.SubItemToken packedToken3 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, (global::ProtoBuf.ProtoReader)reader))
list3.Add((float)reader.ReadSingle());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken3, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<float> newList3 = ((System.Object)old3 == (System.Object)list3)?null:list3;
if(newList3 != null)
{
((global::sanguoprotocol.SCBattleResult.Frame)obj).bluehp = (System.Collections.Generic.List<float>)newList3;
}
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Frame()), reader);  }
((global::sanguoprotocol.SCBattleResult.Frame)obj).redSideMorale = (float)reader.ReadSingle();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Frame()), reader);  }
((global::sanguoprotocol.SCBattleResult.Frame)obj).blueSideMorale = (float)reader.ReadSingle();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Frame()), reader);  }
System.Collections.Generic.List<float> old6 = ((global::sanguoprotocol.SCBattleResult.Frame)obj).redForce;
System.Collections.Generic.List<float> list6 = (System.Collections.Generic.List<float>)(object)old6 ?? new System.Collections.Generic.List<float>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber6 = reader.FieldNumber;
do
{
list6.Add((float)reader.ReadSingle());
}
while(reader.TryReadFieldHeader((int)fieldNumber6));
}
else
{
global::ProtoBuf.SubItemToken packedToken6 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, (global::ProtoBuf.ProtoReader)reader))
list6.Add((float)reader.ReadSingle());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken6, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<float> newList6 = ((System.Object)old6 == (System.Object)list6)?null:list6;
if(newList6 != null)
{
((global::sanguoprotocol.SCBattleResult.Frame)obj).redForce = (System.Collections.Generic.List<float>)newList6;
}
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Frame()), reader);  }
System.Collections.Generic.List<float> old7 = ((global::sanguoprotocol.SCBattleResult.Frame)obj).blueForce;
System.Collections.Generic.List<float> list7 = (System.Collections.Generic.List<float>)(object)old7 ?? new System.Collections.Generic.List<float>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber7 = reader.FieldNumber;
do
{
list7.Add((float)reader.ReadSingle());
}
while(reader.TryReadFieldHeader((int)fieldNumber7));
}
else
{
global::ProtoBuf.SubItemToken packedToken7 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, (global::ProtoBuf.ProtoReader)reader))
list7.Add((float)reader.ReadSingle());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken7, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<float> newList7 = ((System.Object)old7 == (System.Object)list7)?null:list7;
if(newList7 != null)
{
((global::sanguoprotocol.SCBattleResult.Frame)obj).blueForce = (System.Collections.Generic.List<float>)newList7;
}
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Frame()), reader);  }
System.Collections.Generic.List<float> old8 = ((global::sanguoprotocol.SCBattleResult.Frame)obj).redIntel;
System.Collections.Generic.List<float> list8 = (System.Collections.Generic.List<float>)(object)old8 ?? new System.Collections.Generic.List<float>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber8 = reader.FieldNumber;
do
{
list8.Add((float)reader.ReadSingle());
}
while(reader.TryReadFieldHeader((int)fieldNumber8));
}
else
{
global::ProtoBuf.SubItemToken packedToken8 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, (global::ProtoBuf.ProtoReader)reader))
list8.Add((float)reader.ReadSingle());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken8, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<float> newList8 = ((System.Object)old8 == (System.Object)list8)?null:list8;
if(newList8 != null)
{
((global::sanguoprotocol.SCBattleResult.Frame)obj).redIntel = (System.Collections.Generic.List<float>)newList8;
}
continue;
}
if(num == 9) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Frame()), reader);  }
System.Collections.Generic.List<float> old9 = ((global::sanguoprotocol.SCBattleResult.Frame)obj).blueIntel;
System.Collections.Generic.List<float> list9 = (System.Collections.Generic.List<float>)(object)old9 ?? new System.Collections.Generic.List<float>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber9 = reader.FieldNumber;
do
{
list9.Add((float)reader.ReadSingle());
}
while(reader.TryReadFieldHeader((int)fieldNumber9));
}
else
{
global::ProtoBuf.SubItemToken packedToken9 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, (global::ProtoBuf.ProtoReader)reader))
list9.Add((float)reader.ReadSingle());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken9, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<float> newList9 = ((System.Object)old9 == (System.Object)list9)?null:list9;
if(newList9 != null)
{
((global::sanguoprotocol.SCBattleResult.Frame)obj).blueIntel = (System.Collections.Generic.List<float>)newList9;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Frame()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBattleResult.Frame()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataUser obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCDataUser)obj).GetType() != (object)typeof(global::sanguoprotocol.SCDataUser)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataUser), ((global::sanguoprotocol.SCDataUser)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.SCDataUser)obj).uiPlayerID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
string value2 = ((global::sanguoprotocol.SCDataUser)obj).playername;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value2, writer);
}
int value3 = (int)((global::sanguoprotocol.SCDataUser)obj).avatarmodel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
}
private static global::sanguoprotocol.SCDataUser Read(global::sanguoprotocol.SCDataUser obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataUser()), reader);  }
((global::sanguoprotocol.SCDataUser)obj).uiPlayerID = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataUser()), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
((global::sanguoprotocol.SCDataUser)obj).playername = (string)text2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataUser()), reader);  }
((global::sanguoprotocol.SCDataUser)obj).avatarmodel = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataUser()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataUser()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataLevels obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCDataLevels)obj).GetType() != (object)typeof(global::sanguoprotocol.SCDataLevels)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataLevels), ((global::sanguoprotocol.SCDataLevels)obj).GetType());
System.Collections.Generic.List<int> list1 = ((global::sanguoprotocol.SCDataLevels)obj).normalopen;
if(list1 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
int value1 = (int)enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
System.Collections.Generic.List<int> list2 = ((global::sanguoprotocol.SCDataLevels)obj).normalstars;
if(list2 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
int value2 = (int)enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
System.Collections.Generic.List<int> list3 = ((global::sanguoprotocol.SCDataLevels)obj).hellstars;
if(list3 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator3 = list3.GetEnumerator();
try
{
while(enumerator3.MoveNext())
{
int value3 = (int)enumerator3.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataLevels()), reader);  }
System.Collections.Generic.List<int> old1 = ((global::sanguoprotocol.SCDataLevels)obj).normalopen;
System.Collections.Generic.List<int> list1 = (System.Collections.Generic.List<int>)(object)old1 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber1 = reader.FieldNumber;
do
{
list1.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
}
else
{
global::ProtoBuf.SubItemToken packedToken1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list1.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken1, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCDataLevels)obj).normalopen = (System.Collections.Generic.List<int>)newList1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataLevels()), reader);  }
System.Collections.Generic.List<int> old2 = ((global::sanguoprotocol.SCDataLevels)obj).normalstars;
System.Collections.Generic.List<int> list2 = (System.Collections.Generic.List<int>)(object)old2 ?? new System.Collections.Generic.List<int>();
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
System.Collections.Generic.List<int> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.SCDataLevels)obj).normalstars = (System.Collections.Generic.List<int>)newList2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataLevels()), reader);  }
System.Collections.Generic.List<int> old3 = ((global::sanguoprotocol.SCDataLevels)obj).hellstars;
System.Collections.Generic.List<int> list3 = (System.Collections.Generic.List<int>)(object)old3 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber3 = reader.FieldNumber;
do
{
list3.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber3));
}
else
{
global::ProtoBuf.SubItemToken packedToken3 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list3.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken3, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList3 = ((System.Object)old3 == (System.Object)list3)?null:list3;
if(newList3 != null)
{
((global::sanguoprotocol.SCDataLevels)obj).hellstars = (System.Collections.Generic.List<int>)newList3;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataLevels()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataLevels()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataSoldiresTech obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCDataSoldiresTech)obj).GetType() != (object)typeof(global::sanguoprotocol.SCDataSoldiresTech)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataSoldiresTech), ((global::sanguoprotocol.SCDataSoldiresTech)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech> list1 = ((global::sanguoprotocol.SCDataSoldiresTech)obj).soldires;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataSoldiresTech()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech> old1 = ((global::sanguoprotocol.SCDataSoldiresTech)obj).soldires;
System.Collections.Generic.List<global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech item1 = (global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech)Read((global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCDataSoldiresTech)obj).soldires = (System.Collections.Generic.List<global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataSoldiresTech()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataSoldiresTech()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech)obj).GetType() != (object)typeof(global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech), ((global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech)obj).level;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
}
private static global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech Read(global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech()), reader);  }
((global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech)obj).level = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataSoldiresTech.OneSoldireTech()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSTechClean obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSTechClean)obj).GetType() != (object)typeof(global::sanguoprotocol.CSTechClean)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSTechClean), ((global::sanguoprotocol.CSTechClean)obj).GetType());
}
private static global::sanguoprotocol.CSTechClean Read(global::sanguoprotocol.CSTechClean obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTechClean()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTechClean()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataTroops obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCDataTroops)obj).GetType() != (object)typeof(global::sanguoprotocol.SCDataTroops)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataTroops), ((global::sanguoprotocol.SCDataTroops)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.SCDataTroops.OneTroop> list1 = ((global::sanguoprotocol.SCDataTroops)obj).troops;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCDataTroops.OneTroop>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SCDataTroops.OneTroop item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.SCDataTroops.OneTroop)item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
int value2 = (int)((global::sanguoprotocol.SCDataTroops)obj).usingplan;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.SCDataTroops)obj).planindex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
}
private static global::sanguoprotocol.SCDataTroops Read(global::sanguoprotocol.SCDataTroops obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataTroops()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCDataTroops.OneTroop> old1 = ((global::sanguoprotocol.SCDataTroops)obj).troops;
System.Collections.Generic.List<global::sanguoprotocol.SCDataTroops.OneTroop> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SCDataTroops.OneTroop>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCDataTroops.OneTroop>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.SCDataTroops.OneTroop item1 = (global::sanguoprotocol.SCDataTroops.OneTroop)Read((global::sanguoprotocol.SCDataTroops.OneTroop)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.SCDataTroops.OneTroop)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SCDataTroops.OneTroop> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCDataTroops)obj).troops = (System.Collections.Generic.List<global::sanguoprotocol.SCDataTroops.OneTroop>)newList1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataTroops()), reader);  }
((global::sanguoprotocol.SCDataTroops)obj).usingplan = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataTroops()), reader);  }
((global::sanguoprotocol.SCDataTroops)obj).planindex = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataTroops()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataTroops()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataTroops.OneTroop obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCDataTroops.OneTroop)obj).GetType() != (object)typeof(global::sanguoprotocol.SCDataTroops.OneTroop)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataTroops.OneTroop), ((global::sanguoprotocol.SCDataTroops.OneTroop)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCDataTroops.OneTroop)obj).commandercardguid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.SCDataTroops.OneTroop)obj).fujiangcardguid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.SCDataTroops.OneTroop)obj).junshicardguid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.SCDataTroops.OneTroop)obj).xianfengcardguid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
int value5 = (int)((global::sanguoprotocol.SCDataTroops.OneTroop)obj).shinvcardguid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value5, writer);
int value6 = (int)((global::sanguoprotocol.SCDataTroops.OneTroop)obj).magicweaponguid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value6, writer);
float value7 = (float)((global::sanguoprotocol.SCDataTroops.OneTroop)obj).fx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value7, writer);
float value8 = (float)((global::sanguoprotocol.SCDataTroops.OneTroop)obj).fy;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value8, writer);
int value9 = (int)((global::sanguoprotocol.SCDataTroops.OneTroop)obj).zhanfa;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value9, writer);
int value10 = (int)((global::sanguoprotocol.SCDataTroops.OneTroop)obj).SkillPriority;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value10, writer);
}
private static global::sanguoprotocol.SCDataTroops.OneTroop Read(global::sanguoprotocol.SCDataTroops.OneTroop obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataTroops.OneTroop()), reader);  }
((global::sanguoprotocol.SCDataTroops.OneTroop)obj).commandercardguid = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataTroops.OneTroop()), reader);  }
((global::sanguoprotocol.SCDataTroops.OneTroop)obj).fujiangcardguid = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataTroops.OneTroop()), reader);  }
((global::sanguoprotocol.SCDataTroops.OneTroop)obj).junshicardguid = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataTroops.OneTroop()), reader);  }
((global::sanguoprotocol.SCDataTroops.OneTroop)obj).xianfengcardguid = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataTroops.OneTroop()), reader);  }
((global::sanguoprotocol.SCDataTroops.OneTroop)obj).shinvcardguid = (int)reader.ReadInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataTroops.OneTroop()), reader);  }
((global::sanguoprotocol.SCDataTroops.OneTroop)obj).magicweaponguid = (int)reader.ReadInt32();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataTroops.OneTroop()), reader);  }
((global::sanguoprotocol.SCDataTroops.OneTroop)obj).fx = (float)reader.ReadSingle();
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataTroops.OneTroop()), reader);  }
((global::sanguoprotocol.SCDataTroops.OneTroop)obj).fy = (float)reader.ReadSingle();
continue;
}
if(num == 9) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataTroops.OneTroop()), reader);  }
((global::sanguoprotocol.SCDataTroops.OneTroop)obj).zhanfa = (int)reader.ReadInt32();
continue;
}
if(num == 10) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataTroops.OneTroop()), reader);  }
((global::sanguoprotocol.SCDataTroops.OneTroop)obj).SkillPriority = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataTroops.OneTroop()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataTroops.OneTroop()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataCards obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCDataCards)obj).GetType() != (object)typeof(global::sanguoprotocol.SCDataCards)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataCards), ((global::sanguoprotocol.SCDataCards)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list1 = ((global::sanguoprotocol.SCDataCards)obj).cards;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SCDataCards.OneCard item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.SCDataCards.OneCard)item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
byte[] value2 = ((global::sanguoprotocol.SCDataCards)obj).arrCollectFlag;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteBytes((byte[])value2, writer);
}
}
private static global::sanguoprotocol.SCDataCards Read(global::sanguoprotocol.SCDataCards obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataCards()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> old1 = ((global::sanguoprotocol.SCDataCards)obj).cards;
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.SCDataCards.OneCard item1 = (global::sanguoprotocol.SCDataCards.OneCard)Read((global::sanguoprotocol.SCDataCards.OneCard)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.SCDataCards.OneCard)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCDataCards)obj).cards = (System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>)newList1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataCards()), reader);  }
((global::sanguoprotocol.SCDataCards)obj).arrCollectFlag = global::ProtoBuf.ProtoReader.AppendBytes(null, reader);
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataCards()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataCards()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataCards.OneCard obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCDataCards.OneCard)obj).GetType() != (object)typeof(global::sanguoprotocol.SCDataCards.OneCard)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataCards.OneCard), ((global::sanguoprotocol.SCDataCards.OneCard)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCDataCards.OneCard)obj).guid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.SCDataCards.OneCard)obj).cardID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.SCDataCards.OneCard)obj).caredLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.SCDataCards.OneCard)obj).cardAdvLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
System.Collections.Generic.List<int> list5 = ((global::sanguoprotocol.SCDataCards.OneCard)obj).arrStoneLevel;
if(list5 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator5 = list5.GetEnumerator();
try
{
while(enumerator5.MoveNext())
{
int value5 = (int)enumerator5.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value5, writer);
}
}
finally
{
enumerator5.Dispose();
}
}
System.Collections.Generic.List<int> list6 = ((global::sanguoprotocol.SCDataCards.OneCard)obj).arrStoneStar;
if(list6 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator6 = list6.GetEnumerator();
try
{
while(enumerator6.MoveNext())
{
int value6 = (int)enumerator6.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value6, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataCards.OneCard()), reader);  }
((global::sanguoprotocol.SCDataCards.OneCard)obj).guid = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataCards.OneCard()), reader);  }
((global::sanguoprotocol.SCDataCards.OneCard)obj).cardID = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataCards.OneCard()), reader);  }
((global::sanguoprotocol.SCDataCards.OneCard)obj).caredLevel = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataCards.OneCard()), reader);  }
((global::sanguoprotocol.SCDataCards.OneCard)obj).cardAdvLevel = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataCards.OneCard()), reader);  }
System.Collections.Generic.List<int> old5 = ((global::sanguoprotocol.SCDataCards.OneCard)obj).arrStoneLevel;
System.Collections.Generic.List<int> list5 = (System.Collections.Generic.List<int>)(object)old5 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber5 = reader.FieldNumber;
do
{
list5.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber5));
}
else
{
global::ProtoBuf.SubItemToken packedToken5 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list5.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken5, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList5 = ((System.Object)old5 == (System.Object)list5)?null:list5;
if(newList5 != null)
{
((global::sanguoprotocol.SCDataCards.OneCard)obj).arrStoneLevel = (System.Collections.Generic.List<int>)newList5;
}
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataCards.OneCard()), reader);  }
System.Collections.Generic.List<int> old6 = ((global::sanguoprotocol.SCDataCards.OneCard)obj).arrStoneStar;
System.Collections.Generic.List<int> list6 = (System.Collections.Generic.List<int>)(object)old6 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber6 = reader.FieldNumber;
do
{
list6.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber6));
}
else
{
global::ProtoBuf.SubItemToken packedToken6 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list6.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken6, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList6 = ((System.Object)old6 == (System.Object)list6)?null:list6;
if(newList6 != null)
{
((global::sanguoprotocol.SCDataCards.OneCard)obj).arrStoneStar = (System.Collections.Generic.List<int>)newList6;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataCards.OneCard()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataCards.OneCard()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.OneMagicWeapon obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.OneMagicWeapon)obj).GetType() != (object)typeof(global::sanguoprotocol.OneMagicWeapon)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.OneMagicWeapon), ((global::sanguoprotocol.OneMagicWeapon)obj).GetType());
int value1 = (int)((global::sanguoprotocol.OneMagicWeapon)obj).guid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.OneMagicWeapon)obj).csvID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.OneMagicWeapon)obj).formulaID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.OneMagicWeapon)obj).enhanceLev;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
System.Collections.Generic.List<int> list5 = ((global::sanguoprotocol.OneMagicWeapon)obj).baseAttrs;
if(list5 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator5 = list5.GetEnumerator();
try
{
while(enumerator5.MoveNext())
{
int value5 = (int)enumerator5.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value5, writer);
}
}
finally
{
enumerator5.Dispose();
}
}
System.Collections.Generic.List<int> list6 = ((global::sanguoprotocol.OneMagicWeapon)obj).ultraAttrs;
if(list6 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator6 = list6.GetEnumerator();
try
{
while(enumerator6.MoveNext())
{
int value6 = (int)enumerator6.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value6, writer);
}
}
finally
{
enumerator6.Dispose();
}
}
System.Collections.Generic.List<int> list7 = ((global::sanguoprotocol.OneMagicWeapon)obj).ultraExps;
if(list7 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator7 = list7.GetEnumerator();
try
{
while(enumerator7.MoveNext())
{
int value7 = (int)enumerator7.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value7, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.OneMagicWeapon()), reader);  }
((global::sanguoprotocol.OneMagicWeapon)obj).guid = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.OneMagicWeapon()), reader);  }
((global::sanguoprotocol.OneMagicWeapon)obj).csvID = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.OneMagicWeapon()), reader);  }
((global::sanguoprotocol.OneMagicWeapon)obj).formulaID = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.OneMagicWeapon()), reader);  }
((global::sanguoprotocol.OneMagicWeapon)obj).enhanceLev = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.OneMagicWeapon()), reader);  }
System.Collections.Generic.List<int> old5 = ((global::sanguoprotocol.OneMagicWeapon)obj).baseAttrs;
System.Collections.Generic.List<int> list5 = (System.Collections.Generic.List<int>)(object)old5 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber5 = reader.FieldNumber;
do
{
list5.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber5));
}
else
{
global::ProtoBuf.SubItemToken packedToken5 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list5.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken5, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList5 = ((System.Object)old5 == (System.Object)list5)?null:list5;
if(newList5 != null)
{
((global::sanguoprotocol.OneMagicWeapon)obj).baseAttrs = (System.Collections.Generic.List<int>)newList5;
}
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.OneMagicWeapon()), reader);  }
System.Collections.Generic.List<int> old6 = ((global::sanguoprotocol.OneMagicWeapon)obj).ultraAttrs;
System.Collections.Generic.List<int> list6 = (System.Collections.Generic.List<int>)(object)old6 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber6 = reader.FieldNumber;
do
{
list6.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber6));
}
else
{
global::ProtoBuf.SubItemToken packedToken6 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list6.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken6, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList6 = ((System.Object)old6 == (System.Object)list6)?null:list6;
if(newList6 != null)
{
((global::sanguoprotocol.OneMagicWeapon)obj).ultraAttrs = (System.Collections.Generic.List<int>)newList6;
}
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.OneMagicWeapon()), reader);  }
System.Collections.Generic.List<int> old7 = ((global::sanguoprotocol.OneMagicWeapon)obj).ultraExps;
System.Collections.Generic.List<int> list7 = (System.Collections.Generic.List<int>)(object)old7 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber7 = reader.FieldNumber;
do
{
list7.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber7));
}
else
{
global::ProtoBuf.SubItemToken packedToken7 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list7.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken7, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList7 = ((System.Object)old7 == (System.Object)list7)?null:list7;
if(newList7 != null)
{
((global::sanguoprotocol.OneMagicWeapon)obj).ultraExps = (System.Collections.Generic.List<int>)newList7;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.OneMagicWeapon()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.OneMagicWeapon()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataMagicWeapons obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCDataMagicWeapons)obj).GetType() != (object)typeof(global::sanguoprotocol.SCDataMagicWeapons)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataMagicWeapons), ((global::sanguoprotocol.SCDataMagicWeapons)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.OneMagicWeapon> list1 = ((global::sanguoprotocol.SCDataMagicWeapons)obj).weapons;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.OneMagicWeapon>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.OneMagicWeapon item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.OneMagicWeapon)item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
System.Collections.Generic.List<int> list2 = ((global::sanguoprotocol.SCDataMagicWeapons)obj).materials;
if(list2 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
int value2 = (int)enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMagicWeapons()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.OneMagicWeapon> old1 = ((global::sanguoprotocol.SCDataMagicWeapons)obj).weapons;
System.Collections.Generic.List<global::sanguoprotocol.OneMagicWeapon> list1 = (System.Collections.Generic.List<global::sanguoprotocol.OneMagicWeapon>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.OneMagicWeapon>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.OneMagicWeapon item1 = (global::sanguoprotocol.OneMagicWeapon)Read((global::sanguoprotocol.OneMagicWeapon)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.OneMagicWeapon)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.OneMagicWeapon> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCDataMagicWeapons)obj).weapons = (System.Collections.Generic.List<global::sanguoprotocol.OneMagicWeapon>)newList1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMagicWeapons()), reader);  }
System.Collections.Generic.List<int> old2 = ((global::sanguoprotocol.SCDataMagicWeapons)obj).materials;
System.Collections.Generic.List<int> list2 = (System.Collections.Generic.List<int>)(object)old2 ?? new System.Collections.Generic.List<int>();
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
System.Collections.Generic.List<int> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.SCDataMagicWeapons)obj).materials = (System.Collections.Generic.List<int>)newList2;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMagicWeapons()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMagicWeapons()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCTopItem obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCTopItem)obj).GetType() != (object)typeof(global::sanguoprotocol.SCTopItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCTopItem), ((global::sanguoprotocol.SCTopItem)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCTopItem)obj).rank;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.SCTopItem)obj).playerID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
string value3 = ((global::sanguoprotocol.SCTopItem)obj).playername;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value3, writer);
}
int value4 = (int)((global::sanguoprotocol.SCTopItem)obj).maxZhanli;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
int value5 = (int)((global::sanguoprotocol.SCTopItem)obj).param1;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value5, writer);
int value6 = (int)((global::sanguoprotocol.SCTopItem)obj).score;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value6, writer);
int value7 = (int)((global::sanguoprotocol.SCTopItem)obj).avatarID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value7, writer);
}
private static global::sanguoprotocol.SCTopItem Read(global::sanguoprotocol.SCTopItem obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTopItem()), reader);  }
((global::sanguoprotocol.SCTopItem)obj).rank = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTopItem()), reader);  }
((global::sanguoprotocol.SCTopItem)obj).playerID = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTopItem()), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
((global::sanguoprotocol.SCTopItem)obj).playername = (string)text3;
}
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTopItem()), reader);  }
((global::sanguoprotocol.SCTopItem)obj).maxZhanli = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTopItem()), reader);  }
((global::sanguoprotocol.SCTopItem)obj).param1 = (int)reader.ReadInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTopItem()), reader);  }
((global::sanguoprotocol.SCTopItem)obj).score = (int)reader.ReadInt32();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTopItem()), reader);  }
((global::sanguoprotocol.SCTopItem)obj).avatarID = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTopItem()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTopItem()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCTopList obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCTopList)obj).GetType() != (object)typeof(global::sanguoprotocol.SCTopList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCTopList), ((global::sanguoprotocol.SCTopList)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCTopList)obj).topCsvID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
bool value2 = (bool)((global::sanguoprotocol.SCTopList)obj).changed;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean((bool)value2, writer);
int value3 = (int)((global::sanguoprotocol.SCTopList)obj).updateDate;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.SCTopList)obj).nextResetDate;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
System.Collections.Generic.List<global::sanguoprotocol.SCTopItem> list5 = ((global::sanguoprotocol.SCTopList)obj).topItems;
if(list5 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCTopItem>.Enumerator enumerator5 = list5.GetEnumerator();
try
{
while(enumerator5.MoveNext())
{
global::sanguoprotocol.SCTopItem item5 = enumerator5.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item5, writer);
Write((global::sanguoprotocol.SCTopItem)item5, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTopList()), reader);  }
((global::sanguoprotocol.SCTopList)obj).topCsvID = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTopList()), reader);  }
((global::sanguoprotocol.SCTopList)obj).changed = (bool)reader.ReadBoolean();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTopList()), reader);  }
((global::sanguoprotocol.SCTopList)obj).updateDate = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTopList()), reader);  }
((global::sanguoprotocol.SCTopList)obj).nextResetDate = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTopList()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCTopItem> old5 = ((global::sanguoprotocol.SCTopList)obj).topItems;
System.Collections.Generic.List<global::sanguoprotocol.SCTopItem> list5 = (System.Collections.Generic.List<global::sanguoprotocol.SCTopItem>)(object)old5 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCTopItem>();
int fieldNumber5 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.SCTopItem item5 = (global::sanguoprotocol.SCTopItem)Read((global::sanguoprotocol.SCTopItem)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token5, (global::ProtoBuf.ProtoReader)reader);
list5.Add((global::sanguoprotocol.SCTopItem)item5);
}
while(reader.TryReadFieldHeader((int)fieldNumber5));
System.Collections.Generic.List<global::sanguoprotocol.SCTopItem> newList5 = ((System.Object)old5 == (System.Object)list5)?null:list5;
if(newList5 != null)
{
((global::sanguoprotocol.SCTopList)obj).topItems = (System.Collections.Generic.List<global::sanguoprotocol.SCTopItem>)newList5;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTopList()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTopList()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSTroopsBuzhenInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSTroopsBuzhenInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.CSTroopsBuzhenInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSTroopsBuzhenInfo), ((global::sanguoprotocol.CSTroopsBuzhenInfo)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSTroopsBuzhenInfo)obj).prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
System.Collections.Generic.List<global::sanguoprotocol.CSTroopsBuzhenInfo.vector2> list2 = ((global::sanguoprotocol.CSTroopsBuzhenInfo)obj).positions;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.CSTroopsBuzhenInfo.vector2>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.CSTroopsBuzhenInfo.vector2 item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item2, writer);
Write((global::sanguoprotocol.CSTroopsBuzhenInfo.vector2)item2, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo()), reader);  }
((global::sanguoprotocol.CSTroopsBuzhenInfo)obj).prototype = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.CSTroopsBuzhenInfo.vector2> old2 = ((global::sanguoprotocol.CSTroopsBuzhenInfo)obj).positions;
System.Collections.Generic.List<global::sanguoprotocol.CSTroopsBuzhenInfo.vector2> list2 = (System.Collections.Generic.List<global::sanguoprotocol.CSTroopsBuzhenInfo.vector2>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.CSTroopsBuzhenInfo.vector2>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.CSTroopsBuzhenInfo.vector2 item2 = (global::sanguoprotocol.CSTroopsBuzhenInfo.vector2)Read((global::sanguoprotocol.CSTroopsBuzhenInfo.vector2)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token2, (global::ProtoBuf.ProtoReader)reader);
list2.Add((global::sanguoprotocol.CSTroopsBuzhenInfo.vector2)item2);
}
while(reader.TryReadFieldHeader((int)fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.CSTroopsBuzhenInfo.vector2> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.CSTroopsBuzhenInfo)obj).positions = (System.Collections.Generic.List<global::sanguoprotocol.CSTroopsBuzhenInfo.vector2>)newList2;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSTroopsBuzhenInfo.vector2 obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSTroopsBuzhenInfo.vector2)obj).GetType() != (object)typeof(global::sanguoprotocol.CSTroopsBuzhenInfo.vector2)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSTroopsBuzhenInfo.vector2), ((global::sanguoprotocol.CSTroopsBuzhenInfo.vector2)obj).GetType());
float value1 = (float)((global::sanguoprotocol.CSTroopsBuzhenInfo.vector2)obj).fx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value1, writer);
float value2 = (float)((global::sanguoprotocol.CSTroopsBuzhenInfo.vector2)obj).fy;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value2, writer);
int value3 = (int)((global::sanguoprotocol.CSTroopsBuzhenInfo.vector2)obj).zhanfa;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
}
private static global::sanguoprotocol.CSTroopsBuzhenInfo.vector2 Read(global::sanguoprotocol.CSTroopsBuzhenInfo.vector2 obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo.vector2()), reader);  }
((global::sanguoprotocol.CSTroopsBuzhenInfo.vector2)obj).fx = (float)reader.ReadSingle();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo.vector2()), reader);  }
((global::sanguoprotocol.CSTroopsBuzhenInfo.vector2)obj).fy = (float)reader.ReadSingle();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo.vector2()), reader);  }
((global::sanguoprotocol.CSTroopsBuzhenInfo.vector2)obj).zhanfa = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo.vector2()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsBuzhenInfo.vector2()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSTroopsSetSkillPriority obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSTroopsSetSkillPriority)obj).GetType() != (object)typeof(global::sanguoprotocol.CSTroopsSetSkillPriority)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSTroopsSetSkillPriority), ((global::sanguoprotocol.CSTroopsSetSkillPriority)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSTroopsSetSkillPriority)obj).troopindex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CSTroopsSetSkillPriority)obj).Priority;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
}
private static global::sanguoprotocol.CSTroopsSetSkillPriority Read(global::sanguoprotocol.CSTroopsSetSkillPriority obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsSetSkillPriority()), reader);  }
((global::sanguoprotocol.CSTroopsSetSkillPriority)obj).troopindex = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsSetSkillPriority()), reader);  }
((global::sanguoprotocol.CSTroopsSetSkillPriority)obj).Priority = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsSetSkillPriority()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsSetSkillPriority()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSTroopsRoleChanged obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSTroopsRoleChanged)obj).GetType() != (object)typeof(global::sanguoprotocol.CSTroopsRoleChanged)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSTroopsRoleChanged), ((global::sanguoprotocol.CSTroopsRoleChanged)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSTroopsRoleChanged)obj).prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CSTroopsRoleChanged)obj).troopindex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.CSTroopsRoleChanged)obj).roletype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.CSTroopsRoleChanged)obj).newroleindex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
}
private static global::sanguoprotocol.CSTroopsRoleChanged Read(global::sanguoprotocol.CSTroopsRoleChanged obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsRoleChanged()), reader);  }
((global::sanguoprotocol.CSTroopsRoleChanged)obj).prototype = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsRoleChanged()), reader);  }
((global::sanguoprotocol.CSTroopsRoleChanged)obj).troopindex = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsRoleChanged()), reader);  }
((global::sanguoprotocol.CSTroopsRoleChanged)obj).roletype = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsRoleChanged()), reader);  }
((global::sanguoprotocol.CSTroopsRoleChanged)obj).newroleindex = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsRoleChanged()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTroopsRoleChanged()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSHeartBeat obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSHeartBeat)obj).GetType() != (object)typeof(global::sanguoprotocol.CSHeartBeat)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSHeartBeat), ((global::sanguoprotocol.CSHeartBeat)obj).GetType());
}
private static global::sanguoprotocol.CSHeartBeat Read(global::sanguoprotocol.CSHeartBeat obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSHeartBeat()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSHeartBeat()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSTaskFinished obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSTaskFinished)obj).GetType() != (object)typeof(global::sanguoprotocol.CSTaskFinished)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSTaskFinished), ((global::sanguoprotocol.CSTaskFinished)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSTaskFinished)obj).prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CSTaskFinished)obj).storyid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
}
private static global::sanguoprotocol.CSTaskFinished Read(global::sanguoprotocol.CSTaskFinished obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTaskFinished()), reader);  }
((global::sanguoprotocol.CSTaskFinished)obj).prototype = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTaskFinished()), reader);  }
((global::sanguoprotocol.CSTaskFinished)obj).storyid = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTaskFinished()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSTaskFinished()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataMyTasks obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCDataMyTasks)obj).GetType() != (object)typeof(global::sanguoprotocol.SCDataMyTasks)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataMyTasks), ((global::sanguoprotocol.SCDataMyTasks)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCDataMyTasks)obj).finishedtaskid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
}
private static global::sanguoprotocol.SCDataMyTasks Read(global::sanguoprotocol.SCDataMyTasks obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyTasks()), reader);  }
((global::sanguoprotocol.SCDataMyTasks)obj).finishedtaskid = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyTasks()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyTasks()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSSoldireTechUpgrade obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSSoldireTechUpgrade)obj).GetType() != (object)typeof(global::sanguoprotocol.CSSoldireTechUpgrade)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSSoldireTechUpgrade), ((global::sanguoprotocol.CSSoldireTechUpgrade)obj).GetType());
}
private static global::sanguoprotocol.CSSoldireTechUpgrade Read(global::sanguoprotocol.CSSoldireTechUpgrade obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSSoldireTechUpgrade()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSSoldireTechUpgrade()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataMyAssets obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCDataMyAssets)obj).GetType() != (object)typeof(global::sanguoprotocol.SCDataMyAssets)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataMyAssets), ((global::sanguoprotocol.SCDataMyAssets)obj).GetType());
System.Collections.Generic.List<int> list1 = ((global::sanguoprotocol.SCDataMyAssets)obj).nStone;
if(list1 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
int value1 = (int)enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
int value2 = (int)((global::sanguoprotocol.SCDataMyAssets)obj).nMoney;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.SCDataMyAssets)obj).nGoldCoin;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.SCDataMyAssets)obj).nSilverCoin;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
int value5 = (int)((global::sanguoprotocol.SCDataMyAssets)obj).nGoldKey;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value5, writer);
int value6 = (int)((global::sanguoprotocol.SCDataMyAssets)obj).nSilverKey;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value6, writer);
int value7 = (int)((global::sanguoprotocol.SCDataMyAssets)obj).nBlood;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value7, writer);
int value8 = (int)((global::sanguoprotocol.SCDataMyAssets)obj).nCardSoul;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value8, writer);
int value9 = (int)((global::sanguoprotocol.SCDataMyAssets)obj).nJade;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value9, writer);
int value10 = (int)((global::sanguoprotocol.SCDataMyAssets)obj).nMilitaryOrder;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value10, writer);
int value11 = (int)((global::sanguoprotocol.SCDataMyAssets)obj).nSmritiReel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value11, writer);
int value12 = (int)((global::sanguoprotocol.SCDataMyAssets)obj).nTechPower;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value12, writer);
int value13 = (int)((global::sanguoprotocol.SCDataMyAssets)obj).nGodLottery;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value13, writer);
int value14 = (int)((global::sanguoprotocol.SCDataMyAssets)obj).nFreeLotteryCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value14, writer);
int value15 = (int)((global::sanguoprotocol.SCDataMyAssets)obj).nLotteryStoneTicket;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value15, writer);
int value16 = (int)((global::sanguoprotocol.SCDataMyAssets)obj).nDailyLotteryStoneCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value16, writer);
int value17 = (int)((global::sanguoprotocol.SCDataMyAssets)obj).nMaxZhanli;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value17, writer);
int value18 = (int)((global::sanguoprotocol.SCDataMyAssets)obj).bFirstRecharge;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value18, writer);
}
private static global::sanguoprotocol.SCDataMyAssets Read(global::sanguoprotocol.SCDataMyAssets obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
System.Collections.Generic.List<int> old1 = ((global::sanguoprotocol.SCDataMyAssets)obj).nStone;
System.Collections.Generic.List<int> list1 = (System.Collections.Generic.List<int>)(object)old1 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber1 = reader.FieldNumber;
do
{
list1.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
}
else
{
global::ProtoBuf.SubItemToken packedToken1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list1.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken1, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCDataMyAssets)obj).nStone = (System.Collections.Generic.List<int>)newList1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
((global::sanguoprotocol.SCDataMyAssets)obj).nMoney = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
((global::sanguoprotocol.SCDataMyAssets)obj).nGoldCoin = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
((global::sanguoprotocol.SCDataMyAssets)obj).nSilverCoin = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
((global::sanguoprotocol.SCDataMyAssets)obj).nGoldKey = (int)reader.ReadInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
((global::sanguoprotocol.SCDataMyAssets)obj).nSilverKey = (int)reader.ReadInt32();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
((global::sanguoprotocol.SCDataMyAssets)obj).nBlood = (int)reader.ReadInt32();
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
((global::sanguoprotocol.SCDataMyAssets)obj).nCardSoul = (int)reader.ReadInt32();
continue;
}
if(num == 9) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
((global::sanguoprotocol.SCDataMyAssets)obj).nJade = (int)reader.ReadInt32();
continue;
}
if(num == 10) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
((global::sanguoprotocol.SCDataMyAssets)obj).nMilitaryOrder = (int)reader.ReadInt32();
continue;
}
if(num == 11) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
((global::sanguoprotocol.SCDataMyAssets)obj).nSmritiReel = (int)reader.ReadInt32();
continue;
}
if(num == 12) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
((global::sanguoprotocol.SCDataMyAssets)obj).nTechPower = (int)reader.ReadInt32();
continue;
}
if(num == 13) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
((global::sanguoprotocol.SCDataMyAssets)obj).nGodLottery = (int)reader.ReadInt32();
continue;
}
if(num == 14) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
((global::sanguoprotocol.SCDataMyAssets)obj).nFreeLotteryCount = (int)reader.ReadInt32();
continue;
}
if(num == 15) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
((global::sanguoprotocol.SCDataMyAssets)obj).nLotteryStoneTicket = (int)reader.ReadInt32();
continue;
}
if(num == 16) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
((global::sanguoprotocol.SCDataMyAssets)obj).nDailyLotteryStoneCount = (int)reader.ReadInt32();
continue;
}
if(num == 17) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
((global::sanguoprotocol.SCDataMyAssets)obj).nMaxZhanli = (int)reader.ReadInt32();
continue;
}
if(num == 18) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
((global::sanguoprotocol.SCDataMyAssets)obj).bFirstRecharge = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataMyAssets()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSCardDecompose obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSCardDecompose)obj).GetType() != (object)typeof(global::sanguoprotocol.CSCardDecompose)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSCardDecompose), ((global::sanguoprotocol.CSCardDecompose)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSCardDecompose)obj).prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
System.Collections.Generic.List<int> list2 = ((global::sanguoprotocol.CSCardDecompose)obj).cardguid;
if(list2 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
int value2 = (int)enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardDecompose()), reader);  }
((global::sanguoprotocol.CSCardDecompose)obj).prototype = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardDecompose()), reader);  }
System.Collections.Generic.List<int> old2 = ((global::sanguoprotocol.CSCardDecompose)obj).cardguid;
System.Collections.Generic.List<int> list2 = (System.Collections.Generic.List<int>)(object)old2 ?? new System.Collections.Generic.List<int>();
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
System.Collections.Generic.List<int> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.CSCardDecompose)obj).cardguid = (System.Collections.Generic.List<int>)newList2;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardDecompose()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardDecompose()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSCardUpgrade obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSCardUpgrade)obj).GetType() != (object)typeof(global::sanguoprotocol.CSCardUpgrade)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSCardUpgrade), ((global::sanguoprotocol.CSCardUpgrade)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSCardUpgrade)obj).prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CSCardUpgrade)obj).cardguid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.CSCardUpgrade)obj).levelnum;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
}
private static global::sanguoprotocol.CSCardUpgrade Read(global::sanguoprotocol.CSCardUpgrade obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardUpgrade()), reader);  }
((global::sanguoprotocol.CSCardUpgrade)obj).prototype = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardUpgrade()), reader);  }
((global::sanguoprotocol.CSCardUpgrade)obj).cardguid = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardUpgrade()), reader);  }
((global::sanguoprotocol.CSCardUpgrade)obj).levelnum = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardUpgrade()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardUpgrade()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSCardAdvanced obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSCardAdvanced)obj).GetType() != (object)typeof(global::sanguoprotocol.CSCardAdvanced)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSCardAdvanced), ((global::sanguoprotocol.CSCardAdvanced)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSCardAdvanced)obj).prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CSCardAdvanced)obj).advcardguid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
System.Collections.Generic.List<int> list3 = ((global::sanguoprotocol.CSCardAdvanced)obj).sacrificeCardList;
if(list3 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator3 = list3.GetEnumerator();
try
{
while(enumerator3.MoveNext())
{
int value3 = (int)enumerator3.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardAdvanced()), reader);  }
((global::sanguoprotocol.CSCardAdvanced)obj).prototype = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardAdvanced()), reader);  }
((global::sanguoprotocol.CSCardAdvanced)obj).advcardguid = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardAdvanced()), reader);  }
System.Collections.Generic.List<int> old3 = ((global::sanguoprotocol.CSCardAdvanced)obj).sacrificeCardList;
System.Collections.Generic.List<int> list3 = (System.Collections.Generic.List<int>)(object)old3 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber3 = reader.FieldNumber;
do
{
list3.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber3));
}
else
{
global::ProtoBuf.SubItemToken packedToken3 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list3.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken3, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList3 = ((System.Object)old3 == (System.Object)list3)?null:list3;
if(newList3 != null)
{
((global::sanguoprotocol.CSCardAdvanced)obj).sacrificeCardList = (System.Collections.Generic.List<int>)newList3;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardAdvanced()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardAdvanced()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCCardAdvSuccessResult obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCCardAdvSuccessResult)obj).GetType() != (object)typeof(global::sanguoprotocol.SCCardAdvSuccessResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCCardAdvSuccessResult), ((global::sanguoprotocol.SCCardAdvSuccessResult)obj).GetType());
}
private static global::sanguoprotocol.SCCardAdvSuccessResult Read(global::sanguoprotocol.SCCardAdvSuccessResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCCardAdvSuccessResult()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCCardAdvSuccessResult()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSLotteryCard obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSLotteryCard)obj).GetType() != (object)typeof(global::sanguoprotocol.CSLotteryCard)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSLotteryCard), ((global::sanguoprotocol.CSLotteryCard)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSLotteryCard)obj).lotterytype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CSLotteryCard)obj).times;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
}
private static global::sanguoprotocol.CSLotteryCard Read(global::sanguoprotocol.CSLotteryCard obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSLotteryCard()), reader);  }
((global::sanguoprotocol.CSLotteryCard)obj).lotterytype = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSLotteryCard()), reader);  }
((global::sanguoprotocol.CSLotteryCard)obj).times = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSLotteryCard()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSLotteryCard()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCLotteryCard obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCLotteryCard)obj).GetType() != (object)typeof(global::sanguoprotocol.SCLotteryCard)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCLotteryCard), ((global::sanguoprotocol.SCLotteryCard)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list1 = ((global::sanguoprotocol.SCLotteryCard)obj).cards;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SCDataCards.OneCard item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.SCDataCards.OneCard)item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list2 = ((global::sanguoprotocol.SCLotteryCard)obj).liecards;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.SCDataCards.OneCard item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item2, writer);
Write((global::sanguoprotocol.SCDataCards.OneCard)item2, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCLotteryCard()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> old1 = ((global::sanguoprotocol.SCLotteryCard)obj).cards;
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.SCDataCards.OneCard item1 = (global::sanguoprotocol.SCDataCards.OneCard)Read((global::sanguoprotocol.SCDataCards.OneCard)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.SCDataCards.OneCard)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCLotteryCard)obj).cards = (System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>)newList1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCLotteryCard()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> old2 = ((global::sanguoprotocol.SCLotteryCard)obj).liecards;
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> list2 = (System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.SCDataCards.OneCard item2 = (global::sanguoprotocol.SCDataCards.OneCard)Read((global::sanguoprotocol.SCDataCards.OneCard)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token2, (global::ProtoBuf.ProtoReader)reader);
list2.Add((global::sanguoprotocol.SCDataCards.OneCard)item2);
}
while(reader.TryReadFieldHeader((int)fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.SCLotteryCard)obj).liecards = (System.Collections.Generic.List<global::sanguoprotocol.SCDataCards.OneCard>)newList2;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCLotteryCard()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCLotteryCard()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSCardSmritiRequest obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSCardSmritiRequest)obj).GetType() != (object)typeof(global::sanguoprotocol.CSCardSmritiRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSCardSmritiRequest), ((global::sanguoprotocol.CSCardSmritiRequest)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSCardSmritiRequest)obj).nInCardGuid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CSCardSmritiRequest)obj).nOutCardGuid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.CSCardSmritiRequest)obj).nSmritiLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
}
private static global::sanguoprotocol.CSCardSmritiRequest Read(global::sanguoprotocol.CSCardSmritiRequest obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardSmritiRequest()), reader);  }
((global::sanguoprotocol.CSCardSmritiRequest)obj).nInCardGuid = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardSmritiRequest()), reader);  }
((global::sanguoprotocol.CSCardSmritiRequest)obj).nOutCardGuid = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardSmritiRequest()), reader);  }
((global::sanguoprotocol.CSCardSmritiRequest)obj).nSmritiLevel = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardSmritiRequest()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardSmritiRequest()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSCardAdvStarRequest obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSCardAdvStarRequest)obj).GetType() != (object)typeof(global::sanguoprotocol.CSCardAdvStarRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSCardAdvStarRequest), ((global::sanguoprotocol.CSCardAdvStarRequest)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSCardAdvStarRequest)obj).nparentCardGuid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CSCardAdvStarRequest)obj).nextraCardGuid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.CSCardAdvStarRequest)obj).targetCardCsvId;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
}
private static global::sanguoprotocol.CSCardAdvStarRequest Read(global::sanguoprotocol.CSCardAdvStarRequest obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardAdvStarRequest()), reader);  }
((global::sanguoprotocol.CSCardAdvStarRequest)obj).nparentCardGuid = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardAdvStarRequest()), reader);  }
((global::sanguoprotocol.CSCardAdvStarRequest)obj).nextraCardGuid = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardAdvStarRequest()), reader);  }
((global::sanguoprotocol.CSCardAdvStarRequest)obj).targetCardCsvId = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardAdvStarRequest()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardAdvStarRequest()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSCardCompoundRequest obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSCardCompoundRequest)obj).GetType() != (object)typeof(global::sanguoprotocol.CSCardCompoundRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSCardCompoundRequest), ((global::sanguoprotocol.CSCardCompoundRequest)obj).GetType());
}
private static global::sanguoprotocol.CSCardCompoundRequest Read(global::sanguoprotocol.CSCardCompoundRequest obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardCompoundRequest()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCardCompoundRequest()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSCreateChar obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSCreateChar)obj).GetType() != (object)typeof(global::sanguoprotocol.CSCreateChar)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSCreateChar), ((global::sanguoprotocol.CSCreateChar)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSCreateChar)obj).prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CSCreateChar)obj).avatar;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
string value3 = ((global::sanguoprotocol.CSCreateChar)obj).name;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value3, writer);
}
}
private static global::sanguoprotocol.CSCreateChar Read(global::sanguoprotocol.CSCreateChar obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCreateChar()), reader);  }
((global::sanguoprotocol.CSCreateChar)obj).prototype = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCreateChar()), reader);  }
((global::sanguoprotocol.CSCreateChar)obj).avatar = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCreateChar()), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
((global::sanguoprotocol.CSCreateChar)obj).name = (string)text3;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCreateChar()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCreateChar()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCCreateCharResult obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCCreateCharResult)obj).GetType() != (object)typeof(global::sanguoprotocol.SCCreateCharResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCCreateCharResult), ((global::sanguoprotocol.SCCreateCharResult)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCCreateCharResult)obj).result;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
}
private static global::sanguoprotocol.SCCreateCharResult Read(global::sanguoprotocol.SCCreateCharResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCCreateCharResult()), reader);  }
((global::sanguoprotocol.SCCreateCharResult)obj).result = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCCreateCharResult()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCCreateCharResult()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSPickFirstCard obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSPickFirstCard)obj).GetType() != (object)typeof(global::sanguoprotocol.CSPickFirstCard)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSPickFirstCard), ((global::sanguoprotocol.CSPickFirstCard)obj).GetType());
}
private static global::sanguoprotocol.CSPickFirstCard Read(global::sanguoprotocol.CSPickFirstCard obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSPickFirstCard()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSPickFirstCard()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqShopBuy obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqShopBuy)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqShopBuy)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqShopBuy), ((global::sanguoprotocol.CSReqShopBuy)obj).GetType());
}
private static global::sanguoprotocol.CSReqShopBuy Read(global::sanguoprotocol.CSReqShopBuy obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqShopBuy()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqShopBuy()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCShopCardData obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCShopCardData)obj).GetType() != (object)typeof(global::sanguoprotocol.SCShopCardData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCShopCardData), ((global::sanguoprotocol.SCShopCardData)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCShopCardData)obj).goodsid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.SCShopCardData)obj).cardID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.SCShopCardData)obj).cardLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.SCShopCardData)obj).cardAdvLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
int value5 = (int)((global::sanguoprotocol.SCShopCardData)obj).consumeCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value5, writer);
int value6 = (int)((global::sanguoprotocol.SCShopCardData)obj).cardStatus;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value6, writer);
}
private static global::sanguoprotocol.SCShopCardData Read(global::sanguoprotocol.SCShopCardData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCShopCardData()), reader);  }
((global::sanguoprotocol.SCShopCardData)obj).goodsid = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCShopCardData()), reader);  }
((global::sanguoprotocol.SCShopCardData)obj).cardID = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCShopCardData()), reader);  }
((global::sanguoprotocol.SCShopCardData)obj).cardLevel = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCShopCardData()), reader);  }
((global::sanguoprotocol.SCShopCardData)obj).cardAdvLevel = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCShopCardData()), reader);  }
((global::sanguoprotocol.SCShopCardData)obj).consumeCount = (int)reader.ReadInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCShopCardData()), reader);  }
((global::sanguoprotocol.SCShopCardData)obj).cardStatus = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCShopCardData()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCShopCardData()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCRechargeReward obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCRechargeReward)obj).GetType() != (object)typeof(global::sanguoprotocol.SCRechargeReward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCRechargeReward), ((global::sanguoprotocol.SCRechargeReward)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCRechargeReward)obj).rspType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
System.Collections.Generic.List<global::sanguoprotocol.SCShopCardData> list2 = ((global::sanguoprotocol.SCRechargeReward)obj).cards;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCShopCardData>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.SCShopCardData item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item2, writer);
Write((global::sanguoprotocol.SCShopCardData)item2, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRechargeReward()), reader);  }
((global::sanguoprotocol.SCRechargeReward)obj).rspType = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRechargeReward()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCShopCardData> old2 = ((global::sanguoprotocol.SCRechargeReward)obj).cards;
System.Collections.Generic.List<global::sanguoprotocol.SCShopCardData> list2 = (System.Collections.Generic.List<global::sanguoprotocol.SCShopCardData>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCShopCardData>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.SCShopCardData item2 = (global::sanguoprotocol.SCShopCardData)Read((global::sanguoprotocol.SCShopCardData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token2, (global::ProtoBuf.ProtoReader)reader);
list2.Add((global::sanguoprotocol.SCShopCardData)item2);
}
while(reader.TryReadFieldHeader((int)fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.SCShopCardData> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.SCRechargeReward)obj).cards = (System.Collections.Generic.List<global::sanguoprotocol.SCShopCardData>)newList2;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRechargeReward()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRechargeReward()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDataGuide obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCDataGuide)obj).GetType() != (object)typeof(global::sanguoprotocol.SCDataGuide)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDataGuide), ((global::sanguoprotocol.SCDataGuide)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCDataGuide)obj).nGuideData;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
}
private static global::sanguoprotocol.SCDataGuide Read(global::sanguoprotocol.SCDataGuide obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataGuide()), reader);  }
((global::sanguoprotocol.SCDataGuide)obj).nGuideData = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataGuide()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDataGuide()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSFinishGuide obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSFinishGuide)obj).GetType() != (object)typeof(global::sanguoprotocol.CSFinishGuide)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSFinishGuide), ((global::sanguoprotocol.CSFinishGuide)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSFinishGuide)obj).prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CSFinishGuide)obj).eGuideType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
}
private static global::sanguoprotocol.CSFinishGuide Read(global::sanguoprotocol.CSFinishGuide obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSFinishGuide()), reader);  }
((global::sanguoprotocol.CSFinishGuide)obj).prototype = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSFinishGuide()), reader);  }
((global::sanguoprotocol.CSFinishGuide)obj).eGuideType = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSFinishGuide()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSFinishGuide()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCTuituRewardAsset obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCTuituRewardAsset)obj).GetType() != (object)typeof(global::sanguoprotocol.SCTuituRewardAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCTuituRewardAsset), ((global::sanguoprotocol.SCTuituRewardAsset)obj).GetType());
System.Collections.Generic.List<int> list1 = ((global::sanguoprotocol.SCTuituRewardAsset)obj).kRewardID;
if(list1 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
int value1 = (int)enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
System.Collections.Generic.List<int> list2 = ((global::sanguoprotocol.SCTuituRewardAsset)obj).kStatus;
if(list2 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
int value2 = (int)enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTuituRewardAsset()), reader);  }
System.Collections.Generic.List<int> old1 = ((global::sanguoprotocol.SCTuituRewardAsset)obj).kRewardID;
System.Collections.Generic.List<int> list1 = (System.Collections.Generic.List<int>)(object)old1 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber1 = reader.FieldNumber;
do
{
list1.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
}
else
{
global::ProtoBuf.SubItemToken packedToken1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list1.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken1, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCTuituRewardAsset)obj).kRewardID = (System.Collections.Generic.List<int>)newList1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTuituRewardAsset()), reader);  }
System.Collections.Generic.List<int> old2 = ((global::sanguoprotocol.SCTuituRewardAsset)obj).kStatus;
System.Collections.Generic.List<int> list2 = (System.Collections.Generic.List<int>)(object)old2 ?? new System.Collections.Generic.List<int>();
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
System.Collections.Generic.List<int> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.SCTuituRewardAsset)obj).kStatus = (System.Collections.Generic.List<int>)newList2;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTuituRewardAsset()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTuituRewardAsset()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSDailyFreeDiamond obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSDailyFreeDiamond)obj).GetType() != (object)typeof(global::sanguoprotocol.CSDailyFreeDiamond)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSDailyFreeDiamond), ((global::sanguoprotocol.CSDailyFreeDiamond)obj).GetType());
}
private static global::sanguoprotocol.CSDailyFreeDiamond Read(global::sanguoprotocol.CSDailyFreeDiamond obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSDailyFreeDiamond()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSDailyFreeDiamond()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSAdventureRequest obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSAdventureRequest)obj).GetType() != (object)typeof(global::sanguoprotocol.CSAdventureRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSAdventureRequest), ((global::sanguoprotocol.CSAdventureRequest)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.CSAdventureRequest)obj).prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
int value2 = (int)((global::sanguoprotocol.CSAdventureRequest)obj).nAdventureID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
}
private static global::sanguoprotocol.CSAdventureRequest Read(global::sanguoprotocol.CSAdventureRequest obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSAdventureRequest()), reader);  }
((global::sanguoprotocol.CSAdventureRequest)obj).prototype = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSAdventureRequest()), reader);  }
((global::sanguoprotocol.CSAdventureRequest)obj).nAdventureID = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSAdventureRequest()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSAdventureRequest()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCAdventureResult obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCAdventureResult)obj).GetType() != (object)typeof(global::sanguoprotocol.SCAdventureResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCAdventureResult), ((global::sanguoprotocol.SCAdventureResult)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCAdventureResult)obj).nAdventureID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
System.Collections.Generic.List<int> list2 = ((global::sanguoprotocol.SCAdventureResult)obj).nAdventureResultList;
if(list2 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
int value2 = (int)enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAdventureResult()), reader);  }
((global::sanguoprotocol.SCAdventureResult)obj).nAdventureID = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAdventureResult()), reader);  }
System.Collections.Generic.List<int> old2 = ((global::sanguoprotocol.SCAdventureResult)obj).nAdventureResultList;
System.Collections.Generic.List<int> list2 = (System.Collections.Generic.List<int>)(object)old2 ?? new System.Collections.Generic.List<int>();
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
System.Collections.Generic.List<int> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.SCAdventureResult)obj).nAdventureResultList = (System.Collections.Generic.List<int>)newList2;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAdventureResult()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAdventureResult()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCTimeAdventureInit obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCTimeAdventureInit)obj).GetType() != (object)typeof(global::sanguoprotocol.SCTimeAdventureInit)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCTimeAdventureInit), ((global::sanguoprotocol.SCTimeAdventureInit)obj).GetType());
}
private static global::sanguoprotocol.SCTimeAdventureInit Read(global::sanguoprotocol.SCTimeAdventureInit obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTimeAdventureInit()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTimeAdventureInit()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure)obj).GetType() != (object)typeof(global::sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure), ((global::sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure)obj).GetType());
}
private static global::sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure Read(global::sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCAdventureArchive obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCAdventureArchive)obj).GetType() != (object)typeof(global::sanguoprotocol.SCAdventureArchive)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCAdventureArchive), ((global::sanguoprotocol.SCAdventureArchive)obj).GetType());
byte[] value1 = ((global::sanguoprotocol.SCAdventureArchive)obj).arrCardAdventureFlag;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteBytes((byte[])value1, writer);
}
int value2 = (int)((global::sanguoprotocol.SCAdventureArchive)obj).nTopForceAdventure;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.SCAdventureArchive)obj).nTopTaskAdventure;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
System.Collections.Generic.List<global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure> list4 = ((global::sanguoprotocol.SCAdventureArchive)obj).kSCOneTimeAdventure;
if(list4 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure>.Enumerator enumerator4 = list4.GetEnumerator();
try
{
while(enumerator4.MoveNext())
{
global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure item4 = enumerator4.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item4, writer);
Write((global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure)item4, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAdventureArchive()), reader);  }
((global::sanguoprotocol.SCAdventureArchive)obj).arrCardAdventureFlag = global::ProtoBuf.ProtoReader.AppendBytes(null, reader);
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAdventureArchive()), reader);  }
((global::sanguoprotocol.SCAdventureArchive)obj).nTopForceAdventure = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAdventureArchive()), reader);  }
((global::sanguoprotocol.SCAdventureArchive)obj).nTopTaskAdventure = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAdventureArchive()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure> old4 = ((global::sanguoprotocol.SCAdventureArchive)obj).kSCOneTimeAdventure;
System.Collections.Generic.List<global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure> list4 = (System.Collections.Generic.List<global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure>)(object)old4 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure>();
int fieldNumber4 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure item4 = (global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure)Read((global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token4, (global::ProtoBuf.ProtoReader)reader);
list4.Add((global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure)item4);
}
while(reader.TryReadFieldHeader((int)fieldNumber4));
System.Collections.Generic.List<global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure> newList4 = ((System.Object)old4 == (System.Object)list4)?null:list4;
if(newList4 != null)
{
((global::sanguoprotocol.SCAdventureArchive)obj).kSCOneTimeAdventure = (System.Collections.Generic.List<global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure>)newList4;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAdventureArchive()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAdventureArchive()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure)obj).GetType() != (object)typeof(global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure), ((global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure)obj).nAdventureID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure)obj).nInterval;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
}
private static global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure Read(global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure()), reader);  }
((global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure)obj).nAdventureID = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure()), reader);  }
((global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure)obj).nInterval = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSOpenResUnit obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSOpenResUnit)obj).GetType() != (object)typeof(global::sanguoprotocol.CSOpenResUnit)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSOpenResUnit), ((global::sanguoprotocol.CSOpenResUnit)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSOpenResUnit)obj).prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CSOpenResUnit)obj).unitindex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
}
private static global::sanguoprotocol.CSOpenResUnit Read(global::sanguoprotocol.CSOpenResUnit obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSOpenResUnit()), reader);  }
((global::sanguoprotocol.CSOpenResUnit)obj).prototype = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSOpenResUnit()), reader);  }
((global::sanguoprotocol.CSOpenResUnit)obj).unitindex = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSOpenResUnit()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSOpenResUnit()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSHarvestResUnit obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSHarvestResUnit)obj).GetType() != (object)typeof(global::sanguoprotocol.CSHarvestResUnit)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSHarvestResUnit), ((global::sanguoprotocol.CSHarvestResUnit)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSHarvestResUnit)obj).prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CSHarvestResUnit)obj).unitindex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
}
private static global::sanguoprotocol.CSHarvestResUnit Read(global::sanguoprotocol.CSHarvestResUnit obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSHarvestResUnit()), reader);  }
((global::sanguoprotocol.CSHarvestResUnit)obj).prototype = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSHarvestResUnit()), reader);  }
((global::sanguoprotocol.CSHarvestResUnit)obj).unitindex = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSHarvestResUnit()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSHarvestResUnit()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSSetResUnitAttribute obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSSetResUnitAttribute)obj).GetType() != (object)typeof(global::sanguoprotocol.CSSetResUnitAttribute)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSSetResUnitAttribute), ((global::sanguoprotocol.CSSetResUnitAttribute)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSSetResUnitAttribute)obj).prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CSSetResUnitAttribute)obj).unitindex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.CSSetResUnitAttribute)obj).level;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
}
private static global::sanguoprotocol.CSSetResUnitAttribute Read(global::sanguoprotocol.CSSetResUnitAttribute obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSSetResUnitAttribute()), reader);  }
((global::sanguoprotocol.CSSetResUnitAttribute)obj).prototype = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSSetResUnitAttribute()), reader);  }
((global::sanguoprotocol.CSSetResUnitAttribute)obj).unitindex = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSSetResUnitAttribute()), reader);  }
((global::sanguoprotocol.CSSetResUnitAttribute)obj).level = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSSetResUnitAttribute()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSSetResUnitAttribute()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCResourceProduceAsset obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCResourceProduceAsset)obj).GetType() != (object)typeof(global::sanguoprotocol.SCResourceProduceAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCResourceProduceAsset), ((global::sanguoprotocol.SCResourceProduceAsset)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.SCResourceProduceAsset.ResUnit> list1 = ((global::sanguoprotocol.SCResourceProduceAsset)obj).arrUnit;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCResourceProduceAsset.ResUnit>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SCResourceProduceAsset.ResUnit item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.SCResourceProduceAsset.ResUnit)item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
int value2 = (int)((global::sanguoprotocol.SCResourceProduceAsset)obj).giud1;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.SCResourceProduceAsset)obj).giud2;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.SCResourceProduceAsset)obj).giud3;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
}
private static global::sanguoprotocol.SCResourceProduceAsset Read(global::sanguoprotocol.SCResourceProduceAsset obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCResourceProduceAsset()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCResourceProduceAsset.ResUnit> old1 = ((global::sanguoprotocol.SCResourceProduceAsset)obj).arrUnit;
System.Collections.Generic.List<global::sanguoprotocol.SCResourceProduceAsset.ResUnit> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SCResourceProduceAsset.ResUnit>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCResourceProduceAsset.ResUnit>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.SCResourceProduceAsset.ResUnit item1 = (global::sanguoprotocol.SCResourceProduceAsset.ResUnit)Read((global::sanguoprotocol.SCResourceProduceAsset.ResUnit)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.SCResourceProduceAsset.ResUnit)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SCResourceProduceAsset.ResUnit> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCResourceProduceAsset)obj).arrUnit = (System.Collections.Generic.List<global::sanguoprotocol.SCResourceProduceAsset.ResUnit>)newList1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCResourceProduceAsset()), reader);  }
((global::sanguoprotocol.SCResourceProduceAsset)obj).giud1 = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCResourceProduceAsset()), reader);  }
((global::sanguoprotocol.SCResourceProduceAsset)obj).giud2 = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCResourceProduceAsset()), reader);  }
((global::sanguoprotocol.SCResourceProduceAsset)obj).giud3 = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCResourceProduceAsset()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCResourceProduceAsset()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCResourceProduceAsset.ResUnit obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCResourceProduceAsset.ResUnit)obj).GetType() != (object)typeof(global::sanguoprotocol.SCResourceProduceAsset.ResUnit)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCResourceProduceAsset.ResUnit), ((global::sanguoprotocol.SCResourceProduceAsset.ResUnit)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCResourceProduceAsset.ResUnit)obj).bValid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.SCResourceProduceAsset.ResUnit)obj).iLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
uint value3 = (uint)((global::sanguoprotocol.SCResourceProduceAsset.ResUnit)obj).harvesttime;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
int value4 = (int)((global::sanguoprotocol.SCResourceProduceAsset.ResUnit)obj).leftRes;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
int value5 = (int)((global::sanguoprotocol.SCResourceProduceAsset.ResUnit)obj).iEventFlag;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value5, writer);
}
private static global::sanguoprotocol.SCResourceProduceAsset.ResUnit Read(global::sanguoprotocol.SCResourceProduceAsset.ResUnit obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCResourceProduceAsset.ResUnit()), reader);  }
((global::sanguoprotocol.SCResourceProduceAsset.ResUnit)obj).bValid = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCResourceProduceAsset.ResUnit()), reader);  }
((global::sanguoprotocol.SCResourceProduceAsset.ResUnit)obj).iLevel = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCResourceProduceAsset.ResUnit()), reader);  }
((global::sanguoprotocol.SCResourceProduceAsset.ResUnit)obj).harvesttime = (uint)reader.ReadUInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCResourceProduceAsset.ResUnit()), reader);  }
((global::sanguoprotocol.SCResourceProduceAsset.ResUnit)obj).leftRes = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCResourceProduceAsset.ResUnit()), reader);  }
((global::sanguoprotocol.SCResourceProduceAsset.ResUnit)obj).iEventFlag = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCResourceProduceAsset.ResUnit()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCResourceProduceAsset.ResUnit()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.LimitAsset obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.LimitAsset)obj).GetType() != (object)typeof(global::sanguoprotocol.LimitAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.LimitAsset), ((global::sanguoprotocol.LimitAsset)obj).GetType());
System.Collections.Generic.List<int> list1 = ((global::sanguoprotocol.LimitAsset)obj).IntFlag;
if(list1 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
int value1 = (int)enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.LimitAsset()), reader);  }
System.Collections.Generic.List<int> old1 = ((global::sanguoprotocol.LimitAsset)obj).IntFlag;
System.Collections.Generic.List<int> list1 = (System.Collections.Generic.List<int>)(object)old1 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber1 = reader.FieldNumber;
do
{
list1.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
}
else
{
global::ProtoBuf.SubItemToken packedToken1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list1.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken1, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.LimitAsset)obj).IntFlag = (System.Collections.Generic.List<int>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.LimitAsset()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.LimitAsset()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.EnemyItem obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.EnemyItem)obj).GetType() != (object)typeof(global::sanguoprotocol.EnemyItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.EnemyItem), ((global::sanguoprotocol.EnemyItem)obj).GetType());
int value1 = (int)((global::sanguoprotocol.EnemyItem)obj).iEnemyPID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
string value2 = ((global::sanguoprotocol.EnemyItem)obj).strName;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value2, writer);
}
uint value3 = (uint)((global::sanguoprotocol.EnemyItem)obj).LastTime;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
int value4 = (int)((global::sanguoprotocol.EnemyItem)obj).LostRes;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
int value5 = (int)((global::sanguoprotocol.EnemyItem)obj).iMaxZhanli;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value5, writer);
int value6 = (int)((global::sanguoprotocol.EnemyItem)obj).WarriorID1;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value6, writer);
int value7 = (int)((global::sanguoprotocol.EnemyItem)obj).WarriorID2;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value7, writer);
int value8 = (int)((global::sanguoprotocol.EnemyItem)obj).WarriorID3;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value8, writer);
int value9 = (int)((global::sanguoprotocol.EnemyItem)obj).WarriorID4;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value9, writer);
int value10 = (int)((global::sanguoprotocol.EnemyItem)obj).WarriorID5;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value10, writer);
}
private static global::sanguoprotocol.EnemyItem Read(global::sanguoprotocol.EnemyItem obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EnemyItem()), reader);  }
((global::sanguoprotocol.EnemyItem)obj).iEnemyPID = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EnemyItem()), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
((global::sanguoprotocol.EnemyItem)obj).strName = (string)text2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EnemyItem()), reader);  }
((global::sanguoprotocol.EnemyItem)obj).LastTime = (uint)reader.ReadUInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EnemyItem()), reader);  }
((global::sanguoprotocol.EnemyItem)obj).LostRes = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EnemyItem()), reader);  }
((global::sanguoprotocol.EnemyItem)obj).iMaxZhanli = (int)reader.ReadInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EnemyItem()), reader);  }
((global::sanguoprotocol.EnemyItem)obj).WarriorID1 = (int)reader.ReadInt32();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EnemyItem()), reader);  }
((global::sanguoprotocol.EnemyItem)obj).WarriorID2 = (int)reader.ReadInt32();
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EnemyItem()), reader);  }
((global::sanguoprotocol.EnemyItem)obj).WarriorID3 = (int)reader.ReadInt32();
continue;
}
if(num == 9) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EnemyItem()), reader);  }
((global::sanguoprotocol.EnemyItem)obj).WarriorID4 = (int)reader.ReadInt32();
continue;
}
if(num == 10) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EnemyItem()), reader);  }
((global::sanguoprotocol.EnemyItem)obj).WarriorID5 = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EnemyItem()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EnemyItem()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.EnemyAsset obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.EnemyAsset)obj).GetType() != (object)typeof(global::sanguoprotocol.EnemyAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.EnemyAsset), ((global::sanguoprotocol.EnemyAsset)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.EnemyItem> list1 = ((global::sanguoprotocol.EnemyAsset)obj).arrEnemyItem;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.EnemyItem>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.EnemyItem item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.EnemyItem)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EnemyAsset()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.EnemyItem> old1 = ((global::sanguoprotocol.EnemyAsset)obj).arrEnemyItem;
System.Collections.Generic.List<global::sanguoprotocol.EnemyItem> list1 = (System.Collections.Generic.List<global::sanguoprotocol.EnemyItem>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.EnemyItem>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.EnemyItem item1 = (global::sanguoprotocol.EnemyItem)Read((global::sanguoprotocol.EnemyItem)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.EnemyItem)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.EnemyItem> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.EnemyAsset)obj).arrEnemyItem = (System.Collections.Generic.List<global::sanguoprotocol.EnemyItem>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EnemyAsset()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EnemyAsset()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ReservedDataAsset obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.ReservedDataAsset)obj).GetType() != (object)typeof(global::sanguoprotocol.ReservedDataAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ReservedDataAsset), ((global::sanguoprotocol.ReservedDataAsset)obj).GetType());
System.Collections.Generic.List<int> list1 = ((global::sanguoprotocol.ReservedDataAsset)obj).Int32Data;
if(list1 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
int value1 = (int)enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ReservedDataAsset()), reader);  }
System.Collections.Generic.List<int> old1 = ((global::sanguoprotocol.ReservedDataAsset)obj).Int32Data;
System.Collections.Generic.List<int> list1 = (System.Collections.Generic.List<int>)(object)old1 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber1 = reader.FieldNumber;
do
{
list1.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
}
else
{
global::ProtoBuf.SubItemToken packedToken1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list1.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken1, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.ReservedDataAsset)obj).Int32Data = (System.Collections.Generic.List<int>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ReservedDataAsset()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ReservedDataAsset()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ChallengeDataNode obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.ChallengeDataNode)obj).GetType() != (object)typeof(global::sanguoprotocol.ChallengeDataNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ChallengeDataNode), ((global::sanguoprotocol.ChallengeDataNode)obj).GetType());
int value1 = (int)((global::sanguoprotocol.ChallengeDataNode)obj).iIndex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.ChallengeDataNode)obj).iValue;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
}
private static global::sanguoprotocol.ChallengeDataNode Read(global::sanguoprotocol.ChallengeDataNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChallengeDataNode()), reader);  }
((global::sanguoprotocol.ChallengeDataNode)obj).iIndex = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChallengeDataNode()), reader);  }
((global::sanguoprotocol.ChallengeDataNode)obj).iValue = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChallengeDataNode()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChallengeDataNode()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ChallengeDataAsset obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.ChallengeDataAsset)obj).GetType() != (object)typeof(global::sanguoprotocol.ChallengeDataAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ChallengeDataAsset), ((global::sanguoprotocol.ChallengeDataAsset)obj).GetType());
int value1 = (int)((global::sanguoprotocol.ChallengeDataAsset)obj).iChallengeCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> list2 = ((global::sanguoprotocol.ChallengeDataAsset)obj).ChallengeItems;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.ChallengeDataNode item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item2, writer);
Write((global::sanguoprotocol.ChallengeDataNode)item2, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> list3 = ((global::sanguoprotocol.ChallengeDataAsset)obj).ChallengeLevels;
if(list3 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>.Enumerator enumerator3 = list3.GetEnumerator();
try
{
while(enumerator3.MoveNext())
{
global::sanguoprotocol.ChallengeDataNode item3 = enumerator3.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item3, writer);
Write((global::sanguoprotocol.ChallengeDataNode)item3, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
}
}
finally
{
enumerator3.Dispose();
}
}
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> list4 = ((global::sanguoprotocol.ChallengeDataAsset)obj).ChallengeMaxLevelRecords;
if(list4 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>.Enumerator enumerator4 = list4.GetEnumerator();
try
{
while(enumerator4.MoveNext())
{
global::sanguoprotocol.ChallengeDataNode item4 = enumerator4.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item4, writer);
Write((global::sanguoprotocol.ChallengeDataNode)item4, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChallengeDataAsset()), reader);  }
((global::sanguoprotocol.ChallengeDataAsset)obj).iChallengeCount = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChallengeDataAsset()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> old2 = ((global::sanguoprotocol.ChallengeDataAsset)obj).ChallengeItems;
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> list2 = (System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.ChallengeDataNode item2 = (global::sanguoprotocol.ChallengeDataNode)Read((global::sanguoprotocol.ChallengeDataNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token2, (global::ProtoBuf.ProtoReader)reader);
list2.Add((global::sanguoprotocol.ChallengeDataNode)item2);
}
while(reader.TryReadFieldHeader((int)fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.ChallengeDataAsset)obj).ChallengeItems = (System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>)newList2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChallengeDataAsset()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> old3 = ((global::sanguoprotocol.ChallengeDataAsset)obj).ChallengeLevels;
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> list3 = (System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>)(object)old3 ?? new System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>();
int fieldNumber3 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.ChallengeDataNode item3 = (global::sanguoprotocol.ChallengeDataNode)Read((global::sanguoprotocol.ChallengeDataNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token3, (global::ProtoBuf.ProtoReader)reader);
list3.Add((global::sanguoprotocol.ChallengeDataNode)item3);
}
while(reader.TryReadFieldHeader((int)fieldNumber3));
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> newList3 = ((System.Object)old3 == (System.Object)list3)?null:list3;
if(newList3 != null)
{
((global::sanguoprotocol.ChallengeDataAsset)obj).ChallengeLevels = (System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>)newList3;
}
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChallengeDataAsset()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> old4 = ((global::sanguoprotocol.ChallengeDataAsset)obj).ChallengeMaxLevelRecords;
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> list4 = (System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>)(object)old4 ?? new System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>();
int fieldNumber4 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.ChallengeDataNode item4 = (global::sanguoprotocol.ChallengeDataNode)Read((global::sanguoprotocol.ChallengeDataNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token4, (global::ProtoBuf.ProtoReader)reader);
list4.Add((global::sanguoprotocol.ChallengeDataNode)item4);
}
while(reader.TryReadFieldHeader((int)fieldNumber4));
System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode> newList4 = ((System.Object)old4 == (System.Object)list4)?null:list4;
if(newList4 != null)
{
((global::sanguoprotocol.ChallengeDataAsset)obj).ChallengeMaxLevelRecords = (System.Collections.Generic.List<global::sanguoprotocol.ChallengeDataNode>)newList4;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChallengeDataAsset()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChallengeDataAsset()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSChallengeIndex obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSChallengeIndex)obj).GetType() != (object)typeof(global::sanguoprotocol.CSChallengeIndex)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSChallengeIndex), ((global::sanguoprotocol.CSChallengeIndex)obj).GetType());
}
private static global::sanguoprotocol.CSChallengeIndex Read(global::sanguoprotocol.CSChallengeIndex obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSChallengeIndex()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSChallengeIndex()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSPvPFindTarget obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSPvPFindTarget)obj).GetType() != (object)typeof(global::sanguoprotocol.CSPvPFindTarget)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSPvPFindTarget), ((global::sanguoprotocol.CSPvPFindTarget)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSPvPFindTarget)obj).prototype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CSPvPFindTarget)obj).pvptype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.CSPvPFindTarget)obj).targetid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
}
private static global::sanguoprotocol.CSPvPFindTarget Read(global::sanguoprotocol.CSPvPFindTarget obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSPvPFindTarget()), reader);  }
((global::sanguoprotocol.CSPvPFindTarget)obj).prototype = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSPvPFindTarget()), reader);  }
((global::sanguoprotocol.CSPvPFindTarget)obj).pvptype = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSPvPFindTarget()), reader);  }
((global::sanguoprotocol.CSPvPFindTarget)obj).targetid = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSPvPFindTarget()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSPvPFindTarget()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCPVPBattleRankInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCPVPBattleRankInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.SCPVPBattleRankInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCPVPBattleRankInfo), ((global::sanguoprotocol.SCPVPBattleRankInfo)obj).GetType());
}
private static global::sanguoprotocol.SCPVPBattleRankInfo Read(global::sanguoprotocol.SCPVPBattleRankInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCPVPBattleRankInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCPVPBattleRankInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SPvPWarriorInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SPvPWarriorInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.SPvPWarriorInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SPvPWarriorInfo), ((global::sanguoprotocol.SPvPWarriorInfo)obj).GetType());
}
private static global::sanguoprotocol.SPvPWarriorInfo Read(global::sanguoprotocol.SPvPWarriorInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SPvPWarriorInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SPvPWarriorInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCPvPInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCPvPInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.SCPvPInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCPvPInfo), ((global::sanguoprotocol.SCPvPInfo)obj).GetType());
float value1 = (float)((global::sanguoprotocol.SCPvPInfo)obj).force;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value1, writer);
float value2 = (float)((global::sanguoprotocol.SCPvPInfo)obj).intelligence;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value2, writer);
float value3 = (float)((global::sanguoprotocol.SCPvPInfo)obj).troops;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value3, writer);
}
private static global::sanguoprotocol.SCPvPInfo Read(global::sanguoprotocol.SCPvPInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCPvPInfo()), reader);  }
((global::sanguoprotocol.SCPvPInfo)obj).force = (float)reader.ReadSingle();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCPvPInfo()), reader);  }
((global::sanguoprotocol.SCPvPInfo)obj).intelligence = (float)reader.ReadSingle();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCPvPInfo()), reader);  }
((global::sanguoprotocol.SCPvPInfo)obj).troops = (float)reader.ReadSingle();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCPvPInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCPvPInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSStartPvP obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSStartPvP)obj).GetType() != (object)typeof(global::sanguoprotocol.CSStartPvP)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSStartPvP), ((global::sanguoprotocol.CSStartPvP)obj).GetType());
}
private static global::sanguoprotocol.CSStartPvP Read(global::sanguoprotocol.CSStartPvP obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSStartPvP()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSStartPvP()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GameEvent obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GameEvent)obj).GetType() != (object)typeof(global::sanguoprotocol.GameEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GameEvent), ((global::sanguoprotocol.GameEvent)obj).GetType());
int value1 = (int)((global::sanguoprotocol.GameEvent)obj).eventtype;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
System.Collections.Generic.List<int> list2 = ((global::sanguoprotocol.GameEvent)obj).intparam;
if(list2 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
int value2 = (int)enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
System.Collections.Generic.List<uint> list3 = ((global::sanguoprotocol.GameEvent)obj).uintparam;
if(list3 != null)
{
System.Collections.Generic.List<uint>.Enumerator enumerator3 = list3.GetEnumerator();
try
{
while(enumerator3.MoveNext())
{
uint value3 = (uint)enumerator3.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
}
}
finally
{
enumerator3.Dispose();
}
}
System.Collections.Generic.List<long> list4 = ((global::sanguoprotocol.GameEvent)obj).int64param;
if(list4 != null)
{
System.Collections.Generic.List<long>.Enumerator enumerator4 = list4.GetEnumerator();
try
{
while(enumerator4.MoveNext())
{
long value4 = (long)enumerator4.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt64((long)value4, writer);
}
}
finally
{
enumerator4.Dispose();
}
}
System.Collections.Generic.List<string> list5 = ((global::sanguoprotocol.GameEvent)obj).strparam;
if(list5 != null)
{
System.Collections.Generic.List<string>.Enumerator enumerator5 = list5.GetEnumerator();
try
{
while(enumerator5.MoveNext())
{
string value5 = (string)enumerator5.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value5, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GameEvent()), reader);  }
((global::sanguoprotocol.GameEvent)obj).eventtype = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GameEvent()), reader);  }
System.Collections.Generic.List<int> old2 = ((global::sanguoprotocol.GameEvent)obj).intparam;
System.Collections.Generic.List<int> list2 = (System.Collections.Generic.List<int>)(object)old2 ?? new System.Collections.Generic.List<int>();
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
System.Collections.Generic.List<int> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.GameEvent)obj).intparam = (System.Collections.Generic.List<int>)newList2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GameEvent()), reader);  }
System.Collections.Generic.List<uint> old3 = ((global::sanguoprotocol.GameEvent)obj).uintparam;
System.Collections.Generic.List<uint> list3 = (System.Collections.Generic.List<uint>)(object)old3 ?? new System.Collections.Generic.List<uint>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber3 = reader.FieldNumber;
do
{
list3.Add((uint)reader.ReadUInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber3));
}
else
{
global::ProtoBuf.SubItemToken packedToken3 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list3.Add((uint)reader.ReadUInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken3, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<uint> newList3 = ((System.Object)old3 == (System.Object)list3)?null:list3;
if(newList3 != null)
{
((global::sanguoprotocol.GameEvent)obj).uintparam = (System.Collections.Generic.List<uint>)newList3;
}
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GameEvent()), reader);  }
System.Collections.Generic.List<long> old4 = ((global::sanguoprotocol.GameEvent)obj).int64param;
System.Collections.Generic.List<long> list4 = (System.Collections.Generic.List<long>)(object)old4 ?? new System.Collections.Generic.List<long>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber4 = reader.FieldNumber;
do
{
list4.Add((long)reader.ReadInt64());
}
while(reader.TryReadFieldHeader((int)fieldNumber4));
}
else
{
global::ProtoBuf.SubItemToken packedToken4 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list4.Add((long)reader.ReadInt64());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken4, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<long> newList4 = ((System.Object)old4 == (System.Object)list4)?null:list4;
if(newList4 != null)
{
((global::sanguoprotocol.GameEvent)obj).int64param = (System.Collections.Generic.List<long>)newList4;
}
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GameEvent()), reader);  }
System.Collections.Generic.List<string> old5 = ((global::sanguoprotocol.GameEvent)obj).strparam;
System.Collections.Generic.List<string> list5 = (System.Collections.Generic.List<string>)(object)old5 ?? new System.Collections.Generic.List<string>();
int fieldNumber5 = reader.FieldNumber;
do
{
list5.Add((string)reader.ReadString());
}
while(reader.TryReadFieldHeader((int)fieldNumber5));
System.Collections.Generic.List<string> newList5 = ((System.Object)old5 == (System.Object)list5)?null:list5;
if(newList5 != null)
{
((global::sanguoprotocol.GameEvent)obj).strparam = (System.Collections.Generic.List<string>)newList5;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GameEvent()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GameEvent()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.WarriorDesc obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.WarriorDesc)obj).GetType() != (object)typeof(global::sanguoprotocol.WarriorDesc)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.WarriorDesc), ((global::sanguoprotocol.WarriorDesc)obj).GetType());
int value1 = (int)((global::sanguoprotocol.WarriorDesc)obj).csvid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.WarriorDesc)obj).nMiliType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
float value3 = (float)((global::sanguoprotocol.WarriorDesc)obj).nForce;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value3, writer);
float value4 = (float)((global::sanguoprotocol.WarriorDesc)obj).nIntelligence;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value4, writer);
float value5 = (float)((global::sanguoprotocol.WarriorDesc)obj).nTroops;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value5, writer);
float value6 = (float)((global::sanguoprotocol.WarriorDesc)obj).fMorale;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value6, writer);
int value7 = (int)((global::sanguoprotocol.WarriorDesc)obj).nSkillID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value7, writer);
int value8 = (int)((global::sanguoprotocol.WarriorDesc)obj).nZhanfa;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value8, writer);
float value9 = (float)((global::sanguoprotocol.WarriorDesc)obj).fStartPosX;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value9, writer);
float value10 = (float)((global::sanguoprotocol.WarriorDesc)obj).fStartPosY;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value10, writer);
int value11 = (int)((global::sanguoprotocol.WarriorDesc)obj).nNation;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value11, writer);
int value12 = (int)((global::sanguoprotocol.WarriorDesc)obj).nLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value12, writer);
int value13 = (int)((global::sanguoprotocol.WarriorDesc)obj).nAdvLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value13, writer);
int value14 = (int)((global::sanguoprotocol.WarriorDesc)obj).nSkillPriority;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value14, writer);
int value15 = (int)((global::sanguoprotocol.WarriorDesc)obj).gender;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value15, writer);
int value16 = (int)((global::sanguoprotocol.WarriorDesc)obj).ability;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value16, writer);
float value17 = (float)((global::sanguoprotocol.WarriorDesc)obj).attackRange;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value17, writer);
float value18 = (float)((global::sanguoprotocol.WarriorDesc)obj).speed;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value18, writer);
bool value19 = (bool)((global::sanguoprotocol.WarriorDesc)obj).summonedunit;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean((bool)value19, writer);
bool value20 = (bool)((global::sanguoprotocol.WarriorDesc)obj).hasMatchWeapon;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean((bool)value20, writer);
System.Collections.Generic.List<int> list21 = ((global::sanguoprotocol.WarriorDesc)obj).passiveskills;
if(list21 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator21 = list21.GetEnumerator();
try
{
while(enumerator21.MoveNext())
{
int value21 = (int)enumerator21.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value21, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).csvid = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).nMiliType = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).nForce = (float)reader.ReadSingle();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).nIntelligence = (float)reader.ReadSingle();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).nTroops = (float)reader.ReadSingle();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).fMorale = (float)reader.ReadSingle();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).nSkillID = (int)reader.ReadInt32();
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).nZhanfa = (int)reader.ReadInt32();
continue;
}
if(num == 9) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).fStartPosX = (float)reader.ReadSingle();
continue;
}
if(num == 10) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).fStartPosY = (float)reader.ReadSingle();
continue;
}
if(num == 11) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).nNation = (int)reader.ReadInt32();
continue;
}
if(num == 12) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).nLevel = (int)reader.ReadInt32();
continue;
}
if(num == 13) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).nAdvLevel = (int)reader.ReadInt32();
continue;
}
if(num == 14) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).nSkillPriority = (int)reader.ReadInt32();
continue;
}
if(num == 15) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).gender = (int)reader.ReadInt32();
continue;
}
if(num == 16) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).ability = (int)reader.ReadInt32();
continue;
}
if(num == 17) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).attackRange = (float)reader.ReadSingle();
continue;
}
if(num == 18) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).speed = (float)reader.ReadSingle();
continue;
}
if(num == 19) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).summonedunit = (bool)reader.ReadBoolean();
continue;
}
if(num == 20) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
((global::sanguoprotocol.WarriorDesc)obj).hasMatchWeapon = (bool)reader.ReadBoolean();
continue;
}
if(num == 21) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
System.Collections.Generic.List<int> old21 = ((global::sanguoprotocol.WarriorDesc)obj).passiveskills;
System.Collections.Generic.List<int> list21 = (System.Collections.Generic.List<int>)(object)old21 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber21 = reader.FieldNumber;
do
{
list21.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber21));
}
else
{
global::ProtoBuf.SubItemToken packedToken21 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list21.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken21, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList21 = ((System.Object)old21 == (System.Object)list21)?null:list21;
if(newList21 != null)
{
((global::sanguoprotocol.WarriorDesc)obj).passiveskills = (System.Collections.Generic.List<int>)newList21;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.WarriorDesc()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.EquipGrowth obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.EquipGrowth)obj).GetType() != (object)typeof(global::sanguoprotocol.EquipGrowth)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.EquipGrowth), ((global::sanguoprotocol.EquipGrowth)obj).GetType());
int value1 = (int)((global::sanguoprotocol.EquipGrowth)obj).type;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
float value2 = (float)((global::sanguoprotocol.EquipGrowth)obj).value;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value2, writer);
}
private static global::sanguoprotocol.EquipGrowth Read(global::sanguoprotocol.EquipGrowth obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EquipGrowth()), reader);  }
((global::sanguoprotocol.EquipGrowth)obj).type = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EquipGrowth()), reader);  }
((global::sanguoprotocol.EquipGrowth)obj).value = (float)reader.ReadSingle();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EquipGrowth()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EquipGrowth()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.EquipDesc obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.EquipDesc)obj).GetType() != (object)typeof(global::sanguoprotocol.EquipDesc)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.EquipDesc), ((global::sanguoprotocol.EquipDesc)obj).GetType());
int value1 = (int)((global::sanguoprotocol.EquipDesc)obj).csvid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
float value2 = (float)((global::sanguoprotocol.EquipDesc)obj).posx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value2, writer);
float value3 = (float)((global::sanguoprotocol.EquipDesc)obj).posy;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value3, writer);
System.Collections.Generic.List<global::sanguoprotocol.EquipGrowth> list4 = ((global::sanguoprotocol.EquipDesc)obj).growth;
if(list4 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.EquipGrowth>.Enumerator enumerator4 = list4.GetEnumerator();
try
{
while(enumerator4.MoveNext())
{
global::sanguoprotocol.EquipGrowth item4 = enumerator4.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item4, writer);
Write((global::sanguoprotocol.EquipGrowth)item4, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EquipDesc()), reader);  }
((global::sanguoprotocol.EquipDesc)obj).csvid = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EquipDesc()), reader);  }
((global::sanguoprotocol.EquipDesc)obj).posx = (float)reader.ReadSingle();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EquipDesc()), reader);  }
((global::sanguoprotocol.EquipDesc)obj).posy = (float)reader.ReadSingle();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EquipDesc()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.EquipGrowth> old4 = ((global::sanguoprotocol.EquipDesc)obj).growth;
System.Collections.Generic.List<global::sanguoprotocol.EquipGrowth> list4 = (System.Collections.Generic.List<global::sanguoprotocol.EquipGrowth>)(object)old4 ?? new System.Collections.Generic.List<global::sanguoprotocol.EquipGrowth>();
int fieldNumber4 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.EquipGrowth item4 = (global::sanguoprotocol.EquipGrowth)Read((global::sanguoprotocol.EquipGrowth)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token4, (global::ProtoBuf.ProtoReader)reader);
list4.Add((global::sanguoprotocol.EquipGrowth)item4);
}
while(reader.TryReadFieldHeader((int)fieldNumber4));
System.Collections.Generic.List<global::sanguoprotocol.EquipGrowth> newList4 = ((System.Object)old4 == (System.Object)list4)?null:list4;
if(newList4 != null)
{
((global::sanguoprotocol.EquipDesc)obj).growth = (System.Collections.Generic.List<global::sanguoprotocol.EquipGrowth>)newList4;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EquipDesc()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.EquipDesc()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.DamageParams obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.DamageParams)obj).GetType() != (object)typeof(global::sanguoprotocol.DamageParams)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.DamageParams), ((global::sanguoprotocol.DamageParams)obj).GetType());
}
private static global::sanguoprotocol.DamageParams Read(global::sanguoprotocol.DamageParams obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.DamageParams()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.DamageParams()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SkillDesc obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SkillDesc)obj).GetType() != (object)typeof(global::sanguoprotocol.SkillDesc)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SkillDesc), ((global::sanguoprotocol.SkillDesc)obj).GetType());
}
private static global::sanguoprotocol.SkillDesc Read(global::sanguoprotocol.SkillDesc obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SkillDesc()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SkillDesc()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SkillDescList obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SkillDescList)obj).GetType() != (object)typeof(global::sanguoprotocol.SkillDescList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SkillDescList), ((global::sanguoprotocol.SkillDescList)obj).GetType());
}
private static global::sanguoprotocol.SkillDescList Read(global::sanguoprotocol.SkillDescList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SkillDescList()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SkillDescList()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.Path obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.Path)obj).GetType() != (object)typeof(global::sanguoprotocol.Path)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.Path), ((global::sanguoprotocol.Path)obj).GetType());
}
private static global::sanguoprotocol.Path Read(global::sanguoprotocol.Path obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.Path()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.Path()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.PathList obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.PathList)obj).GetType() != (object)typeof(global::sanguoprotocol.PathList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.PathList), ((global::sanguoprotocol.PathList)obj).GetType());
}
private static global::sanguoprotocol.PathList Read(global::sanguoprotocol.PathList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.PathList()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.PathList()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.MiliRestraint obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.MiliRestraint)obj).GetType() != (object)typeof(global::sanguoprotocol.MiliRestraint)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.MiliRestraint), ((global::sanguoprotocol.MiliRestraint)obj).GetType());
}
private static global::sanguoprotocol.MiliRestraint Read(global::sanguoprotocol.MiliRestraint obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MiliRestraint()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MiliRestraint()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SpecialAttack obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SpecialAttack)obj).GetType() != (object)typeof(global::sanguoprotocol.SpecialAttack)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SpecialAttack), ((global::sanguoprotocol.SpecialAttack)obj).GetType());
}
private static global::sanguoprotocol.SpecialAttack Read(global::sanguoprotocol.SpecialAttack obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SpecialAttack()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SpecialAttack()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SpecialAttack.Item obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SpecialAttack.Item)obj).GetType() != (object)typeof(global::sanguoprotocol.SpecialAttack.Item)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SpecialAttack.Item), ((global::sanguoprotocol.SpecialAttack.Item)obj).GetType());
}
private static global::sanguoprotocol.SpecialAttack.Item Read(global::sanguoprotocol.SpecialAttack.Item obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SpecialAttack.Item()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SpecialAttack.Item()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.Zhanfa obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.Zhanfa)obj).GetType() != (object)typeof(global::sanguoprotocol.Zhanfa)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.Zhanfa), ((global::sanguoprotocol.Zhanfa)obj).GetType());
}
private static global::sanguoprotocol.Zhanfa Read(global::sanguoprotocol.Zhanfa obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.Zhanfa()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.Zhanfa()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.Zhanfa.Item obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.Zhanfa.Item)obj).GetType() != (object)typeof(global::sanguoprotocol.Zhanfa.Item)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.Zhanfa.Item), ((global::sanguoprotocol.Zhanfa.Item)obj).GetType());
}
private static global::sanguoprotocol.Zhanfa.Item Read(global::sanguoprotocol.Zhanfa.Item obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.Zhanfa.Item()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.Zhanfa.Item()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SkillCastQueue obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SkillCastQueue)obj).GetType() != (object)typeof(global::sanguoprotocol.SkillCastQueue)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SkillCastQueue), ((global::sanguoprotocol.SkillCastQueue)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.SkillCastQueue.Item> list1 = ((global::sanguoprotocol.SkillCastQueue)obj).items;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SkillCastQueue.Item>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SkillCastQueue.Item item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.SkillCastQueue.Item)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SkillCastQueue()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SkillCastQueue.Item> old1 = ((global::sanguoprotocol.SkillCastQueue)obj).items;
System.Collections.Generic.List<global::sanguoprotocol.SkillCastQueue.Item> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SkillCastQueue.Item>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SkillCastQueue.Item>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.SkillCastQueue.Item item1 = (global::sanguoprotocol.SkillCastQueue.Item)Read((global::sanguoprotocol.SkillCastQueue.Item)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.SkillCastQueue.Item)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SkillCastQueue.Item> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SkillCastQueue)obj).items = (System.Collections.Generic.List<global::sanguoprotocol.SkillCastQueue.Item>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SkillCastQueue()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SkillCastQueue()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SkillCastQueue.Item obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SkillCastQueue.Item)obj).GetType() != (object)typeof(global::sanguoprotocol.SkillCastQueue.Item)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SkillCastQueue.Item), ((global::sanguoprotocol.SkillCastQueue.Item)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SkillCastQueue.Item)obj).side;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.SkillCastQueue.Item)obj).castFrame;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.SkillCastQueue.Item)obj).casterGID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.SkillCastQueue.Item)obj).skillID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
}
private static global::sanguoprotocol.SkillCastQueue.Item Read(global::sanguoprotocol.SkillCastQueue.Item obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SkillCastQueue.Item()), reader);  }
((global::sanguoprotocol.SkillCastQueue.Item)obj).side = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SkillCastQueue.Item()), reader);  }
((global::sanguoprotocol.SkillCastQueue.Item)obj).castFrame = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SkillCastQueue.Item()), reader);  }
((global::sanguoprotocol.SkillCastQueue.Item)obj).casterGID = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SkillCastQueue.Item()), reader);  }
((global::sanguoprotocol.SkillCastQueue.Item)obj).skillID = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SkillCastQueue.Item()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SkillCastQueue.Item()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.TechRestraint obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.TechRestraint)obj).GetType() != (object)typeof(global::sanguoprotocol.TechRestraint)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.TechRestraint), ((global::sanguoprotocol.TechRestraint)obj).GetType());
float value1 = (float)((global::sanguoprotocol.TechRestraint)obj).fQiangToQi;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value1, writer);
float value2 = (float)((global::sanguoprotocol.TechRestraint)obj).fQiToGong;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value2, writer);
float value3 = (float)((global::sanguoprotocol.TechRestraint)obj).fGongToQiang;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value3, writer);
}
private static global::sanguoprotocol.TechRestraint Read(global::sanguoprotocol.TechRestraint obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.TechRestraint()), reader);  }
((global::sanguoprotocol.TechRestraint)obj).fQiangToQi = (float)reader.ReadSingle();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.TechRestraint()), reader);  }
((global::sanguoprotocol.TechRestraint)obj).fQiToGong = (float)reader.ReadSingle();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.TechRestraint()), reader);  }
((global::sanguoprotocol.TechRestraint)obj).fGongToQiang = (float)reader.ReadSingle();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.TechRestraint()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.TechRestraint()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.BattleTroop obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.BattleTroop)obj).GetType() != (object)typeof(global::sanguoprotocol.BattleTroop)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.BattleTroop), ((global::sanguoprotocol.BattleTroop)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.BattleTroop)obj).pid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
System.Collections.Generic.List<global::sanguoprotocol.WarriorDesc> list2 = ((global::sanguoprotocol.BattleTroop)obj).warriors;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.WarriorDesc>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.WarriorDesc item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item2, writer);
Write((global::sanguoprotocol.WarriorDesc)item2, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
System.Collections.Generic.List<global::sanguoprotocol.EquipDesc> list3 = ((global::sanguoprotocol.BattleTroop)obj).equipments;
if(list3 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.EquipDesc>.Enumerator enumerator3 = list3.GetEnumerator();
try
{
while(enumerator3.MoveNext())
{
global::sanguoprotocol.EquipDesc item3 = enumerator3.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item3, writer);
Write((global::sanguoprotocol.EquipDesc)item3, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
}
}
finally
{
enumerator3.Dispose();
}
}
global::sanguoprotocol.SkillCastQueue item4 = ((global::sanguoprotocol.BattleTroop)obj).skillQueue;
if(item4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item4, writer);
Write((global::sanguoprotocol.SkillCastQueue)item4, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
}
global::sanguoprotocol.TechRestraint item5 = ((global::sanguoprotocol.BattleTroop)obj).tech;
if(item5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item5, writer);
Write((global::sanguoprotocol.TechRestraint)item5, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
}
float value6 = (float)((global::sanguoprotocol.BattleTroop)obj).extramorale;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
global::ProtoBuf.ProtoWriter.WriteSingle((float)value6, writer);
int value7 = (int)((global::sanguoprotocol.BattleTroop)obj).hitnum;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value7, writer);
int value8 = (int)((global::sanguoprotocol.BattleTroop)obj).zhanli;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value8, writer);
}
private static global::sanguoprotocol.BattleTroop Read(global::sanguoprotocol.BattleTroop obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleTroop()), reader);  }
((global::sanguoprotocol.BattleTroop)obj).pid = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleTroop()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.WarriorDesc> old2 = ((global::sanguoprotocol.BattleTroop)obj).warriors;
System.Collections.Generic.List<global::sanguoprotocol.WarriorDesc> list2 = (System.Collections.Generic.List<global::sanguoprotocol.WarriorDesc>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.WarriorDesc>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.WarriorDesc item2 = (global::sanguoprotocol.WarriorDesc)Read((global::sanguoprotocol.WarriorDesc)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token2, (global::ProtoBuf.ProtoReader)reader);
list2.Add((global::sanguoprotocol.WarriorDesc)item2);
}
while(reader.TryReadFieldHeader((int)fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.WarriorDesc> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.BattleTroop)obj).warriors = (System.Collections.Generic.List<global::sanguoprotocol.WarriorDesc>)newList2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleTroop()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.EquipDesc> old3 = ((global::sanguoprotocol.BattleTroop)obj).equipments;
System.Collections.Generic.List<global::sanguoprotocol.EquipDesc> list3 = (System.Collections.Generic.List<global::sanguoprotocol.EquipDesc>)(object)old3 ?? new System.Collections.Generic.List<global::sanguoprotocol.EquipDesc>();
int fieldNumber3 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.EquipDesc item3 = (global::sanguoprotocol.EquipDesc)Read((global::sanguoprotocol.EquipDesc)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token3, (global::ProtoBuf.ProtoReader)reader);
list3.Add((global::sanguoprotocol.EquipDesc)item3);
}
while(reader.TryReadFieldHeader((int)fieldNumber3));
System.Collections.Generic.List<global::sanguoprotocol.EquipDesc> newList3 = ((System.Object)old3 == (System.Object)list3)?null:list3;
if(newList3 != null)
{
((global::sanguoprotocol.BattleTroop)obj).equipments = (System.Collections.Generic.List<global::sanguoprotocol.EquipDesc>)newList3;
}
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleTroop()), reader);  }
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.SkillCastQueue item4 = (global::sanguoprotocol.SkillCastQueue)Read((global::sanguoprotocol.SkillCastQueue)((global::sanguoprotocol.BattleTroop)obj).skillQueue, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token4, (global::ProtoBuf.ProtoReader)reader);
if(item4 != null) {
((global::sanguoprotocol.BattleTroop)obj).skillQueue = (global::sanguoprotocol.SkillCastQueue)item4;
}
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleTroop()), reader);  }
global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.TechRestraint item5 = (global::sanguoprotocol.TechRestraint)Read((global::sanguoprotocol.TechRestraint)((global::sanguoprotocol.BattleTroop)obj).tech, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token5, (global::ProtoBuf.ProtoReader)reader);
if(item5 != null) {
((global::sanguoprotocol.BattleTroop)obj).tech = (global::sanguoprotocol.TechRestraint)item5;
}
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleTroop()), reader);  }
((global::sanguoprotocol.BattleTroop)obj).extramorale = (float)reader.ReadSingle();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleTroop()), reader);  }
((global::sanguoprotocol.BattleTroop)obj).hitnum = (int)reader.ReadInt32();
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleTroop()), reader);  }
((global::sanguoprotocol.BattleTroop)obj).zhanli = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleTroop()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleTroop()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.BattleAbstract obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.BattleAbstract)obj).GetType() != (object)typeof(global::sanguoprotocol.BattleAbstract)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.BattleAbstract), ((global::sanguoprotocol.BattleAbstract)obj).GetType());
}
private static global::sanguoprotocol.BattleAbstract Read(global::sanguoprotocol.BattleAbstract obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleAbstract()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleAbstract()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.PVPRegister obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.PVPRegister)obj).GetType() != (object)typeof(global::sanguoprotocol.PVPRegister)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.PVPRegister), ((global::sanguoprotocol.PVPRegister)obj).GetType());
}
private static global::sanguoprotocol.PVPRegister Read(global::sanguoprotocol.PVPRegister obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.PVPRegister()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.PVPRegister()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.BattleInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.BattleInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.BattleInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.BattleInfo), ((global::sanguoprotocol.BattleInfo)obj).GetType());
global::sanguoprotocol.BattleData item1 = ((global::sanguoprotocol.BattleInfo)obj).battledata;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.BattleData)item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
bool value2 = (bool)((global::sanguoprotocol.BattleInfo)obj).bWin;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean((bool)value2, writer);
int value3 = (int)((global::sanguoprotocol.BattleInfo)obj).iGetStar;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.BattleInfo)obj).iround;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
System.Collections.Generic.List<int> list5 = ((global::sanguoprotocol.BattleInfo)obj).iparam;
if(list5 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator5 = list5.GetEnumerator();
try
{
while(enumerator5.MoveNext())
{
int value5 = (int)enumerator5.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value5, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleInfo()), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.BattleData item1 = (global::sanguoprotocol.BattleData)Read((global::sanguoprotocol.BattleData)((global::sanguoprotocol.BattleInfo)obj).battledata, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
if(item1 != null) {
((global::sanguoprotocol.BattleInfo)obj).battledata = (global::sanguoprotocol.BattleData)item1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleInfo()), reader);  }
((global::sanguoprotocol.BattleInfo)obj).bWin = (bool)reader.ReadBoolean();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleInfo()), reader);  }
((global::sanguoprotocol.BattleInfo)obj).iGetStar = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleInfo()), reader);  }
((global::sanguoprotocol.BattleInfo)obj).iround = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleInfo()), reader);  }
System.Collections.Generic.List<int> old5 = ((global::sanguoprotocol.BattleInfo)obj).iparam;
System.Collections.Generic.List<int> list5 = (System.Collections.Generic.List<int>)(object)old5 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber5 = reader.FieldNumber;
do
{
list5.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber5));
}
else
{
global::ProtoBuf.SubItemToken packedToken5 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list5.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken5, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList5 = ((System.Object)old5 == (System.Object)list5)?null:list5;
if(newList5 != null)
{
((global::sanguoprotocol.BattleInfo)obj).iparam = (System.Collections.Generic.List<int>)newList5;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BattleInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqBuyGoods obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqBuyGoods)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqBuyGoods)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqBuyGoods), ((global::sanguoprotocol.CSReqBuyGoods)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CSReqBuyGoods)obj).iGoodsId;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CSReqBuyGoods)obj).iGoodsCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.CSReqBuyGoods)obj).iPlatformMoney;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.CSReqBuyGoods)obj).iPlatformType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
int value5 = (int)((global::sanguoprotocol.CSReqBuyGoods)obj).iZoneID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value5, writer);
string value6 = ((global::sanguoprotocol.CSReqBuyGoods)obj).strNote;
if(value6 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value6, writer);
}
}
private static global::sanguoprotocol.CSReqBuyGoods Read(global::sanguoprotocol.CSReqBuyGoods obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqBuyGoods()), reader);  }
((global::sanguoprotocol.CSReqBuyGoods)obj).iGoodsId = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqBuyGoods()), reader);  }
((global::sanguoprotocol.CSReqBuyGoods)obj).iGoodsCount = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqBuyGoods()), reader);  }
((global::sanguoprotocol.CSReqBuyGoods)obj).iPlatformMoney = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqBuyGoods()), reader);  }
((global::sanguoprotocol.CSReqBuyGoods)obj).iPlatformType = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqBuyGoods()), reader);  }
((global::sanguoprotocol.CSReqBuyGoods)obj).iZoneID = (int)reader.ReadInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqBuyGoods()), reader);  }
string text6 = reader.ReadString();
if(text6 != null) {
((global::sanguoprotocol.CSReqBuyGoods)obj).strNote = (string)text6;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqBuyGoods()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqBuyGoods()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCRltBuyGoods obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCRltBuyGoods)obj).GetType() != (object)typeof(global::sanguoprotocol.SCRltBuyGoods)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCRltBuyGoods), ((global::sanguoprotocol.SCRltBuyGoods)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCRltBuyGoods)obj).iGoodsId;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.SCRltBuyGoods)obj).iPlatformMoney;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
string value3 = ((global::sanguoprotocol.SCRltBuyGoods)obj).strCooOrderSerial;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value3, writer);
}
}
private static global::sanguoprotocol.SCRltBuyGoods Read(global::sanguoprotocol.SCRltBuyGoods obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRltBuyGoods()), reader);  }
((global::sanguoprotocol.SCRltBuyGoods)obj).iGoodsId = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRltBuyGoods()), reader);  }
((global::sanguoprotocol.SCRltBuyGoods)obj).iPlatformMoney = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRltBuyGoods()), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
((global::sanguoprotocol.SCRltBuyGoods)obj).strCooOrderSerial = (string)text3;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRltBuyGoods()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRltBuyGoods()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMCommand obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GMCommand)obj).GetType() != (object)typeof(global::sanguoprotocol.GMCommand)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMCommand), ((global::sanguoprotocol.GMCommand)obj).GetType());
}
private static global::sanguoprotocol.GMCommand Read(global::sanguoprotocol.GMCommand obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMCommand()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMCommand()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ActivityPlayerData obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.ActivityPlayerData)obj).GetType() != (object)typeof(global::sanguoprotocol.ActivityPlayerData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ActivityPlayerData), ((global::sanguoprotocol.ActivityPlayerData)obj).GetType());
int value1 = (int)((global::sanguoprotocol.ActivityPlayerData)obj).iID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
System.Collections.Generic.List<int> list2 = ((global::sanguoprotocol.ActivityPlayerData)obj).iParam;
if(list2 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
int value2 = (int)enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ActivityPlayerData()), reader);  }
((global::sanguoprotocol.ActivityPlayerData)obj).iID = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ActivityPlayerData()), reader);  }
System.Collections.Generic.List<int> old2 = ((global::sanguoprotocol.ActivityPlayerData)obj).iParam;
System.Collections.Generic.List<int> list2 = (System.Collections.Generic.List<int>)(object)old2 ?? new System.Collections.Generic.List<int>();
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
System.Collections.Generic.List<int> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.ActivityPlayerData)obj).iParam = (System.Collections.Generic.List<int>)newList2;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ActivityPlayerData()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ActivityPlayerData()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ActivityAsset obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.ActivityAsset)obj).GetType() != (object)typeof(global::sanguoprotocol.ActivityAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ActivityAsset), ((global::sanguoprotocol.ActivityAsset)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.ActivityPlayerData> list1 = ((global::sanguoprotocol.ActivityAsset)obj).kActivityAsset;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.ActivityPlayerData>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.ActivityPlayerData item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.ActivityPlayerData)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ActivityAsset()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.ActivityPlayerData> old1 = ((global::sanguoprotocol.ActivityAsset)obj).kActivityAsset;
System.Collections.Generic.List<global::sanguoprotocol.ActivityPlayerData> list1 = (System.Collections.Generic.List<global::sanguoprotocol.ActivityPlayerData>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.ActivityPlayerData>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.ActivityPlayerData item1 = (global::sanguoprotocol.ActivityPlayerData)Read((global::sanguoprotocol.ActivityPlayerData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.ActivityPlayerData)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.ActivityPlayerData> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.ActivityAsset)obj).kActivityAsset = (System.Collections.Generic.List<global::sanguoprotocol.ActivityPlayerData>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ActivityAsset()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ActivityAsset()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.AccumulationActivityPlayerData obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.AccumulationActivityPlayerData)obj).GetType() != (object)typeof(global::sanguoprotocol.AccumulationActivityPlayerData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.AccumulationActivityPlayerData), ((global::sanguoprotocol.AccumulationActivityPlayerData)obj).GetType());
int value1 = (int)((global::sanguoprotocol.AccumulationActivityPlayerData)obj).iActivityId;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.AccumulationActivityPlayerData)obj).iAccumulationAmount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.AccumulationActivityPlayerData)obj).iRewardedTimes;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
byte[] value4 = ((global::sanguoprotocol.AccumulationActivityPlayerData)obj).byteStepRewardedFlag;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteBytes((byte[])value4, writer);
}
}
private static global::sanguoprotocol.AccumulationActivityPlayerData Read(global::sanguoprotocol.AccumulationActivityPlayerData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.AccumulationActivityPlayerData()), reader);  }
((global::sanguoprotocol.AccumulationActivityPlayerData)obj).iActivityId = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.AccumulationActivityPlayerData()), reader);  }
((global::sanguoprotocol.AccumulationActivityPlayerData)obj).iAccumulationAmount = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.AccumulationActivityPlayerData()), reader);  }
((global::sanguoprotocol.AccumulationActivityPlayerData)obj).iRewardedTimes = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.AccumulationActivityPlayerData()), reader);  }
((global::sanguoprotocol.AccumulationActivityPlayerData)obj).byteStepRewardedFlag = global::ProtoBuf.ProtoReader.AppendBytes(null, reader);
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.AccumulationActivityPlayerData()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.AccumulationActivityPlayerData()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.AccumulationActivityAsset obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.AccumulationActivityAsset)obj).GetType() != (object)typeof(global::sanguoprotocol.AccumulationActivityAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.AccumulationActivityAsset), ((global::sanguoprotocol.AccumulationActivityAsset)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.AccumulationActivityPlayerData> list1 = ((global::sanguoprotocol.AccumulationActivityAsset)obj).kAccumulationActivityAsset;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.AccumulationActivityPlayerData>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.AccumulationActivityPlayerData item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.AccumulationActivityPlayerData)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.AccumulationActivityAsset()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.AccumulationActivityPlayerData> old1 = ((global::sanguoprotocol.AccumulationActivityAsset)obj).kAccumulationActivityAsset;
System.Collections.Generic.List<global::sanguoprotocol.AccumulationActivityPlayerData> list1 = (System.Collections.Generic.List<global::sanguoprotocol.AccumulationActivityPlayerData>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.AccumulationActivityPlayerData>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.AccumulationActivityPlayerData item1 = (global::sanguoprotocol.AccumulationActivityPlayerData)Read((global::sanguoprotocol.AccumulationActivityPlayerData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.AccumulationActivityPlayerData)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.AccumulationActivityPlayerData> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.AccumulationActivityAsset)obj).kAccumulationActivityAsset = (System.Collections.Generic.List<global::sanguoprotocol.AccumulationActivityPlayerData>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.AccumulationActivityAsset()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.AccumulationActivityAsset()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ActivityInfoData obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.ActivityInfoData)obj).GetType() != (object)typeof(global::sanguoprotocol.ActivityInfoData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ActivityInfoData), ((global::sanguoprotocol.ActivityInfoData)obj).GetType());
int value1 = (int)((global::sanguoprotocol.ActivityInfoData)obj).iID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.ActivityInfoData)obj).iType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
}
private static global::sanguoprotocol.ActivityInfoData Read(global::sanguoprotocol.ActivityInfoData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ActivityInfoData()), reader);  }
((global::sanguoprotocol.ActivityInfoData)obj).iID = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ActivityInfoData()), reader);  }
((global::sanguoprotocol.ActivityInfoData)obj).iType = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ActivityInfoData()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ActivityInfoData()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ActivityInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.ActivityInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.ActivityInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ActivityInfo), ((global::sanguoprotocol.ActivityInfo)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.ActivityInfoData> list1 = ((global::sanguoprotocol.ActivityInfo)obj).kActivityInfo;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.ActivityInfoData>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.ActivityInfoData item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.ActivityInfoData)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ActivityInfo()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.ActivityInfoData> old1 = ((global::sanguoprotocol.ActivityInfo)obj).kActivityInfo;
System.Collections.Generic.List<global::sanguoprotocol.ActivityInfoData> list1 = (System.Collections.Generic.List<global::sanguoprotocol.ActivityInfoData>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.ActivityInfoData>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.ActivityInfoData item1 = (global::sanguoprotocol.ActivityInfoData)Read((global::sanguoprotocol.ActivityInfoData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.ActivityInfoData)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.ActivityInfoData> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.ActivityInfo)obj).kActivityInfo = (System.Collections.Generic.List<global::sanguoprotocol.ActivityInfoData>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ActivityInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ActivityInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.MailAffixData obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.MailAffixData)obj).GetType() != (object)typeof(global::sanguoprotocol.MailAffixData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.MailAffixData), ((global::sanguoprotocol.MailAffixData)obj).GetType());
int value1 = (int)((global::sanguoprotocol.MailAffixData)obj).bValid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.MailAffixData)obj).iType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.MailAffixData)obj).iAffixParam1;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.MailAffixData)obj).iNum;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
int value5 = (int)((global::sanguoprotocol.MailAffixData)obj).bUsed;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value5, writer);
}
private static global::sanguoprotocol.MailAffixData Read(global::sanguoprotocol.MailAffixData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailAffixData()), reader);  }
((global::sanguoprotocol.MailAffixData)obj).bValid = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailAffixData()), reader);  }
((global::sanguoprotocol.MailAffixData)obj).iType = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailAffixData()), reader);  }
((global::sanguoprotocol.MailAffixData)obj).iAffixParam1 = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailAffixData()), reader);  }
((global::sanguoprotocol.MailAffixData)obj).iNum = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailAffixData()), reader);  }
((global::sanguoprotocol.MailAffixData)obj).bUsed = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailAffixData()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailAffixData()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.MailBaseData obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.MailBaseData)obj).GetType() != (object)typeof(global::sanguoprotocol.MailBaseData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.MailBaseData), ((global::sanguoprotocol.MailBaseData)obj).GetType());
int value1 = (int)((global::sanguoprotocol.MailBaseData)obj).iID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.MailBaseData)obj).iTextID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
uint value3 = (uint)((global::sanguoprotocol.MailBaseData)obj).iReciveTime;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
int value4 = (int)((global::sanguoprotocol.MailBaseData)obj).bRead;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
string value5 = ((global::sanguoprotocol.MailBaseData)obj).strName;
if(value5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value5, writer);
}
string value6 = ((global::sanguoprotocol.MailBaseData)obj).strTitle;
if(value6 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value6, writer);
}
string value7 = ((global::sanguoprotocol.MailBaseData)obj).strText;
if(value7 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value7, writer);
}
System.Collections.Generic.List<int> list8 = ((global::sanguoprotocol.MailBaseData)obj).iParam;
if(list8 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator8 = list8.GetEnumerator();
try
{
while(enumerator8.MoveNext())
{
int value8 = (int)enumerator8.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value8, writer);
}
}
finally
{
enumerator8.Dispose();
}
}
System.Collections.Generic.List<global::sanguoprotocol.MailAffixData> list9 = ((global::sanguoprotocol.MailBaseData)obj).kAffixData;
if(list9 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.MailAffixData>.Enumerator enumerator9 = list9.GetEnumerator();
try
{
while(enumerator9.MoveNext())
{
global::sanguoprotocol.MailAffixData item9 = enumerator9.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item9, writer);
Write((global::sanguoprotocol.MailAffixData)item9, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailBaseData()), reader);  }
((global::sanguoprotocol.MailBaseData)obj).iID = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailBaseData()), reader);  }
((global::sanguoprotocol.MailBaseData)obj).iTextID = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailBaseData()), reader);  }
((global::sanguoprotocol.MailBaseData)obj).iReciveTime = (uint)reader.ReadUInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailBaseData()), reader);  }
((global::sanguoprotocol.MailBaseData)obj).bRead = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailBaseData()), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
((global::sanguoprotocol.MailBaseData)obj).strName = (string)text5;
}
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailBaseData()), reader);  }
string text6 = reader.ReadString();
if(text6 != null) {
((global::sanguoprotocol.MailBaseData)obj).strTitle = (string)text6;
}
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailBaseData()), reader);  }
string text7 = reader.ReadString();
if(text7 != null) {
((global::sanguoprotocol.MailBaseData)obj).strText = (string)text7;
}
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailBaseData()), reader);  }
System.Collections.Generic.List<int> old8 = ((global::sanguoprotocol.MailBaseData)obj).iParam;
System.Collections.Generic.List<int> list8 = (System.Collections.Generic.List<int>)(object)old8 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber8 = reader.FieldNumber;
do
{
list8.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber8));
}
else
{
global::ProtoBuf.SubItemToken packedToken8 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list8.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken8, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList8 = ((System.Object)old8 == (System.Object)list8)?null:list8;
if(newList8 != null)
{
((global::sanguoprotocol.MailBaseData)obj).iParam = (System.Collections.Generic.List<int>)newList8;
}
continue;
}
if(num == 9) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailBaseData()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.MailAffixData> old9 = ((global::sanguoprotocol.MailBaseData)obj).kAffixData;
System.Collections.Generic.List<global::sanguoprotocol.MailAffixData> list9 = (System.Collections.Generic.List<global::sanguoprotocol.MailAffixData>)(object)old9 ?? new System.Collections.Generic.List<global::sanguoprotocol.MailAffixData>();
int fieldNumber9 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.MailAffixData item9 = (global::sanguoprotocol.MailAffixData)Read((global::sanguoprotocol.MailAffixData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token9, (global::ProtoBuf.ProtoReader)reader);
list9.Add((global::sanguoprotocol.MailAffixData)item9);
}
while(reader.TryReadFieldHeader((int)fieldNumber9));
System.Collections.Generic.List<global::sanguoprotocol.MailAffixData> newList9 = ((System.Object)old9 == (System.Object)list9)?null:list9;
if(newList9 != null)
{
((global::sanguoprotocol.MailBaseData)obj).kAffixData = (System.Collections.Generic.List<global::sanguoprotocol.MailAffixData>)newList9;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailBaseData()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailBaseData()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.MailBaseAesst obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.MailBaseAesst)obj).GetType() != (object)typeof(global::sanguoprotocol.MailBaseAesst)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.MailBaseAesst), ((global::sanguoprotocol.MailBaseAesst)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.MailBaseData> list1 = ((global::sanguoprotocol.MailBaseAesst)obj).kMailBaseAesst;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.MailBaseData>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.MailBaseData item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.MailBaseData)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailBaseAesst()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.MailBaseData> old1 = ((global::sanguoprotocol.MailBaseAesst)obj).kMailBaseAesst;
System.Collections.Generic.List<global::sanguoprotocol.MailBaseData> list1 = (System.Collections.Generic.List<global::sanguoprotocol.MailBaseData>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.MailBaseData>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.MailBaseData item1 = (global::sanguoprotocol.MailBaseData)Read((global::sanguoprotocol.MailBaseData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.MailBaseData)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.MailBaseData> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.MailBaseAesst)obj).kMailBaseAesst = (System.Collections.Generic.List<global::sanguoprotocol.MailBaseData>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailBaseAesst()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailBaseAesst()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.OneAttachment obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.OneAttachment)obj).GetType() != (object)typeof(global::sanguoprotocol.OneAttachment)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.OneAttachment), ((global::sanguoprotocol.OneAttachment)obj).GetType());
}
private static global::sanguoprotocol.OneAttachment Read(global::sanguoprotocol.OneAttachment obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.OneAttachment()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.OneAttachment()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.MailForm obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.MailForm)obj).GetType() != (object)typeof(global::sanguoprotocol.MailForm)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.MailForm), ((global::sanguoprotocol.MailForm)obj).GetType());
}
private static global::sanguoprotocol.MailForm Read(global::sanguoprotocol.MailForm obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailForm()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailForm()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.OneMailAsset obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.OneMailAsset)obj).GetType() != (object)typeof(global::sanguoprotocol.OneMailAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.OneMailAsset), ((global::sanguoprotocol.OneMailAsset)obj).GetType());
}
private static global::sanguoprotocol.OneMailAsset Read(global::sanguoprotocol.OneMailAsset obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.OneMailAsset()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.OneMailAsset()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.MailAssets obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.MailAssets)obj).GetType() != (object)typeof(global::sanguoprotocol.MailAssets)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.MailAssets), ((global::sanguoprotocol.MailAssets)obj).GetType());
}
private static global::sanguoprotocol.MailAssets Read(global::sanguoprotocol.MailAssets obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailAssets()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailAssets()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.MailRewards obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.MailRewards)obj).GetType() != (object)typeof(global::sanguoprotocol.MailRewards)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.MailRewards), ((global::sanguoprotocol.MailRewards)obj).GetType());
}
private static global::sanguoprotocol.MailRewards Read(global::sanguoprotocol.MailRewards obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailRewards()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.MailRewards()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.FriendData obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.FriendData)obj).GetType() != (object)typeof(global::sanguoprotocol.FriendData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.FriendData), ((global::sanguoprotocol.FriendData)obj).GetType());
int value1 = (int)((global::sanguoprotocol.FriendData)obj).iPlayerID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
string value2 = ((global::sanguoprotocol.FriendData)obj).strName;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value2, writer);
}
int value3 = (int)((global::sanguoprotocol.FriendData)obj).iZhanli;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.FriendData)obj).iCardID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
int value5 = (int)((global::sanguoprotocol.FriendData)obj).iSkill;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value5, writer);
int value6 = (int)((global::sanguoprotocol.FriendData)obj).iCharType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value6, writer);
int value7 = (int)((global::sanguoprotocol.FriendData)obj).bOnLine;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value7, writer);
int value8 = (int)((global::sanguoprotocol.FriendData)obj).iReciveGiftCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value8, writer);
int value9 = (int)((global::sanguoprotocol.FriendData)obj).iRankType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value9, writer);
int value10 = (int)((global::sanguoprotocol.FriendData)obj).iRankNum;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value10, writer);
}
private static global::sanguoprotocol.FriendData Read(global::sanguoprotocol.FriendData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendData()), reader);  }
((global::sanguoprotocol.FriendData)obj).iPlayerID = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendData()), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
((global::sanguoprotocol.FriendData)obj).strName = (string)text2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendData()), reader);  }
((global::sanguoprotocol.FriendData)obj).iZhanli = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendData()), reader);  }
((global::sanguoprotocol.FriendData)obj).iCardID = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendData()), reader);  }
((global::sanguoprotocol.FriendData)obj).iSkill = (int)reader.ReadInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendData()), reader);  }
((global::sanguoprotocol.FriendData)obj).iCharType = (int)reader.ReadInt32();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendData()), reader);  }
((global::sanguoprotocol.FriendData)obj).bOnLine = (int)reader.ReadInt32();
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendData()), reader);  }
((global::sanguoprotocol.FriendData)obj).iReciveGiftCount = (int)reader.ReadInt32();
continue;
}
if(num == 9) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendData()), reader);  }
((global::sanguoprotocol.FriendData)obj).iRankType = (int)reader.ReadInt32();
continue;
}
if(num == 10) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendData()), reader);  }
((global::sanguoprotocol.FriendData)obj).iRankNum = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendData()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendData()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.FriendAesst obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.FriendAesst)obj).GetType() != (object)typeof(global::sanguoprotocol.FriendAesst)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.FriendAesst), ((global::sanguoprotocol.FriendAesst)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.FriendData> list1 = ((global::sanguoprotocol.FriendAesst)obj).kFriendAesst;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.FriendData>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.FriendData item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.FriendData)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendAesst()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.FriendData> old1 = ((global::sanguoprotocol.FriendAesst)obj).kFriendAesst;
System.Collections.Generic.List<global::sanguoprotocol.FriendData> list1 = (System.Collections.Generic.List<global::sanguoprotocol.FriendData>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.FriendData>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.FriendData item1 = (global::sanguoprotocol.FriendData)Read((global::sanguoprotocol.FriendData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.FriendData)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.FriendData> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.FriendAesst)obj).kFriendAesst = (System.Collections.Generic.List<global::sanguoprotocol.FriendData>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendAesst()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendAesst()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.FriendReqList obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.FriendReqList)obj).GetType() != (object)typeof(global::sanguoprotocol.FriendReqList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.FriendReqList), ((global::sanguoprotocol.FriendReqList)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.FriendData> list1 = ((global::sanguoprotocol.FriendReqList)obj).kFriendReqList;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.FriendData>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.FriendData item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.FriendData)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendReqList()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.FriendData> old1 = ((global::sanguoprotocol.FriendReqList)obj).kFriendReqList;
System.Collections.Generic.List<global::sanguoprotocol.FriendData> list1 = (System.Collections.Generic.List<global::sanguoprotocol.FriendData>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.FriendData>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.FriendData item1 = (global::sanguoprotocol.FriendData)Read((global::sanguoprotocol.FriendData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.FriendData)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.FriendData> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.FriendReqList)obj).kFriendReqList = (System.Collections.Generic.List<global::sanguoprotocol.FriendData>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendReqList()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.FriendReqList()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.InviteAesst obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.InviteAesst)obj).GetType() != (object)typeof(global::sanguoprotocol.InviteAesst)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.InviteAesst), ((global::sanguoprotocol.InviteAesst)obj).GetType());
System.Collections.Generic.List<int> list1 = ((global::sanguoprotocol.InviteAesst)obj).iInviteState;
if(list1 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
int value1 = (int)enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.InviteAesst()), reader);  }
System.Collections.Generic.List<int> old1 = ((global::sanguoprotocol.InviteAesst)obj).iInviteState;
System.Collections.Generic.List<int> list1 = (System.Collections.Generic.List<int>)(object)old1 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber1 = reader.FieldNumber;
do
{
list1.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
}
else
{
global::ProtoBuf.SubItemToken packedToken1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list1.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken1, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.InviteAesst)obj).iInviteState = (System.Collections.Generic.List<int>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.InviteAesst()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.InviteAesst()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ArenaAesst obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.ArenaAesst)obj).GetType() != (object)typeof(global::sanguoprotocol.ArenaAesst)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ArenaAesst), ((global::sanguoprotocol.ArenaAesst)obj).GetType());
int value1 = (int)((global::sanguoprotocol.ArenaAesst)obj).iArenaLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.ArenaAesst)obj).iArenaPoint;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.ArenaAesst)obj).iBattleCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.ArenaAesst)obj).iAdvancedBattleCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
int value5 = (int)((global::sanguoprotocol.ArenaAesst)obj).iAdvancedBattleWinCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value5, writer);
int value6 = (int)((global::sanguoprotocol.ArenaAesst)obj).iCurSeasonID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value6, writer);
uint value7 = (uint)((global::sanguoprotocol.ArenaAesst)obj).uiLastGetGiftTime;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value7, writer);
}
private static global::sanguoprotocol.ArenaAesst Read(global::sanguoprotocol.ArenaAesst obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaAesst()), reader);  }
((global::sanguoprotocol.ArenaAesst)obj).iArenaLevel = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaAesst()), reader);  }
((global::sanguoprotocol.ArenaAesst)obj).iArenaPoint = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaAesst()), reader);  }
((global::sanguoprotocol.ArenaAesst)obj).iBattleCount = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaAesst()), reader);  }
((global::sanguoprotocol.ArenaAesst)obj).iAdvancedBattleCount = (int)reader.ReadInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaAesst()), reader);  }
((global::sanguoprotocol.ArenaAesst)obj).iAdvancedBattleWinCount = (int)reader.ReadInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaAesst()), reader);  }
((global::sanguoprotocol.ArenaAesst)obj).iCurSeasonID = (int)reader.ReadInt32();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaAesst()), reader);  }
((global::sanguoprotocol.ArenaAesst)obj).uiLastGetGiftTime = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaAesst()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ArenaAesst()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ClientIdentifyInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.ClientIdentifyInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.ClientIdentifyInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ClientIdentifyInfo), ((global::sanguoprotocol.ClientIdentifyInfo)obj).GetType());
}
private static global::sanguoprotocol.ClientIdentifyInfo Read(global::sanguoprotocol.ClientIdentifyInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientIdentifyInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ClientIdentifyInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.IdentifyInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.IdentifyInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.IdentifyInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.IdentifyInfo), ((global::sanguoprotocol.IdentifyInfo)obj).GetType());
}
private static global::sanguoprotocol.IdentifyInfo Read(global::sanguoprotocol.IdentifyInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.IdentifyInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.IdentifyInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMLoginRequest obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GMLoginRequest)obj).GetType() != (object)typeof(global::sanguoprotocol.GMLoginRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMLoginRequest), ((global::sanguoprotocol.GMLoginRequest)obj).GetType());
}
private static global::sanguoprotocol.GMLoginRequest Read(global::sanguoprotocol.GMLoginRequest obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMLoginRequest()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMLoginRequest()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMCharSet obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GMCharSet)obj).GetType() != (object)typeof(global::sanguoprotocol.GMCharSet)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMCharSet), ((global::sanguoprotocol.GMCharSet)obj).GetType());
}
private static global::sanguoprotocol.GMCharSet Read(global::sanguoprotocol.GMCharSet obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMCharSet()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMCharSet()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMLoginResult obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GMLoginResult)obj).GetType() != (object)typeof(global::sanguoprotocol.GMLoginResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMLoginResult), ((global::sanguoprotocol.GMLoginResult)obj).GetType());
}
private static global::sanguoprotocol.GMLoginResult Read(global::sanguoprotocol.GMLoginResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMLoginResult()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMLoginResult()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMClientUpdateRequest obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GMClientUpdateRequest)obj).GetType() != (object)typeof(global::sanguoprotocol.GMClientUpdateRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMClientUpdateRequest), ((global::sanguoprotocol.GMClientUpdateRequest)obj).GetType());
int value1 = (int)((global::sanguoprotocol.GMClientUpdateRequest)obj).srcClient;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.GMClientUpdateRequest)obj).destServer;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
string value3 = ((global::sanguoprotocol.GMClientUpdateRequest)obj).signature;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value3, writer);
}
System.Collections.Generic.List<int> list4 = ((global::sanguoprotocol.GMClientUpdateRequest)obj).intparam;
if(list4 != null)
{
System.Collections.Generic.List<int>.Enumerator enumerator4 = list4.GetEnumerator();
try
{
while(enumerator4.MoveNext())
{
int value4 = (int)enumerator4.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
}
}
finally
{
enumerator4.Dispose();
}
}
System.Collections.Generic.List<string> list5 = ((global::sanguoprotocol.GMClientUpdateRequest)obj).strparam;
if(list5 != null)
{
System.Collections.Generic.List<string>.Enumerator enumerator5 = list5.GetEnumerator();
try
{
while(enumerator5.MoveNext())
{
string value5 = (string)enumerator5.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value5, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMClientUpdateRequest()), reader);  }
((global::sanguoprotocol.GMClientUpdateRequest)obj).srcClient = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMClientUpdateRequest()), reader);  }
((global::sanguoprotocol.GMClientUpdateRequest)obj).destServer = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMClientUpdateRequest()), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
((global::sanguoprotocol.GMClientUpdateRequest)obj).signature = (string)text3;
}
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMClientUpdateRequest()), reader);  }
System.Collections.Generic.List<int> old4 = ((global::sanguoprotocol.GMClientUpdateRequest)obj).intparam;
System.Collections.Generic.List<int> list4 = (System.Collections.Generic.List<int>)(object)old4 ?? new System.Collections.Generic.List<int>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber4 = reader.FieldNumber;
do
{
list4.Add((int)reader.ReadInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber4));
}
else
{
global::ProtoBuf.SubItemToken packedToken4 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list4.Add((int)reader.ReadInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken4, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<int> newList4 = ((System.Object)old4 == (System.Object)list4)?null:list4;
if(newList4 != null)
{
((global::sanguoprotocol.GMClientUpdateRequest)obj).intparam = (System.Collections.Generic.List<int>)newList4;
}
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMClientUpdateRequest()), reader);  }
System.Collections.Generic.List<string> old5 = ((global::sanguoprotocol.GMClientUpdateRequest)obj).strparam;
System.Collections.Generic.List<string> list5 = (System.Collections.Generic.List<string>)(object)old5 ?? new System.Collections.Generic.List<string>();
int fieldNumber5 = reader.FieldNumber;
do
{
list5.Add((string)reader.ReadString());
}
while(reader.TryReadFieldHeader((int)fieldNumber5));
System.Collections.Generic.List<string> newList5 = ((System.Object)old5 == (System.Object)list5)?null:list5;
if(newList5 != null)
{
((global::sanguoprotocol.GMClientUpdateRequest)obj).strparam = (System.Collections.Generic.List<string>)newList5;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMClientUpdateRequest()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMClientUpdateRequest()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMServerUpdateResult obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GMServerUpdateResult)obj).GetType() != (object)typeof(global::sanguoprotocol.GMServerUpdateResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMServerUpdateResult), ((global::sanguoprotocol.GMServerUpdateResult)obj).GetType());
}
private static global::sanguoprotocol.GMServerUpdateResult Read(global::sanguoprotocol.GMServerUpdateResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMServerUpdateResult()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMServerUpdateResult()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GameConnectGMRequest obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GameConnectGMRequest)obj).GetType() != (object)typeof(global::sanguoprotocol.GameConnectGMRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GameConnectGMRequest), ((global::sanguoprotocol.GameConnectGMRequest)obj).GetType());
}
private static global::sanguoprotocol.GameConnectGMRequest Read(global::sanguoprotocol.GameConnectGMRequest obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GameConnectGMRequest()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GameConnectGMRequest()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMMailFileCreate obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GMMailFileCreate)obj).GetType() != (object)typeof(global::sanguoprotocol.GMMailFileCreate)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMMailFileCreate), ((global::sanguoprotocol.GMMailFileCreate)obj).GetType());
}
private static global::sanguoprotocol.GMMailFileCreate Read(global::sanguoprotocol.GMMailFileCreate obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMMailFileCreate()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMMailFileCreate()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMMailFileData obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GMMailFileData)obj).GetType() != (object)typeof(global::sanguoprotocol.GMMailFileData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMMailFileData), ((global::sanguoprotocol.GMMailFileData)obj).GetType());
}
private static global::sanguoprotocol.GMMailFileData Read(global::sanguoprotocol.GMMailFileData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMMailFileData()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMMailFileData()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMMailFileEnd obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GMMailFileEnd)obj).GetType() != (object)typeof(global::sanguoprotocol.GMMailFileEnd)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMMailFileEnd), ((global::sanguoprotocol.GMMailFileEnd)obj).GetType());
}
private static global::sanguoprotocol.GMMailFileEnd Read(global::sanguoprotocol.GMMailFileEnd obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMMailFileEnd()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMMailFileEnd()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMDealResult obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GMDealResult)obj).GetType() != (object)typeof(global::sanguoprotocol.GMDealResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMDealResult), ((global::sanguoprotocol.GMDealResult)obj).GetType());
}
private static global::sanguoprotocol.GMDealResult Read(global::sanguoprotocol.GMDealResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMDealResult()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMDealResult()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMPlayerCardQuery obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GMPlayerCardQuery)obj).GetType() != (object)typeof(global::sanguoprotocol.GMPlayerCardQuery)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMPlayerCardQuery), ((global::sanguoprotocol.GMPlayerCardQuery)obj).GetType());
}
private static global::sanguoprotocol.GMPlayerCardQuery Read(global::sanguoprotocol.GMPlayerCardQuery obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMPlayerCardQuery()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMPlayerCardQuery()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMPlayerCardQueryResult obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GMPlayerCardQueryResult)obj).GetType() != (object)typeof(global::sanguoprotocol.GMPlayerCardQueryResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMPlayerCardQueryResult), ((global::sanguoprotocol.GMPlayerCardQueryResult)obj).GetType());
}
private static global::sanguoprotocol.GMPlayerCardQueryResult Read(global::sanguoprotocol.GMPlayerCardQueryResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMPlayerCardQueryResult()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMPlayerCardQueryResult()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMPlayerDiamondQuery obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GMPlayerDiamondQuery)obj).GetType() != (object)typeof(global::sanguoprotocol.GMPlayerDiamondQuery)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMPlayerDiamondQuery), ((global::sanguoprotocol.GMPlayerDiamondQuery)obj).GetType());
}
private static global::sanguoprotocol.GMPlayerDiamondQuery Read(global::sanguoprotocol.GMPlayerDiamondQuery obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMPlayerDiamondQuery()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMPlayerDiamondQuery()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GMPlayerDiamondQueryResult obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GMPlayerDiamondQueryResult)obj).GetType() != (object)typeof(global::sanguoprotocol.GMPlayerDiamondQueryResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GMPlayerDiamondQueryResult), ((global::sanguoprotocol.GMPlayerDiamondQueryResult)obj).GetType());
}
private static global::sanguoprotocol.GMPlayerDiamondQueryResult Read(global::sanguoprotocol.GMPlayerDiamondQueryResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMPlayerDiamondQueryResult()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GMPlayerDiamondQueryResult()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCYellowBattleActivityInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCYellowBattleActivityInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.SCYellowBattleActivityInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCYellowBattleActivityInfo), ((global::sanguoprotocol.SCYellowBattleActivityInfo)obj).GetType());
}
private static global::sanguoprotocol.SCYellowBattleActivityInfo Read(global::sanguoprotocol.SCYellowBattleActivityInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCYellowBattleActivityInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCYellowBattleActivityInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCYellowBattlePlayerInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCYellowBattlePlayerInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.SCYellowBattlePlayerInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCYellowBattlePlayerInfo), ((global::sanguoprotocol.SCYellowBattlePlayerInfo)obj).GetType());
}
private static global::sanguoprotocol.SCYellowBattlePlayerInfo Read(global::sanguoprotocol.SCYellowBattlePlayerInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCYellowBattlePlayerInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCYellowBattlePlayerInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCYellowBattleOneNotice obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCYellowBattleOneNotice)obj).GetType() != (object)typeof(global::sanguoprotocol.SCYellowBattleOneNotice)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCYellowBattleOneNotice), ((global::sanguoprotocol.SCYellowBattleOneNotice)obj).GetType());
}
private static global::sanguoprotocol.SCYellowBattleOneNotice Read(global::sanguoprotocol.SCYellowBattleOneNotice obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCYellowBattleOneNotice()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCYellowBattleOneNotice()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCYellowBattleNotices obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCYellowBattleNotices)obj).GetType() != (object)typeof(global::sanguoprotocol.SCYellowBattleNotices)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCYellowBattleNotices), ((global::sanguoprotocol.SCYellowBattleNotices)obj).GetType());
}
private static global::sanguoprotocol.SCYellowBattleNotices Read(global::sanguoprotocol.SCYellowBattleNotices obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCYellowBattleNotices()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCYellowBattleNotices()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.ChatMsg obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.ChatMsg)obj).GetType() != (object)typeof(global::sanguoprotocol.ChatMsg)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.ChatMsg), ((global::sanguoprotocol.ChatMsg)obj).GetType());
int value1 = (int)((global::sanguoprotocol.ChatMsg)obj).iChatType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.ChatMsg)obj).iSrcID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
int value3 = (int)((global::sanguoprotocol.ChatMsg)obj).iTargetID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
string value4 = ((global::sanguoprotocol.ChatMsg)obj).strSrcName;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value4, writer);
}
string value5 = ((global::sanguoprotocol.ChatMsg)obj).strTargetName;
if(value5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value5, writer);
}
string value6 = ((global::sanguoprotocol.ChatMsg)obj).strContent;
if(value6 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value6, writer);
}
int value7 = (int)((global::sanguoprotocol.ChatMsg)obj).iHeadCardID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value7, writer);
int value8 = (int)((global::sanguoprotocol.ChatMsg)obj).iZhanliLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value8, writer);
int value9 = (int)((global::sanguoprotocol.ChatMsg)obj).iRankType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value9, writer);
int value10 = (int)((global::sanguoprotocol.ChatMsg)obj).iRankNum;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value10, writer);
}
private static global::sanguoprotocol.ChatMsg Read(global::sanguoprotocol.ChatMsg obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChatMsg()), reader);  }
((global::sanguoprotocol.ChatMsg)obj).iChatType = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChatMsg()), reader);  }
((global::sanguoprotocol.ChatMsg)obj).iSrcID = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChatMsg()), reader);  }
((global::sanguoprotocol.ChatMsg)obj).iTargetID = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChatMsg()), reader);  }
string text4 = reader.ReadString();
if(text4 != null) {
((global::sanguoprotocol.ChatMsg)obj).strSrcName = (string)text4;
}
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChatMsg()), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
((global::sanguoprotocol.ChatMsg)obj).strTargetName = (string)text5;
}
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChatMsg()), reader);  }
string text6 = reader.ReadString();
if(text6 != null) {
((global::sanguoprotocol.ChatMsg)obj).strContent = (string)text6;
}
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChatMsg()), reader);  }
((global::sanguoprotocol.ChatMsg)obj).iHeadCardID = (int)reader.ReadInt32();
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChatMsg()), reader);  }
((global::sanguoprotocol.ChatMsg)obj).iZhanliLevel = (int)reader.ReadInt32();
continue;
}
if(num == 9) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChatMsg()), reader);  }
((global::sanguoprotocol.ChatMsg)obj).iRankType = (int)reader.ReadInt32();
continue;
}
if(num == 10) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChatMsg()), reader);  }
((global::sanguoprotocol.ChatMsg)obj).iRankNum = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChatMsg()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.ChatMsg()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSCharActive obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSCharActive)obj).GetType() != (object)typeof(global::sanguoprotocol.CSCharActive)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSCharActive), ((global::sanguoprotocol.CSCharActive)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.CSCharActive)obj).iPlayerId;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
string value2 = ((global::sanguoprotocol.CSCharActive)obj).strSdkUid;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value2, writer);
}
string value3 = ((global::sanguoprotocol.CSCharActive)obj).strSdkIpv4;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value3, writer);
}
string value4 = ((global::sanguoprotocol.CSCharActive)obj).strSdkUname;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value4, writer);
}
string value5 = ((global::sanguoprotocol.CSCharActive)obj).strIsNew;
if(value5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value5, writer);
}
}
private static global::sanguoprotocol.CSCharActive Read(global::sanguoprotocol.CSCharActive obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCharActive()), reader);  }
((global::sanguoprotocol.CSCharActive)obj).iPlayerId = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCharActive()), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
((global::sanguoprotocol.CSCharActive)obj).strSdkUid = (string)text2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCharActive()), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
((global::sanguoprotocol.CSCharActive)obj).strSdkIpv4 = (string)text3;
}
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCharActive()), reader);  }
string text4 = reader.ReadString();
if(text4 != null) {
((global::sanguoprotocol.CSCharActive)obj).strSdkUname = (string)text4;
}
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCharActive()), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
((global::sanguoprotocol.CSCharActive)obj).strIsNew = (string)text5;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCharActive()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSCharActive()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCPositionAsset obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCPositionAsset)obj).GetType() != (object)typeof(global::sanguoprotocol.SCPositionAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCPositionAsset), ((global::sanguoprotocol.SCPositionAsset)obj).GetType());
}
private static global::sanguoprotocol.SCPositionAsset Read(global::sanguoprotocol.SCPositionAsset obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCPositionAsset()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCPositionAsset()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCRechargeBackAsset obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCRechargeBackAsset)obj).GetType() != (object)typeof(global::sanguoprotocol.SCRechargeBackAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCRechargeBackAsset), ((global::sanguoprotocol.SCRechargeBackAsset)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCRechargeBackAsset)obj).iFirstActivityID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
bool value2 = (bool)((global::sanguoprotocol.SCRechargeBackAsset)obj).bRecharged;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean((bool)value2, writer);
int value3 = (int)((global::sanguoprotocol.SCRechargeBackAsset)obj).iAcitivityID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
byte[] value4 = ((global::sanguoprotocol.SCRechargeBackAsset)obj).bitFlag;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteBytes((byte[])value4, writer);
}
}
private static global::sanguoprotocol.SCRechargeBackAsset Read(global::sanguoprotocol.SCRechargeBackAsset obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRechargeBackAsset()), reader);  }
((global::sanguoprotocol.SCRechargeBackAsset)obj).iFirstActivityID = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRechargeBackAsset()), reader);  }
((global::sanguoprotocol.SCRechargeBackAsset)obj).bRecharged = (bool)reader.ReadBoolean();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRechargeBackAsset()), reader);  }
((global::sanguoprotocol.SCRechargeBackAsset)obj).iAcitivityID = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRechargeBackAsset()), reader);  }
((global::sanguoprotocol.SCRechargeBackAsset)obj).bitFlag = global::ProtoBuf.ProtoReader.AppendBytes(null, reader);
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRechargeBackAsset()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCRechargeBackAsset()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCLunaCardData obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCLunaCardData)obj).GetType() != (object)typeof(global::sanguoprotocol.SCLunaCardData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCLunaCardData), ((global::sanguoprotocol.SCLunaCardData)obj).GetType());
int value1 = (int)((global::sanguoprotocol.SCLunaCardData)obj).iActivityID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
bool value2 = (bool)((global::sanguoprotocol.SCLunaCardData)obj).bPaid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean((bool)value2, writer);
int value3 = (int)((global::sanguoprotocol.SCLunaCardData)obj).iBuyEndTime;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value3, writer);
int value4 = (int)((global::sanguoprotocol.SCLunaCardData)obj).iCDEndTime;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value4, writer);
}
private static global::sanguoprotocol.SCLunaCardData Read(global::sanguoprotocol.SCLunaCardData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCLunaCardData()), reader);  }
((global::sanguoprotocol.SCLunaCardData)obj).iActivityID = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCLunaCardData()), reader);  }
((global::sanguoprotocol.SCLunaCardData)obj).bPaid = (bool)reader.ReadBoolean();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCLunaCardData()), reader);  }
((global::sanguoprotocol.SCLunaCardData)obj).iBuyEndTime = (int)reader.ReadInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCLunaCardData()), reader);  }
((global::sanguoprotocol.SCLunaCardData)obj).iCDEndTime = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCLunaCardData()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCLunaCardData()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCLunaCardAsset obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCLunaCardAsset)obj).GetType() != (object)typeof(global::sanguoprotocol.SCLunaCardAsset)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCLunaCardAsset), ((global::sanguoprotocol.SCLunaCardAsset)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.SCLunaCardData> list1 = ((global::sanguoprotocol.SCLunaCardAsset)obj).kLunaCardDatas;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.SCLunaCardData>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.SCLunaCardData item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.SCLunaCardData)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCLunaCardAsset()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.SCLunaCardData> old1 = ((global::sanguoprotocol.SCLunaCardAsset)obj).kLunaCardDatas;
System.Collections.Generic.List<global::sanguoprotocol.SCLunaCardData> list1 = (System.Collections.Generic.List<global::sanguoprotocol.SCLunaCardData>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.SCLunaCardData>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.SCLunaCardData item1 = (global::sanguoprotocol.SCLunaCardData)Read((global::sanguoprotocol.SCLunaCardData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.SCLunaCardData)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.SCLunaCardData> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCLunaCardAsset)obj).kLunaCardDatas = (System.Collections.Generic.List<global::sanguoprotocol.SCLunaCardData>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCLunaCardAsset()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCLunaCardAsset()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.RepeatBattleResult obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.RepeatBattleResult)obj).GetType() != (object)typeof(global::sanguoprotocol.RepeatBattleResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.RepeatBattleResult), ((global::sanguoprotocol.RepeatBattleResult)obj).GetType());
int value1 = (int)((global::sanguoprotocol.RepeatBattleResult)obj).iCardID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.RepeatBattleResult)obj).iWeaponID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
}
private static global::sanguoprotocol.RepeatBattleResult Read(global::sanguoprotocol.RepeatBattleResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RepeatBattleResult()), reader);  }
((global::sanguoprotocol.RepeatBattleResult)obj).iCardID = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RepeatBattleResult()), reader);  }
((global::sanguoprotocol.RepeatBattleResult)obj).iWeaponID = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RepeatBattleResult()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RepeatBattleResult()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.RepeatBattleResultList obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.RepeatBattleResultList)obj).GetType() != (object)typeof(global::sanguoprotocol.RepeatBattleResultList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.RepeatBattleResultList), ((global::sanguoprotocol.RepeatBattleResultList)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.RepeatBattleResult> list1 = ((global::sanguoprotocol.RepeatBattleResultList)obj).kResult;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.RepeatBattleResult>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.RepeatBattleResult item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.RepeatBattleResult)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RepeatBattleResultList()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.RepeatBattleResult> old1 = ((global::sanguoprotocol.RepeatBattleResultList)obj).kResult;
System.Collections.Generic.List<global::sanguoprotocol.RepeatBattleResult> list1 = (System.Collections.Generic.List<global::sanguoprotocol.RepeatBattleResult>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.RepeatBattleResult>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.RepeatBattleResult item1 = (global::sanguoprotocol.RepeatBattleResult)Read((global::sanguoprotocol.RepeatBattleResult)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.RepeatBattleResult)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.RepeatBattleResult> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.RepeatBattleResultList)obj).kResult = (System.Collections.Generic.List<global::sanguoprotocol.RepeatBattleResult>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RepeatBattleResultList()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RepeatBattleResultList()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildApplicantInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildApplicantInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildApplicantInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildApplicantInfo), ((global::sanguoprotocol.GuildApplicantInfo)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.GuildApplicantInfo)obj).uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
string value2 = ((global::sanguoprotocol.GuildApplicantInfo)obj).name;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value2, writer);
}
uint value3 = (uint)((global::sanguoprotocol.GuildApplicantInfo)obj).level;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
uint value4 = (uint)((global::sanguoprotocol.GuildApplicantInfo)obj).total_contribution;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value4, writer);
uint value5 = (uint)((global::sanguoprotocol.GuildApplicantInfo)obj).friend_warrior;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value5, writer);
}
private static global::sanguoprotocol.GuildApplicantInfo Read(global::sanguoprotocol.GuildApplicantInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildApplicantInfo()), reader);  }
((global::sanguoprotocol.GuildApplicantInfo)obj).uid = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildApplicantInfo()), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
((global::sanguoprotocol.GuildApplicantInfo)obj).name = (string)text2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildApplicantInfo()), reader);  }
((global::sanguoprotocol.GuildApplicantInfo)obj).level = (uint)reader.ReadUInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildApplicantInfo()), reader);  }
((global::sanguoprotocol.GuildApplicantInfo)obj).total_contribution = (uint)reader.ReadUInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildApplicantInfo()), reader);  }
((global::sanguoprotocol.GuildApplicantInfo)obj).friend_warrior = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildApplicantInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildApplicantInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildDetailInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildDetailInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildDetailInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildDetailInfo), ((global::sanguoprotocol.GuildDetailInfo)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.GuildDetailInfo)obj).id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
string value2 = ((global::sanguoprotocol.GuildDetailInfo)obj).name;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value2, writer);
}
uint value3 = (uint)((global::sanguoprotocol.GuildDetailInfo)obj).level;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
string value4 = ((global::sanguoprotocol.GuildDetailInfo)obj).master_name;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value4, writer);
}
uint value5 = (uint)((global::sanguoprotocol.GuildDetailInfo)obj).mem_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value5, writer);
uint value6 = (uint)((global::sanguoprotocol.GuildDetailInfo)obj).ranking;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value6, writer);
string value7 = ((global::sanguoprotocol.GuildDetailInfo)obj).desc;
if(value7 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value7, writer);
}
uint value8 = (uint)((global::sanguoprotocol.GuildDetailInfo)obj).total_fighting;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value8, writer);
uint value9 = (uint)((global::sanguoprotocol.GuildDetailInfo)obj).exp;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value9, writer);
uint value10 = (uint)((global::sanguoprotocol.GuildDetailInfo)obj).money;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value10, writer);
string value11 = ((global::sanguoprotocol.GuildDetailInfo)obj).notice;
if(value11 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value11, writer);
}
}
private static global::sanguoprotocol.GuildDetailInfo Read(global::sanguoprotocol.GuildDetailInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildDetailInfo()), reader);  }
((global::sanguoprotocol.GuildDetailInfo)obj).id = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildDetailInfo()), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
((global::sanguoprotocol.GuildDetailInfo)obj).name = (string)text2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildDetailInfo()), reader);  }
((global::sanguoprotocol.GuildDetailInfo)obj).level = (uint)reader.ReadUInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildDetailInfo()), reader);  }
string text4 = reader.ReadString();
if(text4 != null) {
((global::sanguoprotocol.GuildDetailInfo)obj).master_name = (string)text4;
}
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildDetailInfo()), reader);  }
((global::sanguoprotocol.GuildDetailInfo)obj).mem_count = (uint)reader.ReadUInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildDetailInfo()), reader);  }
((global::sanguoprotocol.GuildDetailInfo)obj).ranking = (uint)reader.ReadUInt32();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildDetailInfo()), reader);  }
string text7 = reader.ReadString();
if(text7 != null) {
((global::sanguoprotocol.GuildDetailInfo)obj).desc = (string)text7;
}
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildDetailInfo()), reader);  }
((global::sanguoprotocol.GuildDetailInfo)obj).total_fighting = (uint)reader.ReadUInt32();
continue;
}
if(num == 9) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildDetailInfo()), reader);  }
((global::sanguoprotocol.GuildDetailInfo)obj).exp = (uint)reader.ReadUInt32();
continue;
}
if(num == 10) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildDetailInfo()), reader);  }
((global::sanguoprotocol.GuildDetailInfo)obj).money = (uint)reader.ReadUInt32();
continue;
}
if(num == 11) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildDetailInfo()), reader);  }
string text11 = reader.ReadString();
if(text11 != null) {
((global::sanguoprotocol.GuildDetailInfo)obj).notice = (string)text11;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildDetailInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildDetailInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildMemberInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildMemberInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildMemberInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildMemberInfo), ((global::sanguoprotocol.GuildMemberInfo)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.GuildMemberInfo)obj).uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
string value2 = ((global::sanguoprotocol.GuildMemberInfo)obj).name;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value2, writer);
}
uint value3 = (uint)((global::sanguoprotocol.GuildMemberInfo)obj).title;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
uint value4 = (uint)((global::sanguoprotocol.GuildMemberInfo)obj).fighting;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value4, writer);
uint value5 = (uint)((global::sanguoprotocol.GuildMemberInfo)obj).total_contribution;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value5, writer);
uint value6 = (uint)((global::sanguoprotocol.GuildMemberInfo)obj).cur_contribution;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value6, writer);
uint value7 = (uint)((global::sanguoprotocol.GuildMemberInfo)obj).last_online_time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value7, writer);
uint value8 = (uint)((global::sanguoprotocol.GuildMemberInfo)obj).last_donate_time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value8, writer);
}
private static global::sanguoprotocol.GuildMemberInfo Read(global::sanguoprotocol.GuildMemberInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildMemberInfo()), reader);  }
((global::sanguoprotocol.GuildMemberInfo)obj).uid = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildMemberInfo()), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
((global::sanguoprotocol.GuildMemberInfo)obj).name = (string)text2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildMemberInfo()), reader);  }
((global::sanguoprotocol.GuildMemberInfo)obj).title = (uint)reader.ReadUInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildMemberInfo()), reader);  }
((global::sanguoprotocol.GuildMemberInfo)obj).fighting = (uint)reader.ReadUInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildMemberInfo()), reader);  }
((global::sanguoprotocol.GuildMemberInfo)obj).total_contribution = (uint)reader.ReadUInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildMemberInfo()), reader);  }
((global::sanguoprotocol.GuildMemberInfo)obj).cur_contribution = (uint)reader.ReadUInt32();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildMemberInfo()), reader);  }
((global::sanguoprotocol.GuildMemberInfo)obj).last_online_time = (uint)reader.ReadUInt32();
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildMemberInfo()), reader);  }
((global::sanguoprotocol.GuildMemberInfo)obj).last_donate_time = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildMemberInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildMemberInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildNewsInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildNewsInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildNewsInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildNewsInfo), ((global::sanguoprotocol.GuildNewsInfo)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.GuildNewsInfo)obj).op_type;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.GuildNewsInfo)obj).op_time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
string value3 = ((global::sanguoprotocol.GuildNewsInfo)obj).op_name;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value3, writer);
}
uint value4 = (uint)((global::sanguoprotocol.GuildNewsInfo)obj).char_uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value4, writer);
string value5 = ((global::sanguoprotocol.GuildNewsInfo)obj).char_name;
if(value5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value5, writer);
}
uint value6 = (uint)((global::sanguoprotocol.GuildNewsInfo)obj).news_data;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value6, writer);
uint value7 = (uint)((global::sanguoprotocol.GuildNewsInfo)obj).news_data1;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value7, writer);
}
private static global::sanguoprotocol.GuildNewsInfo Read(global::sanguoprotocol.GuildNewsInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildNewsInfo()), reader);  }
((global::sanguoprotocol.GuildNewsInfo)obj).op_type = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildNewsInfo()), reader);  }
((global::sanguoprotocol.GuildNewsInfo)obj).op_time = (uint)reader.ReadUInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildNewsInfo()), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
((global::sanguoprotocol.GuildNewsInfo)obj).op_name = (string)text3;
}
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildNewsInfo()), reader);  }
((global::sanguoprotocol.GuildNewsInfo)obj).char_uid = (uint)reader.ReadUInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildNewsInfo()), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
((global::sanguoprotocol.GuildNewsInfo)obj).char_name = (string)text5;
}
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildNewsInfo()), reader);  }
((global::sanguoprotocol.GuildNewsInfo)obj).news_data = (uint)reader.ReadUInt32();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildNewsInfo()), reader);  }
((global::sanguoprotocol.GuildNewsInfo)obj).news_data1 = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildNewsInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildNewsInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildList obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGuildList)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGuildList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildList), ((global::sanguoprotocol.SCGuildList)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildDetailInfo> list1 = ((global::sanguoprotocol.SCGuildList)obj).guild_infos;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildDetailInfo>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildDetailInfo item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildDetailInfo)item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
System.Collections.Generic.List<uint> list2 = ((global::sanguoprotocol.SCGuildList)obj).applied_guilds;
if(list2 != null)
{
System.Collections.Generic.List<uint>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
uint value2 = (uint)enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildList()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildDetailInfo> old1 = ((global::sanguoprotocol.SCGuildList)obj).guild_infos;
System.Collections.Generic.List<global::sanguoprotocol.GuildDetailInfo> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildDetailInfo>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildDetailInfo>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildDetailInfo item1 = (global::sanguoprotocol.GuildDetailInfo)Read((global::sanguoprotocol.GuildDetailInfo)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.GuildDetailInfo)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildDetailInfo> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCGuildList)obj).guild_infos = (System.Collections.Generic.List<global::sanguoprotocol.GuildDetailInfo>)newList1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildList()), reader);  }
System.Collections.Generic.List<uint> old2 = ((global::sanguoprotocol.SCGuildList)obj).applied_guilds;
System.Collections.Generic.List<uint> list2 = (System.Collections.Generic.List<uint>)(object)old2 ?? new System.Collections.Generic.List<uint>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber2 = reader.FieldNumber;
do
{
list2.Add((uint)reader.ReadUInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber2));
}
else
{
global::ProtoBuf.SubItemToken packedToken2 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list2.Add((uint)reader.ReadUInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken2, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<uint> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.SCGuildList)obj).applied_guilds = (System.Collections.Generic.List<uint>)newList2;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildList()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildList()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqCreateGuild obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqCreateGuild)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqCreateGuild)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqCreateGuild), ((global::sanguoprotocol.CSReqCreateGuild)obj).GetType());
string value1 = ((global::sanguoprotocol.CSReqCreateGuild)obj).guild_name;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value1, writer);
}
uint value2 = (uint)((global::sanguoprotocol.CSReqCreateGuild)obj).pay_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
}
private static global::sanguoprotocol.CSReqCreateGuild Read(global::sanguoprotocol.CSReqCreateGuild obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqCreateGuild()), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
((global::sanguoprotocol.CSReqCreateGuild)obj).guild_name = (string)text1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqCreateGuild()), reader);  }
((global::sanguoprotocol.CSReqCreateGuild)obj).pay_id = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqCreateGuild()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqCreateGuild()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCCreateGuild obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCCreateGuild)obj).GetType() != (object)typeof(global::sanguoprotocol.SCCreateGuild)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCCreateGuild), ((global::sanguoprotocol.SCCreateGuild)obj).GetType());
global::sanguoprotocol.GuildDetailInfo item1 = ((global::sanguoprotocol.SCCreateGuild)obj).guild_info;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildDetailInfo)item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
private static global::sanguoprotocol.SCCreateGuild Read(global::sanguoprotocol.SCCreateGuild obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCCreateGuild()), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildDetailInfo item1 = (global::sanguoprotocol.GuildDetailInfo)Read((global::sanguoprotocol.GuildDetailInfo)((global::sanguoprotocol.SCCreateGuild)obj).guild_info, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
if(item1 != null) {
((global::sanguoprotocol.SCCreateGuild)obj).guild_info = (global::sanguoprotocol.GuildDetailInfo)item1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCCreateGuild()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCCreateGuild()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqApplyGuild obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqApplyGuild)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqApplyGuild)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqApplyGuild), ((global::sanguoprotocol.CSReqApplyGuild)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.CSReqApplyGuild)obj).guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.CSReqApplyGuild)obj).op_type;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
}
private static global::sanguoprotocol.CSReqApplyGuild Read(global::sanguoprotocol.CSReqApplyGuild obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqApplyGuild()), reader);  }
((global::sanguoprotocol.CSReqApplyGuild)obj).guild_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqApplyGuild()), reader);  }
((global::sanguoprotocol.CSReqApplyGuild)obj).op_type = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqApplyGuild()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqApplyGuild()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCApplyGuild obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCApplyGuild)obj).GetType() != (object)typeof(global::sanguoprotocol.SCApplyGuild)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCApplyGuild), ((global::sanguoprotocol.SCApplyGuild)obj).GetType());
}
private static global::sanguoprotocol.SCApplyGuild Read(global::sanguoprotocol.SCApplyGuild obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCApplyGuild()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCApplyGuild()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildBaseInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGuildBaseInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGuildBaseInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildBaseInfo), ((global::sanguoprotocol.SCGuildBaseInfo)obj).GetType());
global::sanguoprotocol.GuildDetailInfo item1 = ((global::sanguoprotocol.SCGuildBaseInfo)obj).guild_info;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildDetailInfo)item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
private static global::sanguoprotocol.SCGuildBaseInfo Read(global::sanguoprotocol.SCGuildBaseInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildBaseInfo()), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildDetailInfo item1 = (global::sanguoprotocol.GuildDetailInfo)Read((global::sanguoprotocol.GuildDetailInfo)((global::sanguoprotocol.SCGuildBaseInfo)obj).guild_info, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
if(item1 != null) {
((global::sanguoprotocol.SCGuildBaseInfo)obj).guild_info = (global::sanguoprotocol.GuildDetailInfo)item1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildBaseInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildBaseInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCReqGuildMemberList obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCReqGuildMemberList)obj).GetType() != (object)typeof(global::sanguoprotocol.SCReqGuildMemberList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCReqGuildMemberList), ((global::sanguoprotocol.SCReqGuildMemberList)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildMemberInfo> list1 = ((global::sanguoprotocol.SCReqGuildMemberList)obj).members;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildMemberInfo>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildMemberInfo item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildMemberInfo)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCReqGuildMemberList()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildMemberInfo> old1 = ((global::sanguoprotocol.SCReqGuildMemberList)obj).members;
System.Collections.Generic.List<global::sanguoprotocol.GuildMemberInfo> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildMemberInfo>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildMemberInfo>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildMemberInfo item1 = (global::sanguoprotocol.GuildMemberInfo)Read((global::sanguoprotocol.GuildMemberInfo)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.GuildMemberInfo)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildMemberInfo> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCReqGuildMemberList)obj).members = (System.Collections.Generic.List<global::sanguoprotocol.GuildMemberInfo>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCReqGuildMemberList()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCReqGuildMemberList()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqDonateToGuild obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqDonateToGuild)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqDonateToGuild)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqDonateToGuild), ((global::sanguoprotocol.CSReqDonateToGuild)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.CSReqDonateToGuild)obj).donate_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
}
private static global::sanguoprotocol.CSReqDonateToGuild Read(global::sanguoprotocol.CSReqDonateToGuild obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqDonateToGuild()), reader);  }
((global::sanguoprotocol.CSReqDonateToGuild)obj).donate_id = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqDonateToGuild()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqDonateToGuild()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDonateToGuild obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCDonateToGuild)obj).GetType() != (object)typeof(global::sanguoprotocol.SCDonateToGuild)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDonateToGuild), ((global::sanguoprotocol.SCDonateToGuild)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.SCDonateToGuild)obj).guild_level;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.SCDonateToGuild)obj).guild_exp;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
}
private static global::sanguoprotocol.SCDonateToGuild Read(global::sanguoprotocol.SCDonateToGuild obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDonateToGuild()), reader);  }
((global::sanguoprotocol.SCDonateToGuild)obj).guild_level = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDonateToGuild()), reader);  }
((global::sanguoprotocol.SCDonateToGuild)obj).guild_exp = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDonateToGuild()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDonateToGuild()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCQuitGuild obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCQuitGuild)obj).GetType() != (object)typeof(global::sanguoprotocol.SCQuitGuild)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCQuitGuild), ((global::sanguoprotocol.SCQuitGuild)obj).GetType());
}
private static global::sanguoprotocol.SCQuitGuild Read(global::sanguoprotocol.SCQuitGuild obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCQuitGuild()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCQuitGuild()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqModifyGuildDesc obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqModifyGuildDesc)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqModifyGuildDesc)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqModifyGuildDesc), ((global::sanguoprotocol.CSReqModifyGuildDesc)obj).GetType());
string value1 = ((global::sanguoprotocol.CSReqModifyGuildDesc)obj).new_desc;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value1, writer);
}
}
private static global::sanguoprotocol.CSReqModifyGuildDesc Read(global::sanguoprotocol.CSReqModifyGuildDesc obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqModifyGuildDesc()), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
((global::sanguoprotocol.CSReqModifyGuildDesc)obj).new_desc = (string)text1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqModifyGuildDesc()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqModifyGuildDesc()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCModifyGuildDesc obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCModifyGuildDesc)obj).GetType() != (object)typeof(global::sanguoprotocol.SCModifyGuildDesc)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCModifyGuildDesc), ((global::sanguoprotocol.SCModifyGuildDesc)obj).GetType());
}
private static global::sanguoprotocol.SCModifyGuildDesc Read(global::sanguoprotocol.SCModifyGuildDesc obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCModifyGuildDesc()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCModifyGuildDesc()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCDismissGuild obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCDismissGuild)obj).GetType() != (object)typeof(global::sanguoprotocol.SCDismissGuild)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCDismissGuild), ((global::sanguoprotocol.SCDismissGuild)obj).GetType());
}
private static global::sanguoprotocol.SCDismissGuild Read(global::sanguoprotocol.SCDismissGuild obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDismissGuild()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCDismissGuild()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqPassGuildApplicant obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqPassGuildApplicant)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqPassGuildApplicant)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqPassGuildApplicant), ((global::sanguoprotocol.CSReqPassGuildApplicant)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.CSReqPassGuildApplicant)obj).applicant_uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
}
private static global::sanguoprotocol.CSReqPassGuildApplicant Read(global::sanguoprotocol.CSReqPassGuildApplicant obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqPassGuildApplicant()), reader);  }
((global::sanguoprotocol.CSReqPassGuildApplicant)obj).applicant_uid = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqPassGuildApplicant()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqPassGuildApplicant()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGetGuildTech obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGetGuildTech)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGetGuildTech)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGetGuildTech), ((global::sanguoprotocol.SCGetGuildTech)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.SCGetGuildTech)obj).guild_tech_level;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
}
private static global::sanguoprotocol.SCGetGuildTech Read(global::sanguoprotocol.SCGetGuildTech obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGetGuildTech()), reader);  }
((global::sanguoprotocol.SCGetGuildTech)obj).guild_tech_level = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGetGuildTech()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGetGuildTech()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqVisitGuildMember obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqVisitGuildMember)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqVisitGuildMember)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqVisitGuildMember), ((global::sanguoprotocol.CSReqVisitGuildMember)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.CSReqVisitGuildMember)obj).visiting_uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
}
private static global::sanguoprotocol.CSReqVisitGuildMember Read(global::sanguoprotocol.CSReqVisitGuildMember obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqVisitGuildMember()), reader);  }
((global::sanguoprotocol.CSReqVisitGuildMember)obj).visiting_uid = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqVisitGuildMember()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqVisitGuildMember()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCVisitGuildMember obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCVisitGuildMember)obj).GetType() != (object)typeof(global::sanguoprotocol.SCVisitGuildMember)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCVisitGuildMember), ((global::sanguoprotocol.SCVisitGuildMember)obj).GetType());
string value1 = ((global::sanguoprotocol.SCVisitGuildMember)obj).visited_name;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value1, writer);
}
uint value2 = (uint)((global::sanguoprotocol.SCVisitGuildMember)obj).obtained_junling;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
}
private static global::sanguoprotocol.SCVisitGuildMember Read(global::sanguoprotocol.SCVisitGuildMember obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCVisitGuildMember()), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
((global::sanguoprotocol.SCVisitGuildMember)obj).visited_name = (string)text1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCVisitGuildMember()), reader);  }
((global::sanguoprotocol.SCVisitGuildMember)obj).obtained_junling = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCVisitGuildMember()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCVisitGuildMember()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqKickoffGuildMember obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqKickoffGuildMember)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqKickoffGuildMember)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqKickoffGuildMember), ((global::sanguoprotocol.CSReqKickoffGuildMember)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.CSReqKickoffGuildMember)obj).member_uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
}
private static global::sanguoprotocol.CSReqKickoffGuildMember Read(global::sanguoprotocol.CSReqKickoffGuildMember obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqKickoffGuildMember()), reader);  }
((global::sanguoprotocol.CSReqKickoffGuildMember)obj).member_uid = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqKickoffGuildMember()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqKickoffGuildMember()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqViceMasterTitleChange obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqViceMasterTitleChange)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqViceMasterTitleChange)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqViceMasterTitleChange), ((global::sanguoprotocol.CSReqViceMasterTitleChange)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.CSReqViceMasterTitleChange)obj).op_type;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.CSReqViceMasterTitleChange)obj).op_uid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
}
private static global::sanguoprotocol.CSReqViceMasterTitleChange Read(global::sanguoprotocol.CSReqViceMasterTitleChange obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqViceMasterTitleChange()), reader);  }
((global::sanguoprotocol.CSReqViceMasterTitleChange)obj).op_type = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqViceMasterTitleChange()), reader);  }
((global::sanguoprotocol.CSReqViceMasterTitleChange)obj).op_uid = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqViceMasterTitleChange()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqViceMasterTitleChange()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCViceMasterTitleChange obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCViceMasterTitleChange)obj).GetType() != (object)typeof(global::sanguoprotocol.SCViceMasterTitleChange)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCViceMasterTitleChange), ((global::sanguoprotocol.SCViceMasterTitleChange)obj).GetType());
}
private static global::sanguoprotocol.SCViceMasterTitleChange Read(global::sanguoprotocol.SCViceMasterTitleChange obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViceMasterTitleChange()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViceMasterTitleChange()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildActivityInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGuildActivityInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGuildActivityInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildActivityInfo), ((global::sanguoprotocol.SCGuildActivityInfo)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.SCGuildActivityInfo)obj).jubaopen_member_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.SCGuildActivityInfo)obj).huangjin_member_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
uint value3 = (uint)((global::sanguoprotocol.SCGuildActivityInfo)obj).extra_rewards;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
System.Collections.Generic.List<string> list4 = ((global::sanguoprotocol.SCGuildActivityInfo)obj).jubaopen_news;
if(list4 != null)
{
System.Collections.Generic.List<string>.Enumerator enumerator4 = list4.GetEnumerator();
try
{
while(enumerator4.MoveNext())
{
string value4 = (string)enumerator4.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value4, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildActivityInfo()), reader);  }
((global::sanguoprotocol.SCGuildActivityInfo)obj).jubaopen_member_count = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildActivityInfo()), reader);  }
((global::sanguoprotocol.SCGuildActivityInfo)obj).huangjin_member_count = (uint)reader.ReadUInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildActivityInfo()), reader);  }
((global::sanguoprotocol.SCGuildActivityInfo)obj).extra_rewards = (uint)reader.ReadUInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildActivityInfo()), reader);  }
System.Collections.Generic.List<string> old4 = ((global::sanguoprotocol.SCGuildActivityInfo)obj).jubaopen_news;
System.Collections.Generic.List<string> list4 = (System.Collections.Generic.List<string>)(object)old4 ?? new System.Collections.Generic.List<string>();
int fieldNumber4 = reader.FieldNumber;
do
{
list4.Add((string)reader.ReadString());
}
while(reader.TryReadFieldHeader((int)fieldNumber4));
System.Collections.Generic.List<string> newList4 = ((System.Object)old4 == (System.Object)list4)?null:list4;
if(newList4 != null)
{
((global::sanguoprotocol.SCGuildActivityInfo)obj).jubaopen_news = (System.Collections.Generic.List<string>)newList4;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildActivityInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildActivityInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGainRewardJubaopen obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGainRewardJubaopen)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGainRewardJubaopen)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGainRewardJubaopen), ((global::sanguoprotocol.SCGainRewardJubaopen)obj).GetType());
}
private static global::sanguoprotocol.SCGainRewardJubaopen Read(global::sanguoprotocol.SCGainRewardJubaopen obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGainRewardJubaopen()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGainRewardJubaopen()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCReqGuildApplicants obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCReqGuildApplicants)obj).GetType() != (object)typeof(global::sanguoprotocol.SCReqGuildApplicants)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCReqGuildApplicants), ((global::sanguoprotocol.SCReqGuildApplicants)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildApplicantInfo> list1 = ((global::sanguoprotocol.SCReqGuildApplicants)obj).applicants;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildApplicantInfo>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildApplicantInfo item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildApplicantInfo)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCReqGuildApplicants()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildApplicantInfo> old1 = ((global::sanguoprotocol.SCReqGuildApplicants)obj).applicants;
System.Collections.Generic.List<global::sanguoprotocol.GuildApplicantInfo> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildApplicantInfo>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildApplicantInfo>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildApplicantInfo item1 = (global::sanguoprotocol.GuildApplicantInfo)Read((global::sanguoprotocol.GuildApplicantInfo)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.GuildApplicantInfo)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildApplicantInfo> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCReqGuildApplicants)obj).applicants = (System.Collections.Generic.List<global::sanguoprotocol.GuildApplicantInfo>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCReqGuildApplicants()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCReqGuildApplicants()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCReqGuildNews obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCReqGuildNews)obj).GetType() != (object)typeof(global::sanguoprotocol.SCReqGuildNews)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCReqGuildNews), ((global::sanguoprotocol.SCReqGuildNews)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildNewsInfo> list1 = ((global::sanguoprotocol.SCReqGuildNews)obj).news;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildNewsInfo>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildNewsInfo item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildNewsInfo)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCReqGuildNews()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildNewsInfo> old1 = ((global::sanguoprotocol.SCReqGuildNews)obj).news;
System.Collections.Generic.List<global::sanguoprotocol.GuildNewsInfo> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildNewsInfo>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildNewsInfo>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildNewsInfo item1 = (global::sanguoprotocol.GuildNewsInfo)Read((global::sanguoprotocol.GuildNewsInfo)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.GuildNewsInfo)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildNewsInfo> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCReqGuildNews)obj).news = (System.Collections.Generic.List<global::sanguoprotocol.GuildNewsInfo>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCReqGuildNews()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCReqGuildNews()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildMemberInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGuildMemberInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGuildMemberInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildMemberInfo), ((global::sanguoprotocol.SCGuildMemberInfo)obj).GetType());
global::sanguoprotocol.GuildMemberInfo item1 = ((global::sanguoprotocol.SCGuildMemberInfo)obj).member_self;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildMemberInfo)item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
private static global::sanguoprotocol.SCGuildMemberInfo Read(global::sanguoprotocol.SCGuildMemberInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildMemberInfo()), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildMemberInfo item1 = (global::sanguoprotocol.GuildMemberInfo)Read((global::sanguoprotocol.GuildMemberInfo)((global::sanguoprotocol.SCGuildMemberInfo)obj).member_self, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
if(item1 != null) {
((global::sanguoprotocol.SCGuildMemberInfo)obj).member_self = (global::sanguoprotocol.GuildMemberInfo)item1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildMemberInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildMemberInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqModifyGuildNotice obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqModifyGuildNotice)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqModifyGuildNotice)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqModifyGuildNotice), ((global::sanguoprotocol.CSReqModifyGuildNotice)obj).GetType());
string value1 = ((global::sanguoprotocol.CSReqModifyGuildNotice)obj).new_notice;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value1, writer);
}
}
private static global::sanguoprotocol.CSReqModifyGuildNotice Read(global::sanguoprotocol.CSReqModifyGuildNotice obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqModifyGuildNotice()), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
((global::sanguoprotocol.CSReqModifyGuildNotice)obj).new_notice = (string)text1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqModifyGuildNotice()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqModifyGuildNotice()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCModifyGuildNotice obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCModifyGuildNotice)obj).GetType() != (object)typeof(global::sanguoprotocol.SCModifyGuildNotice)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCModifyGuildNotice), ((global::sanguoprotocol.SCModifyGuildNotice)obj).GetType());
string value1 = ((global::sanguoprotocol.SCModifyGuildNotice)obj).new_notice;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value1, writer);
}
}
private static global::sanguoprotocol.SCModifyGuildNotice Read(global::sanguoprotocol.SCModifyGuildNotice obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCModifyGuildNotice()), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
((global::sanguoprotocol.SCModifyGuildNotice)obj).new_notice = (string)text1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCModifyGuildNotice()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCModifyGuildNotice()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CompetitorData obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CompetitorData)obj).GetType() != (object)typeof(global::sanguoprotocol.CompetitorData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CompetitorData), ((global::sanguoprotocol.CompetitorData)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CompetitorData)obj).type;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CompetitorData)obj).iStreakWinCount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
string value3 = ((global::sanguoprotocol.CompetitorData)obj).strWinName;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value3, writer);
}
string value4 = ((global::sanguoprotocol.CompetitorData)obj).strLoseName;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value4, writer);
}
int value5 = (int)((global::sanguoprotocol.CompetitorData)obj).iPoint;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value5, writer);
}
private static global::sanguoprotocol.CompetitorData Read(global::sanguoprotocol.CompetitorData obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CompetitorData()), reader);  }
((global::sanguoprotocol.CompetitorData)obj).type = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CompetitorData()), reader);  }
((global::sanguoprotocol.CompetitorData)obj).iStreakWinCount = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CompetitorData()), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
((global::sanguoprotocol.CompetitorData)obj).strWinName = (string)text3;
}
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CompetitorData()), reader);  }
string text4 = reader.ReadString();
if(text4 != null) {
((global::sanguoprotocol.CompetitorData)obj).strLoseName = (string)text4;
}
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CompetitorData()), reader);  }
((global::sanguoprotocol.CompetitorData)obj).iPoint = (int)reader.ReadInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CompetitorData()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CompetitorData()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CompetitorInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CompetitorInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.CompetitorInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CompetitorInfo), ((global::sanguoprotocol.CompetitorInfo)obj).GetType());
int value1 = (int)((global::sanguoprotocol.CompetitorInfo)obj).iSeasonID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
int value2 = (int)((global::sanguoprotocol.CompetitorInfo)obj).iPoint;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value2, writer);
bool value3 = (bool)((global::sanguoprotocol.CompetitorInfo)obj).bOpen;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean((bool)value3, writer);
bool value4 = (bool)((global::sanguoprotocol.CompetitorInfo)obj).bResultShow;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean((bool)value4, writer);
bool value5 = (bool)((global::sanguoprotocol.CompetitorInfo)obj).bFinalsOpen;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean((bool)value5, writer);
System.Collections.Generic.List<global::sanguoprotocol.CompetitorData> list6 = ((global::sanguoprotocol.CompetitorInfo)obj).kBattleRecord;
if(list6 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.CompetitorData>.Enumerator enumerator6 = list6.GetEnumerator();
try
{
while(enumerator6.MoveNext())
{
global::sanguoprotocol.CompetitorData item6 = enumerator6.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item6, writer);
Write((global::sanguoprotocol.CompetitorData)item6, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CompetitorInfo()), reader);  }
((global::sanguoprotocol.CompetitorInfo)obj).iSeasonID = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CompetitorInfo()), reader);  }
((global::sanguoprotocol.CompetitorInfo)obj).iPoint = (int)reader.ReadInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CompetitorInfo()), reader);  }
((global::sanguoprotocol.CompetitorInfo)obj).bOpen = (bool)reader.ReadBoolean();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CompetitorInfo()), reader);  }
((global::sanguoprotocol.CompetitorInfo)obj).bResultShow = (bool)reader.ReadBoolean();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CompetitorInfo()), reader);  }
((global::sanguoprotocol.CompetitorInfo)obj).bFinalsOpen = (bool)reader.ReadBoolean();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CompetitorInfo()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.CompetitorData> old6 = ((global::sanguoprotocol.CompetitorInfo)obj).kBattleRecord;
System.Collections.Generic.List<global::sanguoprotocol.CompetitorData> list6 = (System.Collections.Generic.List<global::sanguoprotocol.CompetitorData>)(object)old6 ?? new System.Collections.Generic.List<global::sanguoprotocol.CompetitorData>();
int fieldNumber6 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.CompetitorData item6 = (global::sanguoprotocol.CompetitorData)Read((global::sanguoprotocol.CompetitorData)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token6, (global::ProtoBuf.ProtoReader)reader);
list6.Add((global::sanguoprotocol.CompetitorData)item6);
}
while(reader.TryReadFieldHeader((int)fieldNumber6));
System.Collections.Generic.List<global::sanguoprotocol.CompetitorData> newList6 = ((System.Object)old6 == (System.Object)list6)?null:list6;
if(newList6 != null)
{
((global::sanguoprotocol.CompetitorInfo)obj).kBattleRecord = (System.Collections.Generic.List<global::sanguoprotocol.CompetitorData>)newList6;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CompetitorInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CompetitorInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildHuangjinRankingNode obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildHuangjinRankingNode)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildHuangjinRankingNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildHuangjinRankingNode), ((global::sanguoprotocol.GuildHuangjinRankingNode)obj).GetType());
}
private static global::sanguoprotocol.GuildHuangjinRankingNode Read(global::sanguoprotocol.GuildHuangjinRankingNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildHuangjinRankingNode()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildHuangjinRankingNode()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildHuangjinRankingInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGuildHuangjinRankingInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGuildHuangjinRankingInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildHuangjinRankingInfo), ((global::sanguoprotocol.SCGuildHuangjinRankingInfo)obj).GetType());
}
private static global::sanguoprotocol.SCGuildHuangjinRankingInfo Read(global::sanguoprotocol.SCGuildHuangjinRankingInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildHuangjinRankingInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildHuangjinRankingInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.AccreditCardRequestNode obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.AccreditCardRequestNode)obj).GetType() != (object)typeof(global::sanguoprotocol.AccreditCardRequestNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.AccreditCardRequestNode), ((global::sanguoprotocol.AccreditCardRequestNode)obj).GetType());
}
private static global::sanguoprotocol.AccreditCardRequestNode Read(global::sanguoprotocol.AccreditCardRequestNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.AccreditCardRequestNode()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.AccreditCardRequestNode()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqAccreditCard obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqAccreditCard)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqAccreditCard)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqAccreditCard), ((global::sanguoprotocol.CSReqAccreditCard)obj).GetType());
}
private static global::sanguoprotocol.CSReqAccreditCard Read(global::sanguoprotocol.CSReqAccreditCard obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqAccreditCard()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqAccreditCard()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.AccreditCardNode obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.AccreditCardNode)obj).GetType() != (object)typeof(global::sanguoprotocol.AccreditCardNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.AccreditCardNode), ((global::sanguoprotocol.AccreditCardNode)obj).GetType());
}
private static global::sanguoprotocol.AccreditCardNode Read(global::sanguoprotocol.AccreditCardNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.AccreditCardNode()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.AccreditCardNode()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.AccreditMapNode obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.AccreditMapNode)obj).GetType() != (object)typeof(global::sanguoprotocol.AccreditMapNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.AccreditMapNode), ((global::sanguoprotocol.AccreditMapNode)obj).GetType());
}
private static global::sanguoprotocol.AccreditMapNode Read(global::sanguoprotocol.AccreditMapNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.AccreditMapNode()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.AccreditMapNode()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCAccreditCardInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCAccreditCardInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.SCAccreditCardInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCAccreditCardInfo), ((global::sanguoprotocol.SCAccreditCardInfo)obj).GetType());
}
private static global::sanguoprotocol.SCAccreditCardInfo Read(global::sanguoprotocol.SCAccreditCardInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAccreditCardInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAccreditCardInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqCompleteEvent obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqCompleteEvent)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqCompleteEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqCompleteEvent), ((global::sanguoprotocol.CSReqCompleteEvent)obj).GetType());
}
private static global::sanguoprotocol.CSReqCompleteEvent Read(global::sanguoprotocol.CSReqCompleteEvent obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqCompleteEvent()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqCompleteEvent()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCNotifyEventShow obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCNotifyEventShow)obj).GetType() != (object)typeof(global::sanguoprotocol.SCNotifyEventShow)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCNotifyEventShow), ((global::sanguoprotocol.SCNotifyEventShow)obj).GetType());
}
private static global::sanguoprotocol.SCNotifyEventShow Read(global::sanguoprotocol.SCNotifyEventShow obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyEventShow()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyEventShow()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGetCompleteEventRewards obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqGetCompleteEventRewards)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqGetCompleteEventRewards)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGetCompleteEventRewards), ((global::sanguoprotocol.CSReqGetCompleteEventRewards)obj).GetType());
}
private static global::sanguoprotocol.CSReqGetCompleteEventRewards Read(global::sanguoprotocol.CSReqGetCompleteEventRewards obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGetCompleteEventRewards()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGetCompleteEventRewards()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCAccreditEventList obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCAccreditEventList)obj).GetType() != (object)typeof(global::sanguoprotocol.SCAccreditEventList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCAccreditEventList), ((global::sanguoprotocol.SCAccreditEventList)obj).GetType());
}
private static global::sanguoprotocol.SCAccreditEventList Read(global::sanguoprotocol.SCAccreditEventList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAccreditEventList()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCAccreditEventList()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCCardTransferInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCCardTransferInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.SCCardTransferInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCCardTransferInfo), ((global::sanguoprotocol.SCCardTransferInfo)obj).GetType());
}
private static global::sanguoprotocol.SCCardTransferInfo Read(global::sanguoprotocol.SCCardTransferInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCCardTransferInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCCardTransferInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCTransferCardToBlood obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCTransferCardToBlood)obj).GetType() != (object)typeof(global::sanguoprotocol.SCTransferCardToBlood)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCTransferCardToBlood), ((global::sanguoprotocol.SCTransferCardToBlood)obj).GetType());
}
private static global::sanguoprotocol.SCTransferCardToBlood Read(global::sanguoprotocol.SCTransferCardToBlood obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTransferCardToBlood()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCTransferCardToBlood()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CardTransferBloodRankingNode obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CardTransferBloodRankingNode)obj).GetType() != (object)typeof(global::sanguoprotocol.CardTransferBloodRankingNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CardTransferBloodRankingNode), ((global::sanguoprotocol.CardTransferBloodRankingNode)obj).GetType());
}
private static global::sanguoprotocol.CardTransferBloodRankingNode Read(global::sanguoprotocol.CardTransferBloodRankingNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CardTransferBloodRankingNode()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CardTransferBloodRankingNode()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCCardTransferBloodRankingList obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCCardTransferBloodRankingList)obj).GetType() != (object)typeof(global::sanguoprotocol.SCCardTransferBloodRankingList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCCardTransferBloodRankingList), ((global::sanguoprotocol.SCCardTransferBloodRankingList)obj).GetType());
}
private static global::sanguoprotocol.SCCardTransferBloodRankingList Read(global::sanguoprotocol.SCCardTransferBloodRankingList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCCardTransferBloodRankingList()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCCardTransferBloodRankingList()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CardTransferBloodNode obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CardTransferBloodNode)obj).GetType() != (object)typeof(global::sanguoprotocol.CardTransferBloodNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CardTransferBloodNode), ((global::sanguoprotocol.CardTransferBloodNode)obj).GetType());
}
private static global::sanguoprotocol.CardTransferBloodNode Read(global::sanguoprotocol.CardTransferBloodNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CardTransferBloodNode()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CardTransferBloodNode()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCHammerBeat obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCHammerBeat)obj).GetType() != (object)typeof(global::sanguoprotocol.SCHammerBeat)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCHammerBeat), ((global::sanguoprotocol.SCHammerBeat)obj).GetType());
}
private static global::sanguoprotocol.SCHammerBeat Read(global::sanguoprotocol.SCHammerBeat obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCHammerBeat()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCHammerBeat()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCCardTransferBloodFeedList obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCCardTransferBloodFeedList)obj).GetType() != (object)typeof(global::sanguoprotocol.SCCardTransferBloodFeedList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCCardTransferBloodFeedList), ((global::sanguoprotocol.SCCardTransferBloodFeedList)obj).GetType());
}
private static global::sanguoprotocol.SCCardTransferBloodFeedList Read(global::sanguoprotocol.SCCardTransferBloodFeedList obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCCardTransferBloodFeedList()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCCardTransferBloodFeedList()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.RepeatChallengeResult obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.RepeatChallengeResult)obj).GetType() != (object)typeof(global::sanguoprotocol.RepeatChallengeResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.RepeatChallengeResult), ((global::sanguoprotocol.RepeatChallengeResult)obj).GetType());
int value1 = (int)((global::sanguoprotocol.RepeatChallengeResult)obj).iCardID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32((int)value1, writer);
bool value2 = (bool)((global::sanguoprotocol.RepeatChallengeResult)obj).bGetItem;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteBoolean((bool)value2, writer);
}
private static global::sanguoprotocol.RepeatChallengeResult Read(global::sanguoprotocol.RepeatChallengeResult obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RepeatChallengeResult()), reader);  }
((global::sanguoprotocol.RepeatChallengeResult)obj).iCardID = (int)reader.ReadInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RepeatChallengeResult()), reader);  }
((global::sanguoprotocol.RepeatChallengeResult)obj).bGetItem = (bool)reader.ReadBoolean();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RepeatChallengeResult()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RepeatChallengeResult()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.RepeatChallengeResultList obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.RepeatChallengeResultList)obj).GetType() != (object)typeof(global::sanguoprotocol.RepeatChallengeResultList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.RepeatChallengeResultList), ((global::sanguoprotocol.RepeatChallengeResultList)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.RepeatChallengeResult> list1 = ((global::sanguoprotocol.RepeatChallengeResultList)obj).kResult;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.RepeatChallengeResult>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.RepeatChallengeResult item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.RepeatChallengeResult)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RepeatChallengeResultList()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.RepeatChallengeResult> old1 = ((global::sanguoprotocol.RepeatChallengeResultList)obj).kResult;
System.Collections.Generic.List<global::sanguoprotocol.RepeatChallengeResult> list1 = (System.Collections.Generic.List<global::sanguoprotocol.RepeatChallengeResult>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.RepeatChallengeResult>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.RepeatChallengeResult item1 = (global::sanguoprotocol.RepeatChallengeResult)Read((global::sanguoprotocol.RepeatChallengeResult)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.RepeatChallengeResult)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.RepeatChallengeResult> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.RepeatChallengeResultList)obj).kResult = (System.Collections.Generic.List<global::sanguoprotocol.RepeatChallengeResult>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RepeatChallengeResultList()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.RepeatChallengeResultList()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarBidSimpleNode obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildWarBidSimpleNode)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildWarBidSimpleNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarBidSimpleNode), ((global::sanguoprotocol.GuildWarBidSimpleNode)obj).GetType());
string value1 = ((global::sanguoprotocol.GuildWarBidSimpleNode)obj).name;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value1, writer);
}
uint value2 = (uint)((global::sanguoprotocol.GuildWarBidSimpleNode)obj).bid_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
}
private static global::sanguoprotocol.GuildWarBidSimpleNode Read(global::sanguoprotocol.GuildWarBidSimpleNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBidSimpleNode()), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
((global::sanguoprotocol.GuildWarBidSimpleNode)obj).name = (string)text1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBidSimpleNode()), reader);  }
((global::sanguoprotocol.GuildWarBidSimpleNode)obj).bid_count = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBidSimpleNode()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBidSimpleNode()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarBidFeedNode obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildWarBidFeedNode)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildWarBidFeedNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarBidFeedNode), ((global::sanguoprotocol.GuildWarBidFeedNode)obj).GetType());
string value1 = ((global::sanguoprotocol.GuildWarBidFeedNode)obj).name;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value1, writer);
}
uint value2 = (uint)((global::sanguoprotocol.GuildWarBidFeedNode)obj).bid_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
}
private static global::sanguoprotocol.GuildWarBidFeedNode Read(global::sanguoprotocol.GuildWarBidFeedNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBidFeedNode()), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
((global::sanguoprotocol.GuildWarBidFeedNode)obj).name = (string)text1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBidFeedNode()), reader);  }
((global::sanguoprotocol.GuildWarBidFeedNode)obj).bid_count = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBidFeedNode()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBidFeedNode()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGetAllGuildWarBidInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGetAllGuildWarBidInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGetAllGuildWarBidInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGetAllGuildWarBidInfo), ((global::sanguoprotocol.SCGetAllGuildWarBidInfo)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidSimpleNode> list1 = ((global::sanguoprotocol.SCGetAllGuildWarBidInfo)obj).all_bid_guilds;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidSimpleNode>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildWarBidSimpleNode item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildWarBidSimpleNode)item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
finally
{
enumerator1.Dispose();
}
}
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidFeedNode> list2 = ((global::sanguoprotocol.SCGetAllGuildWarBidInfo)obj).all_bid_feeds;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidFeedNode>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.GuildWarBidFeedNode item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item2, writer);
Write((global::sanguoprotocol.GuildWarBidFeedNode)item2, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
uint value3 = (uint)((global::sanguoprotocol.SCGetAllGuildWarBidInfo)obj).bid_left_time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
uint value4 = (uint)((global::sanguoprotocol.SCGetAllGuildWarBidInfo)obj).guild_bid_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value4, writer);
uint value5 = (uint)((global::sanguoprotocol.SCGetAllGuildWarBidInfo)obj).guild_money;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value5, writer);
uint value6 = (uint)((global::sanguoprotocol.SCGetAllGuildWarBidInfo)obj).guild_title;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value6, writer);
}
private static global::sanguoprotocol.SCGetAllGuildWarBidInfo Read(global::sanguoprotocol.SCGetAllGuildWarBidInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGetAllGuildWarBidInfo()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidSimpleNode> old1 = ((global::sanguoprotocol.SCGetAllGuildWarBidInfo)obj).all_bid_guilds;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidSimpleNode> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidSimpleNode>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidSimpleNode>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarBidSimpleNode item1 = (global::sanguoprotocol.GuildWarBidSimpleNode)Read((global::sanguoprotocol.GuildWarBidSimpleNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.GuildWarBidSimpleNode)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidSimpleNode> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCGetAllGuildWarBidInfo)obj).all_bid_guilds = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidSimpleNode>)newList1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGetAllGuildWarBidInfo()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidFeedNode> old2 = ((global::sanguoprotocol.SCGetAllGuildWarBidInfo)obj).all_bid_feeds;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidFeedNode> list2 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidFeedNode>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidFeedNode>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarBidFeedNode item2 = (global::sanguoprotocol.GuildWarBidFeedNode)Read((global::sanguoprotocol.GuildWarBidFeedNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token2, (global::ProtoBuf.ProtoReader)reader);
list2.Add((global::sanguoprotocol.GuildWarBidFeedNode)item2);
}
while(reader.TryReadFieldHeader((int)fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidFeedNode> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.SCGetAllGuildWarBidInfo)obj).all_bid_feeds = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarBidFeedNode>)newList2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGetAllGuildWarBidInfo()), reader);  }
((global::sanguoprotocol.SCGetAllGuildWarBidInfo)obj).bid_left_time = (uint)reader.ReadUInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGetAllGuildWarBidInfo()), reader);  }
((global::sanguoprotocol.SCGetAllGuildWarBidInfo)obj).guild_bid_count = (uint)reader.ReadUInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGetAllGuildWarBidInfo()), reader);  }
((global::sanguoprotocol.SCGetAllGuildWarBidInfo)obj).guild_money = (uint)reader.ReadUInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGetAllGuildWarBidInfo()), reader);  }
((global::sanguoprotocol.SCGetAllGuildWarBidInfo)obj).guild_title = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGetAllGuildWarBidInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGetAllGuildWarBidInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqBidForGuildWar obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqBidForGuildWar)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqBidForGuildWar)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqBidForGuildWar), ((global::sanguoprotocol.CSReqBidForGuildWar)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.CSReqBidForGuildWar)obj).bid_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
}
private static global::sanguoprotocol.CSReqBidForGuildWar Read(global::sanguoprotocol.CSReqBidForGuildWar obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqBidForGuildWar()), reader);  }
((global::sanguoprotocol.CSReqBidForGuildWar)obj).bid_count = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqBidForGuildWar()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqBidForGuildWar()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCBidForGuildWar obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCBidForGuildWar)obj).GetType() != (object)typeof(global::sanguoprotocol.SCBidForGuildWar)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCBidForGuildWar), ((global::sanguoprotocol.SCBidForGuildWar)obj).GetType());
}
private static global::sanguoprotocol.SCBidForGuildWar Read(global::sanguoprotocol.SCBidForGuildWar obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBidForGuildWar()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCBidForGuildWar()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.BuildingPlayerNode obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.BuildingPlayerNode)obj).GetType() != (object)typeof(global::sanguoprotocol.BuildingPlayerNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.BuildingPlayerNode), ((global::sanguoprotocol.BuildingPlayerNode)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.BuildingPlayerNode)obj).player_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.BuildingPlayerNode)obj).guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
string value3 = ((global::sanguoprotocol.BuildingPlayerNode)obj).player_name;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value3, writer);
}
uint value4 = (uint)((global::sanguoprotocol.BuildingPlayerNode)obj).avatar_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value4, writer);
uint value5 = (uint)((global::sanguoprotocol.BuildingPlayerNode)obj).guild_title;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value5, writer);
uint value6 = (uint)((global::sanguoprotocol.BuildingPlayerNode)obj).fighting;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value6, writer);
uint value7 = (uint)((global::sanguoprotocol.BuildingPlayerNode)obj).tired_layer;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value7, writer);
}
private static global::sanguoprotocol.BuildingPlayerNode Read(global::sanguoprotocol.BuildingPlayerNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingPlayerNode()), reader);  }
((global::sanguoprotocol.BuildingPlayerNode)obj).player_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingPlayerNode()), reader);  }
((global::sanguoprotocol.BuildingPlayerNode)obj).guild_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingPlayerNode()), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
((global::sanguoprotocol.BuildingPlayerNode)obj).player_name = (string)text3;
}
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingPlayerNode()), reader);  }
((global::sanguoprotocol.BuildingPlayerNode)obj).avatar_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingPlayerNode()), reader);  }
((global::sanguoprotocol.BuildingPlayerNode)obj).guild_title = (uint)reader.ReadUInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingPlayerNode()), reader);  }
((global::sanguoprotocol.BuildingPlayerNode)obj).fighting = (uint)reader.ReadUInt32();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingPlayerNode()), reader);  }
((global::sanguoprotocol.BuildingPlayerNode)obj).tired_layer = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingPlayerNode()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingPlayerNode()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarPlayerState obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildWarPlayerState)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildWarPlayerState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarPlayerState), ((global::sanguoprotocol.GuildWarPlayerState)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.GuildWarPlayerState)obj).player_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.GuildWarPlayerState)obj).guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
string value3 = ((global::sanguoprotocol.GuildWarPlayerState)obj).player_name;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value3, writer);
}
uint value4 = (uint)((global::sanguoprotocol.GuildWarPlayerState)obj).state;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value4, writer);
uint value5 = (uint)((global::sanguoprotocol.GuildWarPlayerState)obj).state_left_time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value5, writer);
uint value6 = (uint)((global::sanguoprotocol.GuildWarPlayerState)obj).from_building_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value6, writer);
uint value7 = (uint)((global::sanguoprotocol.GuildWarPlayerState)obj).to_building_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value7, writer);
uint value8 = (uint)((global::sanguoprotocol.GuildWarPlayerState)obj).target_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value8, writer);
uint value9 = (uint)((global::sanguoprotocol.GuildWarPlayerState)obj).fighting;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value9, writer);
uint value10 = (uint)((global::sanguoprotocol.GuildWarPlayerState)obj).tired_layer;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value10, writer);
uint value11 = (uint)((global::sanguoprotocol.GuildWarPlayerState)obj).win_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value11, writer);
uint value12 = (uint)((global::sanguoprotocol.GuildWarPlayerState)obj).battle_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value12, writer);
uint value13 = (uint)((global::sanguoprotocol.GuildWarPlayerState)obj).buy_battle_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value13, writer);
}
private static global::sanguoprotocol.GuildWarPlayerState Read(global::sanguoprotocol.GuildWarPlayerState obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerState()), reader);  }
((global::sanguoprotocol.GuildWarPlayerState)obj).player_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerState()), reader);  }
((global::sanguoprotocol.GuildWarPlayerState)obj).guild_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerState()), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
((global::sanguoprotocol.GuildWarPlayerState)obj).player_name = (string)text3;
}
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerState()), reader);  }
((global::sanguoprotocol.GuildWarPlayerState)obj).state = (uint)reader.ReadUInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerState()), reader);  }
((global::sanguoprotocol.GuildWarPlayerState)obj).state_left_time = (uint)reader.ReadUInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerState()), reader);  }
((global::sanguoprotocol.GuildWarPlayerState)obj).from_building_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerState()), reader);  }
((global::sanguoprotocol.GuildWarPlayerState)obj).to_building_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerState()), reader);  }
((global::sanguoprotocol.GuildWarPlayerState)obj).target_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 9) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerState()), reader);  }
((global::sanguoprotocol.GuildWarPlayerState)obj).fighting = (uint)reader.ReadUInt32();
continue;
}
if(num == 10) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerState()), reader);  }
((global::sanguoprotocol.GuildWarPlayerState)obj).tired_layer = (uint)reader.ReadUInt32();
continue;
}
if(num == 11) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerState()), reader);  }
((global::sanguoprotocol.GuildWarPlayerState)obj).win_count = (uint)reader.ReadUInt32();
continue;
}
if(num == 12) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerState()), reader);  }
((global::sanguoprotocol.GuildWarPlayerState)obj).battle_count = (uint)reader.ReadUInt32();
continue;
}
if(num == 13) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerState()), reader);  }
((global::sanguoprotocol.GuildWarPlayerState)obj).buy_battle_count = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerState()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerState()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarGuildSimpleInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildWarGuildSimpleInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarGuildSimpleInfo), ((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).server_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
string value3 = ((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).guild_name;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value3, writer);
}
uint value4 = (uint)((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).level;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value4, writer);
uint value5 = (uint)((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).mem_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value5, writer);
uint value6 = (uint)((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).rank;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value6, writer);
uint value7 = (uint)((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).total_fighting;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value7, writer);
uint value8 = (uint)((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).backup_flag;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value8, writer);
}
private static global::sanguoprotocol.GuildWarGuildSimpleInfo Read(global::sanguoprotocol.GuildWarGuildSimpleInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo()), reader);  }
((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).guild_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo()), reader);  }
((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).server_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo()), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).guild_name = (string)text3;
}
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo()), reader);  }
((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).level = (uint)reader.ReadUInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo()), reader);  }
((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).mem_count = (uint)reader.ReadUInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo()), reader);  }
((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).rank = (uint)reader.ReadUInt32();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo()), reader);  }
((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).total_fighting = (uint)reader.ReadUInt32();
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo()), reader);  }
((global::sanguoprotocol.GuildWarGuildSimpleInfo)obj).backup_flag = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildSimpleInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarPairNode obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildWarPairNode)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildWarPairNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarPairNode), ((global::sanguoprotocol.GuildWarPairNode)obj).GetType());
global::sanguoprotocol.GuildWarGuildSimpleInfo item1 = ((global::sanguoprotocol.GuildWarPairNode)obj).guild_info_a;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildWarGuildSimpleInfo)item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
global::sanguoprotocol.GuildWarGuildSimpleInfo item2 = ((global::sanguoprotocol.GuildWarPairNode)obj).guild_info_b;
if(item2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item2, writer);
Write((global::sanguoprotocol.GuildWarGuildSimpleInfo)item2, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
}
uint value3 = (uint)((global::sanguoprotocol.GuildWarPairNode)obj).battle_score_a;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
uint value4 = (uint)((global::sanguoprotocol.GuildWarPairNode)obj).battle_score_b;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value4, writer);
System.Collections.Generic.List<uint> list5 = ((global::sanguoprotocol.GuildWarPairNode)obj).rlts_a;
if(list5 != null)
{
System.Collections.Generic.List<uint>.Enumerator enumerator5 = list5.GetEnumerator();
try
{
while(enumerator5.MoveNext())
{
uint value5 = (uint)enumerator5.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value5, writer);
}
}
finally
{
enumerator5.Dispose();
}
}
System.Collections.Generic.List<uint> list6 = ((global::sanguoprotocol.GuildWarPairNode)obj).rlts_b;
if(list6 != null)
{
System.Collections.Generic.List<uint>.Enumerator enumerator6 = list6.GetEnumerator();
try
{
while(enumerator6.MoveNext())
{
uint value6 = (uint)enumerator6.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value6, writer);
}
}
finally
{
enumerator6.Dispose();
}
}
uint value7 = (uint)((global::sanguoprotocol.GuildWarPairNode)obj).battle_rlt_a;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value7, writer);
uint value8 = (uint)((global::sanguoprotocol.GuildWarPairNode)obj).battle_rlt_b;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value8, writer);
}
private static global::sanguoprotocol.GuildWarPairNode Read(global::sanguoprotocol.GuildWarPairNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPairNode()), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarGuildSimpleInfo item1 = (global::sanguoprotocol.GuildWarGuildSimpleInfo)Read((global::sanguoprotocol.GuildWarGuildSimpleInfo)((global::sanguoprotocol.GuildWarPairNode)obj).guild_info_a, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
if(item1 != null) {
((global::sanguoprotocol.GuildWarPairNode)obj).guild_info_a = (global::sanguoprotocol.GuildWarGuildSimpleInfo)item1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPairNode()), reader);  }
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarGuildSimpleInfo item2 = (global::sanguoprotocol.GuildWarGuildSimpleInfo)Read((global::sanguoprotocol.GuildWarGuildSimpleInfo)((global::sanguoprotocol.GuildWarPairNode)obj).guild_info_b, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token2, (global::ProtoBuf.ProtoReader)reader);
if(item2 != null) {
((global::sanguoprotocol.GuildWarPairNode)obj).guild_info_b = (global::sanguoprotocol.GuildWarGuildSimpleInfo)item2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPairNode()), reader);  }
((global::sanguoprotocol.GuildWarPairNode)obj).battle_score_a = (uint)reader.ReadUInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPairNode()), reader);  }
((global::sanguoprotocol.GuildWarPairNode)obj).battle_score_b = (uint)reader.ReadUInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPairNode()), reader);  }
System.Collections.Generic.List<uint> old5 = ((global::sanguoprotocol.GuildWarPairNode)obj).rlts_a;
System.Collections.Generic.List<uint> list5 = (System.Collections.Generic.List<uint>)(object)old5 ?? new System.Collections.Generic.List<uint>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber5 = reader.FieldNumber;
do
{
list5.Add((uint)reader.ReadUInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber5));
}
else
{
global::ProtoBuf.SubItemToken packedToken5 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list5.Add((uint)reader.ReadUInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken5, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<uint> newList5 = ((System.Object)old5 == (System.Object)list5)?null:list5;
if(newList5 != null)
{
((global::sanguoprotocol.GuildWarPairNode)obj).rlts_a = (System.Collections.Generic.List<uint>)newList5;
}
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPairNode()), reader);  }
System.Collections.Generic.List<uint> old6 = ((global::sanguoprotocol.GuildWarPairNode)obj).rlts_b;
System.Collections.Generic.List<uint> list6 = (System.Collections.Generic.List<uint>)(object)old6 ?? new System.Collections.Generic.List<uint>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber6 = reader.FieldNumber;
do
{
list6.Add((uint)reader.ReadUInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber6));
}
else
{
global::ProtoBuf.SubItemToken packedToken6 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list6.Add((uint)reader.ReadUInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken6, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<uint> newList6 = ((System.Object)old6 == (System.Object)list6)?null:list6;
if(newList6 != null)
{
((global::sanguoprotocol.GuildWarPairNode)obj).rlts_b = (System.Collections.Generic.List<uint>)newList6;
}
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPairNode()), reader);  }
((global::sanguoprotocol.GuildWarPairNode)obj).battle_rlt_a = (uint)reader.ReadUInt32();
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPairNode()), reader);  }
((global::sanguoprotocol.GuildWarPairNode)obj).battle_rlt_b = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPairNode()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPairNode()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.BuildingConquereState obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.BuildingConquereState)obj).GetType() != (object)typeof(global::sanguoprotocol.BuildingConquereState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.BuildingConquereState), ((global::sanguoprotocol.BuildingConquereState)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.BuildingConquereState)obj).conquere_player_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.BuildingConquereState)obj).left_length;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
uint value3 = (uint)((global::sanguoprotocol.BuildingConquereState)obj).total_length;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
uint value4 = (uint)((global::sanguoprotocol.BuildingConquereState)obj).speed;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value4, writer);
}
private static global::sanguoprotocol.BuildingConquereState Read(global::sanguoprotocol.BuildingConquereState obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingConquereState()), reader);  }
((global::sanguoprotocol.BuildingConquereState)obj).conquere_player_count = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingConquereState()), reader);  }
((global::sanguoprotocol.BuildingConquereState)obj).left_length = (uint)reader.ReadUInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingConquereState()), reader);  }
((global::sanguoprotocol.BuildingConquereState)obj).total_length = (uint)reader.ReadUInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingConquereState()), reader);  }
((global::sanguoprotocol.BuildingConquereState)obj).speed = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingConquereState()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingConquereState()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.BuildingStateNode obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.BuildingStateNode)obj).GetType() != (object)typeof(global::sanguoprotocol.BuildingStateNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.BuildingStateNode), ((global::sanguoprotocol.BuildingStateNode)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.BuildingStateNode)obj).building_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.BuildingStateNode)obj).building_state;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
uint value3 = (uint)((global::sanguoprotocol.BuildingStateNode)obj).building_state_left_time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
uint value4 = (uint)((global::sanguoprotocol.BuildingStateNode)obj).owner_guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value4, writer);
uint value5 = (uint)((global::sanguoprotocol.BuildingStateNode)obj).guild_id_a;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value5, writer);
uint value6 = (uint)((global::sanguoprotocol.BuildingStateNode)obj).guild_id_b;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value6, writer);
uint value7 = (uint)((global::sanguoprotocol.BuildingStateNode)obj).player_count_a;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value7, writer);
uint value8 = (uint)((global::sanguoprotocol.BuildingStateNode)obj).player_count_b;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value8, writer);
global::sanguoprotocol.BuildingConquereState item9 = ((global::sanguoprotocol.BuildingStateNode)obj).conquere_info;
if(item9 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item9, writer);
Write((global::sanguoprotocol.BuildingConquereState)item9, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token9, writer);
}
}
private static global::sanguoprotocol.BuildingStateNode Read(global::sanguoprotocol.BuildingStateNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingStateNode()), reader);  }
((global::sanguoprotocol.BuildingStateNode)obj).building_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingStateNode()), reader);  }
((global::sanguoprotocol.BuildingStateNode)obj).building_state = (uint)reader.ReadUInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingStateNode()), reader);  }
((global::sanguoprotocol.BuildingStateNode)obj).building_state_left_time = (uint)reader.ReadUInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingStateNode()), reader);  }
((global::sanguoprotocol.BuildingStateNode)obj).owner_guild_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingStateNode()), reader);  }
((global::sanguoprotocol.BuildingStateNode)obj).guild_id_a = (uint)reader.ReadUInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingStateNode()), reader);  }
((global::sanguoprotocol.BuildingStateNode)obj).guild_id_b = (uint)reader.ReadUInt32();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingStateNode()), reader);  }
((global::sanguoprotocol.BuildingStateNode)obj).player_count_a = (uint)reader.ReadUInt32();
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingStateNode()), reader);  }
((global::sanguoprotocol.BuildingStateNode)obj).player_count_b = (uint)reader.ReadUInt32();
continue;
}
if(num == 9) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingStateNode()), reader);  }
global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.BuildingConquereState item9 = (global::sanguoprotocol.BuildingConquereState)Read((global::sanguoprotocol.BuildingConquereState)((global::sanguoprotocol.BuildingStateNode)obj).conquere_info, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token9, (global::ProtoBuf.ProtoReader)reader);
if(item9 != null) {
((global::sanguoprotocol.BuildingStateNode)obj).conquere_info = (global::sanguoprotocol.BuildingConquereState)item9;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingStateNode()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingStateNode()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarGlobalInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildWarGlobalInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildWarGlobalInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarGlobalInfo), ((global::sanguoprotocol.GuildWarGlobalInfo)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.GuildWarGlobalInfo)obj).guild_war_idx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.GuildWarGlobalInfo)obj).round_idx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
uint value3 = (uint)((global::sanguoprotocol.GuildWarGlobalInfo)obj).stage_idx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
uint value4 = (uint)((global::sanguoprotocol.GuildWarGlobalInfo)obj).stage_end_time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value4, writer);
uint value5 = (uint)((global::sanguoprotocol.GuildWarGlobalInfo)obj).in_guild_war;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value5, writer);
}
private static global::sanguoprotocol.GuildWarGlobalInfo Read(global::sanguoprotocol.GuildWarGlobalInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGlobalInfo()), reader);  }
((global::sanguoprotocol.GuildWarGlobalInfo)obj).guild_war_idx = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGlobalInfo()), reader);  }
((global::sanguoprotocol.GuildWarGlobalInfo)obj).round_idx = (uint)reader.ReadUInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGlobalInfo()), reader);  }
((global::sanguoprotocol.GuildWarGlobalInfo)obj).stage_idx = (uint)reader.ReadUInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGlobalInfo()), reader);  }
((global::sanguoprotocol.GuildWarGlobalInfo)obj).stage_end_time = (uint)reader.ReadUInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGlobalInfo()), reader);  }
((global::sanguoprotocol.GuildWarGlobalInfo)obj).in_guild_war = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGlobalInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGlobalInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.BuildingBattlePairNode obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.BuildingBattlePairNode)obj).GetType() != (object)typeof(global::sanguoprotocol.BuildingBattlePairNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.BuildingBattlePairNode), ((global::sanguoprotocol.BuildingBattlePairNode)obj).GetType());
string value1 = ((global::sanguoprotocol.BuildingBattlePairNode)obj).battle_id;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value1, writer);
}
uint value2 = (uint)((global::sanguoprotocol.BuildingBattlePairNode)obj).player_id_A;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
uint value3 = (uint)((global::sanguoprotocol.BuildingBattlePairNode)obj).player_id_B;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
uint value4 = (uint)((global::sanguoprotocol.BuildingBattlePairNode)obj).winner_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value4, writer);
}
private static global::sanguoprotocol.BuildingBattlePairNode Read(global::sanguoprotocol.BuildingBattlePairNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingBattlePairNode()), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
((global::sanguoprotocol.BuildingBattlePairNode)obj).battle_id = (string)text1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingBattlePairNode()), reader);  }
((global::sanguoprotocol.BuildingBattlePairNode)obj).player_id_A = (uint)reader.ReadUInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingBattlePairNode()), reader);  }
((global::sanguoprotocol.BuildingBattlePairNode)obj).player_id_B = (uint)reader.ReadUInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingBattlePairNode()), reader);  }
((global::sanguoprotocol.BuildingBattlePairNode)obj).winner_id = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingBattlePairNode()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.BuildingBattlePairNode()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarSingleServerGuilds obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildWarSingleServerGuilds)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildWarSingleServerGuilds)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarSingleServerGuilds), ((global::sanguoprotocol.GuildWarSingleServerGuilds)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.GuildWarSingleServerGuilds)obj).server_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildSimpleInfo> list2 = ((global::sanguoprotocol.GuildWarSingleServerGuilds)obj).guilds;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildSimpleInfo>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.GuildWarGuildSimpleInfo item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item2, writer);
Write((global::sanguoprotocol.GuildWarGuildSimpleInfo)item2, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarSingleServerGuilds()), reader);  }
((global::sanguoprotocol.GuildWarSingleServerGuilds)obj).server_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarSingleServerGuilds()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildSimpleInfo> old2 = ((global::sanguoprotocol.GuildWarSingleServerGuilds)obj).guilds;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildSimpleInfo> list2 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildSimpleInfo>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildSimpleInfo>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarGuildSimpleInfo item2 = (global::sanguoprotocol.GuildWarGuildSimpleInfo)Read((global::sanguoprotocol.GuildWarGuildSimpleInfo)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token2, (global::ProtoBuf.ProtoReader)reader);
list2.Add((global::sanguoprotocol.GuildWarGuildSimpleInfo)item2);
}
while(reader.TryReadFieldHeader((int)fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildSimpleInfo> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.GuildWarSingleServerGuilds)obj).guilds = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildSimpleInfo>)newList2;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarSingleServerGuilds()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarSingleServerGuilds()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGroupServerGuilds obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGroupServerGuilds)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGroupServerGuilds)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGroupServerGuilds), ((global::sanguoprotocol.SCGroupServerGuilds)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildWarSingleServerGuilds> list1 = ((global::sanguoprotocol.SCGroupServerGuilds)obj).server_guilds;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarSingleServerGuilds>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildWarSingleServerGuilds item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildWarSingleServerGuilds)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGroupServerGuilds()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarSingleServerGuilds> old1 = ((global::sanguoprotocol.SCGroupServerGuilds)obj).server_guilds;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarSingleServerGuilds> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarSingleServerGuilds>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarSingleServerGuilds>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarSingleServerGuilds item1 = (global::sanguoprotocol.GuildWarSingleServerGuilds)Read((global::sanguoprotocol.GuildWarSingleServerGuilds)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.GuildWarSingleServerGuilds)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarSingleServerGuilds> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCGroupServerGuilds)obj).server_guilds = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarSingleServerGuilds>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGroupServerGuilds()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGroupServerGuilds()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGlobalGuildInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqGlobalGuildInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqGlobalGuildInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGlobalGuildInfo), ((global::sanguoprotocol.CSReqGlobalGuildInfo)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.CSReqGlobalGuildInfo)obj).guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
}
private static global::sanguoprotocol.CSReqGlobalGuildInfo Read(global::sanguoprotocol.CSReqGlobalGuildInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGlobalGuildInfo()), reader);  }
((global::sanguoprotocol.CSReqGlobalGuildInfo)obj).guild_id = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGlobalGuildInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGlobalGuildInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGlobalGuildInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGlobalGuildInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGlobalGuildInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGlobalGuildInfo), ((global::sanguoprotocol.SCGlobalGuildInfo)obj).GetType());
string value1 = ((global::sanguoprotocol.SCGlobalGuildInfo)obj).master_name;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value1, writer);
}
uint value2 = (uint)((global::sanguoprotocol.SCGlobalGuildInfo)obj).avatar_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
uint value3 = (uint)((global::sanguoprotocol.SCGlobalGuildInfo)obj).master_fighting;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
}
private static global::sanguoprotocol.SCGlobalGuildInfo Read(global::sanguoprotocol.SCGlobalGuildInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGlobalGuildInfo()), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
((global::sanguoprotocol.SCGlobalGuildInfo)obj).master_name = (string)text1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGlobalGuildInfo()), reader);  }
((global::sanguoprotocol.SCGlobalGuildInfo)obj).avatar_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGlobalGuildInfo()), reader);  }
((global::sanguoprotocol.SCGlobalGuildInfo)obj).master_fighting = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGlobalGuildInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGlobalGuildInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarRoundPairNode obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildWarRoundPairNode)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildWarRoundPairNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarRoundPairNode), ((global::sanguoprotocol.GuildWarRoundPairNode)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPairNode> list1 = ((global::sanguoprotocol.GuildWarRoundPairNode)obj).pairs;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPairNode>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildWarPairNode item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildWarPairNode)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarRoundPairNode()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPairNode> old1 = ((global::sanguoprotocol.GuildWarRoundPairNode)obj).pairs;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPairNode> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarPairNode>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarPairNode>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarPairNode item1 = (global::sanguoprotocol.GuildWarPairNode)Read((global::sanguoprotocol.GuildWarPairNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.GuildWarPairNode)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPairNode> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.GuildWarRoundPairNode)obj).pairs = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarPairNode>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarRoundPairNode()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarRoundPairNode()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarMasterCmdNode obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildWarMasterCmdNode)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildWarMasterCmdNode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarMasterCmdNode), ((global::sanguoprotocol.GuildWarMasterCmdNode)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.GuildWarMasterCmdNode)obj).building_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.GuildWarMasterCmdNode)obj).send_time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
}
private static global::sanguoprotocol.GuildWarMasterCmdNode Read(global::sanguoprotocol.GuildWarMasterCmdNode obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarMasterCmdNode()), reader);  }
((global::sanguoprotocol.GuildWarMasterCmdNode)obj).building_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarMasterCmdNode()), reader);  }
((global::sanguoprotocol.GuildWarMasterCmdNode)obj).send_time = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarMasterCmdNode()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarMasterCmdNode()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGuildWarInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqGuildWarInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqGuildWarInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGuildWarInfo), ((global::sanguoprotocol.CSReqGuildWarInfo)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.CSReqGuildWarInfo)obj).guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.CSReqGuildWarInfo)obj).server_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
}
private static global::sanguoprotocol.CSReqGuildWarInfo Read(global::sanguoprotocol.CSReqGuildWarInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarInfo()), reader);  }
((global::sanguoprotocol.CSReqGuildWarInfo)obj).guild_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarInfo()), reader);  }
((global::sanguoprotocol.CSReqGuildWarInfo)obj).server_id = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGuildWarInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarInfo), ((global::sanguoprotocol.SCGuildWarInfo)obj).GetType());
global::sanguoprotocol.GuildWarGlobalInfo item1 = ((global::sanguoprotocol.SCGuildWarInfo)obj).season_info;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildWarGlobalInfo)item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
uint value2 = (uint)((global::sanguoprotocol.SCGuildWarInfo)obj).cur_building_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
uint value3 = (uint)((global::sanguoprotocol.SCGuildWarInfo)obj).guild_title;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
global::sanguoprotocol.GuildWarPairNode item4 = ((global::sanguoprotocol.SCGuildWarInfo)obj).pair_info;
if(item4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item4, writer);
Write((global::sanguoprotocol.GuildWarPairNode)item4, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
}
global::sanguoprotocol.GuildWarPlayerState item5 = ((global::sanguoprotocol.SCGuildWarInfo)obj).player_info;
if(item5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item5, writer);
Write((global::sanguoprotocol.GuildWarPlayerState)item5, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
}
global::sanguoprotocol.GuildWarPlayerState item6 = ((global::sanguoprotocol.SCGuildWarInfo)obj).self_state;
if(item6 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item6, writer);
Write((global::sanguoprotocol.GuildWarPlayerState)item6, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token6, writer);
}
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState> list7 = ((global::sanguoprotocol.SCGuildWarInfo)obj).player_states;
if(list7 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState>.Enumerator enumerator7 = list7.GetEnumerator();
try
{
while(enumerator7.MoveNext())
{
global::sanguoprotocol.GuildWarPlayerState item7 = enumerator7.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item7, writer);
Write((global::sanguoprotocol.GuildWarPlayerState)item7, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token7, writer);
}
}
finally
{
enumerator7.Dispose();
}
}
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode> list8 = ((global::sanguoprotocol.SCGuildWarInfo)obj).building_states;
if(list8 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode>.Enumerator enumerator8 = list8.GetEnumerator();
try
{
while(enumerator8.MoveNext())
{
global::sanguoprotocol.BuildingStateNode item8 = enumerator8.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token8 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item8, writer);
Write((global::sanguoprotocol.BuildingStateNode)item8, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token8, writer);
}
}
finally
{
enumerator8.Dispose();
}
}
global::sanguoprotocol.GuildWarMasterCmdNode item9 = ((global::sanguoprotocol.SCGuildWarInfo)obj).cmd;
if(item9 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item9, writer);
Write((global::sanguoprotocol.GuildWarMasterCmdNode)item9, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token9, writer);
}
}
private static global::sanguoprotocol.SCGuildWarInfo Read(global::sanguoprotocol.SCGuildWarInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarInfo()), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarGlobalInfo item1 = (global::sanguoprotocol.GuildWarGlobalInfo)Read((global::sanguoprotocol.GuildWarGlobalInfo)((global::sanguoprotocol.SCGuildWarInfo)obj).season_info, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
if(item1 != null) {
((global::sanguoprotocol.SCGuildWarInfo)obj).season_info = (global::sanguoprotocol.GuildWarGlobalInfo)item1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarInfo()), reader);  }
((global::sanguoprotocol.SCGuildWarInfo)obj).cur_building_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarInfo()), reader);  }
((global::sanguoprotocol.SCGuildWarInfo)obj).guild_title = (uint)reader.ReadUInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarInfo()), reader);  }
global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarPairNode item4 = (global::sanguoprotocol.GuildWarPairNode)Read((global::sanguoprotocol.GuildWarPairNode)((global::sanguoprotocol.SCGuildWarInfo)obj).pair_info, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token4, (global::ProtoBuf.ProtoReader)reader);
if(item4 != null) {
((global::sanguoprotocol.SCGuildWarInfo)obj).pair_info = (global::sanguoprotocol.GuildWarPairNode)item4;
}
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarInfo()), reader);  }
global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarPlayerState item5 = (global::sanguoprotocol.GuildWarPlayerState)Read((global::sanguoprotocol.GuildWarPlayerState)((global::sanguoprotocol.SCGuildWarInfo)obj).player_info, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token5, (global::ProtoBuf.ProtoReader)reader);
if(item5 != null) {
((global::sanguoprotocol.SCGuildWarInfo)obj).player_info = (global::sanguoprotocol.GuildWarPlayerState)item5;
}
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarInfo()), reader);  }
global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarPlayerState item6 = (global::sanguoprotocol.GuildWarPlayerState)Read((global::sanguoprotocol.GuildWarPlayerState)((global::sanguoprotocol.SCGuildWarInfo)obj).self_state, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token6, (global::ProtoBuf.ProtoReader)reader);
if(item6 != null) {
((global::sanguoprotocol.SCGuildWarInfo)obj).self_state = (global::sanguoprotocol.GuildWarPlayerState)item6;
}
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarInfo()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState> old7 = ((global::sanguoprotocol.SCGuildWarInfo)obj).player_states;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState> list7 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState>)(object)old7 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState>();
int fieldNumber7 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarPlayerState item7 = (global::sanguoprotocol.GuildWarPlayerState)Read((global::sanguoprotocol.GuildWarPlayerState)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token7, (global::ProtoBuf.ProtoReader)reader);
list7.Add((global::sanguoprotocol.GuildWarPlayerState)item7);
}
while(reader.TryReadFieldHeader((int)fieldNumber7));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState> newList7 = ((System.Object)old7 == (System.Object)list7)?null:list7;
if(newList7 != null)
{
((global::sanguoprotocol.SCGuildWarInfo)obj).player_states = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState>)newList7;
}
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarInfo()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode> old8 = ((global::sanguoprotocol.SCGuildWarInfo)obj).building_states;
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode> list8 = (System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode>)(object)old8 ?? new System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode>();
int fieldNumber8 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token8 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.BuildingStateNode item8 = (global::sanguoprotocol.BuildingStateNode)Read((global::sanguoprotocol.BuildingStateNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token8, (global::ProtoBuf.ProtoReader)reader);
list8.Add((global::sanguoprotocol.BuildingStateNode)item8);
}
while(reader.TryReadFieldHeader((int)fieldNumber8));
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode> newList8 = ((System.Object)old8 == (System.Object)list8)?null:list8;
if(newList8 != null)
{
((global::sanguoprotocol.SCGuildWarInfo)obj).building_states = (System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode>)newList8;
}
continue;
}
if(num == 9) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarInfo()), reader);  }
global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarMasterCmdNode item9 = (global::sanguoprotocol.GuildWarMasterCmdNode)Read((global::sanguoprotocol.GuildWarMasterCmdNode)((global::sanguoprotocol.SCGuildWarInfo)obj).cmd, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token9, (global::ProtoBuf.ProtoReader)reader);
if(item9 != null) {
((global::sanguoprotocol.SCGuildWarInfo)obj).cmd = (global::sanguoprotocol.GuildWarMasterCmdNode)item9;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGuildWarPairInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqGuildWarPairInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqGuildWarPairInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGuildWarPairInfo), ((global::sanguoprotocol.CSReqGuildWarPairInfo)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.CSReqGuildWarPairInfo)obj).guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.CSReqGuildWarPairInfo)obj).server_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
}
private static global::sanguoprotocol.CSReqGuildWarPairInfo Read(global::sanguoprotocol.CSReqGuildWarPairInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarPairInfo()), reader);  }
((global::sanguoprotocol.CSReqGuildWarPairInfo)obj).guild_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarPairInfo()), reader);  }
((global::sanguoprotocol.CSReqGuildWarPairInfo)obj).server_id = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarPairInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarPairInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarPairInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGuildWarPairInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarPairInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarPairInfo), ((global::sanguoprotocol.SCGuildWarPairInfo)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.SCGuildWarPairInfo)obj).guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
global::sanguoprotocol.GuildWarGlobalInfo item2 = ((global::sanguoprotocol.SCGuildWarPairInfo)obj).season_info;
if(item2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item2, writer);
Write((global::sanguoprotocol.GuildWarGlobalInfo)item2, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
}
System.Collections.Generic.List<global::sanguoprotocol.GuildWarRoundPairNode> list3 = ((global::sanguoprotocol.SCGuildWarPairInfo)obj).pairs;
if(list3 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarRoundPairNode>.Enumerator enumerator3 = list3.GetEnumerator();
try
{
while(enumerator3.MoveNext())
{
global::sanguoprotocol.GuildWarRoundPairNode item3 = enumerator3.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item3, writer);
Write((global::sanguoprotocol.GuildWarRoundPairNode)item3, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarPairInfo()), reader);  }
((global::sanguoprotocol.SCGuildWarPairInfo)obj).guild_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarPairInfo()), reader);  }
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarGlobalInfo item2 = (global::sanguoprotocol.GuildWarGlobalInfo)Read((global::sanguoprotocol.GuildWarGlobalInfo)((global::sanguoprotocol.SCGuildWarPairInfo)obj).season_info, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token2, (global::ProtoBuf.ProtoReader)reader);
if(item2 != null) {
((global::sanguoprotocol.SCGuildWarPairInfo)obj).season_info = (global::sanguoprotocol.GuildWarGlobalInfo)item2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarPairInfo()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarRoundPairNode> old3 = ((global::sanguoprotocol.SCGuildWarPairInfo)obj).pairs;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarRoundPairNode> list3 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarRoundPairNode>)(object)old3 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarRoundPairNode>();
int fieldNumber3 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarRoundPairNode item3 = (global::sanguoprotocol.GuildWarRoundPairNode)Read((global::sanguoprotocol.GuildWarRoundPairNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token3, (global::ProtoBuf.ProtoReader)reader);
list3.Add((global::sanguoprotocol.GuildWarRoundPairNode)item3);
}
while(reader.TryReadFieldHeader((int)fieldNumber3));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarRoundPairNode> newList3 = ((System.Object)old3 == (System.Object)list3)?null:list3;
if(newList3 != null)
{
((global::sanguoprotocol.SCGuildWarPairInfo)obj).pairs = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarRoundPairNode>)newList3;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarPairInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarPairInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGuildWarGuildBattleInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqGuildWarGuildBattleInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqGuildWarGuildBattleInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGuildWarGuildBattleInfo), ((global::sanguoprotocol.CSReqGuildWarGuildBattleInfo)obj).GetType());
}
private static global::sanguoprotocol.CSReqGuildWarGuildBattleInfo Read(global::sanguoprotocol.CSReqGuildWarGuildBattleInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarGuildBattleInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarGuildBattleInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarBattleRlt obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildWarBattleRlt)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildWarBattleRlt)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarBattleRlt), ((global::sanguoprotocol.GuildWarBattleRlt)obj).GetType());
}
private static global::sanguoprotocol.GuildWarBattleRlt Read(global::sanguoprotocol.GuildWarBattleRlt obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBattleRlt()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBattleRlt()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarGuildBattleInfo obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGuildWarGuildBattleInfo)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarGuildBattleInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarGuildBattleInfo), ((global::sanguoprotocol.SCGuildWarGuildBattleInfo)obj).GetType());
}
private static global::sanguoprotocol.SCGuildWarGuildBattleInfo Read(global::sanguoprotocol.SCGuildWarGuildBattleInfo obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarGuildBattleInfo()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarGuildBattleInfo()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarGuildScore obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildWarGuildScore)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildWarGuildScore)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarGuildScore), ((global::sanguoprotocol.GuildWarGuildScore)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.GuildWarGuildScore)obj).guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
string value2 = ((global::sanguoprotocol.GuildWarGuildScore)obj).guild_name;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value2, writer);
}
uint value3 = (uint)((global::sanguoprotocol.GuildWarGuildScore)obj).rank;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
uint value4 = (uint)((global::sanguoprotocol.GuildWarGuildScore)obj).round_win;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value4, writer);
uint value5 = (uint)((global::sanguoprotocol.GuildWarGuildScore)obj).win_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value5, writer);
uint value6 = (uint)((global::sanguoprotocol.GuildWarGuildScore)obj).battle_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value6, writer);
}
private static global::sanguoprotocol.GuildWarGuildScore Read(global::sanguoprotocol.GuildWarGuildScore obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildScore()), reader);  }
((global::sanguoprotocol.GuildWarGuildScore)obj).guild_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildScore()), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
((global::sanguoprotocol.GuildWarGuildScore)obj).guild_name = (string)text2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildScore()), reader);  }
((global::sanguoprotocol.GuildWarGuildScore)obj).rank = (uint)reader.ReadUInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildScore()), reader);  }
((global::sanguoprotocol.GuildWarGuildScore)obj).round_win = (uint)reader.ReadUInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildScore()), reader);  }
((global::sanguoprotocol.GuildWarGuildScore)obj).win_count = (uint)reader.ReadUInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildScore()), reader);  }
((global::sanguoprotocol.GuildWarGuildScore)obj).battle_count = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildScore()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildScore()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarGlobalGuildRanking obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGuildWarGlobalGuildRanking)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarGlobalGuildRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarGlobalGuildRanking), ((global::sanguoprotocol.SCGuildWarGlobalGuildRanking)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildScore> list1 = ((global::sanguoprotocol.SCGuildWarGlobalGuildRanking)obj).GuildScores;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildScore>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildWarGuildScore item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildWarGuildScore)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarGlobalGuildRanking()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildScore> old1 = ((global::sanguoprotocol.SCGuildWarGlobalGuildRanking)obj).GuildScores;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildScore> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildScore>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildScore>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarGuildScore item1 = (global::sanguoprotocol.GuildWarGuildScore)Read((global::sanguoprotocol.GuildWarGuildScore)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.GuildWarGuildScore)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildScore> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCGuildWarGlobalGuildRanking)obj).GuildScores = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarGuildScore>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarGlobalGuildRanking()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarGlobalGuildRanking()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarPlayerScore obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildWarPlayerScore)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildWarPlayerScore)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarPlayerScore), ((global::sanguoprotocol.GuildWarPlayerScore)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.GuildWarPlayerScore)obj).player_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.GuildWarPlayerScore)obj).guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
string value3 = ((global::sanguoprotocol.GuildWarPlayerScore)obj).player_name;
if(value3 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value3, writer);
}
string value4 = ((global::sanguoprotocol.GuildWarPlayerScore)obj).guild_name;
if(value4 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value4, writer);
}
uint value5 = (uint)((global::sanguoprotocol.GuildWarPlayerScore)obj).rank;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value5, writer);
uint value6 = (uint)((global::sanguoprotocol.GuildWarPlayerScore)obj).round_win;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value6, writer);
uint value7 = (uint)((global::sanguoprotocol.GuildWarPlayerScore)obj).win_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value7, writer);
uint value8 = (uint)((global::sanguoprotocol.GuildWarPlayerScore)obj).battle_count;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value8, writer);
}
private static global::sanguoprotocol.GuildWarPlayerScore Read(global::sanguoprotocol.GuildWarPlayerScore obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerScore()), reader);  }
((global::sanguoprotocol.GuildWarPlayerScore)obj).player_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerScore()), reader);  }
((global::sanguoprotocol.GuildWarPlayerScore)obj).guild_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerScore()), reader);  }
string text3 = reader.ReadString();
if(text3 != null) {
((global::sanguoprotocol.GuildWarPlayerScore)obj).player_name = (string)text3;
}
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerScore()), reader);  }
string text4 = reader.ReadString();
if(text4 != null) {
((global::sanguoprotocol.GuildWarPlayerScore)obj).guild_name = (string)text4;
}
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerScore()), reader);  }
((global::sanguoprotocol.GuildWarPlayerScore)obj).rank = (uint)reader.ReadUInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerScore()), reader);  }
((global::sanguoprotocol.GuildWarPlayerScore)obj).round_win = (uint)reader.ReadUInt32();
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerScore()), reader);  }
((global::sanguoprotocol.GuildWarPlayerScore)obj).win_count = (uint)reader.ReadUInt32();
continue;
}
if(num == 8) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerScore()), reader);  }
((global::sanguoprotocol.GuildWarPlayerScore)obj).battle_count = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerScore()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarPlayerScore()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarGlobalPlayerRanking obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGuildWarGlobalPlayerRanking)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarGlobalPlayerRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarGlobalPlayerRanking), ((global::sanguoprotocol.SCGuildWarGlobalPlayerRanking)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore> list1 = ((global::sanguoprotocol.SCGuildWarGlobalPlayerRanking)obj).PlayerScores;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildWarPlayerScore item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildWarPlayerScore)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarGlobalPlayerRanking()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore> old1 = ((global::sanguoprotocol.SCGuildWarGlobalPlayerRanking)obj).PlayerScores;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarPlayerScore item1 = (global::sanguoprotocol.GuildWarPlayerScore)Read((global::sanguoprotocol.GuildWarPlayerScore)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.GuildWarPlayerScore)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCGuildWarGlobalPlayerRanking)obj).PlayerScores = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarGlobalPlayerRanking()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarGlobalPlayerRanking()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGuildWarAct obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqGuildWarAct)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqGuildWarAct)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGuildWarAct), ((global::sanguoprotocol.CSReqGuildWarAct)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.CSReqGuildWarAct)obj).act_type;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.CSReqGuildWarAct)obj).player_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
uint value3 = (uint)((global::sanguoprotocol.CSReqGuildWarAct)obj).guild_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
uint value4 = (uint)((global::sanguoprotocol.CSReqGuildWarAct)obj).server_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value4, writer);
uint value5 = (uint)((global::sanguoprotocol.CSReqGuildWarAct)obj).building_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value5, writer);
System.Collections.Generic.List<uint> list6 = ((global::sanguoprotocol.CSReqGuildWarAct)obj).path_nodes;
if(list6 != null)
{
System.Collections.Generic.List<uint>.Enumerator enumerator6 = list6.GetEnumerator();
try
{
while(enumerator6.MoveNext())
{
uint value6 = (uint)enumerator6.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value6, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarAct()), reader);  }
((global::sanguoprotocol.CSReqGuildWarAct)obj).act_type = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarAct()), reader);  }
((global::sanguoprotocol.CSReqGuildWarAct)obj).player_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarAct()), reader);  }
((global::sanguoprotocol.CSReqGuildWarAct)obj).guild_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarAct()), reader);  }
((global::sanguoprotocol.CSReqGuildWarAct)obj).server_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarAct()), reader);  }
((global::sanguoprotocol.CSReqGuildWarAct)obj).building_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarAct()), reader);  }
System.Collections.Generic.List<uint> old6 = ((global::sanguoprotocol.CSReqGuildWarAct)obj).path_nodes;
System.Collections.Generic.List<uint> list6 = (System.Collections.Generic.List<uint>)(object)old6 ?? new System.Collections.Generic.List<uint>();
if(reader.WireType != global::ProtoBuf.WireType.String)
{
int fieldNumber6 = reader.FieldNumber;
do
{
list6.Add((uint)reader.ReadUInt32());
}
while(reader.TryReadFieldHeader((int)fieldNumber6));
}
else
{
global::ProtoBuf.SubItemToken packedToken6 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoReader)reader))
list6.Add((uint)reader.ReadUInt32());
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)packedToken6, (global::ProtoBuf.ProtoReader)reader);
}
System.Collections.Generic.List<uint> newList6 = ((System.Object)old6 == (System.Object)list6)?null:list6;
if(newList6 != null)
{
((global::sanguoprotocol.CSReqGuildWarAct)obj).path_nodes = (System.Collections.Generic.List<uint>)newList6;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarAct()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarAct()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCViewBuilding obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCViewBuilding)obj).GetType() != (object)typeof(global::sanguoprotocol.SCViewBuilding)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCViewBuilding), ((global::sanguoprotocol.SCViewBuilding)obj).GetType());
global::sanguoprotocol.BuildingStateNode item1 = ((global::sanguoprotocol.SCViewBuilding)obj).building_state;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.BuildingStateNode)item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
System.Collections.Generic.List<global::sanguoprotocol.BuildingPlayerNode> list2 = ((global::sanguoprotocol.SCViewBuilding)obj).all_players;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.BuildingPlayerNode>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.BuildingPlayerNode item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item2, writer);
Write((global::sanguoprotocol.BuildingPlayerNode)item2, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
}
}
finally
{
enumerator2.Dispose();
}
}
System.Collections.Generic.List<global::sanguoprotocol.BuildingBattlePairNode> list3 = ((global::sanguoprotocol.SCViewBuilding)obj).battle_pairs;
if(list3 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.BuildingBattlePairNode>.Enumerator enumerator3 = list3.GetEnumerator();
try
{
while(enumerator3.MoveNext())
{
global::sanguoprotocol.BuildingBattlePairNode item3 = enumerator3.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item3, writer);
Write((global::sanguoprotocol.BuildingBattlePairNode)item3, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViewBuilding()), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.BuildingStateNode item1 = (global::sanguoprotocol.BuildingStateNode)Read((global::sanguoprotocol.BuildingStateNode)((global::sanguoprotocol.SCViewBuilding)obj).building_state, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
if(item1 != null) {
((global::sanguoprotocol.SCViewBuilding)obj).building_state = (global::sanguoprotocol.BuildingStateNode)item1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViewBuilding()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.BuildingPlayerNode> old2 = ((global::sanguoprotocol.SCViewBuilding)obj).all_players;
System.Collections.Generic.List<global::sanguoprotocol.BuildingPlayerNode> list2 = (System.Collections.Generic.List<global::sanguoprotocol.BuildingPlayerNode>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.BuildingPlayerNode>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.BuildingPlayerNode item2 = (global::sanguoprotocol.BuildingPlayerNode)Read((global::sanguoprotocol.BuildingPlayerNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token2, (global::ProtoBuf.ProtoReader)reader);
list2.Add((global::sanguoprotocol.BuildingPlayerNode)item2);
}
while(reader.TryReadFieldHeader((int)fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.BuildingPlayerNode> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.SCViewBuilding)obj).all_players = (System.Collections.Generic.List<global::sanguoprotocol.BuildingPlayerNode>)newList2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViewBuilding()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.BuildingBattlePairNode> old3 = ((global::sanguoprotocol.SCViewBuilding)obj).battle_pairs;
System.Collections.Generic.List<global::sanguoprotocol.BuildingBattlePairNode> list3 = (System.Collections.Generic.List<global::sanguoprotocol.BuildingBattlePairNode>)(object)old3 ?? new System.Collections.Generic.List<global::sanguoprotocol.BuildingBattlePairNode>();
int fieldNumber3 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.BuildingBattlePairNode item3 = (global::sanguoprotocol.BuildingBattlePairNode)Read((global::sanguoprotocol.BuildingBattlePairNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token3, (global::ProtoBuf.ProtoReader)reader);
list3.Add((global::sanguoprotocol.BuildingBattlePairNode)item3);
}
while(reader.TryReadFieldHeader((int)fieldNumber3));
System.Collections.Generic.List<global::sanguoprotocol.BuildingBattlePairNode> newList3 = ((System.Object)old3 == (System.Object)list3)?null:list3;
if(newList3 != null)
{
((global::sanguoprotocol.SCViewBuilding)obj).battle_pairs = (System.Collections.Generic.List<global::sanguoprotocol.BuildingBattlePairNode>)newList3;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViewBuilding()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCViewBuilding()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking), ((global::sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking)obj).GetType());
}
private static global::sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking Read(global::sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarRoundGuildPlayerRanking obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGuildWarRoundGuildPlayerRanking)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarRoundGuildPlayerRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarRoundGuildPlayerRanking), ((global::sanguoprotocol.SCGuildWarRoundGuildPlayerRanking)obj).GetType());
}
private static global::sanguoprotocol.SCGuildWarRoundGuildPlayerRanking Read(global::sanguoprotocol.SCGuildWarRoundGuildPlayerRanking obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarRoundGuildPlayerRanking()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarRoundGuildPlayerRanking()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking), ((global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking)obj).guild_id_a;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking)obj).guild_id_b;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
uint value3 = (uint)((global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking)obj).round_idx;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
}
private static global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking Read(global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking()), reader);  }
((global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking)obj).guild_id_a = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking()), reader);  }
((global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking)obj).guild_id_b = (uint)reader.ReadUInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking()), reader);  }
((global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking)obj).round_idx = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking), ((global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking)obj).player_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore> list2 = ((global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking)obj).PlayerScores;
if(list2 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore>.Enumerator enumerator2 = list2.GetEnumerator();
try
{
while(enumerator2.MoveNext())
{
global::sanguoprotocol.GuildWarPlayerScore item2 = enumerator2.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item2, writer);
Write((global::sanguoprotocol.GuildWarPlayerScore)item2, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking()), reader);  }
((global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking)obj).player_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore> old2 = ((global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking)obj).PlayerScores;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore> list2 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore>)(object)old2 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore>();
int fieldNumber2 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarPlayerScore item2 = (global::sanguoprotocol.GuildWarPlayerScore)Read((global::sanguoprotocol.GuildWarPlayerScore)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token2, (global::ProtoBuf.ProtoReader)reader);
list2.Add((global::sanguoprotocol.GuildWarPlayerScore)item2);
}
while(reader.TryReadFieldHeader((int)fieldNumber2));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore> newList2 = ((System.Object)old2 == (System.Object)list2)?null:list2;
if(newList2 != null)
{
((global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking)obj).PlayerScores = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerScore>)newList2;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarBattleFeed obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildWarBattleFeed)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildWarBattleFeed)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarBattleFeed), ((global::sanguoprotocol.GuildWarBattleFeed)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.GuildWarBattleFeed)obj).op_type;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.GuildWarBattleFeed)obj).time;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
uint value3 = (uint)((global::sanguoprotocol.GuildWarBattleFeed)obj).guild_id_1;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
uint value4 = (uint)((global::sanguoprotocol.GuildWarBattleFeed)obj).guild_id_2;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value4, writer);
string value5 = ((global::sanguoprotocol.GuildWarBattleFeed)obj).name_1;
if(value5 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value5, writer);
}
string value6 = ((global::sanguoprotocol.GuildWarBattleFeed)obj).name_2;
if(value6 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value6, writer);
}
uint value7 = (uint)((global::sanguoprotocol.GuildWarBattleFeed)obj).extra_data;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value7, writer);
}
private static global::sanguoprotocol.GuildWarBattleFeed Read(global::sanguoprotocol.GuildWarBattleFeed obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBattleFeed()), reader);  }
((global::sanguoprotocol.GuildWarBattleFeed)obj).op_type = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBattleFeed()), reader);  }
((global::sanguoprotocol.GuildWarBattleFeed)obj).time = (uint)reader.ReadUInt32();
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBattleFeed()), reader);  }
((global::sanguoprotocol.GuildWarBattleFeed)obj).guild_id_1 = (uint)reader.ReadUInt32();
continue;
}
if(num == 4) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBattleFeed()), reader);  }
((global::sanguoprotocol.GuildWarBattleFeed)obj).guild_id_2 = (uint)reader.ReadUInt32();
continue;
}
if(num == 5) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBattleFeed()), reader);  }
string text5 = reader.ReadString();
if(text5 != null) {
((global::sanguoprotocol.GuildWarBattleFeed)obj).name_1 = (string)text5;
}
continue;
}
if(num == 6) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBattleFeed()), reader);  }
string text6 = reader.ReadString();
if(text6 != null) {
((global::sanguoprotocol.GuildWarBattleFeed)obj).name_2 = (string)text6;
}
continue;
}
if(num == 7) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBattleFeed()), reader);  }
((global::sanguoprotocol.GuildWarBattleFeed)obj).extra_data = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBattleFeed()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarBattleFeed()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGuildWarBattleFeed obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqGuildWarBattleFeed)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqGuildWarBattleFeed)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGuildWarBattleFeed), ((global::sanguoprotocol.CSReqGuildWarBattleFeed)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.CSReqGuildWarBattleFeed)obj).guild_id_a;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.CSReqGuildWarBattleFeed)obj).guild_id_b;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
}
private static global::sanguoprotocol.CSReqGuildWarBattleFeed Read(global::sanguoprotocol.CSReqGuildWarBattleFeed obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarBattleFeed()), reader);  }
((global::sanguoprotocol.CSReqGuildWarBattleFeed)obj).guild_id_a = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarBattleFeed()), reader);  }
((global::sanguoprotocol.CSReqGuildWarBattleFeed)obj).guild_id_b = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarBattleFeed()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarBattleFeed()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarBattleFeed obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGuildWarBattleFeed)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarBattleFeed)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarBattleFeed), ((global::sanguoprotocol.SCGuildWarBattleFeed)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBattleFeed> list1 = ((global::sanguoprotocol.SCGuildWarBattleFeed)obj).feeds;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBattleFeed>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildWarBattleFeed item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildWarBattleFeed)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarBattleFeed()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBattleFeed> old1 = ((global::sanguoprotocol.SCGuildWarBattleFeed)obj).feeds;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBattleFeed> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarBattleFeed>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarBattleFeed>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarBattleFeed item1 = (global::sanguoprotocol.GuildWarBattleFeed)Read((global::sanguoprotocol.GuildWarBattleFeed)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.GuildWarBattleFeed)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarBattleFeed> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCGuildWarBattleFeed)obj).feeds = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarBattleFeed>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarBattleFeed()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarBattleFeed()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCNotifyPlayerBattle obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCNotifyPlayerBattle)obj).GetType() != (object)typeof(global::sanguoprotocol.SCNotifyPlayerBattle)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCNotifyPlayerBattle), ((global::sanguoprotocol.SCNotifyPlayerBattle)obj).GetType());
string value1 = ((global::sanguoprotocol.SCNotifyPlayerBattle)obj).battle_id;
if(value1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value1, writer);
}
string value2 = ((global::sanguoprotocol.SCNotifyPlayerBattle)obj).target_name;
if(value2 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString((string)value2, writer);
}
uint value3 = (uint)((global::sanguoprotocol.SCNotifyPlayerBattle)obj).tired_layer;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value3, writer);
}
private static global::sanguoprotocol.SCNotifyPlayerBattle Read(global::sanguoprotocol.SCNotifyPlayerBattle obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyPlayerBattle()), reader);  }
string text1 = reader.ReadString();
if(text1 != null) {
((global::sanguoprotocol.SCNotifyPlayerBattle)obj).battle_id = (string)text1;
}
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyPlayerBattle()), reader);  }
string text2 = reader.ReadString();
if(text2 != null) {
((global::sanguoprotocol.SCNotifyPlayerBattle)obj).target_name = (string)text2;
}
continue;
}
if(num == 3) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyPlayerBattle()), reader);  }
((global::sanguoprotocol.SCNotifyPlayerBattle)obj).tired_layer = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyPlayerBattle()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyPlayerBattle()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCNotifyBuildingConquereState obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCNotifyBuildingConquereState)obj).GetType() != (object)typeof(global::sanguoprotocol.SCNotifyBuildingConquereState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCNotifyBuildingConquereState), ((global::sanguoprotocol.SCNotifyBuildingConquereState)obj).GetType());
}
private static global::sanguoprotocol.SCNotifyBuildingConquereState Read(global::sanguoprotocol.SCNotifyBuildingConquereState obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyBuildingConquereState()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyBuildingConquereState()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCNotifyBuildingState obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCNotifyBuildingState)obj).GetType() != (object)typeof(global::sanguoprotocol.SCNotifyBuildingState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCNotifyBuildingState), ((global::sanguoprotocol.SCNotifyBuildingState)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode> list1 = ((global::sanguoprotocol.SCNotifyBuildingState)obj).state_info;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.BuildingStateNode item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.BuildingStateNode)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyBuildingState()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode> old1 = ((global::sanguoprotocol.SCNotifyBuildingState)obj).state_info;
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode> list1 = (System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.BuildingStateNode item1 = (global::sanguoprotocol.BuildingStateNode)Read((global::sanguoprotocol.BuildingStateNode)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.BuildingStateNode)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCNotifyBuildingState)obj).state_info = (System.Collections.Generic.List<global::sanguoprotocol.BuildingStateNode>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyBuildingState()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyBuildingState()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCNotifyGuildWarPlayerState obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCNotifyGuildWarPlayerState)obj).GetType() != (object)typeof(global::sanguoprotocol.SCNotifyGuildWarPlayerState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCNotifyGuildWarPlayerState), ((global::sanguoprotocol.SCNotifyGuildWarPlayerState)obj).GetType());
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState> list1 = ((global::sanguoprotocol.SCNotifyGuildWarPlayerState)obj).player_state;
if(list1 != null)
{
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState>.Enumerator enumerator1 = list1.GetEnumerator();
try
{
while(enumerator1.MoveNext())
{
global::sanguoprotocol.GuildWarPlayerState item1 = enumerator1.Current;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildWarPlayerState)item1, writer);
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
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyGuildWarPlayerState()), reader);  }
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState> old1 = ((global::sanguoprotocol.SCNotifyGuildWarPlayerState)obj).player_state;
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState> list1 = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState>)(object)old1 ?? new System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState>();
int fieldNumber1 = reader.FieldNumber;
do
{
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarPlayerState item1 = (global::sanguoprotocol.GuildWarPlayerState)Read((global::sanguoprotocol.GuildWarPlayerState)null, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
list1.Add((global::sanguoprotocol.GuildWarPlayerState)item1);
}
while(reader.TryReadFieldHeader((int)fieldNumber1));
System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState> newList1 = ((System.Object)old1 == (System.Object)list1)?null:list1;
if(newList1 != null)
{
((global::sanguoprotocol.SCNotifyGuildWarPlayerState)obj).player_state = (System.Collections.Generic.List<global::sanguoprotocol.GuildWarPlayerState>)newList1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyGuildWarPlayerState()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyGuildWarPlayerState()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCNotifyGuildWarStage obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCNotifyGuildWarStage)obj).GetType() != (object)typeof(global::sanguoprotocol.SCNotifyGuildWarStage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCNotifyGuildWarStage), ((global::sanguoprotocol.SCNotifyGuildWarStage)obj).GetType());
global::sanguoprotocol.GuildWarGlobalInfo item1 = ((global::sanguoprotocol.SCNotifyGuildWarStage)obj).season_info;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildWarGlobalInfo)item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
private static global::sanguoprotocol.SCNotifyGuildWarStage Read(global::sanguoprotocol.SCNotifyGuildWarStage obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyGuildWarStage()), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarGlobalInfo item1 = (global::sanguoprotocol.GuildWarGlobalInfo)Read((global::sanguoprotocol.GuildWarGlobalInfo)((global::sanguoprotocol.SCNotifyGuildWarStage)obj).season_info, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
if(item1 != null) {
((global::sanguoprotocol.SCNotifyGuildWarStage)obj).season_info = (global::sanguoprotocol.GuildWarGlobalInfo)item1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyGuildWarStage()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyGuildWarStage()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCNotifyGuildWarBattleRlt obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCNotifyGuildWarBattleRlt)obj).GetType() != (object)typeof(global::sanguoprotocol.SCNotifyGuildWarBattleRlt)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCNotifyGuildWarBattleRlt), ((global::sanguoprotocol.SCNotifyGuildWarBattleRlt)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.SCNotifyGuildWarBattleRlt)obj).guild_id_winner;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.SCNotifyGuildWarBattleRlt)obj).guild_id_loser;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
}
private static global::sanguoprotocol.SCNotifyGuildWarBattleRlt Read(global::sanguoprotocol.SCNotifyGuildWarBattleRlt obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyGuildWarBattleRlt()), reader);  }
((global::sanguoprotocol.SCNotifyGuildWarBattleRlt)obj).guild_id_winner = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyGuildWarBattleRlt()), reader);  }
((global::sanguoprotocol.SCNotifyGuildWarBattleRlt)obj).guild_id_loser = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyGuildWarBattleRlt()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCNotifyGuildWarBattleRlt()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.CSReqGuildWarMasterCmd obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.CSReqGuildWarMasterCmd)obj).GetType() != (object)typeof(global::sanguoprotocol.CSReqGuildWarMasterCmd)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.CSReqGuildWarMasterCmd), ((global::sanguoprotocol.CSReqGuildWarMasterCmd)obj).GetType());
uint value1 = (uint)((global::sanguoprotocol.CSReqGuildWarMasterCmd)obj).building_id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value1, writer);
uint value2 = (uint)((global::sanguoprotocol.CSReqGuildWarMasterCmd)obj).cmd_type;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value2, writer);
}
private static global::sanguoprotocol.CSReqGuildWarMasterCmd Read(global::sanguoprotocol.CSReqGuildWarMasterCmd obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarMasterCmd()), reader);  }
((global::sanguoprotocol.CSReqGuildWarMasterCmd)obj).building_id = (uint)reader.ReadUInt32();
continue;
}
if(num == 2) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarMasterCmd()), reader);  }
((global::sanguoprotocol.CSReqGuildWarMasterCmd)obj).cmd_type = (uint)reader.ReadUInt32();
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarMasterCmd()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.CSReqGuildWarMasterCmd()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SCGuildWarMasterCmd obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SCGuildWarMasterCmd)obj).GetType() != (object)typeof(global::sanguoprotocol.SCGuildWarMasterCmd)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SCGuildWarMasterCmd), ((global::sanguoprotocol.SCGuildWarMasterCmd)obj).GetType());
global::sanguoprotocol.GuildWarMasterCmdNode item1 = ((global::sanguoprotocol.SCGuildWarMasterCmd)obj).cmd;
if(item1 != null) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)item1, writer);
Write((global::sanguoprotocol.GuildWarMasterCmdNode)item1, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
}
}
private static global::sanguoprotocol.SCGuildWarMasterCmd Read(global::sanguoprotocol.SCGuildWarMasterCmd obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if(num == 1) {
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarMasterCmd()), reader);  }
global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem((global::ProtoBuf.ProtoReader)reader);
global::sanguoprotocol.GuildWarMasterCmdNode item1 = (global::sanguoprotocol.GuildWarMasterCmdNode)Read((global::sanguoprotocol.GuildWarMasterCmdNode)((global::sanguoprotocol.SCGuildWarMasterCmd)obj).cmd, reader);
global::ProtoBuf.ProtoReader.EndSubItem((global::ProtoBuf.SubItemToken)token1, (global::ProtoBuf.ProtoReader)reader);
if(item1 != null) {
((global::sanguoprotocol.SCGuildWarMasterCmd)obj).cmd = (global::sanguoprotocol.GuildWarMasterCmdNode)item1;
}
continue;
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarMasterCmd()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SCGuildWarMasterCmd()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSReqGuildWarAct obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SSReqGuildWarAct)obj).GetType() != (object)typeof(global::sanguoprotocol.SSReqGuildWarAct)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSReqGuildWarAct), ((global::sanguoprotocol.SSReqGuildWarAct)obj).GetType());
}
private static global::sanguoprotocol.SSReqGuildWarAct Read(global::sanguoprotocol.SSReqGuildWarAct obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSReqGuildWarAct()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSReqGuildWarAct()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSNotifyBuildingState obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SSNotifyBuildingState)obj).GetType() != (object)typeof(global::sanguoprotocol.SSNotifyBuildingState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSNotifyBuildingState), ((global::sanguoprotocol.SSNotifyBuildingState)obj).GetType());
}
private static global::sanguoprotocol.SSNotifyBuildingState Read(global::sanguoprotocol.SSNotifyBuildingState obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSNotifyBuildingState()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSNotifyBuildingState()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSNotifyGuildWarPlayerState obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SSNotifyGuildWarPlayerState)obj).GetType() != (object)typeof(global::sanguoprotocol.SSNotifyGuildWarPlayerState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSNotifyGuildWarPlayerState), ((global::sanguoprotocol.SSNotifyGuildWarPlayerState)obj).GetType());
}
private static global::sanguoprotocol.SSNotifyGuildWarPlayerState Read(global::sanguoprotocol.SSNotifyGuildWarPlayerState obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSNotifyGuildWarPlayerState()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSNotifyGuildWarPlayerState()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSNotifyGuildWarStage obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SSNotifyGuildWarStage)obj).GetType() != (object)typeof(global::sanguoprotocol.SSNotifyGuildWarStage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSNotifyGuildWarStage), ((global::sanguoprotocol.SSNotifyGuildWarStage)obj).GetType());
}
private static global::sanguoprotocol.SSNotifyGuildWarStage Read(global::sanguoprotocol.SSNotifyGuildWarStage obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSNotifyGuildWarStage()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSNotifyGuildWarStage()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSNotifyPlayerBattle obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SSNotifyPlayerBattle)obj).GetType() != (object)typeof(global::sanguoprotocol.SSNotifyPlayerBattle)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSNotifyPlayerBattle), ((global::sanguoprotocol.SSNotifyPlayerBattle)obj).GetType());
}
private static global::sanguoprotocol.SSNotifyPlayerBattle Read(global::sanguoprotocol.SSNotifyPlayerBattle obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSNotifyPlayerBattle()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSNotifyPlayerBattle()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSNotifyBuildingConquereState obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SSNotifyBuildingConquereState)obj).GetType() != (object)typeof(global::sanguoprotocol.SSNotifyBuildingConquereState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSNotifyBuildingConquereState), ((global::sanguoprotocol.SSNotifyBuildingConquereState)obj).GetType());
}
private static global::sanguoprotocol.SSNotifyBuildingConquereState Read(global::sanguoprotocol.SSNotifyBuildingConquereState obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSNotifyBuildingConquereState()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSNotifyBuildingConquereState()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSNotifyGuildWarBattleRlt obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SSNotifyGuildWarBattleRlt)obj).GetType() != (object)typeof(global::sanguoprotocol.SSNotifyGuildWarBattleRlt)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSNotifyGuildWarBattleRlt), ((global::sanguoprotocol.SSNotifyGuildWarBattleRlt)obj).GetType());
}
private static global::sanguoprotocol.SSNotifyGuildWarBattleRlt Read(global::sanguoprotocol.SSNotifyGuildWarBattleRlt obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSNotifyGuildWarBattleRlt()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSNotifyGuildWarBattleRlt()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.GuildWarGuildRanking obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.GuildWarGuildRanking)obj).GetType() != (object)typeof(global::sanguoprotocol.GuildWarGuildRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.GuildWarGuildRanking), ((global::sanguoprotocol.GuildWarGuildRanking)obj).GetType());
}
private static global::sanguoprotocol.GuildWarGuildRanking Read(global::sanguoprotocol.GuildWarGuildRanking obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildRanking()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.GuildWarGuildRanking()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSNotifyGuildWarRanking obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SSNotifyGuildWarRanking)obj).GetType() != (object)typeof(global::sanguoprotocol.SSNotifyGuildWarRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSNotifyGuildWarRanking), ((global::sanguoprotocol.SSNotifyGuildWarRanking)obj).GetType());
}
private static global::sanguoprotocol.SSNotifyGuildWarRanking Read(global::sanguoprotocol.SSNotifyGuildWarRanking obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSNotifyGuildWarRanking()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSNotifyGuildWarRanking()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSNotifyGuildWarBattleFeed obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SSNotifyGuildWarBattleFeed)obj).GetType() != (object)typeof(global::sanguoprotocol.SSNotifyGuildWarBattleFeed)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSNotifyGuildWarBattleFeed), ((global::sanguoprotocol.SSNotifyGuildWarBattleFeed)obj).GetType());
}
private static global::sanguoprotocol.SSNotifyGuildWarBattleFeed Read(global::sanguoprotocol.SSNotifyGuildWarBattleFeed obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSNotifyGuildWarBattleFeed()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSNotifyGuildWarBattleFeed()), reader);  }
return obj;
}
private static void Write(global::sanguoprotocol.SSReqBuyBattleCount obj, global::ProtoBuf.ProtoWriter writer) {
if ((object)((global::sanguoprotocol.SSReqBuyBattleCount)obj).GetType() != (object)typeof(global::sanguoprotocol.SSReqBuyBattleCount)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.SSReqBuyBattleCount), ((global::sanguoprotocol.SSReqBuyBattleCount)obj).GetType());
}
private static global::sanguoprotocol.SSReqBuyBattleCount Read(global::sanguoprotocol.SSReqBuyBattleCount obj, global::ProtoBuf.ProtoReader reader) {
int num;
while((num = reader.ReadFieldHeader()) > 0)
{
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSReqBuyBattleCount()), reader);  }
reader.SkipField();
}
if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::sanguoprotocol.SSReqBuyBattleCount()), reader);  }
return obj;
}
}
