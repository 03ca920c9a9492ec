/*
 * Converts a set of fight-related data objects to and from the protobuf wire format as static Read
 * and Write routines on the EmpriseSerializer type model. Each Read method loops over field
 * headers until its message ends. It switches on the field number, creates the target object only
 * once it is needed, and hands each nested message to the matching Read method between
 * StartSubItem and EndSubItem. Each Write method emits only non-default scalars, writes every list
 * element under its own header, and recurses into the matching Write method for nested messages.
 * Every Write ends by appending extension data, so unknown fields captured on read go back out.
 * The messages nest from a procedure down to formations, sequences and fighters, and from fighters
 * down to props and states.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Decodes one PBFighterAllInfo message from the reader's current position and returns the
    /// filled object. The caller may pass an existing instance to fill, or null to have one
    /// created. Fields may arrive in any order. A repeated scalar field overwrites the earlier
    /// value, so the last one read wins.
    /// </summary>
    protected static object ReadPBFighterAllInfo(object value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 once the current message or sub-item limit is reached, which
        // ends the loop. Each case must consume exactly its field's payload so that the next
        // header lines up.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: // template_id
                {
                    // The object is created lazily, on the first field seen, so a caller-supplied
                    // instance is filled in place and never replaced.
                    if (value == null) value = new data.PBFighterAllInfo();
                    ((data.PBFighterAllInfo)value).template_id = source.ReadUInt32();
                    break;
                }
                case 2: // pos
                {
                    if (value == null) value = new data.PBFighterAllInfo();
                    ((data.PBFighterAllInfo)value).pos = source.ReadUInt32();
                    break;
                }
                case 3: // nick
                {
                    if (value == null) value = new data.PBFighterAllInfo();
                    // The target object is captured before the string is read, and the field is
                    // assigned only when the read returns a non-null string. Otherwise nick keeps
                    // its current value.
                    object __field_temp_49eb210c3f274014bc1d6338bb803163 = value;
                    string __scalar_temp_49eb210c3f274014bc1d6338bb803163 = source.ReadString();
                    if (__scalar_temp_49eb210c3f274014bc1d6338bb803163 != null) ((data.PBFighterAllInfo)__field_temp_49eb210c3f274014bc1d6338bb803163).nick = __scalar_temp_49eb210c3f274014bc1d6338bb803163;
                    break;
                }
                case 4: // icon
                {
                    if (value == null) value = new data.PBFighterAllInfo();
                    // Same null-guarded pattern as nick: icon is overwritten only by a non-null
                    // string.
                    object __field_temp_3ffedfbb8cfd4cebbd6f3791a3731fdc = value;
                    string __scalar_temp_3ffedfbb8cfd4cebbd6f3791a3731fdc = source.ReadString();
                    if (__scalar_temp_3ffedfbb8cfd4cebbd6f3791a3731fdc != null) ((data.PBFighterAllInfo)__field_temp_3ffedfbb8cfd4cebbd6f3791a3731fdc).icon = __scalar_temp_3ffedfbb8cfd4cebbd6f3791a3731fdc;
                    break;
                }
                case 5: // level
                {
                    if (value == null) value = new data.PBFighterAllInfo();
                    ((data.PBFighterAllInfo)value).level = source.ReadUInt32();
                    break;
                }
                case 6: // props
                {
                    if (value == null) value = new data.PBFighterAllInfo();
                    // A repeated message field arrives as consecutive entries, each with its own
                    // header, and the do/while below reads all of them in one pass.
                    List<data.PBFighterProp> __current_temp_349dc41e55e940c39b302c01c6964096 = ((data.PBFighterAllInfo)value).props;
                    if (__current_temp_349dc41e55e940c39b302c01c6964096 == null) __current_temp_349dc41e55e940c39b302c01c6964096 = new List<data.PBFighterProp>();
                    // The current field number is remembered so that TryReadFieldHeader consumes
                    // the next header only if it repeats this number. Any other header stays
                    // unread and is handled by the outer while loop on its next turn.
                    int nextFieldNumber = source.FieldNumber;
                    do
                    {
                        // StartSubItem reads the element's length prefix and limits the reader to
                        // those bytes. EndSubItem must then be called with the same token, so
                        // ReadPBFighterProp cannot read past the element.
                        ProtoBuf.SubItemToken __token_temp_349dc41e55e940c39b302c01c6964096 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Null is passed so that every element becomes a new PBFighterProp rather
                        // than merging into an earlier one.
                        var __item =  ((data.PBFighterProp)ReadPBFighterProp(null, source));
                        ProtoBuf.ProtoReader.EndSubItem(__token_temp_349dc41e55e940c39b302c01c6964096, source);
                        __current_temp_349dc41e55e940c39b302c01c6964096.Add(__item);
                    } while (source.TryReadFieldHeader(nextFieldNumber));
                    break;
                }
                case 7: // states
                {
                    if (value == null) value = new data.PBFighterAllInfo();
                    // States use the same repeated-message loop as props, decoding each element
                    // through ReadPBStates.
                    List<data.PBStates> __current_temp_4075971293c945fa878a9c91d1fd715f = ((data.PBFighterAllInfo)value).states;
                    if (__current_temp_4075971293c945fa878a9c91d1fd715f == null) __current_temp_4075971293c945fa878a9c91d1fd715f = new List<data.PBStates>();
                    int nextFieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken __token_temp_4075971293c945fa878a9c91d1fd715f = ProtoBuf.ProtoReader.StartSubItem(source);
                        var __item =  ((data.PBStates)ReadPBStates(null, source));
                        ProtoBuf.ProtoReader.EndSubItem(__token_temp_4075971293c945fa878a9c91d1fd715f, source);
                        __current_temp_4075971293c945fa878a9c91d1fd715f.Add(__item);
                    } while (source.TryReadFieldHeader(nextFieldNumber));
                    break;
                }
                case 8: // valid_karmas
                {
                    if (value == null) value = new data.PBFighterAllInfo();
                    List<uint> __current_temp_4f9919cdfd2a425cb757fb3563ff5fe1 = ((data.PBFighterAllInfo)value).valid_karmas;
                    if (__current_temp_4f9919cdfd2a425cb757fb3563ff5fe1 == null) __current_temp_4f9919cdfd2a425cb757fb3563ff5fe1 = new List<uint>();
                    // valid_karmas accepts both protobuf encodings of a repeated uint. For
                    // example, the values 5 and 7 may arrive unpacked as 0x40 0x05 0x40 0x07, with
                    // tag 0x40 = field 8, Variant. They may instead arrive packed as 0x42 0x02
                    // 0x05 0x07, with tag 0x42 = field 8, length-delimited, followed by a length
                    // of 2. Both forms add 5 and then 7.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        // Unpacked form: each value has its own header, read in a loop like the
                        // message lists.
                        int nextFieldNumber = source.FieldNumber;
                        do
                        {
                            __current_temp_4f9919cdfd2a425cb757fb3563ff5fe1.Add(source.ReadUInt32());
                        } while (source.TryReadFieldHeader(nextFieldNumber));
                    }
                    else
                    {
                        // Packed form: one length-prefixed block. HasSubValue keeps returning true
                        // while bytes remain inside it, and EndSubItem then moves the reader past
                        // the block.
                        ProtoBuf.SubItemToken __packedToken_temp_4f9919cdfd2a425cb757fb3563ff5fe1 = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) __current_temp_4f9919cdfd2a425cb757fb3563ff5fe1.Add(source.ReadUInt32());
                        ProtoBuf.ProtoReader.EndSubItem(__packedToken_temp_4f9919cdfd2a425cb757fb3563ff5fe1, source);
                    }
                    break;
                }
                default:
                {
                    // Any field number not listed above is kept rather than dropped: the reader
                    // stores the raw field in the object's extension data, which the Write side
                    // emits again. This cast requires the data type to implement IExtensible.
                    if (value == null) value = new data.PBFighterAllInfo();
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
            }
        }
        // A message with no fields, or with an empty payload, still yields a new instance, so
        // callers never receive null.
        if (value == null) value = new data.PBFighterAllInfo();
        return value;
    }
    /// <summary>
    /// Encodes one PBFighterProp, prop_id as field 1 and value as field 2, both as varints. The
    /// value must be non-null, because GetType is called on it first.
    /// </summary>
    protected static void WritePBFighterProp(object value, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted: a subclass instance goes to ThrowUnexpectedSubtype.
        // After this check, the as-cast below cannot yield null.
        if (value.GetType() != typeof(data.PBFighterProp)) ThrowUnexpectedSubtype(typeof(data.PBFighterProp), value.GetType());
        data.PBFighterProp obj = value as data.PBFighterProp;
        uint /* value */ _temp_prop_id_4c87f7aeed5d49ab87c6b2cb85e152de = obj.prop_id;
        // Zero is the default and is not written at all. A reader then leaves prop_id at whatever
        // the new object starts with. A non-zero id such as 3 is written as header byte 0x08
        // (field 1, Variant) followed by 0x03.
        if (_temp_prop_id_4c87f7aeed5d49ab87c6b2cb85e152de != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(_temp_prop_id_4c87f7aeed5d49ab87c6b2cb85e152de, dest);
        }
        uint /* value */ _temp_value_7ec0a151d90846b290ed21fe60be76b6 = obj.value;
        // value follows the same rule: a zero is omitted, and a non-zero value is written under
        // header byte 0x10 (field 2, Variant).
        if (_temp_value_7ec0a151d90846b290ed21fe60be76b6 != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(_temp_value_7ec0a151d90846b290ed21fe60be76b6, dest);
        }
        // Unknown fields collected by ReadPBFighterProp's default case are written after the known
        // ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Decodes one PBFighterProp. Both known fields are plain varints, and a repeated field number
    /// overwrites the earlier value. Other fields go to extension data.
    /// </summary>
    protected static object ReadPBFighterProp(object value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: // prop_id
                {
                    if (value == null) value = new data.PBFighterProp();
                    ((data.PBFighterProp)value).prop_id = source.ReadUInt32();
                    break;
                }
                case 2: // value
                {
                    if (value == null) value = new data.PBFighterProp();
                    ((data.PBFighterProp)value).value = source.ReadUInt32();
                    break;
                }
                default:
                {
                    if (value == null) value = new data.PBFighterProp();
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
            }
        }
        if (value == null) value = new data.PBFighterProp();
        return value;
    }
    /// <summary>
    /// Encodes one PBFightFormation in ascending field order: hero, fighters,
    /// five_element_fighters, form_book_id, form_book_level, master and robot. Zero scalars and a
    /// missing master are left out.
    /// </summary>
    protected static void WritePBFightFormation(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBFightFormation)) ThrowUnexpectedSubtype(typeof(data.PBFightFormation), value.GetType());
        data.PBFightFormation obj = value as data.PBFightFormation;
        uint /* value */ _temp_hero_1570ff014e35437796fdd1fd487ed077 = obj.hero;
        if (_temp_hero_1570ff014e35437796fdd1fd487ed077 != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(_temp_hero_1570ff014e35437796fdd1fd487ed077, dest);
        }
        
        // repeated WriteOuter
         List<data.PBFighter> _key_temp_0a65e83860714b198d3eceef59d8b9a5 = obj.fighters;
        // A null list writes nothing, and so does an empty one. Each element gets its own header,
        // which is the unpacked form that the reader's do/while loop expects.
        if (_key_temp_0a65e83860714b198d3eceef59d8b9a5!=null)
        {
            foreach ( data.PBFighter _item_temp_0a65e83860714b198d3eceef59d8b9a5 in _key_temp_0a65e83860714b198d3eceef59d8b9a5)
            {
                // Header for field 2 with the length-delimited wire type, a single byte 0x12.
                // StartSubItem and EndSubItem around WritePBFighter produce the length prefix
                // covering exactly the bytes that call emits.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken _token_temp_accf9281914f46aea999a16eaf9e8a65 = ProtoBuf.ProtoWriter.StartSubItem(_item_temp_0a65e83860714b198d3eceef59d8b9a5, dest);
                WritePBFighter(_item_temp_0a65e83860714b198d3eceef59d8b9a5, dest);
                ProtoBuf.ProtoWriter.EndSubItem(_token_temp_accf9281914f46aea999a16eaf9e8a65, dest);
                
            }
        }
        
        
        // repeated WriteOuter
         List<data.PBFighter> _key_temp_34f88d10ad8e4ab99d477c254c14f6fe = obj.five_element_fighters;
        // Same per-element layout as fighters, but under field 3, header byte 0x1A, so the reader
        // can keep the two lists apart.
        if (_key_temp_34f88d10ad8e4ab99d477c254c14f6fe!=null)
        {
            foreach ( data.PBFighter _item_temp_34f88d10ad8e4ab99d477c254c14f6fe in _key_temp_34f88d10ad8e4ab99d477c254c14f6fe)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken _token_temp_ac2dddc9bdc4464794e169a6fd7840a2 = ProtoBuf.ProtoWriter.StartSubItem(_item_temp_34f88d10ad8e4ab99d477c254c14f6fe, dest);
                WritePBFighter(_item_temp_34f88d10ad8e4ab99d477c254c14f6fe, dest);
                ProtoBuf.ProtoWriter.EndSubItem(_token_temp_ac2dddc9bdc4464794e169a6fd7840a2, dest);
                
            }
        }
        
        uint /* value */ _temp_form_book_id_5fd38b3647b24c34af5f8ea09b2fc142 = obj.form_book_id;
        // form_book_id uses field 10 and form_book_level uses field 11, both written only when
        // non-zero.
        if (_temp_form_book_id_5fd38b3647b24c34af5f8ea09b2fc142 != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(_temp_form_book_id_5fd38b3647b24c34af5f8ea09b2fc142, dest);
        }
        uint /* value */ _temp_form_book_level_5a503d0f2a874176a63f7a4bfceb29f2 = obj.form_book_level;
        if (_temp_form_book_level_5a503d0f2a874176a63f7a4bfceb29f2 != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(_temp_form_book_level_5a503d0f2a874176a63f7a4bfceb29f2, dest);
        }
        data.PBHero /* value */ _temp_master_f52778b416114c09b3a7d697cedff966 = obj.master;
        // The nested hero is written only when it is set, under field 20 as a length-delimited
        // sub-message. The header is two bytes, 0xA2 0x01, because (20 << 3) | 2 = 162 does not
        // fit in one varint byte.
        if (_temp_master_f52778b416114c09b3a7d697cedff966 != default(data.PBHero))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken _token_temp_25041a5849de4a2ebf6243eadb559aae = ProtoBuf.ProtoWriter.StartSubItem(_temp_master_f52778b416114c09b3a7d697cedff966, dest);
            WritePBHero(_temp_master_f52778b416114c09b3a7d697cedff966, dest);
            ProtoBuf.ProtoWriter.EndSubItem(_token_temp_25041a5849de4a2ebf6243eadb559aae, dest);
        }
        // robot is field 21, written as a varint only when non-zero.
        uint /* value */ _temp_robot_ce24162200d84fea8d40342a3f11c83b = obj.robot;
        if (_temp_robot_ce24162200d84fea8d40342a3f11c83b != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(_temp_robot_ce24162200d84fea8d40342a3f11c83b, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Decodes one PBFightFormation. The lists go through ReadPBFighter once per element, and
    /// master goes through ReadPBHero.
    /// </summary>
    protected static object ReadPBFightFormation(object value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: // hero
                {
                    if (value == null) value = new data.PBFightFormation();
                    ((data.PBFightFormation)value).hero = source.ReadUInt32();
                    break;
                }
                case 2: // fighters
                {
                    if (value == null) value = new data.PBFightFormation();
                    List<data.PBFighter> __current_temp_c40de81bae234b69b0dcf0e3ed2e14bc = ((data.PBFightFormation)value).fighters;
                    if (__current_temp_c40de81bae234b69b0dcf0e3ed2e14bc == null) __current_temp_c40de81bae234b69b0dcf0e3ed2e14bc = new List<data.PBFighter>();
                    // Same repeated-message loop as in ReadPBFighterAllInfo: headers repeating
                    // field 2 are consumed here, and any other header returns to the outer loop.
                    int nextFieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken __token_temp_c40de81bae234b69b0dcf0e3ed2e14bc = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each fighter is read into a new instance, because null is passed, and is
                        // then added to the list.
                        var __item =  ((data.PBFighter)ReadPBFighter(null, source));
                        ProtoBuf.ProtoReader.EndSubItem(__token_temp_c40de81bae234b69b0dcf0e3ed2e14bc, source);
                        __current_temp_c40de81bae234b69b0dcf0e3ed2e14bc.Add(__item);
                    } while (source.TryReadFieldHeader(nextFieldNumber));
                    break;
                }
                case 3: // five_element_fighters
                {
                    if (value == null) value = new data.PBFightFormation();
                    List<data.PBFighter> __current_temp_45224b853afa44deab326713fe617b85 = ((data.PBFightFormation)value).five_element_fighters;
                    if (__current_temp_45224b853afa44deab326713fe617b85 == null) __current_temp_45224b853afa44deab326713fe617b85 = new List<data.PBFighter>();
                    // five_element_fighters is read the same way, keyed on field 3.
                    int nextFieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken __token_temp_45224b853afa44deab326713fe617b85 = ProtoBuf.ProtoReader.StartSubItem(source);
                        var __item =  ((data.PBFighter)ReadPBFighter(null, source));
                        ProtoBuf.ProtoReader.EndSubItem(__token_temp_45224b853afa44deab326713fe617b85, source);
                        __current_temp_45224b853afa44deab326713fe617b85.Add(__item);
                    } while (source.TryReadFieldHeader(nextFieldNumber));
                    break;
                }
                case 10: // form_book_id
                {
                    if (value == null) value = new data.PBFightFormation();
                    ((data.PBFightFormation)value).form_book_id = source.ReadUInt32();
                    break;
                }
                case 11: // form_book_level
                {
                    if (value == null) value = new data.PBFightFormation();
                    ((data.PBFightFormation)value).form_book_level = source.ReadUInt32();
                    break;
                }
                case 20: // master
                {
                    if (value == null) value = new data.PBFightFormation();
                    // The current master is handed to ReadPBHero, so the decoded hero can be built
                    // on it. The result is stored back only when it is not the default, which
                    // means an existing master is kept if nothing is produced.
                    object __field_temp_8bd33ac21842465b91fed9b225149d65 = value;
                    var __obj_temp_8bd33ac21842465b91fed9b225149d65 = ((data.PBFightFormation)value).master;
                    // The token from StartSubItem must be passed to EndSubItem after ReadPBHero
                    // returns. This bounds the nested read to the hero's own length.
                    ProtoBuf.SubItemToken __token_temp_8bd33ac21842465b91fed9b225149d65 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var __scalar_temp_8bd33ac21842465b91fed9b225149d65 =  ((data.PBHero)ReadPBHero(__obj_temp_8bd33ac21842465b91fed9b225149d65, source));
                    ProtoBuf.ProtoReader.EndSubItem(__token_temp_8bd33ac21842465b91fed9b225149d65, source);
                    if (__scalar_temp_8bd33ac21842465b91fed9b225149d65 != default(data.PBHero)) ((data.PBFightFormation)__field_temp_8bd33ac21842465b91fed9b225149d65).master = __scalar_temp_8bd33ac21842465b91fed9b225149d65;
                    break;
                }
                case 21: // robot
                {
                    // robot is a plain varint; a later field 21 overwrites an earlier one.
                    if (value == null) value = new data.PBFightFormation();
                    ((data.PBFightFormation)value).robot = source.ReadUInt32();
                    break;
                }
                default:
                {
                    // Unknown field numbers go into extension data, as in the other readers.
                    if (value == null) value = new data.PBFightFormation();
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
            }
        }
        // An empty formation message still produces an object, never null.
        if (value == null) value = new data.PBFightFormation();
        return value;
    }
    /// <summary>
    /// Encodes a PBFightFormationWithAllFighterInfo. Its layout matches PBFightFormation for fields
    /// 1 to 3 and 10 to 11, but the list elements are full PBFighterAllInfo messages. It adds
    /// strategy_skills as field 4. Field 20 here holds the varint role_id, not a sub-message.
    /// </summary>
    protected static void WritePBFightFormationWithAllFighterInfo(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBFightFormationWithAllFighterInfo)) ThrowUnexpectedSubtype(typeof(data.PBFightFormationWithAllFighterInfo), value.GetType());
        data.PBFightFormationWithAllFighterInfo obj = value as data.PBFightFormationWithAllFighterInfo;
        uint /* value */ _temp_hero_2df3e49cdbfa494e83b18e2ffc16c5c3 = obj.hero;
        if (_temp_hero_2df3e49cdbfa494e83b18e2ffc16c5c3 != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(_temp_hero_2df3e49cdbfa494e83b18e2ffc16c5c3, dest);
        }
        
        // repeated WriteOuter
         List<data.PBFighterAllInfo> _key_temp_bb9e9745da63466a9bdab66ce5595f23 = obj.fighters;
        if (_key_temp_bb9e9745da63466a9bdab66ce5595f23!=null)
        {
            foreach ( data.PBFighterAllInfo _item_temp_bb9e9745da63466a9bdab66ce5595f23 in _key_temp_bb9e9745da63466a9bdab66ce5595f23)
            {
                // Each fighter is written as a nested PBFighterAllInfo, under field 2 with header
                // byte 0x12.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken _token_temp_f97ddf14db764281bbe5b0116136afd7 = ProtoBuf.ProtoWriter.StartSubItem(_item_temp_bb9e9745da63466a9bdab66ce5595f23, dest);
                WritePBFighterAllInfo(_item_temp_bb9e9745da63466a9bdab66ce5595f23, dest);
                ProtoBuf.ProtoWriter.EndSubItem(_token_temp_f97ddf14db764281bbe5b0116136afd7, dest);
                
            }
        }
        
        
        // repeated WriteOuter
         List<data.PBFighterAllInfo> _key_temp_26eb09f74c154e1d9d3bf55bda9e87c4 = obj.five_element_fighters;
        if (_key_temp_26eb09f74c154e1d9d3bf55bda9e87c4!=null)
        {
            foreach ( data.PBFighterAllInfo _item_temp_26eb09f74c154e1d9d3bf55bda9e87c4 in _key_temp_26eb09f74c154e1d9d3bf55bda9e87c4)
            {
                // five_element_fighters uses field 3, each element again a nested
                // PBFighterAllInfo.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken _token_temp_46469b90268c473d8ac54149c2201616 = ProtoBuf.ProtoWriter.StartSubItem(_item_temp_26eb09f74c154e1d9d3bf55bda9e87c4, dest);
                WritePBFighterAllInfo(_item_temp_26eb09f74c154e1d9d3bf55bda9e87c4, dest);
                ProtoBuf.ProtoWriter.EndSubItem(_token_temp_46469b90268c473d8ac54149c2201616, dest);
                
            }
        }
        
        
        // repeated WriteOuter
         List<data.PBStrategySkills> _key_temp_21d15e74ab044838bfe3f41ec99ac6f7 = obj.strategy_skills;
        if (_key_temp_21d15e74ab044838bfe3f41ec99ac6f7!=null)
        {
            foreach ( data.PBStrategySkills _item_temp_21d15e74ab044838bfe3f41ec99ac6f7 in _key_temp_21d15e74ab044838bfe3f41ec99ac6f7)
            {
                // Each strategy skill is a separate length-delimited entry under field 4, header
                // byte 0x22.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken _token_temp_7abb2c1cd5c84fc591a00ff66d89a2c7 = ProtoBuf.ProtoWriter.StartSubItem(_item_temp_21d15e74ab044838bfe3f41ec99ac6f7, dest);
                WritePBStrategySkills(_item_temp_21d15e74ab044838bfe3f41ec99ac6f7, dest);
                ProtoBuf.ProtoWriter.EndSubItem(_token_temp_7abb2c1cd5c84fc591a00ff66d89a2c7, dest);
                
            }
        }
        
        uint /* value */ _temp_form_book_id_96fcd8b657b746ad8024f66e79ff8ca9 = obj.form_book_id;
        // Zero values for form_book_id, form_book_level and role_id are omitted, and the reader
        // then leaves those fields untouched.
        if (_temp_form_book_id_96fcd8b657b746ad8024f66e79ff8ca9 != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(_temp_form_book_id_96fcd8b657b746ad8024f66e79ff8ca9, dest);
        }
        uint /* value */ _temp_form_book_level_34715e0c0a6846e1b797f832e987ac08 = obj.form_book_level;
        if (_temp_form_book_level_34715e0c0a6846e1b797f832e987ac08 != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(_temp_form_book_level_34715e0c0a6846e1b797f832e987ac08, dest);
        }
        uint /* value */ _temp_role_id_ef0721a997624724b44b5e29303a3f51 = obj.role_id;
        if (_temp_role_id_ef0721a997624724b44b5e29303a3f51 != default(uint))
        {
            // role_id reuses field number 20 but with the Variant wire type, so this message's
            // bytes are not interchangeable with a PBFightFormation's field 20.
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(_temp_role_id_ef0721a997624724b44b5e29303a3f51, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Decodes a PBFightFormationWithAllFighterInfo. The three repeated message fields use the same
    /// header-matching loop, and the varint fields overwrite on repeat.
    /// </summary>
    protected static object ReadPBFightFormationWithAllFighterInfo(object value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: // hero
                {
                    if (value == null) value = new data.PBFightFormationWithAllFighterInfo();
                    ((data.PBFightFormationWithAllFighterInfo)value).hero = source.ReadUInt32();
                    break;
                }
                case 2: // fighters
                {
                    if (value == null) value = new data.PBFightFormationWithAllFighterInfo();
                    List<data.PBFighterAllInfo> __current_temp_b8611a9e633045e78de98c27249c606e = ((data.PBFightFormationWithAllFighterInfo)value).fighters;
                    if (__current_temp_b8611a9e633045e78de98c27249c606e == null) __current_temp_b8611a9e633045e78de98c27249c606e = new List<data.PBFighterAllInfo>();
                    int nextFieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken __token_temp_b8611a9e633045e78de98c27249c606e = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each element is decoded by ReadPBFighterAllInfo within its own sub-item
                        // bounds. This includes that method's handling of both packed and unpacked
                        // valid_karmas.
                        var __item =  ((data.PBFighterAllInfo)ReadPBFighterAllInfo(null, source));
                        ProtoBuf.ProtoReader.EndSubItem(__token_temp_b8611a9e633045e78de98c27249c606e, source);
                        __current_temp_b8611a9e633045e78de98c27249c606e.Add(__item);
                    } while (source.TryReadFieldHeader(nextFieldNumber));
                    break;
                }
                case 3: // five_element_fighters
                {
                    if (value == null) value = new data.PBFightFormationWithAllFighterInfo();
                    List<data.PBFighterAllInfo> __current_temp_df6e97915e5f4aa990f8e1e31317b24b = ((data.PBFightFormationWithAllFighterInfo)value).five_element_fighters;
                    if (__current_temp_df6e97915e5f4aa990f8e1e31317b24b == null) __current_temp_df6e97915e5f4aa990f8e1e31317b24b = new List<data.PBFighterAllInfo>();
                    int nextFieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken __token_temp_df6e97915e5f4aa990f8e1e31317b24b = ProtoBuf.ProtoReader.StartSubItem(source);
                        // five_element_fighters, field 3, uses the same element decoder as
                        // fighters.
                        var __item =  ((data.PBFighterAllInfo)ReadPBFighterAllInfo(null, source));
                        ProtoBuf.ProtoReader.EndSubItem(__token_temp_df6e97915e5f4aa990f8e1e31317b24b, source);
                        __current_temp_df6e97915e5f4aa990f8e1e31317b24b.Add(__item);
                    } while (source.TryReadFieldHeader(nextFieldNumber));
                    break;
                }
                case 4: // strategy_skills
                {
                    if (value == null) value = new data.PBFightFormationWithAllFighterInfo();
                    List<data.PBStrategySkills> __current_temp_414bb53bb036436a8592d4793b948139 = ((data.PBFightFormationWithAllFighterInfo)value).strategy_skills;
                    if (__current_temp_414bb53bb036436a8592d4793b948139 == null) __current_temp_414bb53bb036436a8592d4793b948139 = new List<data.PBStrategySkills>();
                    int nextFieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken __token_temp_414bb53bb036436a8592d4793b948139 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Strategy skills are decoded one element per header through
                        // ReadPBStrategySkills.
                        var __item =  ((data.PBStrategySkills)ReadPBStrategySkills(null, source));
                        ProtoBuf.ProtoReader.EndSubItem(__token_temp_414bb53bb036436a8592d4793b948139, source);
                        __current_temp_414bb53bb036436a8592d4793b948139.Add(__item);
                    } while (source.TryReadFieldHeader(nextFieldNumber));
                    break;
                }
                case 10: // form_book_id
                {
                    if (value == null) value = new data.PBFightFormationWithAllFighterInfo();
                    ((data.PBFightFormationWithAllFighterInfo)value).form_book_id = source.ReadUInt32();
                    break;
                }
                case 11: // form_book_level
                {
                    if (value == null) value = new data.PBFightFormationWithAllFighterInfo();
                    ((data.PBFightFormationWithAllFighterInfo)value).form_book_level = source.ReadUInt32();
                    break;
                }
                case 20: // role_id
                {
                    // role_id is read as a plain varint; a later field 20 overwrites it.
                    if (value == null) value = new data.PBFightFormationWithAllFighterInfo();
                    ((data.PBFightFormationWithAllFighterInfo)value).role_id = source.ReadUInt32();
                    break;
                }
                default:
                {
                    // Unrecognized fields are kept in the object's extension data, so
                    // WritePBFightFormationWithAllFighterInfo can emit them again.
                    if (value == null) value = new data.PBFightFormationWithAllFighterInfo();
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
            }
        }
        // Guarantees a non-null result even for an empty message.
        if (value == null) value = new data.PBFightFormationWithAllFighterInfo();
        return value;
    }
    /// <summary>
    /// Encodes one PBFightProcedure. It writes the formations of both camps as repeated fields 1
    /// and 2, then the sequences as field 10, then camp1_win as field 100. Each nested message is
    /// delegated to its own Write method.
    /// </summary>
    protected static void WritePBFightProcedure(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBFightProcedure)) ThrowUnexpectedSubtype(typeof(data.PBFightProcedure), value.GetType());
        data.PBFightProcedure obj = value as data.PBFightProcedure;
        
        // repeated WriteOuter
         List<data.PBFightFormation> _key_temp_7b3a6ef56773430c9bf3cedaf2dd4a06 = obj.camp1;
        if (_key_temp_7b3a6ef56773430c9bf3cedaf2dd4a06!=null)
        {
            foreach ( data.PBFightFormation _item_temp_7b3a6ef56773430c9bf3cedaf2dd4a06 in _key_temp_7b3a6ef56773430c9bf3cedaf2dd4a06)
            {
                // Each camp1 formation is a separate length-delimited entry under field 1, header
                // byte 0x0A, whose length prefix comes from the surrounding StartSubItem and
                // EndSubItem.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken _token_temp_ebab3c716b3a430c81eacfd0e78a5528 = ProtoBuf.ProtoWriter.StartSubItem(_item_temp_7b3a6ef56773430c9bf3cedaf2dd4a06, dest);
                WritePBFightFormation(_item_temp_7b3a6ef56773430c9bf3cedaf2dd4a06, dest);
                ProtoBuf.ProtoWriter.EndSubItem(_token_temp_ebab3c716b3a430c81eacfd0e78a5528, dest);
                
            }
        }
        
        
        // repeated WriteOuter
         List<data.PBFightFormation> _key_temp_9752a76d5b6f4a11ba0944a3f7e12b8c = obj.camp2;
        if (_key_temp_9752a76d5b6f4a11ba0944a3f7e12b8c!=null)
        {
            foreach ( data.PBFightFormation _item_temp_9752a76d5b6f4a11ba0944a3f7e12b8c in _key_temp_9752a76d5b6f4a11ba0944a3f7e12b8c)
            {
                // camp2 formations use field 2, header byte 0x12, so the reader routes them to
                // camp2 rather than camp1.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken _token_temp_6d1941201929430f9dd9f3f11ec1980b = ProtoBuf.ProtoWriter.StartSubItem(_item_temp_9752a76d5b6f4a11ba0944a3f7e12b8c, dest);
                WritePBFightFormation(_item_temp_9752a76d5b6f4a11ba0944a3f7e12b8c, dest);
                ProtoBuf.ProtoWriter.EndSubItem(_token_temp_6d1941201929430f9dd9f3f11ec1980b, dest);
                
            }
        }
        
        
        // repeated WriteOuter
         List<data.PBFightSequence> _key_temp_c6cdaa768b6b47c083692ec9465763d6 = obj.sequences;
        if (_key_temp_c6cdaa768b6b47c083692ec9465763d6!=null)
        {
            foreach ( data.PBFightSequence _item_temp_c6cdaa768b6b47c083692ec9465763d6 in _key_temp_c6cdaa768b6b47c083692ec9465763d6)
            {
                // Each sequence is written under field 10, header byte 0x52, through
                // WritePBFightSequence.
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken _token_temp_f484bda46e764eca82ff47ad9ddd495a = ProtoBuf.ProtoWriter.StartSubItem(_item_temp_c6cdaa768b6b47c083692ec9465763d6, dest);
                WritePBFightSequence(_item_temp_c6cdaa768b6b47c083692ec9465763d6, dest);
                ProtoBuf.ProtoWriter.EndSubItem(_token_temp_f484bda46e764eca82ff47ad9ddd495a, dest);
                
            }
        }
        
        bool /* value */ _temp_camp1_win_5fc3bfbab2cc4716a41135825b5e1c3c = obj.camp1_win;
        // Only true is written, because false is the default. Field 100 needs a two-byte header:
        // (100 << 3) | 0 = 800 encodes as 0xA0 0x06, followed by 0x01 for true.
        if (_temp_camp1_win_5fc3bfbab2cc4716a41135825b5e1c3c != default(bool))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(_temp_camp1_win_5fc3bfbab2cc4716a41135825b5e1c3c, dest);
        }
        // Extension fields captured by ReadPBFightProcedure are appended last.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Decodes one PBFightProcedure. Formations and sequences are read element by element, and
    /// camp1_win is read as a boolean varint.
    /// </summary>
    protected static object ReadPBFightProcedure(object value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: // camp1
                {
                    if (value == null) value = new data.PBFightProcedure();
                    List<data.PBFightFormation> __current_temp_0c703671698547c6a5ad5cd94601c505 = ((data.PBFightProcedure)value).camp1;
                    if (__current_temp_0c703671698547c6a5ad5cd94601c505 == null) __current_temp_0c703671698547c6a5ad5cd94601c505 = new List<data.PBFightFormation>();
                    int nextFieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken __token_temp_0c703671698547c6a5ad5cd94601c505 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // A new PBFightFormation is decoded for every camp1 entry, bounded by that
                        // entry's length prefix.
                        var __item =  ((data.PBFightFormation)ReadPBFightFormation(null, source));
                        ProtoBuf.ProtoReader.EndSubItem(__token_temp_0c703671698547c6a5ad5cd94601c505, source);
                        __current_temp_0c703671698547c6a5ad5cd94601c505.Add(__item);
                    } while (source.TryReadFieldHeader(nextFieldNumber));
                    break;
                }
                case 2: // camp2
                {
                    if (value == null) value = new data.PBFightProcedure();
                    List<data.PBFightFormation> __current_temp_dfc01f3a89d543baafee3ab19295d12f = ((data.PBFightProcedure)value).camp2;
                    if (__current_temp_dfc01f3a89d543baafee3ab19295d12f == null) __current_temp_dfc01f3a89d543baafee3ab19295d12f = new List<data.PBFightFormation>();
                    int nextFieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken __token_temp_dfc01f3a89d543baafee3ab19295d12f = ProtoBuf.ProtoReader.StartSubItem(source);
                        // camp2 entries are handled identically, but only while the headers repeat
                        // field 2.
                        var __item =  ((data.PBFightFormation)ReadPBFightFormation(null, source));
                        ProtoBuf.ProtoReader.EndSubItem(__token_temp_dfc01f3a89d543baafee3ab19295d12f, source);
                        __current_temp_dfc01f3a89d543baafee3ab19295d12f.Add(__item);
                    } while (source.TryReadFieldHeader(nextFieldNumber));
                    break;
                }
                case 10: // sequences
                {
                    if (value == null) value = new data.PBFightProcedure();
                    List<data.PBFightSequence> __current_temp_3cbfc8985cec4484a7fffdad497e01e1 = ((data.PBFightProcedure)value).sequences;
                    if (__current_temp_3cbfc8985cec4484a7fffdad497e01e1 == null) __current_temp_3cbfc8985cec4484a7fffdad497e01e1 = new List<data.PBFightSequence>();
                    int nextFieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken __token_temp_3cbfc8985cec4484a7fffdad497e01e1 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Sequences are delegated to ReadPBFightSequence, one new instance per
                        // field 10 entry.
                        var __item =  ((data.PBFightSequence)ReadPBFightSequence(null, source));
                        ProtoBuf.ProtoReader.EndSubItem(__token_temp_3cbfc8985cec4484a7fffdad497e01e1, source);
                        __current_temp_3cbfc8985cec4484a7fffdad497e01e1.Add(__item);
                    } while (source.TryReadFieldHeader(nextFieldNumber));
                    break;
                }
                case 100: // camp1_win
                {
                    // Field 100 carries the win flag. Since the writer omits false, a missing
                    // field leaves camp1_win at the new object's initial value.
                    if (value == null) value = new data.PBFightProcedure();
                    ((data.PBFightProcedure)value).camp1_win = source.ReadBoolean();
                    break;
                }
                default:
                {
                    if (value == null) value = new data.PBFightProcedure();
                    // Any other field number is stored as extension data, not dropped.
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
            }
        }
        // An empty procedure message still yields a new object.
        if (value == null) value = new data.PBFightProcedure();
        return value;
    }
    /// <summary>
    /// Encodes one PBFightSequence. It writes the group1 and group2 varints, then each round, then
    /// compare_inner_power and camp1_win when they are set, and finally any extension data.
    /// </summary>
    protected static void WritePBFightSequence(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBFightSequence)) ThrowUnexpectedSubtype(typeof(data.PBFightSequence), value.GetType());
        data.PBFightSequence obj = value as data.PBFightSequence;
        uint /* value */ _temp_group1_805d9a228bd04a5c808ded576a4225e1 = obj.group1;
        // group1 is field 1 and group2 is field 2, each omitted when zero.
        if (_temp_group1_805d9a228bd04a5c808ded576a4225e1 != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(_temp_group1_805d9a228bd04a5c808ded576a4225e1, dest);
        }
        uint /* value */ _temp_group2_e3c6ab776fc742f6a0da6dcb97cc9804 = obj.group2;
        if (_temp_group2_e3c6ab776fc742f6a0da6dcb97cc9804 != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(_temp_group2_e3c6ab776fc742f6a0da6dcb97cc9804, dest);
        }
        
        // repeated WriteOuter
         List<data.PBRound> _key_temp_d9953da52a214680b003912a2494073c = obj.rounds;
        if (_key_temp_d9953da52a214680b003912a2494073c!=null)
        {
            foreach ( data.PBRound _item_temp_d9953da52a214680b003912a2494073c in _key_temp_d9953da52a214680b003912a2494073c)
            {
                // Every round is its own length-delimited entry under field 10, header byte 0x52,
                // written by WritePBRound inside a sub-item.
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken _token_temp_3c80673e19ef4d3f926bc25e435665bd = ProtoBuf.ProtoWriter.StartSubItem(_item_temp_d9953da52a214680b003912a2494073c, dest);
                WritePBRound(_item_temp_d9953da52a214680b003912a2494073c, dest);
                ProtoBuf.ProtoWriter.EndSubItem(_token_temp_3c80673e19ef4d3f926bc25e435665bd, dest);
                
            }
        }
        
        data.PBCompareInnerPower /* value */ _temp_compare_inner_power_ee8dbf95c01a493396ed7818b69a351c = obj.compare_inner_power;
        // The nested compare_inner_power message is written only when it is set, under field 11,
        // header byte 0x5A.
        if (_temp_compare_inner_power_ee8dbf95c01a493396ed7818b69a351c != default(data.PBCompareInnerPower))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken _token_temp_7cfc5e573c5f4269b3e0846160711e1e = ProtoBuf.ProtoWriter.StartSubItem(_temp_compare_inner_power_ee8dbf95c01a493396ed7818b69a351c, dest);
            WritePBCompareInnerPower(_temp_compare_inner_power_ee8dbf95c01a493396ed7818b69a351c, dest);
            ProtoBuf.ProtoWriter.EndSubItem(_token_temp_7cfc5e573c5f4269b3e0846160711e1e, dest);
        }
        bool /* value */ _temp_camp1_win_a594ddce90ad4c6c8a5e306c450ed993 = obj.camp1_win;
        if (_temp_camp1_win_a594ddce90ad4c6c8a5e306c450ed993 != default(bool))
        {
            // As in WritePBFightProcedure, only a true win flag is written, under the two-byte
            // header 0xA0 0x06.
            ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(_temp_camp1_win_a594ddce90ad4c6c8a5e306c450ed993, dest);
        }
        // Unknown fields preserved from an earlier read are appended after the known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    
}
