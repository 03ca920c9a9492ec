/*
 * Converts a group of message types to and from the protobuf wire format with protobuf-net's
 * ProtoWriter and ProtoReader, as part of a partial TypeModel subclass. Each Write method first
 * requires the exact runtime type. It then emits fields in ascending number order, omitting zero
 * and null scalars, framing nested messages between StartSubItem and EndSubItem, and finishing
 * with any stored unknown fields. Each Read method loops on ReadFieldHeader until it returns 0,
 * creates its instance when the first field arrives if none was passed in, and keeps unrecognised
 * field numbers as extension data. Nested messages recurse into the matching Read or Write method
 * of this class, so the two gift readers and writers delegate every condition entry to the
 * condition reader and writer.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel {

	/// <summary>
	/// Reads one condition message. __pb__value is either an existing instance to read into or
	/// null. When it is null, an instance is created on the first field, or after the loop if the
	/// message has no fields. Both gift readers pass null here, so each repeated condition entry
	/// they read becomes its own new object.
	/// </summary>
	protected static object ReadPBCDKeyCondition(object __pb__value, ProtoReader source) 
	{
		// A non-null __pb__value of any other type makes this cast throw InvalidCastException
		// before any bytes are read.
		global::data.PBCDKeyCondition value = (global::data.PBCDKeyCondition)__pb__value;
		int fieldNumber;
		// ReadFieldHeader yields the next field number, or 0 at the end of the current message.
		// Inside a nested entry, that end is the length boundary opened by the caller's
		// StartSubItem, so the loop stops exactly at the entry's last byte.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
			// 1: key
			case 1: {
				// The instance is made only when a field actually arrives, which leaves a
				// passed-in instance untouched for merging. NoteObject registers the new object
				// with the reader at the moment it is created.
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyCondition(), source);
				global::data.PBCDKeyCondition __pb__instance = value;
				// If field 1 appears more than once, each occurrence overwrites the previous key,
				// so the last one in the stream wins.
				string __pb__list_or_value0 = source.ReadString();
				if(__pb__list_or_value0 != null) __pb__instance.key = __pb__list_or_value0; else {}
				continue;
			}
			// 2: val
			case 2: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyCondition(), source);
				// Field 2 is a varint. When val is absent from the stream, a newly created
				// instance keeps its default and an instance passed in keeps its current val.
				value.val = source.ReadUInt32();
				continue;
			}
			default:
				// Any number other than 1 or 2 is kept on the object as extension data instead of
				// being skipped, so a writer calling ProtoWriter.AppendExtensionData can emit it
				// again. The break only leaves the switch, and the while loop then reads the next
				// header.
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyCondition(), source);
				source.AppendExtensionData(value);
				break;
		}
		// This is reached when the stream held no fields at all, for example a zero-length nested
		// entry. The method still returns a fresh non-null instance, so callers never get null
		// back.
		if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyCondition(), source);
		return (object)value;
	}



	/// <summary>
	/// Writes a gift message: repeated string fields 1 and 2, repeated varint field 3, an optional
	/// nested reward as field 4 and repeated nested conditions as field 5, always in that order.
	/// </summary>
	protected static void WritePBCDKeyGift121(object __pb__value, ProtoWriter dest)
	{
		// The comparison is on exact types, so a subclass instance throws through
		// ThrowUnexpectedSubtype rather than being written with only its base fields. A null
		// argument throws at GetType before this comparison.
		if((object)__pb__value.GetType() != (object)typeof(global::data.PBCDKeyGift121)) TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBCDKeyGift121), __pb__value.GetType());
		global::data.PBCDKeyGift121 value = (global::data.PBCDKeyGift121)(__pb__value as global::data.PBCDKeyGift121);
		// A null list writes nothing for field 1. Otherwise every element gets its own header, so
		// a list of three keys produces three field-1 entries in list order, and an empty list
		// also writes nothing.
		List<string> __pb__in0 = (List<string>)value.keys;
		if(__pb__in0 != null)
		{
			// List<T>.Enumerator is a struct, so iterating it directly allocates no enumerator
			// object. Changing the list while this loop runs makes MoveNext throw.
			List<string>.Enumerator enumerator0 = __pb__in0.GetEnumerator();
			while(enumerator0.MoveNext())
			{
				string __pb__in00 = (string)enumerator0.Current;
				// Field 1 with the length-delimited wire type gives the tag byte 1*8+2 = 10. It is
				// followed by the string's byte length and its UTF-8 bytes.
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(__pb__in00, dest);
			}
		}else{}
		List<string> __pb__in1 = (List<string>)value.reward_keys;
		if(__pb__in1 != null)
		{
			List<string>.Enumerator enumerator1 = __pb__in1.GetEnumerator();
			while(enumerator1.MoveNext())
			{
				string __pb__in10 = (string)enumerator1.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(__pb__in10, dest);
			}
		}else{}
		// Roles are written unpacked, with one varint header per element (tag byte 3*8+0 = 24).
		// The gift readers accept both this form and the packed form.
		List<uint> __pb__in2 = (List<uint>)value.roles;
		if(__pb__in2 != null)
		{
			List<uint>.Enumerator enumerator2 = __pb__in2.GetEnumerator();
			while(enumerator2.MoveNext())
			{
				uint __pb__in20 = (uint)enumerator2.Current;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(__pb__in20, dest);
			}
		}else{}
		// A null reward writes no field 4. A present one is written as a length-prefixed nested
		// message (tag byte 4*8+2 = 34), which lets the reader bound it with its own sub-item.
		global::data.PBLootReward __pb__in3 = (global::data.PBLootReward)value.loot_reward;
		if(__pb__in3 != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			// StartSubItem opens a length-delimited region, and its token must be handed back to
			// EndSubItem after the nested write has finished. Keeping that pairing and order is
			// what frames the nested bytes with the correct length prefix.
			SubItemToken __pb__token30 = ProtoWriter.StartSubItem(__pb__in3, dest);
			WritePBLootReward(__pb__in3, dest);
			ProtoWriter.EndSubItem(__pb__token30, dest);
		}else{}
		List<global::data.PBCDKeyCondition> __pb__in4 = (List<global::data.PBCDKeyCondition>)value.condition;
		if(__pb__in4 != null)
		{
			List<global::data.PBCDKeyCondition>.Enumerator enumerator4 = __pb__in4.GetEnumerator();
			while(enumerator4.MoveNext())
			{
				global::data.PBCDKeyCondition __pb__in40 = (global::data.PBCDKeyCondition)enumerator4.Current;
				// Each condition becomes a separate field-5 entry framed in the same way, and
				// WritePBCDKeyCondition writes the body of each one.
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				SubItemToken __pb__token40 = ProtoWriter.StartSubItem(__pb__in40, dest);
				WritePBCDKeyCondition(__pb__in40, dest);
				ProtoWriter.EndSubItem(__pb__token40, dest);
			}
		}else{}
		// Unknown fields captured when this object was read are written after the known ones, so
		// reading and then writing an object keeps fields this code does not recognise.
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads a gift message, reading into __pb__value when it is given. Repeated fields may arrive
	/// as runs of adjacent headers, roles may also arrive packed, and nested messages are bounded
	/// by sub-item tokens.
	/// </summary>
	protected static object ReadPBCDKeyGift121(object __pb__value, ProtoReader source)
	{
		global::data.PBCDKeyGift121 value = (global::data.PBCDKeyGift121)__pb__value;
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
			// 1: keys
			case 1: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyGift121(), source);
				List<string> __pb__list_or_value0 = value.keys;
				if(__pb__list_or_value0 == null) __pb__list_or_value0 = new List<string>();
				// The current field number is captured so that the loop below keeps going only
				// while the next header carries this same number.
				int __pb__fieldNumber1 = source.FieldNumber;
				// The first value is the one whose header ReadFieldHeader has already consumed.
				// TryReadFieldHeader then consumes the following header only if it is field 1
				// again, so n adjacent keys are read here in n passes, and a header for any other
				// field is left for the outer loop.
				do {
					__pb__list_or_value0.Add(source.ReadString());
				}
				while(source.TryReadFieldHeader(__pb__fieldNumber1));
				continue;
			}
			// 2: reward_keys
			case 2: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyGift121(), source);
				List<string> __pb__list_or_value0 = value.reward_keys;
				if(__pb__list_or_value0 == null) __pb__list_or_value0 = new List<string>();
				int __pb__fieldNumber2 = source.FieldNumber;
				do {
					__pb__list_or_value0.Add(source.ReadString());
				}
				while(source.TryReadFieldHeader(__pb__fieldNumber2));
				continue;
			}
			// 3: roles
			case 3: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyGift121(), source);
				List<uint> __pb__list_or_value0 = value.roles;
				if(__pb__list_or_value0 == null) __pb__list_or_value0 = new List<uint>();
				// A length-delimited wire type on field 3 means the packed encoding, in which all
				// role varints share one header. Any other wire type is read as one value per
				// header, like the string lists.
				if(source.WireType != WireType.String) {
					int __pb__fieldNumber3 = source.FieldNumber;
					do {
						__pb__list_or_value0.Add(source.ReadUInt32());
					}
					while(source.TryReadFieldHeader(__pb__fieldNumber3));
				} else {
					// In the packed form, the sub-item limits reading to the run's length, and
					// HasSubValue stays true until those bytes are used up. For example, a run
					// holding the bytes 01 02 03 yields the roles 1, 2 and 3.
					SubItemToken token0 = ProtoReader.StartSubItem(source);
					while(ProtoReader.HasSubValue(WireType.Variant, source)) __pb__list_or_value0.Add(source.ReadUInt32());
					ProtoReader.EndSubItem(token0, source);
				}
				continue;
			}
			// 4: loot_reward
			case 4: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyGift121(), source);
				object __pb__instance = value;
				// The current reward, which may be null, is passed to ReadPBLootReward as the
				// instance to read into. The token makes sure reading stops at this entry's
				// length.
				global::data.PBLootReward __pb__list_or_value0 = value.loot_reward;
				SubItemToken __pb__token0 = ProtoReader.StartSubItem(source);
				global::data.PBLootReward __pb__list_or_value2 = (global::data.PBLootReward)ReadPBLootReward(__pb__list_or_value0, source);
				ProtoReader.EndSubItem(__pb__token0, source);
				// The result is stored only when it is non-null. __pb__instance is the same object
				// as value, held as object and cast back for the assignment.
				if(__pb__list_or_value2 != null) ((global::data.PBCDKeyGift121)__pb__instance).loot_reward = __pb__list_or_value2; else {}
				continue;
			}
			// 5: condition
			case 5: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyGift121(), source);
				List<global::data.PBCDKeyCondition> __pb__list_or_value0 = value.condition;
				if(__pb__list_or_value0 == null) __pb__list_or_value0 = new List<global::data.PBCDKeyCondition>();
				// Adjacent field-5 headers are consumed in this loop, and each pass reads one
				// length-prefixed condition between its own StartSubItem and EndSubItem.
				int __pb__fieldNumber5 = source.FieldNumber;
				do {
					List<global::data.PBCDKeyCondition> __pb__list_or_value4 = __pb__list_or_value0;
					SubItemToken __pb__token0 = ProtoReader.StartSubItem(source);
					// Each entry is read with null, so ReadPBCDKeyCondition always creates a new
					// condition instead of reusing one. Because of its end-of-input fallback, even
					// a zero-length entry adds a non-null element.
					global::data.PBCDKeyCondition __pb__list_or_value6 = (global::data.PBCDKeyCondition)ReadPBCDKeyCondition(null, source);
					ProtoReader.EndSubItem(__pb__token0, source);
					__pb__list_or_value4.Add(__pb__list_or_value6);
				}
				while(source.TryReadFieldHeader(__pb__fieldNumber5));
				continue;
			}
			default:
				// Field numbers outside 1 to 5 are kept as extension data on the gift object,
				// which WritePBCDKeyGift121 later writes back.
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyGift121(), source);
				source.AppendExtensionData(value);
				break;
		}
		// An empty gift message still returns a new, non-null instance.
		if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyGift121(), source);
		return (object)value;
	}



	/// <summary>
	/// Writes the single-key variant of the gift message. Fields 3 to 5 are encoded exactly as in
	/// WritePBCDKeyGift121, while fields 1 and 2 are single scalars that are left out at their
	/// defaults.
	/// </summary>
	protected static void WritePBCDKeyGift12N(object __pb__value, ProtoWriter dest)
	{
		if((object)__pb__value.GetType() != (object)typeof(global::data.PBCDKeyGift12N)) TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBCDKeyGift12N), __pb__value.GetType());
		global::data.PBCDKeyGift12N value = (global::data.PBCDKeyGift12N)(__pb__value as global::data.PBCDKeyGift12N);
		string __pb__in0 = (string)value.key;
		if(__pb__in0 != null)
		{
			// Both a null key and a zero-length key write no field 1, so on reading, the key keeps
			// whatever the target instance already holds.
			if(__pb__in0 != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(__pb__in0, dest);
			}else{}
		}else{}
		uint __pb__in1 = (uint)value.num;
		// A num of 0 is omitted. A reader that creates a new instance gets 0 back, while one
		// reading into an existing instance keeps that instance's num.
		if(__pb__in1 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(__pb__in1, dest);
		}else{}
		List<uint> __pb__in2 = (List<uint>)value.roles;
		if(__pb__in2 != null)
		{
			List<uint>.Enumerator enumerator2 = __pb__in2.GetEnumerator();
			while(enumerator2.MoveNext())
			{
				uint __pb__in20 = (uint)enumerator2.Current;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(__pb__in20, dest);
			}
		}else{}
		global::data.PBLootReward __pb__in3 = (global::data.PBLootReward)value.loot_reward;
		if(__pb__in3 != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			SubItemToken __pb__token30 = ProtoWriter.StartSubItem(__pb__in3, dest);
			WritePBLootReward(__pb__in3, dest);
			ProtoWriter.EndSubItem(__pb__token30, dest);
		}else{}
		List<global::data.PBCDKeyCondition> __pb__in4 = (List<global::data.PBCDKeyCondition>)value.condition;
		if(__pb__in4 != null)
		{
			List<global::data.PBCDKeyCondition>.Enumerator enumerator4 = __pb__in4.GetEnumerator();
			while(enumerator4.MoveNext())
			{
				global::data.PBCDKeyCondition __pb__in40 = (global::data.PBCDKeyCondition)enumerator4.Current;
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				SubItemToken __pb__token40 = ProtoWriter.StartSubItem(__pb__in40, dest);
				WritePBCDKeyCondition(__pb__in40, dest);
				ProtoWriter.EndSubItem(__pb__token40, dest);
			}
		}else{}
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads the gift variant that has a single key and a count. Cases 3 to 5 use the same
	/// repeated, packed and nested handling as ReadPBCDKeyGift121.
	/// </summary>
	protected static object ReadPBCDKeyGift12N(object __pb__value, ProtoReader source)
	{
		global::data.PBCDKeyGift12N value = (global::data.PBCDKeyGift12N)__pb__value;
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
	  {
			// 1: key
			case 1: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyGift12N(), source);
				global::data.PBCDKeyGift12N __pb__instance = value;
				string __pb__list_or_value0 = source.ReadString();
				// If field 1 repeats, each string replaces the one before it, so the last key in
				// the stream is kept.
				if(__pb__list_or_value0 != null) __pb__instance.key = __pb__list_or_value0; else {}
				continue;
			}
			// 2: num
			case 2: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyGift12N(), source);
				value.num = source.ReadUInt32();
				continue;
			}
			// 3: roles
			case 3: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyGift12N(), source);
				List<uint> __pb__list_or_value0 = value.roles;
				if(__pb__list_or_value0 == null) __pb__list_or_value0 = new List<uint>();
				// TryReadFieldHeader matches on field number, so an unpacked run of roles ends at
				// the first header belonging to a different field.
				if(source.WireType != WireType.String) {
					int __pb__fieldNumber3 = source.FieldNumber;
					do {
						__pb__list_or_value0.Add(source.ReadUInt32());
					}
					while(source.TryReadFieldHeader(__pb__fieldNumber3));
				} else {
					SubItemToken token0 = ProtoReader.StartSubItem(source);
					while(ProtoReader.HasSubValue(WireType.Variant, source)) __pb__list_or_value0.Add(source.ReadUInt32());
					ProtoReader.EndSubItem(token0, source);
				}
				continue;
			}
			// 4: loot_reward
			case 4: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyGift12N(), source);
				object __pb__instance = value;
				global::data.PBLootReward __pb__list_or_value0 = value.loot_reward;
				SubItemToken __pb__token0 = ProtoReader.StartSubItem(source);
				// The existing loot_reward, if any, is passed to ReadPBLootReward as the target to
				// read into.
				global::data.PBLootReward __pb__list_or_value2 = (global::data.PBLootReward)ReadPBLootReward(__pb__list_or_value0, source);
				ProtoReader.EndSubItem(__pb__token0, source);
				if(__pb__list_or_value2 != null) ((global::data.PBCDKeyGift12N)__pb__instance).loot_reward = __pb__list_or_value2; else {}
				continue;
			}
			// 5: condition
			case 5: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyGift12N(), source);
				List<global::data.PBCDKeyCondition> __pb__list_or_value0 = value.condition;
				if(__pb__list_or_value0 == null) __pb__list_or_value0 = new List<global::data.PBCDKeyCondition>();
				int __pb__fieldNumber5 = source.FieldNumber;
				do {
					List<global::data.PBCDKeyCondition> __pb__list_or_value4 = __pb__list_or_value0;
					SubItemToken __pb__token0 = ProtoReader.StartSubItem(source);
					// Passing null yields a distinct condition object for every field-5 entry.
					global::data.PBCDKeyCondition __pb__list_or_value6 = (global::data.PBCDKeyCondition)ReadPBCDKeyCondition(null, source);
					ProtoReader.EndSubItem(__pb__token0, source);
					__pb__list_or_value4.Add(__pb__list_or_value6);
				}
				while(source.TryReadFieldHeader(__pb__fieldNumber5));
				continue;
			}
			default:
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyGift12N(), source);
				source.AppendExtensionData(value);
				break;
		}
		if(value == null) ProtoReader.NoteObject(value = new global::data.PBCDKeyGift12N(), source);
		return (object)value;
	}



	/// <summary>
	/// Writes two varint fields, each skipped when it is 0. An invite whose key and num are both 0
	/// writes only its stored extension data, if it has any.
	/// </summary>
	protected static void WritePBClientInvite(object __pb__value, ProtoWriter dest)
	{
		if((object)__pb__value.GetType() != (object)typeof(global::data.PBClientInvite)) TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBClientInvite), __pb__value.GetType());
		global::data.PBClientInvite value = (global::data.PBClientInvite)(__pb__value as global::data.PBClientInvite);
		uint __pb__in0 = (uint)value.key;
		if(__pb__in0 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(__pb__in0, dest);
		}else{}
		uint __pb__in1 = (uint)value.num;
		if(__pb__in1 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(__pb__in1, dest);
		}else{}
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads fields 1 and 2 as varints, and a repeated number overwrites the earlier value. Other
	/// numbers go to extension data, and an empty stream still returns a new instance.
	/// </summary>
	protected static object ReadPBClientInvite(object __pb__value, ProtoReader source) 
	{
		global::data.PBClientInvite value = (global::data.PBClientInvite)__pb__value;
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
			// 1: key
			case 1: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBClientInvite(), source);
				value.key = source.ReadUInt32();
				continue;
			}
			// 2: num
			case 2: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBClientInvite(), source);
				value.num = source.ReadUInt32();
				continue;
			}
			default:
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBClientInvite(), source);
				source.AppendExtensionData(value);
				break;
		}
		if(value == null) ProtoReader.NoteObject(value = new global::data.PBClientInvite(), source);
		return (object)value;
	}



	/// <summary>
	/// Writes play_behavior as varint field 1, then one length-prefixed field-2 entry per
	/// income-rate element, with WritePBActiveIncomeRate writing each body.
	/// </summary>
	protected static void WritePBCommonActiveIncomRate(object __pb__value, ProtoWriter dest)
	{
		if((object)__pb__value.GetType() != (object)typeof(global::data.PBCommonActiveIncomRate)) TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBCommonActiveIncomRate), __pb__value.GetType());
		global::data.PBCommonActiveIncomRate value = (global::data.PBCommonActiveIncomRate)(__pb__value as global::data.PBCommonActiveIncomRate);
		uint __pb__in0 = (uint)value.play_behavior;
		if(__pb__in0 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(__pb__in0, dest);
		}else{}
		List<global::data.PBActiveIncomeRate> __pb__in1 = (List<global::data.PBActiveIncomeRate>)value.incom_rate;
		if(__pb__in1 != null)
		{
			List<global::data.PBActiveIncomeRate>.Enumerator enumerator1 = __pb__in1.GetEnumerator();
			while(enumerator1.MoveNext())
			{
				global::data.PBActiveIncomeRate __pb__in10 = (global::data.PBActiveIncomeRate)enumerator1.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken __pb__token10 = ProtoWriter.StartSubItem(__pb__in10, dest);
				WritePBActiveIncomeRate(__pb__in10, dest);
				ProtoWriter.EndSubItem(__pb__token10, dest);
			}
		}else{}
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads the play_behavior varint and the repeated nested income-rate entries, each entry read
	/// as a new object through ReadPBActiveIncomeRate with null.
	/// </summary>
	protected static object ReadPBCommonActiveIncomRate(object __pb__value, ProtoReader source) 
	{
		global::data.PBCommonActiveIncomRate value = (global::data.PBCommonActiveIncomRate)__pb__value;
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
			// 1: play_behavior
			case 1: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCommonActiveIncomRate(), source);
				value.play_behavior = source.ReadUInt32();
				continue;
			}
			// 2: incom_rate
			case 2: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCommonActiveIncomRate(), source);
				List<global::data.PBActiveIncomeRate> __pb__list_or_value0 = value.incom_rate;
				if(__pb__list_or_value0 == null) __pb__list_or_value0 = new List<global::data.PBActiveIncomeRate>();
				int __pb__fieldNumber1 = source.FieldNumber;
				// Every pass frames one entry with its own StartSubItem and EndSubItem token and
				// appends the result. The loop continues while the next header is field 2 again.
				do {
					List<global::data.PBActiveIncomeRate> __pb__list_or_value2 = __pb__list_or_value0;
					SubItemToken __pb__token0 = ProtoReader.StartSubItem(source);
					global::data.PBActiveIncomeRate __pb__list_or_value4 = (global::data.PBActiveIncomeRate)ReadPBActiveIncomeRate(null, source);
					ProtoReader.EndSubItem(__pb__token0, source);
					__pb__list_or_value2.Add(__pb__list_or_value4);
				}
				while(source.TryReadFieldHeader(__pb__fieldNumber1));
				continue;
			}
			default:
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCommonActiveIncomRate(), source);
				source.AppendExtensionData(value);
				break;
		}
		if(value == null) ProtoReader.NoteObject(value = new global::data.PBCommonActiveIncomRate(), source);
		return (object)value;
	}



	/// <summary>
	/// Writes two groups of varints, fields 1 and 2 and fields 11 to 13. The gap in numbering costs
	/// no space, because any field number up to 15 still has a one-byte header; for example, field
	/// 13 as a varint is 13*8+0 = 104.
	/// </summary>
	protected static void WritePBCompareInnerPower(object __pb__value, ProtoWriter dest)
	{
		if((object)__pb__value.GetType() != (object)typeof(global::data.PBCompareInnerPower)) TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBCompareInnerPower), __pb__value.GetType());
		global::data.PBCompareInnerPower value = (global::data.PBCompareInnerPower)(__pb__value as global::data.PBCompareInnerPower);
		uint __pb__in0 = (uint)value.blood1;
		if(__pb__in0 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(__pb__in0, dest);
		}else{}
		uint __pb__in1 = (uint)value.inner_power1;
		if(__pb__in1 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(__pb__in1, dest);
		}else{}
		uint __pb__in2 = (uint)value.blood2;
		if(__pb__in2 != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(__pb__in2, dest);
		}else{}
		uint __pb__in3 = (uint)value.inner_power2;
		if(__pb__in3 != 0)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(__pb__in3, dest);
		}else{}
		uint __pb__in4 = (uint)value.intervene;
		if(__pb__in4 != 0)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(__pb__in4, dest);
		}else{}
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Dispatches on the same numbers as the writer: 1, 2, 11, 12 and 13. A number in the gap, such
	/// as 3, falls to the default branch and is kept as extension data.
	/// </summary>
	protected static object ReadPBCompareInnerPower(object __pb__value, ProtoReader source) 
	{
		global::data.PBCompareInnerPower value = (global::data.PBCompareInnerPower)__pb__value;
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
			// 1: blood1
			case 1: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCompareInnerPower(), source);
				value.blood1 = source.ReadUInt32();
				continue;
			}
			// 2: inner_power1
			case 2: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCompareInnerPower(), source);
				value.inner_power1 = source.ReadUInt32();
				continue;
			}
			// 11: blood2
			case 11: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCompareInnerPower(), source);
				value.blood2 = source.ReadUInt32();
				continue;
			}
			// 12: inner_power2
			case 12: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCompareInnerPower(), source);
				value.inner_power2 = source.ReadUInt32();
				continue;
			}
			// 13: intervene
			case 13: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCompareInnerPower(), source);
				value.intervene = source.ReadUInt32();
				continue;
			}
			default:
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBCompareInnerPower(), source);
				source.AppendExtensionData(value);
				break;
		}
		if(value == null) ProtoReader.NoteObject(value = new global::data.PBCompareInnerPower(), source);
		return (object)value;
	}



	/// <summary>
	/// Writes five uint32 varint fields, each skipped at 0, followed by the optional nested
	/// sign_reward as field 6 and any stored extension data.
	/// </summary>
	protected static void WritePBConsecrate(object __pb__value, ProtoWriter dest)
	{
		if((object)__pb__value.GetType() != (object)typeof(global::data.PBConsecrate)) TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBConsecrate), __pb__value.GetType());
		global::data.PBConsecrate value = (global::data.PBConsecrate)(__pb__value as global::data.PBConsecrate);
		uint __pb__in0 = (uint)value.consecrate_tmpl_id;
		if(__pb__in0 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(__pb__in0, dest);
		}else{}
		uint __pb__in1 = (uint)value.consecrate_days;
		if(__pb__in1 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(__pb__in1, dest);
		}else{}
		uint __pb__in2 = (uint)value.last_consecrate_time;
		if(__pb__in2 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(__pb__in2, dest);
		}else{}
		uint __pb__in3 = (uint)value.sign_tmpl_index;
		if(__pb__in3 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(__pb__in3, dest);
		}else{}
		// Like every uint field here, last_sign_reward_time is written as a plain varint with no
		// conversion, so values up to 127 take one byte and 128 takes two.
		uint __pb__in4 = (uint)value.last_sign_reward_time;
		if(__pb__in4 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(__pb__in4, dest);
		}else{}
		global::data.PBLootReward __pb__in5 = (global::data.PBLootReward)value.sign_reward;
		if(__pb__in5 != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			SubItemToken __pb__token5 = ProtoWriter.StartSubItem(__pb__in5, dest);
			WritePBLootReward(__pb__in5, dest);
			ProtoWriter.EndSubItem(__pb__token5, dest);
		}else{}
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads fields 1 to 5 as varints and field 6 as a nested reward, which is read into the
	/// current sign_reward if one is present.
	/// </summary>
	protected static object ReadPBConsecrate(object __pb__value, ProtoReader source) 
	{
		global::data.PBConsecrate value = (global::data.PBConsecrate)__pb__value;
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		switch(fieldNumber)
		{
			// 1: consecrate_tmpl_id
			case 1: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBConsecrate(), source);
				value.consecrate_tmpl_id = source.ReadUInt32();
				continue;
			}
			// 2: consecrate_days
			case 2: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBConsecrate(), source);
				value.consecrate_days = source.ReadUInt32();
				continue;
			}
			// 3: last_consecrate_time
			case 3: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBConsecrate(), source);
				value.last_consecrate_time = source.ReadUInt32();
				continue;
			}
			// 4: sign_tmpl_index
			case 4: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBConsecrate(), source);
				value.sign_tmpl_index = source.ReadUInt32();
				continue;
			}
			// 5: last_sign_reward_time
			case 5: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBConsecrate(), source);
				value.last_sign_reward_time = source.ReadUInt32();
				continue;
			}
			// 6: sign_reward
			case 6: {
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBConsecrate(), source);
				object __pb__instance = value;
				global::data.PBLootReward __pb__list_or_value0 = value.sign_reward;
				SubItemToken __pb__token0 = ProtoReader.StartSubItem(source);
				global::data.PBLootReward __pb__list_or_value2 = (global::data.PBLootReward)ReadPBLootReward(__pb__list_or_value0, source);
				ProtoReader.EndSubItem(__pb__token0, source);
				// sign_reward is replaced only by a non-null result, so a null return from
				// ReadPBLootReward leaves the existing reward in place.
				if(__pb__list_or_value2 != null) ((global::data.PBConsecrate)__pb__instance).sign_reward = __pb__list_or_value2; else {}
				continue;
			}
			default:
				if(value == null) ProtoReader.NoteObject(value = new global::data.PBConsecrate(), source);
				source.AppendExtensionData(value);
				break;
		}
		if(value == null) ProtoReader.NoteObject(value = new global::data.PBConsecrate(), source);
		return (object)value;
	}



	/// <summary>
	/// Writes id, val and last_reset_timestamp as varint fields 1 to 3, each skipped at 0, then any
	/// stored extension data. An instance whose three values are all 0 and that has no extension
	/// data writes zero bytes.
	/// </summary>
	protected static void WritePBDailyRoleVar(object __pb__value, ProtoWriter dest)
	{
		if((object)__pb__value.GetType() != (object)typeof(global::data.PBDailyRoleVar)) TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBDailyRoleVar), __pb__value.GetType());
		global::data.PBDailyRoleVar value = (global::data.PBDailyRoleVar)(__pb__value as global::data.PBDailyRoleVar);
		// The varint size grows with the value. For example, an id of 300 takes two bytes, AC 02,
		// after its one-byte header 8.
		uint __pb__in0 = (uint)value.id;
		if(__pb__in0 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(__pb__in0, dest);
		}else{}
		uint __pb__in1 = (uint)value.val;
		if(__pb__in1 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(__pb__in1, dest);
		}else{}
		uint __pb__in2 = (uint)value.last_reset_timestamp;
		if(__pb__in2 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(__pb__in2, dest);
		}else{}
		// Extension data goes last, so known fields always come first in ascending number order,
		// followed by any unknown fields kept from an earlier read.
		ProtoWriter.AppendExtensionData(value, dest);
	}
}
