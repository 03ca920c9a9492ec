/*
 * Converts a group of game data messages between objects and the protobuf wire format, using
 * protobuf-net's ProtoReader and ProtoWriter directly rather than reflection. Each Read method
 * loops over field headers until the reader reports the end of the current message. It creates its
 * target object on the first field it meets and dispatches each field number to a setter, a list
 * append or a nested Read call. Each Write method checks for the exact type, emits only
 * non-default values in field-number order, then appends any stored unknown fields. Nested
 * messages are framed by paired StartSubItem/EndSubItem calls on the same reader or writer, and
 * those pairs must stay balanced and properly nested.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using data;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Fills or creates a PBMessageDB from the reader. When o is null, the instance is built lazily
    /// by whichever field arrives first, or after the loop for an empty message. Fields 1 and 10
    /// are strings. Field 4 is a uint list accepted in both packed and unpacked form. All other
    /// known fields are repeated nested messages decoded by the matching sibling Read method. Field
    /// numbers outside 1 to 11 are kept as extension data instead of being dropped, so a later
    /// write can emit them again.
    /// </summary>
    protected static object ReadPBMessageDB(object o, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 when the message or the current sub-item ends, so this loop
        // stops at the right boundary both for a top-level message and for one nested inside
        // another.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The same lazy creation guard opens every case because the first field on
                        // the wire can have any number; whichever case runs first creates the
                        // object, and later cases find o already set.
                        if (o == null)
                        {
                            PBMessageDB pBMessageDB = new PBMessageDB();
                            // The new instance is registered with the reader before any of its
                            // fields are read, which protobuf-net needs to track the object while
                            // it is being built.
                            ProtoReader.NoteObject(pBMessageDB, source);
                            o = pBMessageDB;
                        }
                        object obj = o;
                        string text = source.ReadString();
                        // A null result leaves the existing message value untouched. A non-null
                        // result replaces it, so if field 1 appears twice the last occurrence
                        // wins.
                        if (text != null)
                        {
                            ((PBMessageDB)obj).message = text;
                        }
                        break;
                    }

                case 2:
                    {
                        if (o == null)
                        {
                            PBMessageDB pBMessageDB2 = new PBMessageDB();
                            ProtoReader.NoteObject(pBMessageDB2, source);
                            o = pBMessageDB2;
                        }
                        // When the object already holds a list, equips from this run and from any
                        // later run of field 2 are appended to it instead of replacing it, which
                        // matches protobuf merge rules for repeated fields.
                        List<PBEquip> list = ((PBMessageDB)o).equips;
                        if (list == null)
                        {
                            list = new List<PBEquip>();
                        }
                        // Repeated message fields arrive as consecutive entries that share one
                        // field number. The number is saved here so that TryReadFieldHeader
                        // consumes the next header only when it belongs to the same field.
                        // Otherwise the header is left for the outer loop to handle.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<PBEquip> obj5 = list;
                            // Each element is length-delimited. The token marks where this element
                            // ends and must be handed back to EndSubItem before the element is
                            // added, so the reader resumes exactly after this element's bytes.
                            SubItemToken token5 = ProtoReader.StartSubItem(source);
                            // A null target makes ReadPBEquip build a fresh PBEquip for each
                            // element rather than merging every element into one object.
                            PBEquip pBEquip2 = (PBEquip)ReadPBEquip(null, source);
                            ProtoReader.EndSubItem(token5, source);
                            obj5.Add(pBEquip2);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }

                case 3:
                    {
                        if (o == null)
                        {
                            PBMessageDB pBMessageDB5 = new PBMessageDB();
                            ProtoReader.NoteObject(pBMessageDB5, source);
                            o = pBMessageDB5;
                        }
                        // Same repeated-message pattern as field 2: one PBCardWarrior per
                        // consecutive field-3 entry, each read inside its own sub-item.
                        List<PBCardWarrior> list3 = ((PBMessageDB)o).warrior_cards;
                        if (list3 == null)
                        {
                            list3 = new List<PBCardWarrior>();
                        }
                        int fieldNumber3 = source.FieldNumber;
                        do
                        {
                            List<PBCardWarrior> obj9 = list3;
                            SubItemToken token9 = ProtoReader.StartSubItem(source);
                            PBCardWarrior pBCardWarrior2 = (PBCardWarrior)ReadPBCardWarrior(null, source);
                            ProtoReader.EndSubItem(token9, source);
                            obj9.Add(pBCardWarrior2);
                        }
                        while (source.TryReadFieldHeader(fieldNumber3));
                        break;
                    }

                case 4:
                    {
                        if (o == null)
                        {
                            PBMessageDB pBMessageDB3 = new PBMessageDB();
                            ProtoReader.NoteObject(pBMessageDB3, source);
                            o = pBMessageDB3;
                        }
                        // Field 4 holds uint values and may arrive unpacked, as one header per
                        // value, or packed, as one length-delimited block of varints.
                        List<uint> list2 = ((PBMessageDB)o).template_items;
                        if (list2 == null)
                        {
                            list2 = new List<uint>();
                        }
                        // A wire type other than String means the unpacked form. For example, the
                        // values 1, 2, 3 unpacked are 0x20 0x01 0x20 0x02 0x20 0x03, and the loop
                        // reads one value per field-4 header.
                        if (source.WireType != WireType.String)
                        {
                            int fieldNumber2 = source.FieldNumber;
                            do
                            {
                                list2.Add(source.ReadUInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber2));
                        }
                        else
                        {
                            // The packed form arrives under a single String header, so 1, 2, 3
                            // become 0x22 0x03 0x01 0x02 0x03. The sub-item here covers the three
                            // payload bytes, and HasSubValue keeps returning true until all of
                            // them are consumed.
                            SubItemToken token2 = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                list2.Add(source.ReadUInt32());
                            }

                            ProtoReader.EndSubItem(token2, source);
                        }
                        break;
                    }

                case 5:
                    {
                        if (o == null)
                        {
                            PBMessageDB pBMessageDB6 = new PBMessageDB();
                            ProtoReader.NoteObject(pBMessageDB6, source);
                            o = pBMessageDB6;
                        }
                        // Same repeated-message pattern for PBLootReward under field 5.
                        List<PBLootReward> list4 = ((PBMessageDB)o).loot_reward;
                        if (list4 == null)
                        {
                            list4 = new List<PBLootReward>();
                        }
                        int fieldNumber4 = source.FieldNumber;
                        do
                        {
                            List<PBLootReward> obj11 = list4;
                            SubItemToken token11 = ProtoReader.StartSubItem(source);
                            PBLootReward pBLootReward2 = (PBLootReward)ReadPBLootReward(null, source);
                            ProtoReader.EndSubItem(token11, source);
                            obj11.Add(pBLootReward2);
                        }
                        while (source.TryReadFieldHeader(fieldNumber4));
                        break;
                    }

                case 6:
                    {
                        if (o == null)
                        {
                            PBMessageDB pBMessageDB4 = new PBMessageDB();
                            ProtoReader.NoteObject(pBMessageDB4, source);
                            o = pBMessageDB4;
                        }
                        // Same repeated-message pattern for PBFormBook under field 6.
                        List<PBFormBook> list5 = ((PBMessageDB)o).form_books;
                        if (list5 == null)
                        {
                            list5 = new List<PBFormBook>();
                        }
                        int fieldNumber5 = source.FieldNumber;
                        do
                        {
                            List<PBFormBook> obj13 = list5;
                            SubItemToken token13 = ProtoReader.StartSubItem(source);
                            PBFormBook pBFormBook2 = (PBFormBook)ReadPBFormBook(null, source);
                            ProtoReader.EndSubItem(token13, source);
                            obj13.Add(pBFormBook2);
                        }
                        while (source.TryReadFieldHeader(fieldNumber5));
                        break;
                    }

                case 7:
                    {
                        if (o == null)
                        {
                            PBMessageDB pBMessageDB7 = new PBMessageDB();
                            ProtoReader.NoteObject(pBMessageDB7, source);
                            o = pBMessageDB7;
                        }
                        // Same repeated-message pattern for PBSkill under field 7.
                        List<PBSkill> list6 = ((PBMessageDB)o).skills;
                        if (list6 == null)
                        {
                            list6 = new List<PBSkill>();
                        }
                        int fieldNumber6 = source.FieldNumber;
                        do
                        {
                            List<PBSkill> obj15 = list6;
                            SubItemToken token15 = ProtoReader.StartSubItem(source);
                            PBSkill pBSkill2 = (PBSkill)ReadPBSkill(null, source);
                            ProtoReader.EndSubItem(token15, source);
                            obj15.Add(pBSkill2);
                        }
                        while (source.TryReadFieldHeader(fieldNumber6));
                        break;
                    }

                case 8:
                    {
                        if (o == null)
                        {
                            PBMessageDB pBMessageDB8 = new PBMessageDB();
                            ProtoReader.NoteObject(pBMessageDB8, source);
                            o = pBMessageDB8;
                        }
                        // Same repeated-message pattern for PBOrgAir under field 8.
                        List<PBOrgAir> list7 = ((PBMessageDB)o).org_air;
                        if (list7 == null)
                        {
                            list7 = new List<PBOrgAir>();
                        }
                        int fieldNumber7 = source.FieldNumber;
                        do
                        {
                            List<PBOrgAir> obj17 = list7;
                            SubItemToken token17 = ProtoReader.StartSubItem(source);
                            PBOrgAir pBOrgAir2 = (PBOrgAir)ReadPBOrgAir(null, source);
                            ProtoReader.EndSubItem(token17, source);
                            obj17.Add(pBOrgAir2);
                        }
                        while (source.TryReadFieldHeader(fieldNumber7));
                        break;
                    }

                case 9:
                    {
                        if (o == null)
                        {
                            PBMessageDB pBMessageDB9 = new PBMessageDB();
                            ProtoReader.NoteObject(pBMessageDB9, source);
                            o = pBMessageDB9;
                        }
                        // Same repeated-message pattern for PBWords under field 9.
                        List<PBWords> list8 = ((PBMessageDB)o).words;
                        if (list8 == null)
                        {
                            list8 = new List<PBWords>();
                        }
                        int fieldNumber8 = source.FieldNumber;
                        do
                        {
                            List<PBWords> obj19 = list8;
                            SubItemToken token19 = ProtoReader.StartSubItem(source);
                            PBWords pBWords2 = (PBWords)ReadPBWords(null, source);
                            ProtoReader.EndSubItem(token19, source);
                            obj19.Add(pBWords2);
                        }
                        while (source.TryReadFieldHeader(fieldNumber8));
                        break;
                    }

                case 10:
                    {
                        if (o == null)
                        {
                            PBMessageDB pBMessageDB10 = new PBMessageDB();
                            ProtoReader.NoteObject(pBMessageDB10, source);
                            o = pBMessageDB10;
                        }
                        object obj2 = o;
                        // Second string field, with the same rule as field 1: a null read keeps
                        // the previous add_info, and a repeated field 10 overwrites it.
                        string text2 = source.ReadString();
                        if (text2 != null)
                        {
                            ((PBMessageDB)obj2).add_info = text2;
                        }
                        break;
                    }

                case 11:
                    {
                        if (o == null)
                        {
                            PBMessageDB pBMessageDB11 = new PBMessageDB();
                            ProtoReader.NoteObject(pBMessageDB11, source);
                            o = pBMessageDB11;
                        }
                        // Same repeated-message pattern for PBHero under field 11.
                        List<PBHero> list9 = ((PBMessageDB)o).hero;
                        if (list9 == null)
                        {
                            list9 = new List<PBHero>();
                        }
                        int fieldNumber9 = source.FieldNumber;
                        do
                        {
                            List<PBHero> obj21 = list9;
                            SubItemToken token21 = ProtoReader.StartSubItem(source);
                            PBHero pBHero2 = (PBHero)ReadPBHero(null, source);
                            ProtoReader.EndSubItem(token21, source);
                            obj21.Add(pBHero2);
                        }
                        while (source.TryReadFieldHeader(fieldNumber9));
                        break;
                    }

                default:
                    {
                        if (o == null)
                        {
                            PBMessageDB pBMessageDB12 = new PBMessageDB();
                            ProtoReader.NoteObject(pBMessageDB12, source);
                            o = pBMessageDB12;
                        }
                        // Unknown field numbers are copied into the object's extension store
                        // rather than skipped, so they survive a read and write round trip. The
                        // cast requires PBMessageDB to implement IExtensible, or it throws here.
                        source.AppendExtensionData((IExtensible)o);
                        break;
                    }
            }
        }

        // A message with no fields at all, such as a zero-length sub-item, never enters the
        // switch. This fallback creates an empty instance so the method returns an object even
        // then.
        if (o == null)
        {
            PBMessageDB pBMessageDB13 = new PBMessageDB();
            ProtoReader.NoteObject(pBMessageDB13, source);
            o = pBMessageDB13;
        }

        return o;
    }

    /// <summary>
    /// Serializes a PBMySlaver as five uint varint fields and one string field, in field-number
    /// order. Only values that differ from the default are written, so a reader sees a missing
    /// field and reads the default again.
    /// </summary>
    protected static void WritePBMySlaver(object o, ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass instance is rejected, because this method
        // knows only PBMySlaver's own fields and would silently drop anything a subtype adds.
        if (o.GetType() != typeof(PBMySlaver))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMySlaver), o.GetType());
        }

        PBMySlaver pBMySlaver = o as PBMySlaver;
        uint role_id = pBMySlaver.role_id;
        // Zero is the protobuf default, so it is omitted. A role_id of 5 is written as header
        // 0x08, meaning field 1 varint, followed by 0x05. A role_id of 0 writes nothing, and the
        // reader leaves the field at its default.
        if (role_id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(role_id, dest);
        }

        // The remaining uint fields follow the same zero-skipping rule under field numbers 2 to 5.
        // Each header byte is the field number shifted left by three bits, so field 2 varint gives
        // 0x10 and field 5 gives 0x28.
        uint end_time = pBMySlaver.end_time;
        if (end_time != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(end_time, dest);
        }

        uint cur_income = pBMySlaver.cur_income;
        if (cur_income != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(cur_income, dest);
        }

        uint start_cal_income_time = pBMySlaver.start_cal_income_time;
        if (start_cal_income_time != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(start_cal_income_time, dest);
        }

        uint end_flog_time = pBMySlaver.end_flog_time;
        if (end_flog_time != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(end_flog_time, dest);
        }

        string nick = pBMySlaver.nick;
        if (nick != null)
        {
            // Both null and the empty string are left out, so an empty nick is never put on the
            // wire. When it is written, the header is 0x32, meaning field 6 with wire type 2,
            // followed by the length and the string bytes.
            if (nick == "")
            {
            }
            else
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                ProtoWriter.WriteString(nick, dest);
            }
        }

        // Writes back any unknown fields collected when the object was read, after the known
        // fields, so data from newer senders is not lost.
        ProtoWriter.AppendExtensionData(pBMySlaver, dest);
    }

    /// <summary>
    /// Rebuilds a PBMySlaver from fields 1 to 6, creating the object lazily like the other Read
    /// methods. Scalar fields are assigned directly, so if a field number repeats the last value
    /// wins. A null string read leaves nick unchanged.
    /// </summary>
    protected static object ReadPBMySlaver(object o, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // ReadUInt32 decodes a varint. A value that does not fit in 32 bits, or a field
                // sent with an incompatible wire type, is left for the reader to reject rather
                // than handled here.
                case 1:
                    {
                        if (o == null)
                        {
                            PBMySlaver pBMySlaver = new PBMySlaver();
                            ProtoReader.NoteObject(pBMySlaver, source);
                            o = pBMySlaver;
                        }
                        ((PBMySlaver)o).role_id = source.ReadUInt32();
                        break;
                    }

                case 2:
                    {
                        if (o == null)
                        {
                            PBMySlaver pBMySlaver2 = new PBMySlaver();
                            ProtoReader.NoteObject(pBMySlaver2, source);
                            o = pBMySlaver2;
                        }
                        ((PBMySlaver)o).end_time = source.ReadUInt32();
                        break;
                    }

                case 3:
                    {
                        if (o == null)
                        {
                            PBMySlaver pBMySlaver3 = new PBMySlaver();
                            ProtoReader.NoteObject(pBMySlaver3, source);
                            o = pBMySlaver3;
                        }
                        ((PBMySlaver)o).cur_income = source.ReadUInt32();
                        break;
                    }

                case 4:
                    {
                        if (o == null)
                        {
                            PBMySlaver pBMySlaver4 = new PBMySlaver();
                            ProtoReader.NoteObject(pBMySlaver4, source);
                            o = pBMySlaver4;
                        }
                        ((PBMySlaver)o).start_cal_income_time = source.ReadUInt32();
                        break;
                    }

                case 5:
                    {
                        if (o == null)
                        {
                            PBMySlaver pBMySlaver5 = new PBMySlaver();
                            ProtoReader.NoteObject(pBMySlaver5, source);
                            o = pBMySlaver5;
                        }
                        ((PBMySlaver)o).end_flog_time = source.ReadUInt32();
                        break;
                    }

                case 6:
                    {
                        if (o == null)
                        {
                            PBMySlaver pBMySlaver6 = new PBMySlaver();
                            ProtoReader.NoteObject(pBMySlaver6, source);
                            o = pBMySlaver6;
                        }
                        object obj = o;
                        string text = source.ReadString();
                        if (text != null)
                        {
                            ((PBMySlaver)obj).nick = text;
                        }
                        break;
                    }

                // Unknown field numbers go to the extension store here too, matching
                // AppendExtensionData in WritePBMySlaver.
                default:
                    {
                        if (o == null)
                        {
                            PBMySlaver pBMySlaver7 = new PBMySlaver();
                            ProtoReader.NoteObject(pBMySlaver7, source);
                            o = pBMySlaver7;
                        }
                        source.AppendExtensionData((IExtensible)o);
                        break;
                    }
            }
        }

        if (o == null)
        {
            PBMySlaver pBMySlaver8 = new PBMySlaver();
            ProtoReader.NoteObject(pBMySlaver8, source);
            o = pBMySlaver8;
        }

        return o;
    }

    /// <summary>
    /// Serializes a PBNpcShopDB as one optional nested PBNpcShopInfoDB under field 1 and a uint
    /// flag under field 2.
    /// </summary>
    protected static void WritePBNpcShopDB(object o, ProtoWriter dest)
    {
        if (o.GetType() != typeof(PBNpcShopDB))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBNpcShopDB), o.GetType());
        }

        PBNpcShopDB pBNpcShopDB = o as PBNpcShopDB;
        PBNpcShopInfoDB super = pBNpcShopDB.super;
        if (super != null)
        {
            // A nested message uses wire type String. Field 1 therefore gives header 0x0A,
            // followed by the length that StartSubItem and EndSubItem work out around the nested
            // write.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // The token from StartSubItem must be closed by EndSubItem after WritePBNpcShopInfoDB
            // finishes, so the nested bytes are framed by their length. Other writes placed
            // between the two calls would end up inside the nested message.
            SubItemToken token = ProtoWriter.StartSubItem(super, dest);
            WritePBNpcShopInfoDB(super, dest);
            ProtoWriter.EndSubItem(token, dest);
        }

        uint flag = pBNpcShopDB.flag;
        // A flag of 0 is omitted. A flag of 3 becomes header 0x10 followed by 0x03.
        if (flag != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(flag, dest);
        }

        ProtoWriter.AppendExtensionData(pBNpcShopDB, dest);
    }

    /// <summary>
    /// Reads a PBNpcShopDB whose field 1 is a nested PBNpcShopInfoDB and whose field 2 is a uint
    /// flag. Other field numbers are kept as extension data.
    /// </summary>
    protected static object ReadPBNpcShopDB(object o, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (o == null)
                        {
                            PBNpcShopDB pBNpcShopDB = new PBNpcShopDB();
                            ProtoReader.NoteObject(pBNpcShopDB, source);
                            o = pBNpcShopDB;
                        }
                        // The existing super, possibly null, is passed in, so a second field-1
                        // entry merges into the same nested object rather than replacing it. This
                        // is protobuf's rule for a singular message field seen twice.
                        PBNpcShopInfoDB obj = ((PBNpcShopDB)o).super;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        PBNpcShopInfoDB pBNpcShopInfoDB = (PBNpcShopInfoDB)ReadPBNpcShopInfoDB(obj, source);
                        ProtoReader.EndSubItem(token, source);
                        // The nested Read returns the merged or newly created object, so the
                        // assignment matters only when super was null before. The null check keeps
                        // a present value from ever being cleared.
                        if (pBNpcShopInfoDB != null)
                        {
                            ((PBNpcShopDB)o).super = pBNpcShopInfoDB;
                        }
                        break;
                    }

                case 2:
                    {
                        if (o == null)
                        {
                            PBNpcShopDB pBNpcShopDB2 = new PBNpcShopDB();
                            ProtoReader.NoteObject(pBNpcShopDB2, source);
                            o = pBNpcShopDB2;
                        }
                        ((PBNpcShopDB)o).flag = source.ReadUInt32();
                        break;
                    }

                default:
                    {
                        if (o == null)
                        {
                            PBNpcShopDB pBNpcShopDB3 = new PBNpcShopDB();
                            ProtoReader.NoteObject(pBNpcShopDB3, source);
                            o = pBNpcShopDB3;
                        }
                        source.AppendExtensionData((IExtensible)o);
                        break;
                    }
            }
        }

        if (o == null)
        {
            PBNpcShopDB pBNpcShopDB4 = new PBNpcShopDB();
            ProtoReader.NoteObject(pBNpcShopDB4, source);
            o = pBNpcShopDB4;
        }

        return o;
    }

    /// <summary>
    /// Serializes a PBNpcShopInfoDB as repeated nested PBNpcShopUnitDB entries under field 1,
    /// followed by three uint time fields under fields 2 to 4 that are skipped when zero.
    /// </summary>
    protected static void WritePBNpcShopInfoDB(object o, ProtoWriter dest)
    {
        if (o.GetType() != typeof(PBNpcShopInfoDB))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBNpcShopInfoDB), o.GetType());
        }

        PBNpcShopInfoDB pBNpcShopInfoDB = o as PBNpcShopInfoDB;
        List<PBNpcShopUnitDB> shop_item = pBNpcShopInfoDB.shop_item;
        if (shop_item != null)
        {
            // Each list item gets its own field-1 header and its own length-delimited sub-item. A
            // null list and an empty list both write nothing, and a reader cannot tell them apart.
            foreach (PBNpcShopUnitDB current in shop_item)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                WritePBNpcShopUnitDB(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        // The three uint fields use the same rule as elsewhere in this class: zero is left off the
        // wire, and any other value is written as a varint.
        uint start_time = pBNpcShopInfoDB.start_time;
        if (start_time != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(start_time, dest);
        }

        uint end_time = pBNpcShopInfoDB.end_time;
        if (end_time != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(end_time, dest);
        }

        uint refresh_end_time = pBNpcShopInfoDB.refresh_end_time;
        if (refresh_end_time != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(refresh_end_time, dest);
        }

        ProtoWriter.AppendExtensionData(pBNpcShopInfoDB, dest);
    }

    /// <summary>
    /// Reads a PBNpcShopInfoDB. Consecutive field-1 entries become PBNpcShopUnitDB list items
    /// through ReadPBNpcShopUnitDB, and fields 2 to 4 are assigned as uints, with the last
    /// occurrence of each winning.
    /// </summary>
    protected static object ReadPBNpcShopInfoDB(object o, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (o == null)
                        {
                            PBNpcShopInfoDB pBNpcShopInfoDB = new PBNpcShopInfoDB();
                            ProtoReader.NoteObject(pBNpcShopInfoDB, source);
                            o = pBNpcShopInfoDB;
                        }
                        // When shop_item already holds a list, each run of field 1 appends to it,
                        // so entries split across several runs all end up in that one list.
                        List<PBNpcShopUnitDB> list = ((PBNpcShopInfoDB)o).shop_item;
                        if (list == null)
                        {
                            list = new List<PBNpcShopUnitDB>();
                        }
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<PBNpcShopUnitDB> obj = list;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Passing null gives each shop unit its own fresh instance. The
                            // sub-item token confines ReadPBNpcShopUnitDB to that one entry's
                            // bytes.
                            PBNpcShopUnitDB pBNpcShopUnitDB2 = (PBNpcShopUnitDB)ReadPBNpcShopUnitDB(null, source);
                            ProtoReader.EndSubItem(token, source);
                            obj.Add(pBNpcShopUnitDB2);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }

                case 2:
                    {
                        if (o == null)
                        {
                            PBNpcShopInfoDB pBNpcShopInfoDB2 = new PBNpcShopInfoDB();
                            ProtoReader.NoteObject(pBNpcShopInfoDB2, source);
                            o = pBNpcShopInfoDB2;
                        }
                        ((PBNpcShopInfoDB)o).start_time = source.ReadUInt32();
                        break;
                    }

                case 3:
                    {
                        if (o == null)
                        {
                            PBNpcShopInfoDB pBNpcShopInfoDB3 = new PBNpcShopInfoDB();
                            ProtoReader.NoteObject(pBNpcShopInfoDB3, source);
                            o = pBNpcShopInfoDB3;
                        }
                        ((PBNpcShopInfoDB)o).end_time = source.ReadUInt32();
                        break;
                    }

                case 4:
                    {
                        if (o == null)
                        {
                            PBNpcShopInfoDB pBNpcShopInfoDB4 = new PBNpcShopInfoDB();
                            ProtoReader.NoteObject(pBNpcShopInfoDB4, source);
                            o = pBNpcShopInfoDB4;
                        }
                        ((PBNpcShopInfoDB)o).refresh_end_time = source.ReadUInt32();
                        break;
                    }

                default:
                    {
                        if (o == null)
                        {
                            PBNpcShopInfoDB pBNpcShopInfoDB5 = new PBNpcShopInfoDB();
                            ProtoReader.NoteObject(pBNpcShopInfoDB5, source);
                            o = pBNpcShopInfoDB5;
                        }
                        source.AppendExtensionData((IExtensible)o);
                        break;
                    }
            }
        }

        if (o == null)
        {
            PBNpcShopInfoDB pBNpcShopInfoDB6 = new PBNpcShopInfoDB();
            ProtoReader.NoteObject(pBNpcShopInfoDB6, source);
            o = pBNpcShopInfoDB6;
        }

        return o;
    }

    /// <summary>
    /// Serializes a PBNpcShopInfoRole: two uint lists under fields 1 and 4, and two uint time
    /// fields under fields 2 and 3.
    /// </summary>
    protected static void WritePBNpcShopInfoRole(object o, ProtoWriter dest)
    {
        if (o.GetType() != typeof(PBNpcShopInfoRole))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBNpcShopInfoRole), o.GetType());
        }

        PBNpcShopInfoRole pBNpcShopInfoRole = o as PBNpcShopInfoRole;
        List<uint> index = pBNpcShopInfoRole.index;
        if (index != null)
        {
            // Lists are written unpacked, with one varint header per value. Index values 7 and 9
            // become 0x08 0x07 0x08 0x09. The reader below also accepts the packed form, so either
            // encoding from a peer is understood.
            foreach (uint item in index)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(item, dest);
            }
        }

        uint end_time = pBNpcShopInfoRole.end_time;
        // The two time fields keep the zero-skipping rule. A zero end_time or refresh_end_time is
        // absent on the wire and reads back as zero.
        if (end_time != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(end_time, dest);
        }

        uint refresh_end_time = pBNpcShopInfoRole.refresh_end_time;
        if (refresh_end_time != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(refresh_end_time, dest);
        }

        List<uint> buy_flag = pBNpcShopInfoRole.buy_flag;
        if (buy_flag != null)
        {
            // buy_flag is written the same unpacked way under field 4, with header 0x20 before
            // each value. Each list goes out in full, so a field number can appear more than once
            // in the output.
            foreach (uint item2 in buy_flag)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(item2, dest);
            }
        }

        ProtoWriter.AppendExtensionData(pBNpcShopInfoRole, dest);
    }

    /// <summary>
    /// Reads a PBNpcShopInfoRole. The two uint list fields accept both packed and unpacked
    /// encodings, and the two time fields are plain uint assignments.
    /// </summary>
    protected static object ReadPBNpcShopInfoRole(object o, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (o == null)
                        {
                            PBNpcShopInfoRole pBNpcShopInfoRole = new PBNpcShopInfoRole();
                            ProtoReader.NoteObject(pBNpcShopInfoRole, source);
                            o = pBNpcShopInfoRole;
                        }
                        List<uint> list = ((PBNpcShopInfoRole)o).index;
                        if (list == null)
                        {
                            list = new List<uint>();
                        }
                        // The wire type of the current header chooses the form. Varint means
                        // single values repeated under field 1, and String means one packed block
                        // of varints under field 1.
                        if (source.WireType != WireType.String)
                        {
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadUInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // For the packed block, HasSubValue keeps returning true while bytes
                            // remain inside the block. A block of length 0 adds nothing, but it
                            // must still be closed with EndSubItem.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                list.Add(source.ReadUInt32());
                            }

                            ProtoReader.EndSubItem(token, source);
                        }
                        break;
                    }

                case 2:
                    {
                        if (o == null)
                        {
                            PBNpcShopInfoRole pBNpcShopInfoRole2 = new PBNpcShopInfoRole();
                            ProtoReader.NoteObject(pBNpcShopInfoRole2, source);
                            o = pBNpcShopInfoRole2;
                        }
                        ((PBNpcShopInfoRole)o).end_time = source.ReadUInt32();
                        break;
                    }

                case 3:
                    {
                        if (o == null)
                        {
                            PBNpcShopInfoRole pBNpcShopInfoRole3 = new PBNpcShopInfoRole();
                            ProtoReader.NoteObject(pBNpcShopInfoRole3, source);
                            o = pBNpcShopInfoRole3;
                        }
                        ((PBNpcShopInfoRole)o).refresh_end_time = source.ReadUInt32();
                        break;
                    }

                case 4:
                    {
                        if (o == null)
                        {
                            PBNpcShopInfoRole pBNpcShopInfoRole4 = new PBNpcShopInfoRole();
                            ProtoReader.NoteObject(pBNpcShopInfoRole4, source);
                            o = pBNpcShopInfoRole4;
                        }
                        List<uint> list2 = ((PBNpcShopInfoRole)o).buy_flag;
                        if (list2 == null)
                        {
                            list2 = new List<uint>();
                        }
                        // Same dual-format handling as field 1, applied to buy_flag under field 4.
                        // A sender may mix both forms, and the values from each are appended in
                        // the order they arrive.
                        if (source.WireType != WireType.String)
                        {
                            int fieldNumber2 = source.FieldNumber;
                            do
                            {
                                list2.Add(source.ReadUInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber2));
                        }
                        else
                        {
                            SubItemToken token2 = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                list2.Add(source.ReadUInt32());
                            }

                            ProtoReader.EndSubItem(token2, source);
                        }
                        break;
                    }

                default:
                    {
                        if (o == null)
                        {
                            PBNpcShopInfoRole pBNpcShopInfoRole5 = new PBNpcShopInfoRole();
                            ProtoReader.NoteObject(pBNpcShopInfoRole5, source);
                            o = pBNpcShopInfoRole5;
                        }
                        // Field numbers other than 1 to 4 are kept as extension data and written
                        // back by WritePBNpcShopInfoRole.
                        source.AppendExtensionData((IExtensible)o);
                        break;
                    }
            }
        }

        if (o == null)
        {
            PBNpcShopInfoRole pBNpcShopInfoRole6 = new PBNpcShopInfoRole();
            ProtoReader.NoteObject(pBNpcShopInfoRole6, source);
            o = pBNpcShopInfoRole6;
        }

        return o;
    }

    /// <summary>
    /// Serializes a PBNpcShopRole: three optional nested PBNpcShopInfoRole messages, low, high and
    /// super, under fields 1 to 3, then a uint flag under field 4.
    /// </summary>
    protected static void WritePBNpcShopRole(object o, ProtoWriter dest)
    {
        if (o.GetType() != typeof(PBNpcShopRole))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBNpcShopRole), o.GetType());
        }

        PBNpcShopRole pBNpcShopRole = o as PBNpcShopRole;
        PBNpcShopInfoRole low = pBNpcShopRole.low;
        if (low != null)
        {
            // Each present nested message gets a String header, 0x0A for low, and a length prefix.
            // A null member is left out entirely, which is different from an empty message that
            // writes only its header and a zero length.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(low, dest);
            WritePBNpcShopInfoRole(low, dest);
            ProtoWriter.EndSubItem(token, dest);
        }

        // high uses header 0x12, field 2 with wire type 2, and otherwise follows the same framing
        // as low.
        PBNpcShopInfoRole high = pBNpcShopRole.high;
        if (high != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token2 = ProtoWriter.StartSubItem(high, dest);
            WritePBNpcShopInfoRole(high, dest);
            ProtoWriter.EndSubItem(token2, dest);
        }

        // super uses header 0x1A. Each of the three tokens is closed before the next StartSubItem,
        // so the nested messages sit side by side and none is placed inside another.
        PBNpcShopInfoRole super = pBNpcShopRole.super;
        if (super != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token3 = ProtoWriter.StartSubItem(super, dest);
            WritePBNpcShopInfoRole(super, dest);
            ProtoWriter.EndSubItem(token3, dest);
        }

        uint flag = pBNpcShopRole.flag;
        // A zero flag is omitted. Otherwise header 0x20 is written, followed by the varint.
        if (flag != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(flag, dest);
        }

        ProtoWriter.AppendExtensionData(pBNpcShopRole, dest);
    }

    /// <summary>
    /// Reads a PBNpcShopRole. Fields 1 to 3 decode into low, high and super through
    /// ReadPBNpcShopInfoRole, and field 4 is the uint flag.
    /// </summary>
    protected static object ReadPBNpcShopRole(object o, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token;
                        if (o == null)
                        {
                            PBNpcShopRole pBNpcShopRole = new PBNpcShopRole();
                            ProtoReader.NoteObject(pBNpcShopRole, source);
                            o = pBNpcShopRole;
                        }
                        // The target reference is captured after the lazy creation, so the
                        // assignment after the nested read goes to the same object that owns the
                        // low being merged.
                        object obj = o;
                        PBNpcShopInfoRole obj2 = ((PBNpcShopRole)o).low;
                        token = ProtoReader.StartSubItem(source);
                        // The current low is passed in so that a repeated field 1 merges into it.
                        // Its uint lists keep growing across occurrences, while its time fields
                        // take the later value.
                        PBNpcShopInfoRole pBNpcShopInfoRole = (PBNpcShopInfoRole)ReadPBNpcShopInfoRole(obj2, source);
                        ProtoReader.EndSubItem(token, source);
                        // A null return cannot replace an existing value. Normally the nested read
                        // returns a non-null object, because it creates one even for an empty
                        // message.
                        if (pBNpcShopInfoRole != null)
                        {
                            ((PBNpcShopRole)obj).low = pBNpcShopInfoRole;
                        }
                        break;
                    }

                case 2:
                    {
                        SubItemToken token2;
                        if (o == null)
                        {
                            PBNpcShopRole pBNpcShopRole2 = new PBNpcShopRole();
                            ProtoReader.NoteObject(pBNpcShopRole2, source);
                            o = pBNpcShopRole2;
                        }
                        object obj3 = o;
                        // high is merged the same way as low, through ReadPBNpcShopInfoRole with
                        // the current value passed in.
                        PBNpcShopInfoRole obj4 = ((PBNpcShopRole)o).high;
                        token2 = ProtoReader.StartSubItem(source);
                        PBNpcShopInfoRole pBNpcShopInfoRole2 = (PBNpcShopInfoRole)ReadPBNpcShopInfoRole(obj4, source);
                        ProtoReader.EndSubItem(token2, source);
                        if (pBNpcShopInfoRole2 != null)
                        {
                            ((PBNpcShopRole)obj3).high = pBNpcShopInfoRole2;
                        }
                        break;
                    }

                case 3:
                    {
                        SubItemToken token3;
                        if (o == null)
                        {
                            PBNpcShopRole pBNpcShopRole3 = new PBNpcShopRole();
                            ProtoReader.NoteObject(pBNpcShopRole3, source);
                            o = pBNpcShopRole3;
                        }
                        object obj5 = o;
                        // super follows the same merge-then-assign pattern under field 3.
                        PBNpcShopInfoRole obj6 = ((PBNpcShopRole)o).super;
                        token3 = ProtoReader.StartSubItem(source);
                        PBNpcShopInfoRole pBNpcShopInfoRole3 = (PBNpcShopInfoRole)ReadPBNpcShopInfoRole(obj6, source);
                        ProtoReader.EndSubItem(token3, source);
                        if (pBNpcShopInfoRole3 != null)
                        {
                            ((PBNpcShopRole)obj5).super = pBNpcShopInfoRole3;
                        }
                        break;
                    }

                case 4:
                    {
                        if (o == null)
                        {
                            PBNpcShopRole pBNpcShopRole4 = new PBNpcShopRole();
                            ProtoReader.NoteObject(pBNpcShopRole4, source);
                            o = pBNpcShopRole4;
                        }
                        ((PBNpcShopRole)o).flag = source.ReadUInt32();
                        break;
                    }

                default:
                    {
                        if (o == null)
                        {
                            PBNpcShopRole pBNpcShopRole5 = new PBNpcShopRole();
                            ProtoReader.NoteObject(pBNpcShopRole5, source);
                            o = pBNpcShopRole5;
                        }
                        // Unknown field numbers go to the extension store, matching
                        // AppendExtensionData in WritePBNpcShopRole.
                        source.AppendExtensionData((IExtensible)o);
                        break;
                    }
            }
        }

        // An empty PBNpcShopRole message still produces an instance here. Its low, high and super
        // members stay at their defaults rather than being filled with empty nested objects.
        if (o == null)
        {
            PBNpcShopRole pBNpcShopRole6 = new PBNpcShopRole();
            ProtoReader.NoteObject(pBNpcShopRole6, source);
            o = pBNpcShopRole6;
        }

        // The returned object is the one passed in when it was not null, so a caller merging into
        // an existing PBNpcShopRole gets that same reference back.
        return o;
    }
}
