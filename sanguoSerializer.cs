/*
 * Encodes and decodes a set of protocol message types to and from the protobuf wire format, with
 * one static Write and one Read overload per type, all partial members of one TypeModel subclass.
 * Write sends a field only when it is set, meaning a non-null string, list or nested message or a
 * non-zero number. Each field goes out as a header carrying its field number and wire type,
 * followed by the value, and nested messages and list elements are wrapped in StartSubItem and
 * EndSubItem so they carry a length prefix. Read loops over headers and dispatches on the field
 * number. It creates the target object on the first field or at the end of input, and otherwise
 * merges into the instance passed in. The container types hold lists whose elements go through the
 * element type's own overloads, and BattleData nests three troop messages the same way, with each
 * overload chosen at compile time by the static type of its argument.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class sanguoSerializer : global::ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Fields go out in ascending field-number order. With id "a", type 150 and nothing else set,
	/// the output is 0A 01 61 10 96 01. Header 0x0A is field 1 with wire type String, followed by
	/// the length and the UTF-8 byte; header 0x10 is field 2 Variant, followed by the two-byte
	/// varint for 150.
	/// </summary>
	private static void Write(global::sanguoprotocol.BattleData instance, global::ProtoBuf.ProtoWriter dest) { if(instance.GetType() != typeof(global::sanguoprotocol.BattleData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.BattleData), instance.GetType()); int value; string values;
		// An empty id still passes this check and goes out as 0A 00, so the reader can tell it
		// apart from an id that was never set.
		if((values = instance.id) is object)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(values, dest);
		}
		if((value = instance.type) != default(int))
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		// Each int field uses the same guard-then-write pair, and the field numbers 2 to 5 must
		// match the case labels in the Read overload below, or values land in the wrong member.
		if((value = instance.runmode) != default(int))
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		if((value = instance.limitround) != default(int))
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		if((value = instance.randnum) != default(int))
		{
			ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		// The nested troop goes out under header 0x32, and fields 7 and 8 use 0x3A and 0x42. Its
		// body comes from the Write overload taking BattleTroop, which is picked by the static
		// type of instance.attack.
		if(instance.attack is object)
		{
			ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
			var token = ProtoWriter.StartSubItem(instance.attack, dest);
			Write(instance.attack, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		if(instance.defence is object)
		{
			ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
			var token = ProtoWriter.StartSubItem(instance.defence, dest);
			Write(instance.defence, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		if(instance.npc is object)
		{
			ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
			var token = ProtoWriter.StartSubItem(instance.npc, dest);
			Write(instance.npc, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}
	/// <summary>
	/// Reads fields until ReadFieldHeader returns 0 at end of message or sub-item; fields may
	/// arrive in any order and a repeated scalar field simply overwrites the earlier value.
	/// </summary>
	private static global::sanguoprotocol.BattleData Read(global::sanguoprotocol.BattleData instance, global::ProtoBuf.ProtoReader source) { while(source.ReadFieldHeader()>0) switch(source.FieldNumber) {
		case 1:
			// The instance is created lazily on the first field so a caller-supplied instance is
			// merged into rather than replaced; NoteObject registers it with the reader before any
			// nested reads.
			if(instance is null)
			{
				global::sanguoprotocol.BattleData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.BattleData(), source); instance = __instance;
			}
			global::sanguoprotocol.BattleData _s0 = instance;
			string _t0 = source.ReadString();
			// A null string from the reader leaves the existing id untouched instead of clearing
			// it.
			if(_t0 is object)
			{
			_s0.id = _t0;
			}
			break;
		case 2:
			if(instance is null)
			{
				global::sanguoprotocol.BattleData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.BattleData(), source); instance = __instance;
			}
			// Fields 2 to 5 are assigned without a guard, so a zero on the wire overwrites a
			// non-zero value in a caller-supplied instance, while a field that is absent leaves
			// the old value in place.
			instance.type = source.ReadInt32();
			break;
		case 3:
			if(instance is null)
			{
				global::sanguoprotocol.BattleData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.BattleData(), source); instance = __instance;
			}
			instance.runmode = source.ReadInt32();
			break;
		case 4:
			if(instance is null)
			{
				global::sanguoprotocol.BattleData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.BattleData(), source); instance = __instance;
			}
			instance.limitround = source.ReadInt32();
			break;
		case 5:
			if(instance is null)
			{
				global::sanguoprotocol.BattleData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.BattleData(), source); instance = __instance;
			}
			instance.randnum = source.ReadInt32();
			break;
		case 6:
			if(instance is null)
			{
				global::sanguoprotocol.BattleData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.BattleData(), source); instance = __instance;
			}
			// The current attack troop is passed in so a repeated field 6 merges into the same
			// object rather than replacing it.
			global::sanguoprotocol.BattleData _s1 = instance; global::sanguoprotocol.BattleTroop _t1 = instance.attack;
			// StartSubItem and EndSubItem must bracket the nested Read; EndSubItem checks that the
			// nested message consumed exactly its declared length.
			var _actual1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
			global::sanguoprotocol.BattleTroop _r1 = Read(_t1, source);
			global::ProtoBuf.ProtoReader.EndSubItem(_actual1, source);
			// Only a non-null result is stored, so a failed or empty nested read keeps the
			// previous troop.
			if(_r1 is object)
			{
			_s1.attack = _r1;
			}
			break;
		case 7:
			if(instance is null)
			{
				global::sanguoprotocol.BattleData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.BattleData(), source); instance = __instance;
			}
			// Fields 7 and 8 follow the field 6 pattern for defence and npc, and each case keeps
			// its own token variable so one case's StartSubItem is closed only by its own
			// EndSubItem.
			global::sanguoprotocol.BattleData _s2 = instance; global::sanguoprotocol.BattleTroop _t2 = instance.defence;
			var _actual2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
			global::sanguoprotocol.BattleTroop _r2 = Read(_t2, source);
			global::ProtoBuf.ProtoReader.EndSubItem(_actual2, source);
			if(_r2 is object)
			{
			_s2.defence = _r2;
			}
			break;
		case 8:
			if(instance is null)
			{
				global::sanguoprotocol.BattleData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.BattleData(), source); instance = __instance;
			}
			global::sanguoprotocol.BattleData _s3 = instance; global::sanguoprotocol.BattleTroop _t3 = instance.npc;
			var _actual3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
			global::sanguoprotocol.BattleTroop _r3 = Read(_t3, source);
			global::ProtoBuf.ProtoReader.EndSubItem(_actual3, source);
			if(_r3 is object)
			{
			_s3.npc = _r3;
			}
			break;
		// Unknown field numbers are skipped so newer senders with extra fields can still be read.
		default:
			if(instance is null)
			{
				global::sanguoprotocol.BattleData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.BattleData(), source); instance = __instance;
			}
			source.SkipField();
			break;
	} if(instance is null)
			{
				// When the input holds no fields at all, the loop never runs and this block
				// supplies a new BattleData, so this method never returns null.
				global::sanguoprotocol.BattleData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.BattleData(), source); instance = __instance;
			}return instance; }
	

	/// <summary>
	/// Only the exact type is written; a subclass throws, since its extra members would have no
	/// field numbers here and would be lost.
	/// </summary>
	private static void Write(global::sanguoprotocol.EquipmentAssetData instance, global::ProtoBuf.ProtoWriter dest) { if(instance.GetType() != typeof(global::sanguoprotocol.EquipmentAssetData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.EquipmentAssetData), instance.GetType()); int value;
		// Zero-valued ints are omitted, so a reader sees 0 for fields absent on the wire; a zero
		// and a missing value are indistinguishable.
		if((value = instance.EquipmentTypeID) != default(int))
		{
			// Header 0x08 is field 1 Variant, so an EquipmentTypeID of 7 with the other fields
			// unset encodes as just 08 07.
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		if((value = instance.StateFlag) != default(int))
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		if(instance.AttributeLevel is object)
		{
			// Every element is written, zeros included, because the zero check applies only to the
			// scalar fields; a list [0, 5] becomes 18 00 18 05, where header 0x18 is field 3
			// Variant.
			var oneof = instance.AttributeLevel;
			foreach(var item in oneof)
			{
				// AttributeLevel is written unpacked, one header per value; the reader also
				// accepts the packed form, so either encoding round-trips.
				ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteInt32(item, dest);
			}
		}
	}
	/// <summary>
	/// Reads the scalar fields 1 and 2 and appends field 3 values. Given 08 07 18 01 18 02 and a
	/// null instance, it sets EquipmentTypeID to 7 and builds AttributeLevel [1, 2] in one pass of
	/// the unpacked loop, leaving StateFlag as the new object holds it.
	/// </summary>
	private static global::sanguoprotocol.EquipmentAssetData Read(global::sanguoprotocol.EquipmentAssetData instance, global::ProtoBuf.ProtoReader source) { while(source.ReadFieldHeader()>0) switch(source.FieldNumber) {
		case 1:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentAssetData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentAssetData(), source); instance = __instance;
			}
			instance.EquipmentTypeID = source.ReadInt32();
			break;
		case 2:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentAssetData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentAssetData(), source); instance = __instance;
			}
			instance.StateFlag = source.ReadInt32();
			break;
		case 3:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentAssetData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentAssetData(), source); instance = __instance;
			}
			// The existing list is appended to, not cleared; reading into an instance that already
			// holds values accumulates them.
			global::sanguoprotocol.EquipmentAssetData _s4 = instance; var _t4 = _s4.AttributeLevel;
			var _old4 = _t4 ;
            if(_t4 is null) _t4 = new global::System.Collections.Generic.List<int>();
			// Repeated ints can arrive packed (one length-delimited block, wire type String) or
			// unpacked (one header per value); both forms are accepted and append to the same
			// list.
			if(source.WireType == global::ProtoBuf.WireType.String)
			{
				var _token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) _t4.Add(source.ReadInt32());
				global::ProtoBuf.ProtoReader.EndSubItem(_token4, source);
			}
			else
			{
				// Unpacked values are consumed greedily: TryReadFieldHeader keeps reading while
				// the next header has the same field number, so consecutive entries are taken in
				// one pass.
				var _fieldNumber4 = source.FieldNumber;
				do _t4.Add(source.ReadInt32());
				while(source.TryReadFieldHeader(_fieldNumber4));
			}
			// A list created here is assigned back; if the existing list was reused,
			// ReferenceEquals yields null and no reassignment is needed because items were
			// appended in place.
			var _r4 = ReferenceEquals(_old4,_t4) ? null : _t4;
			if(_r4 is object)
			{
			_s4.AttributeLevel = _r4;
			}
			break;
		// SkipField consumes the value according to its wire type, so the next ReadFieldHeader
		// starts exactly at the following header.
		default:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentAssetData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentAssetData(), source); instance = __instance;
			}
			source.SkipField();
			break;
	} if(instance is null)
			{
				global::sanguoprotocol.EquipmentAssetData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentAssetData(), source); instance = __instance;
			}return instance; }
	

	/// <summary>
	/// Each element is written as its own length-prefixed field 1 entry, in list order; null list
	/// writes nothing and reads back as an empty or unchanged list.
	/// </summary>
	private static void Write(global::sanguoprotocol.EquipmentAsset instance, global::ProtoBuf.ProtoWriter dest) { if(instance.GetType() != typeof(global::sanguoprotocol.EquipmentAsset)) TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.EquipmentAsset), instance.GetType());
		if(instance.AssetData is object)
		{
			var oneof = instance.AssetData;
			foreach(var item in oneof)
			{
				// The header is repeated for each element, so an element holding only
				// EquipmentTypeID 7 appears as 0A 02 08 07, where 02 is the body length.
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				// StartSubItem reserves the length prefix that EndSubItem fills in once the nested
				// write finishes; the two calls must stay paired.
				var token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
	}
	/// <summary>
	/// Field 1 is the only known field, and every list element is decoded by the EquipmentAssetData
	/// overload inside its own length-limited sub-item.
	/// </summary>
	private static global::sanguoprotocol.EquipmentAsset Read(global::sanguoprotocol.EquipmentAsset instance, global::ProtoBuf.ProtoReader source) { while(source.ReadFieldHeader()>0) switch(source.FieldNumber) {
		case 1:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentAsset(), source); instance = __instance;
			}
			global::sanguoprotocol.EquipmentAsset _s5 = instance; var _t5 = _s5.AssetData;
			var _old5 = _t5 ;
            // A missing list is created only in this local variable and is stored on the object
            // after the loop finishes.
            if(_t5 is null) _t5 = new global::System.Collections.Generic.List<global::sanguoprotocol.EquipmentAssetData>();
			// With AssetData null and the entries 0A 02 08 07 0A 02 08 09 back to back, the
			// do-while adds both to one new list in a single pass and then stores it. If another
			// field separates the entries, case 1 runs again and appends to the list now on the
			// object, so the list order follows the wire order.
			var _fieldNumber5 = source.FieldNumber;
			do
			{
				var val = _t5;
				// Each element is read into a new object (null instance), so list entries never
				// share state with earlier ones.
				var _token5 = global::ProtoBuf.ProtoReader.StartSubItem(source); val.Add(Read((global::sanguoprotocol.EquipmentAssetData)null, source));
				global::ProtoBuf.ProtoReader.EndSubItem(_token5, source);
			}
			while(source.TryReadFieldHeader(_fieldNumber5));
			var _r5 = ReferenceEquals(_old5,_t5) ? null : _t5;
			if(_r5 is object)
			{
			_s5.AssetData = _r5;
			}
			break;
		default:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentAsset(), source); instance = __instance;
			}
			source.SkipField();
			break;
	} if(instance is null)
			{
				global::sanguoprotocol.EquipmentAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentAsset(), source); instance = __instance;
			}return instance; }
	

	/// <summary>
	/// An item with EquipmentTypeID 5, fPosx 1.5 and fPosy 0 encodes as 08 05 15 00 00 C0 3F.
	/// Header 0x15 is field 2 with Fixed32, followed by the little-endian bits of 1.5, and fPosy is
	/// left out.
	/// </summary>
	private static void Write(global::sanguoprotocol.EquipmentDeployData instance, global::ProtoBuf.ProtoWriter dest) { if(instance.GetType() != typeof(global::sanguoprotocol.EquipmentDeployData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.EquipmentDeployData), instance.GetType()); int valuei; float valuef;
		if((valuei = instance.EquipmentTypeID) != default(int))
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(valuei, dest);
		}
		// Floats equal to 0.0 are omitted; a position at exactly zero reads back as the default 0.
		if((valuef = instance.fPosx) != default(float))
		{
			// Fixed32 is required for floats; the reader uses ReadSingle, which expects four fixed
			// bytes.
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(valuef, dest);
		}
		// In C#, -0.0f compares equal to 0.0f, so a negative zero is also skipped and reads back
		// as positive zero; NaN compares unequal and is written.
		if((valuef = instance.fPosy) != default(float))
		{
			// Header 0x1D is field 3 with Fixed32.
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(valuef, dest);
		}
	}
	/// <summary>
	/// Fields 2 and 3 use ReadSingle to pair with the Fixed32 writes above, and a later duplicate
	/// of either field overwrites the earlier value.
	/// </summary>
	private static global::sanguoprotocol.EquipmentDeployData Read(global::sanguoprotocol.EquipmentDeployData instance, global::ProtoBuf.ProtoReader source) { while(source.ReadFieldHeader()>0) switch(source.FieldNumber) {
		case 1:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentDeployData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentDeployData(), source); instance = __instance;
			}
			instance.EquipmentTypeID = source.ReadInt32();
			break;
		case 2:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentDeployData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentDeployData(), source); instance = __instance;
			}
			instance.fPosx = source.ReadSingle();
			break;
		case 3:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentDeployData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentDeployData(), source); instance = __instance;
			}
			instance.fPosy = source.ReadSingle();
			break;
		default:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentDeployData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentDeployData(), source); instance = __instance;
			}
			source.SkipField();
			break;
	} if(instance is null)
			{
				global::sanguoprotocol.EquipmentDeployData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentDeployData(), source); instance = __instance;
			}return instance; }
	

	/// <summary>
	/// Uses the same shape as the EquipmentAsset writer, one length-prefixed entry with header 0x0A
	/// per DeployData element. An empty list and a null list both write nothing, so the reader
	/// cannot tell them apart.
	/// </summary>
	private static void Write(global::sanguoprotocol.EquipmentDeployAsset instance, global::ProtoBuf.ProtoWriter dest) { if(instance.GetType() != typeof(global::sanguoprotocol.EquipmentDeployAsset)) TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.EquipmentDeployAsset), instance.GetType());
		if(instance.DeployData is object)
		{
			var oneof = instance.DeployData;
			foreach(var item in oneof)
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				var token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
	}
	private static global::sanguoprotocol.EquipmentDeployAsset Read(global::sanguoprotocol.EquipmentDeployAsset instance, global::ProtoBuf.ProtoReader source) { while(source.ReadFieldHeader()>0) switch(source.FieldNumber) {
		case 1:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentDeployAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentDeployAsset(), source); instance = __instance;
			}
			global::sanguoprotocol.EquipmentDeployAsset _s6 = instance; var _t6 = _s6.DeployData;
			var _old6 = _t6 ;
            if(_t6 is null) _t6 = new global::System.Collections.Generic.List<global::sanguoprotocol.EquipmentDeployData>();
			// Elements are added in wire order, and each nested Read gets null, so a list already
			// on the object keeps its old entries and gains the new ones after them.
			var _fieldNumber6 = source.FieldNumber;
			do
			{
				var val = _t6;
				var _token6 = global::ProtoBuf.ProtoReader.StartSubItem(source); val.Add(Read((global::sanguoprotocol.EquipmentDeployData)null, source));
				global::ProtoBuf.ProtoReader.EndSubItem(_token6, source);
			}
			while(source.TryReadFieldHeader(_fieldNumber6));
			var _r6 = ReferenceEquals(_old6,_t6) ? null : _t6;
			if(_r6 is object)
			{
			_s6.DeployData = _r6;
			}
			break;
		default:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentDeployAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentDeployAsset(), source); instance = __instance;
			}
			source.SkipField();
			break;
	} if(instance is null)
			{
				global::sanguoprotocol.EquipmentDeployAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentDeployAsset(), source); instance = __instance;
			}return instance; }
	

	/// <summary>
	/// ActivityID 1 with Count 0 writes only 08 01, and the reader then leaves Count at whatever
	/// the new or supplied object holds.
	/// </summary>
	private static void Write(global::sanguoprotocol.EquipmentActivityData instance, global::ProtoBuf.ProtoWriter dest) { if(instance.GetType() != typeof(global::sanguoprotocol.EquipmentActivityData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.EquipmentActivityData), instance.GetType()); int value;
		if((value = instance.ActivityID) != default(int))
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		if((value = instance.Count) != default(int))
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
	}
	/// <summary>
	/// Both fields are plain varint ints; when field 2 is repeated, only the last Count is kept and
	/// the values are not added together.
	/// </summary>
	private static global::sanguoprotocol.EquipmentActivityData Read(global::sanguoprotocol.EquipmentActivityData instance, global::ProtoBuf.ProtoReader source) { while(source.ReadFieldHeader()>0) switch(source.FieldNumber) {
		case 1:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentActivityData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentActivityData(), source); instance = __instance;
			}
			instance.ActivityID = source.ReadInt32();
			break;
		case 2:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentActivityData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentActivityData(), source); instance = __instance;
			}
			instance.Count = source.ReadInt32();
			break;
		default:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentActivityData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentActivityData(), source); instance = __instance;
			}
			source.SkipField();
			break;
	} if(instance is null)
			{
				global::sanguoprotocol.EquipmentActivityData __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentActivityData(), source); instance = __instance;
			}return instance; }
	

	/// <summary>
	/// Inside the asset, the one-field item from the writer above becomes 0A 02 08 01, made of the
	/// header, the body length 2 and the item's own bytes.
	/// </summary>
	private static void Write(global::sanguoprotocol.EquipmentActivityAsset instance, global::ProtoBuf.ProtoWriter dest) { if(instance.GetType() != typeof(global::sanguoprotocol.EquipmentActivityAsset)) TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.EquipmentActivityAsset), instance.GetType());
		if(instance.Data is object)
		{
			var oneof = instance.Data;
			foreach(var item in oneof)
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				var token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
	}
	private static global::sanguoprotocol.EquipmentActivityAsset Read(global::sanguoprotocol.EquipmentActivityAsset instance, global::ProtoBuf.ProtoReader source) { while(source.ReadFieldHeader()>0) switch(source.FieldNumber) {
		case 1:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentActivityAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentActivityAsset(), source); instance = __instance;
			}
			global::sanguoprotocol.EquipmentActivityAsset _s7 = instance; var _t7 = _s7.Data;
			var _old7 = _t7 ;
            if(_t7 is null) _t7 = new global::System.Collections.Generic.List<global::sanguoprotocol.EquipmentActivityData>();
			// TryReadFieldHeader moves past the next header only when it is field 1 again; any
			// other header is left for the outer while loop to read.
			var _fieldNumber7 = source.FieldNumber;
			do
			{
				var val = _t7;
				// The cast on null selects the EquipmentActivityData overload of Read, because a
				// bare null would be ambiguous among the several Read overloads that take a
				// reference type.
				var _token7 = global::ProtoBuf.ProtoReader.StartSubItem(source); val.Add(Read((global::sanguoprotocol.EquipmentActivityData)null, source));
				global::ProtoBuf.ProtoReader.EndSubItem(_token7, source);
			}
			while(source.TryReadFieldHeader(_fieldNumber7));
			var _r7 = ReferenceEquals(_old7,_t7) ? null : _t7;
			if(_r7 is object)
			{
			_s7.Data = _r7;
			}
			break;
		default:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentActivityAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentActivityAsset(), source); instance = __instance;
			}
			source.SkipField();
			break;
	} if(instance is null)
			{
				global::sanguoprotocol.EquipmentActivityAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentActivityAsset(), source); instance = __instance;
			}return instance; }
	

	/// <summary>
	/// All seven stock counts are optional on the wire; a zero count is not written and reads back
	/// as 0.
	/// </summary>
	private static void Write(global::sanguoprotocol.EquipmentResourceAsset instance, global::ProtoBuf.ProtoWriter dest) { if(instance.GetType() != typeof(global::sanguoprotocol.EquipmentResourceAsset)) TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.EquipmentResourceAsset), instance.GetType()); int value;
		if((value = instance.Ticket) != default(int))
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		if((value = instance.Stone) != default(int))
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		if((value = instance.StoneMid) != default(int))
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		if((value = instance.StoneSuper) != default(int))
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		if((value = instance.Wood) != default(int))
		{
			ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		if((value = instance.WoodMid) != default(int))
		{
			ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		if((value = instance.WoodSuper) != default(int))
		{
			ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
	}
	/// <summary>
	/// Field numbers 1 to 7 map one to one onto the seven counts in the same order the writer uses,
	/// so changing the order on only one side would swap counts between fields.
	/// </summary>
	private static global::sanguoprotocol.EquipmentResourceAsset Read(global::sanguoprotocol.EquipmentResourceAsset instance, global::ProtoBuf.ProtoReader source) { while(source.ReadFieldHeader()>0) switch(source.FieldNumber) {
		case 1:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentResourceAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentResourceAsset(), source); instance = __instance;
			}
			instance.Ticket = source.ReadInt32();
			break;
		case 2:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentResourceAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentResourceAsset(), source); instance = __instance;
			}
			instance.Stone = source.ReadInt32();
			break;
		case 3:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentResourceAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentResourceAsset(), source); instance = __instance;
			}
			instance.StoneMid = source.ReadInt32();
			break;
		case 4:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentResourceAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentResourceAsset(), source); instance = __instance;
			}
			instance.StoneSuper = source.ReadInt32();
			break;
		case 5:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentResourceAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentResourceAsset(), source); instance = __instance;
			}
			instance.Wood = source.ReadInt32();
			break;
		case 6:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentResourceAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentResourceAsset(), source); instance = __instance;
			}
			instance.WoodMid = source.ReadInt32();
			break;
		case 7:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentResourceAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentResourceAsset(), source); instance = __instance;
			}
			instance.WoodSuper = source.ReadInt32();
			break;
		default:
			if(instance is null)
			{
				global::sanguoprotocol.EquipmentResourceAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentResourceAsset(), source); instance = __instance;
			}
			source.SkipField();
			break;
	} if(instance is null)
			{
				global::sanguoprotocol.EquipmentResourceAsset __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.EquipmentResourceAsset(), source); instance = __instance;
			}return instance; }
	

	/// <summary>
	/// Field order here matches field numbers 1 to 6; the reader does not depend on order but
	/// keeping it aids comparison of encoded output.
	/// </summary>
	private static void Write(global::sanguoprotocol.TroopAbstract instance, global::ProtoBuf.ProtoWriter dest) { if(instance.GetType() != typeof(global::sanguoprotocol.TroopAbstract)) TypeModel.ThrowUnexpectedSubtype(typeof(global::sanguoprotocol.TroopAbstract), instance.GetType()); uint valueu; int valuei; string values; 
		// pid is written as an unsigned varint, so values above int.MaxValue encode without sign
		// extension.
		if((valueu = instance.pid) != default(uint))
		{
			// A pid of 3000000000 takes five varint bytes after header 0x08.
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteUInt32(valueu, dest);
		}
		// A negative zhanli would be written as a ten-byte varint since WriteInt32 sign-extends
		// negatives.
		if((valuei = instance.zhanli) != default(int))
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(valuei, dest);
		}
		// Strings are written whenever non-null, so an empty string is sent and distinguished from
		// null, unlike the numeric fields.
		if((values = instance.pname) is object)
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(values, dest);
		}
		if((values = instance.sname) is object)
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(values, dest);
		}
		if((values = instance.head) is object)
		{
			ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(values, dest);
		}
		// csvid values are written unpacked, one header per entry; an empty list writes nothing.
		if(instance.csvid is object)
		{
			var oneof = instance.csvid;
			// With csvid [4, 9] the output is 30 04 30 09, where header 0x30 is field 6 Variant.
			foreach(var item in oneof)
			{
				ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteInt32(item, dest);
			}
		}
	}
	/// <summary>
	/// The strings in fields 3 to 5 replace the current value only when ReadString returns
	/// something non-null, while fields 1 and 2 always overwrite.
	/// </summary>
	private static global::sanguoprotocol.TroopAbstract Read(global::sanguoprotocol.TroopAbstract instance, global::ProtoBuf.ProtoReader source) { while(source.ReadFieldHeader()>0) switch(source.FieldNumber) {
		case 1:
			if(instance is null)
			{
				global::sanguoprotocol.TroopAbstract __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.TroopAbstract(), source); instance = __instance;
			}
			// ReadUInt32 pairs with the writer's WriteUInt32, so pid values above int.MaxValue
			// come back unchanged.
			instance.pid = source.ReadUInt32();
			break;
		case 2:
			if(instance is null)
			{
				global::sanguoprotocol.TroopAbstract __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.TroopAbstract(), source); instance = __instance;
			}
			instance.zhanli = source.ReadInt32();
			break;
		case 3:
			if(instance is null)
			{
				global::sanguoprotocol.TroopAbstract __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.TroopAbstract(), source); instance = __instance;
			}
			global::sanguoprotocol.TroopAbstract _s10 = instance;
			string _t10 = source.ReadString();
			if(_t10 is object)
			{
			_s10.pname = _t10;
			}
			break;
		case 4:
			if(instance is null)
			{
				global::sanguoprotocol.TroopAbstract __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.TroopAbstract(), source); instance = __instance;
			}
			global::sanguoprotocol.TroopAbstract _s11 = instance;
			string _t11 = source.ReadString();
			if(_t11 is object)
			{
			_s11.sname = _t11;
			}
			break;
		case 5:
			if(instance is null)
			{
				global::sanguoprotocol.TroopAbstract __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.TroopAbstract(), source); instance = __instance;
			}
			global::sanguoprotocol.TroopAbstract _s12 = instance;
			string _t12 = source.ReadString();
			if(_t12 is object)
			{
			_s12.head = _t12;
			}
			break;
		case 6:
			if(instance is null)
			{
				global::sanguoprotocol.TroopAbstract __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.TroopAbstract(), source); instance = __instance;
			}
			global::sanguoprotocol.TroopAbstract _s13 = instance; var _t13 = _s13.csvid;
			var _old13 = _t13 ;
            if(_t13 is null) _t13 = new global::System.Collections.Generic.List<int>();
			// Packed input 32 02 04 09 and unpacked input 30 04 30 09 both append 4 and then 9 to
			// the list.
			if(source.WireType == global::ProtoBuf.WireType.String)
			{
				var _token13 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) _t13.Add(source.ReadInt32());
				global::ProtoBuf.ProtoReader.EndSubItem(_token13, source);
			}
			else
			{
				var _fieldNumber13 = source.FieldNumber;
				do _t13.Add(source.ReadInt32());
				while(source.TryReadFieldHeader(_fieldNumber13));
			}
			// When csvid was already set, the list is extended in place and not reassigned, so on
			// a reused instance the earlier entries stay at the front.
			var _r13 = ReferenceEquals(_old13,_t13) ? null : _t13;
			if(_r13 is object)
			{
			_s13.csvid = _r13;
			}
			break;
		default:
			if(instance is null)
			{
				global::sanguoprotocol.TroopAbstract __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.TroopAbstract(), source); instance = __instance;
			}
			source.SkipField();
			break;
	} if(instance is null)
			{
				// An empty body never enters the loop, so this block supplies a new TroopAbstract
				// and the method always returns an object.
				global::sanguoprotocol.TroopAbstract __instance;
				global::ProtoBuf.ProtoReader.NoteObject(__instance = new global::sanguoprotocol.TroopAbstract(), source); instance = __instance;
			}return instance; }
}
