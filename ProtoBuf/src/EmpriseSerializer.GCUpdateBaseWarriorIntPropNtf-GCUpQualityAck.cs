/*
 * Converts a series of update-notification and acknowledgement messages to and from the protocol
 * buffers wire format, as one Write/Read pair per message type inside the EmpriseSerializer
 * TypeModel. Each writer checks that the object is exactly the expected type, emits only fields
 * that differ from their defaults, and then appends any extension data kept from an earlier read.
 * Each reader loops over field headers and creates the target object only when it is first needed,
 * registering it with NoteObject. It merges known fields, stores unknown ones as extension data,
 * and still returns a fresh instance when the payload is empty. Nested messages are handed to the
 * matching WritePB/ReadPB methods of the same serializer, wrapped in StartSubItem/EndSubItem
 * length framing.
 */
using ProtoBuf;
    using protocol;
    using data;
    using System;
    using System.Collections.Generic;
    using ProtoBuf.Meta;

    public sealed partial class EmpriseSerializer : TypeModel
    {
        /// <summary>
        /// Writes field 1, warrior, as a varint, then field 2, props, as one length-delimited
        /// sub-message per list element, then any retained extension data.
        /// </summary>
        protected static void WriteGCUpdateBaseWarriorIntPropNtf(object a, ProtoWriter b)
        {
            // The comparison is on the exact type, so an instance of a derived class is rejected
            // by ThrowUnexpectedSubtype rather than being written with only the base fields.
            if (a.GetType() != typeof(GCUpdateBaseWarriorIntPropNtf))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GCUpdateBaseWarriorIntPropNtf), a.GetType());
            }
            GCUpdateBaseWarriorIntPropNtf c = a as GCUpdateBaseWarriorIntPropNtf;
            System.UInt32 field0 = c.warrior;
            // A warrior of 0 is not written; the reader leaves an absent field at its default, so
            // 0 still round-trips. Example: warrior = 5 emits header byte 0x08, which is (1 << 3)
            // | 0 for varint, followed by 0x05.
            if (field0 != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                ProtoWriter.WriteUInt32(field0, b);
            }
            List<PBUIntPair> field1 = c.props;
            // A null list writes nothing. An empty list also writes nothing, because the loop runs
            // zero times.
            if (field1 != null)
            {
                List<PBUIntPair> d = field1;
                foreach (PBUIntPair f in d)
                {
                    // Every element gets its own header, tag byte 0x12, which is (2 << 3) | 2 for
                    // length-delimited. The list therefore goes out as repeated entries in list
                    // order, not as one packed block.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                    // StartSubItem and EndSubItem bracket the nested write so the writer can
                    // supply the element's length prefix. The token from StartSubItem must be
                    // handed to the matching EndSubItem.
                    SubItemToken i = ProtoWriter.StartSubItem(f, b);
                    WritePBUIntPair(f, b);
                    ProtoWriter.EndSubItem(i, b);
                }
            }
    		// Extension data is written after the known fields. Unknown fields captured on a read
    		// are therefore re-emitted on the next write instead of being dropped.
    		ProtoWriter.AppendExtensionData(c, b);
        }
        /// <summary>
        /// Reads until ReadFieldHeader returns 0, which marks the end of the message or sub-item.
        /// Fields merge into a when it is supplied; otherwise a new instance is created on first
        /// need. The populated instance is returned.
        /// </summary>
        protected static object ReadGCUpdateBaseWarriorIntPropNtf(object a, ProtoReader b)
        {
            int num;
            // Fields may arrive in any order and may repeat. A repeated field 1 overwrites
            // warrior, so the last value read wins.
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // The instance is created lazily and registered with NoteObject before
                            // any field is assigned, so the reader's object tracking knows about
                            // it from the start.
                            if (a == null)
                            {
                                GCUpdateBaseWarriorIntPropNtf cc = new GCUpdateBaseWarriorIntPropNtf();
                                ProtoReader.NoteObject(cc, b);
                                a = cc;
                            }
                            ((GCUpdateBaseWarriorIntPropNtf)a).warrior = b.ReadUInt32();
                            continue;
                        }
                    case 2:
                        {
                            if (a == null)
                            {
                                GCUpdateBaseWarriorIntPropNtf gg = new GCUpdateBaseWarriorIntPropNtf();
                                ProtoReader.NoteObject(gg, b);
                                a = gg;
                            }
                            List<PBUIntPair> field = ((GCUpdateBaseWarriorIntPropNtf)a).props;
                            if (field == null)
                            {
                                field = new List<PBUIntPair>();
                            }
                            // The current field number is kept so that the loop below consumes a
                            // run of consecutive field-2 entries in one pass. TryReadFieldHeader
                            // advances only when the next header carries the same number;
                            // otherwise it leaves the header for the outer loop.
                            int fieldNumber = b.FieldNumber;
                            do
                            {
                                List<PBUIntPair> d = field;
                                // Each element is read as its own length-delimited sub-item into a
                                // new PBUIntPair, because null is passed as the target. Separate
                                // entries therefore never merge into each other.
                                SubItemToken e = ProtoReader.StartSubItem(b);
                                PBUIntPair f = (PBUIntPair)ReadPBUIntPair(null, b);
                                ProtoReader.EndSubItem(e, b);
                                d.Add(f);
                            } while (b.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                }
                // Control reaches here only when the field number matched no case. The object is
                // created if needed so the unknown field can be stored rather than discarded.
                if (a == null)
                {
                    GCUpdateBaseWarriorIntPropNtf nn = new GCUpdateBaseWarriorIntPropNtf();
                    ProtoReader.NoteObject(nn, b);
                    a = nn;
                }
                // The cast requires the message type to implement IExtensible. The bytes stored
                // here are what AppendExtensionData writes back out when the object is next
                // written.
                b.AppendExtensionData((IExtensible)a);
            }
            // A payload with no fields at all still produces a new instance, so a null a never
            // comes back as null.
            if (a == null)
            {
                GCUpdateBaseWarriorIntPropNtf o = new GCUpdateBaseWarriorIntPropNtf();
                ProtoReader.NoteObject(o, b);
                a = o;
            }
            return a;
        }
        /// <summary>
        /// Writes the single nested card as field 1, tag byte 0x0A, which is (1 &lt;&lt; 3) | 2,
        /// then any extension data.
        /// </summary>
        protected static void WriteGCUpdateCardWarriorNtf(object a, ProtoWriter b)
        {
            // Only the exact runtime type is accepted; subclasses throw through
            // ThrowUnexpectedSubtype.
            if (a.GetType() != typeof(GCUpdateCardWarriorNtf))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GCUpdateCardWarriorNtf), a.GetType());
            }
            GCUpdateCardWarriorNtf c = a as GCUpdateCardWarriorNtf;
            PBCardWarrior field0 = c.card;
            // A null card writes no bytes, and on reading the card is then left as it was.
            if (field0 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                // The length of the nested card is not known up front, so the sub-item token
                // frames the output of WritePBCardWarrior.
                SubItemToken sub = ProtoWriter.StartSubItem(field0, b);
                WritePBCardWarrior(field0, b);
                ProtoWriter.EndSubItem(sub, b);
            }
    		// Retained unknown fields are appended after card, so a read-then-write cycle keeps
    		// them.
    		ProtoWriter.AppendExtensionData(c, b);
        }
        /// <summary>
        /// Reads a GCUpdateCardWarriorNtf. Field 1 is merged into any card the object already holds
        /// instead of replacing it outright.
        /// </summary>
        protected static object ReadGCUpdateCardWarriorNtf(object a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // The object is created on the first recognised field, or on the first
                            // unknown one below, and never before any header has been read.
                            if (a == null)
                            {
                                GCUpdateCardWarriorNtf cc = new GCUpdateCardWarriorNtf();
                                ProtoReader.NoteObject(cc, b);
                                a = cc;
                            }
                            // The existing card is passed as the target of ReadPBCardWarrior. If
                            // field 1 appears twice, or a arrived already populated, the later
                            // occurrence merges into the earlier object.
                            GCUpdateCardWarriorNtf field = (GCUpdateCardWarriorNtf)a; PBCardWarrior subitem = field.card;
                            SubItemToken dd = ProtoReader.StartSubItem(b); PBCardWarrior item = (PBCardWarrior)ReadPBCardWarrior(subitem, b);
                            // EndSubItem has to run before the next ReadFieldHeader so the reader
                            // moves past the sub-item's length. The card is replaced only when the
                            // nested read returned an object.
                            ProtoReader.EndSubItem(dd, b); if (item != null) field.card = item;
                            continue;
                        }
                }
                // Unknown field numbers reach here and are kept as extension data on the object.
                if (a == null)
                {
                    GCUpdateCardWarriorNtf t = new GCUpdateCardWarriorNtf();
                    ProtoReader.NoteObject(t, b);
                    a = t;
                }
                b.AppendExtensionData((IExtensible)a);
            }
            // An empty payload still returns a fresh instance.
            if (a == null)
            {
                GCUpdateCardWarriorNtf u = new GCUpdateCardWarriorNtf();
                ProtoReader.NoteObject(u, b);
                a = u;
            }
            return a;
        }
        /// <summary>
        /// Same shape as the card writer: the nested equip goes out as field 1 only when it is
        /// non-null, followed by extension data.
        /// </summary>
        protected static void WriteGCUpdateEquipNtf(object a, ProtoWriter b)
        {
            // An exact type match is required before the cast below, so the as-cast cannot yield
            // null for a non-null input here.
            if (a.GetType() != typeof(GCUpdateEquipNtf))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GCUpdateEquipNtf), a.GetType());
            }
            GCUpdateEquipNtf c = a as GCUpdateEquipNtf;
            PBEquip field0 = c.equip;
            if (field0 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                // StartSubItem must precede WritePBEquip and EndSubItem must follow it with the
                // same token; otherwise the length prefix of field 1 is not completed.
                SubItemToken sub = ProtoWriter.StartSubItem(field0, b);
                WritePBEquip(field0, b);
                ProtoWriter.EndSubItem(sub, b);
            }
    		ProtoWriter.AppendExtensionData(c, b);
        }
        /// <summary>
        /// Reads a GCUpdateEquipNtf. Field 1 is merged into the existing equip, and every other
        /// field number is stored as extension data.
        /// </summary>
        protected static object ReadGCUpdateEquipNtf(object a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // Lazy creation means a caller that supplies an instance gets the same
                            // instance back, with only the fields present in the payload changed.
                            if (a == null)
                            {
                                GCUpdateEquipNtf cc = new GCUpdateEquipNtf();
                                ProtoReader.NoteObject(cc, b);
                                a = cc;
                            }
                            GCUpdateEquipNtf field = (GCUpdateEquipNtf)a; PBEquip subitem = field.equip;
                            // ReadPBEquip receives the current equip, so it can update that object
                            // in place. This is how repeated field-1 entries accumulate into one
                            // equip.
                            SubItemToken dd = ProtoReader.StartSubItem(b); PBEquip item = (PBEquip)ReadPBEquip(subitem, b);
                            // A null result from the nested read leaves the previous equip
                            // untouched.
                            ProtoReader.EndSubItem(dd, b); if (item != null) field.equip = item;
                            continue;
                        }
                }
                // Any field number other than 1 falls through the switch to this point.
                if (a == null)
                {
                    GCUpdateEquipNtf t = new GCUpdateEquipNtf();
                    ProtoReader.NoteObject(t, b);
                    a = t;
                }
                b.AppendExtensionData((IExtensible)a);
            }
            // Guarantees a non-null result when no field was present.
            if (a == null)
            {
                GCUpdateEquipNtf u = new GCUpdateEquipNtf();
                ProtoReader.NoteObject(u, b);
                a = u;
            }
            return a;
        }
        /// <summary>
        /// Writes the nested form_book as length-delimited field 1 when it is non-null, then the
        /// retained extension data.
        /// </summary>
        protected static void WriteGCUpdateFormBookNtf(object a, ProtoWriter b)
        {
            if (a.GetType() != typeof(GCUpdateFormBookNtf))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GCUpdateFormBookNtf), a.GetType());
            }
            GCUpdateFormBookNtf c = a as GCUpdateFormBookNtf;
            // form_book is read once into a local, and that same reference is used for the null
            // test and for the nested write.
            PBFormBook field0 = c.form_book;
            if (field0 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken sub = ProtoWriter.StartSubItem(field0, b);
                WritePBFormBook(field0, b);
                ProtoWriter.EndSubItem(sub, b);
            }
    		ProtoWriter.AppendExtensionData(c, b);
        }
        /// <summary>
        /// Reads a GCUpdateFormBookNtf by looping over headers until ReadFieldHeader returns 0.
        /// </summary>
        protected static object ReadGCUpdateFormBookNtf(object a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (a == null)
                            {
                                GCUpdateFormBookNtf cc = new GCUpdateFormBookNtf();
                                ProtoReader.NoteObject(cc, b);
                                a = cc;
                            }
                            // The current form_book becomes the merge target, so repeated
                            // occurrences of field 1 combine rather than replace one another.
                            GCUpdateFormBookNtf field = (GCUpdateFormBookNtf)a; PBFormBook subitem = field.form_book;
                            SubItemToken dd = ProtoReader.StartSubItem(b); PBFormBook item = (PBFormBook)ReadPBFormBook(subitem, b);
                            // The assignment happens only after EndSubItem, and only for a
                            // non-null result, so a failed nested read never clears form_book.
                            ProtoReader.EndSubItem(dd, b); if (item != null) field.form_book = item;
                            continue;
                        }
                }
                // Unknown fields are kept instead of skipped, which keeps data from newer senders
                // intact through this reader.
                if (a == null)
                {
                    GCUpdateFormBookNtf t = new GCUpdateFormBookNtf();
                    ProtoReader.NoteObject(t, b);
                    a = t;
                }
                b.AppendExtensionData((IExtensible)a);
            }
            // Returns a new instance for an empty payload.
            if (a == null)
            {
                GCUpdateFormBookNtf u = new GCUpdateFormBookNtf();
                ProtoReader.NoteObject(u, b);
                a = u;
            }
            return a;
        }
        /// <summary>
        /// Writes the nested gem as field 1 when it is non-null; a null gem produces only the
        /// extension data, if any.
        /// </summary>
        protected static void WriteGCUpdateGemNtf(object a, ProtoWriter b)
        {
            if (a.GetType() != typeof(GCUpdateGemNtf))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GCUpdateGemNtf), a.GetType());
            }
            GCUpdateGemNtf c = a as GCUpdateGemNtf;
            // The reference is read once into a local, and that local is both null-tested and
            // serialised.
            PBGem field0 = c.gem;
            if (field0 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken sub = ProtoWriter.StartSubItem(field0, b);
                WritePBGem(field0, b);
                ProtoWriter.EndSubItem(sub, b);
            }
    		ProtoWriter.AppendExtensionData(c, b);
        }
        /// <summary>
        /// Reads a GCUpdateGemNtf. Field 1 merges into the existing gem; other field numbers become
        /// extension data.
        /// </summary>
        protected static object ReadGCUpdateGemNtf(object a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (a == null)
                            {
                                GCUpdateGemNtf cc = new GCUpdateGemNtf();
                                ProtoReader.NoteObject(cc, b);
                                a = cc;
                            }
                            // Supplying the existing gem to ReadPBGem lets a pre-filled object
                            // keep values that the payload does not mention.
                            GCUpdateGemNtf field = (GCUpdateGemNtf)a; PBGem subitem = field.gem;
                            SubItemToken dd = ProtoReader.StartSubItem(b); PBGem item = (PBGem)ReadPBGem(subitem, b);
                            // gem is assigned only when the nested read produced an object.
                            ProtoReader.EndSubItem(dd, b); if (item != null) field.gem = item;
                            continue;
                        }
                }
                if (a == null)
                {
                    GCUpdateGemNtf t = new GCUpdateGemNtf();
                    ProtoReader.NoteObject(t, b);
                    a = t;
                }
                // Relies on the message implementing IExtensible, as every reader here does for
                // unknown fields.
                b.AppendExtensionData((IExtensible)a);
            }
            // An empty payload yields a new instance rather than null.
            if (a == null)
            {
                GCUpdateGemNtf u = new GCUpdateGemNtf();
                ProtoReader.NoteObject(u, b);
                a = u;
            }
            return a;
        }
        /// <summary>
        /// Writes the nested hero as field 1 when it is non-null, framed by a sub-item token, then
        /// appends extension data.
        /// </summary>
        protected static void WriteGCUpdateHeroWarriorNtf(object a, ProtoWriter b)
        {
            if (a.GetType() != typeof(GCUpdateHeroWarriorNtf))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GCUpdateHeroWarriorNtf), a.GetType());
            }
            GCUpdateHeroWarriorNtf c = a as GCUpdateHeroWarriorNtf;
            // A null hero means no field-1 bytes at all; the reader then leaves hero at whatever
            // it held.
            PBHeroWarrior field0 = c.hero;
            if (field0 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken sub = ProtoWriter.StartSubItem(field0, b);
                WritePBHeroWarrior(field0, b);
                ProtoWriter.EndSubItem(sub, b);
            }
    		ProtoWriter.AppendExtensionData(c, b);
        }
        /// <summary>
        /// Reads a GCUpdateHeroWarriorNtf by merging field 1 into the current hero, creating the
        /// outer object on first need.
        /// </summary>
        protected static object ReadGCUpdateHeroWarriorNtf(object a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (a == null)
                            {
                                GCUpdateHeroWarriorNtf cc = new GCUpdateHeroWarriorNtf();
                                ProtoReader.NoteObject(cc, b);
                                a = cc;
                            }
                            // Passing the current hero as the target lets ReadPBHeroWarrior update
                            // it in place rather than allocate a replacement.
                            GCUpdateHeroWarriorNtf field = (GCUpdateHeroWarriorNtf)a; PBHeroWarrior subitem = field.hero;
                            SubItemToken dd = ProtoReader.StartSubItem(b); PBHeroWarrior item = (PBHeroWarrior)ReadPBHeroWarrior(subitem, b);
                            // Replacement happens only for a non-null nested result.
                            ProtoReader.EndSubItem(dd, b); if (item != null) field.hero = item;
                            continue;
                        }
                }
                // Field numbers other than 1 arrive here and are appended as extension data.
                if (a == null)
                {
                    GCUpdateHeroWarriorNtf t = new GCUpdateHeroWarriorNtf();
                    ProtoReader.NoteObject(t, b);
                    a = t;
                }
                b.AppendExtensionData((IExtensible)a);
            }
            // The final creation covers a payload that contained no fields.
            if (a == null)
            {
                GCUpdateHeroWarriorNtf u = new GCUpdateHeroWarriorNtf();
                ProtoReader.NoteObject(u, b);
                a = u;
            }
            return a;
        }
        /// <summary>
        /// Writes the nested org_air as field 1 when it is non-null, then the retained extension
        /// data.
        /// </summary>
        protected static void WriteGCUpdateOrgAirNtf(object a, ProtoWriter b)
        {
            if (a.GetType() != typeof(GCUpdateOrgAirNtf))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GCUpdateOrgAirNtf), a.GetType());
            }
            GCUpdateOrgAirNtf c = a as GCUpdateOrgAirNtf;
            // The null test on this local decides whether any field-1 bytes are written.
            PBOrgAir field0 = c.org_air;
            if (field0 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken sub = ProtoWriter.StartSubItem(field0, b);
                WritePBOrgAir(field0, b);
                ProtoWriter.EndSubItem(sub, b);
            }
    		ProtoWriter.AppendExtensionData(c, b);
        }
        /// <summary>
        /// Reads a GCUpdateOrgAirNtf. Field 1 merges into the current org_air, and unknown fields
        /// are retained.
        /// </summary>
        protected static object ReadGCUpdateOrgAirNtf(object a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (a == null)
                            {
                                GCUpdateOrgAirNtf cc = new GCUpdateOrgAirNtf();
                                ProtoReader.NoteObject(cc, b);
                                a = cc;
                            }
                            // The existing org_air is handed to ReadPBOrgAir as the merge target.
                            GCUpdateOrgAirNtf field = (GCUpdateOrgAirNtf)a; PBOrgAir subitem = field.org_air;
                            SubItemToken dd = ProtoReader.StartSubItem(b); PBOrgAir item = (PBOrgAir)ReadPBOrgAir(subitem, b);
                            // org_air is set only when the nested read returned an object, after
                            // the sub-item has been closed.
                            ProtoReader.EndSubItem(dd, b); if (item != null) field.org_air = item;
                            continue;
                        }
                }
                if (a == null)
                {
                    GCUpdateOrgAirNtf t = new GCUpdateOrgAirNtf();
                    ProtoReader.NoteObject(t, b);
                    a = t;
                }
                // Stored extension data is re-emitted by the AppendExtensionData call in the
                // matching writer.
                b.AppendExtensionData((IExtensible)a);
            }
            // An empty payload still produces an instance.
            if (a == null)
            {
                GCUpdateOrgAirNtf u = new GCUpdateOrgAirNtf();
                ProtoReader.NoteObject(u, b);
                a = u;
            }
            return a;
        }
        /// <summary>
        /// Writes the nested skill as field 1 when it is non-null, then extension data.
        /// </summary>
        protected static void WriteGCUpdateSkillNtf(object a, ProtoWriter b)
        {
            if (a.GetType() != typeof(GCUpdateSkillNtf))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GCUpdateSkillNtf), a.GetType());
            }
            GCUpdateSkillNtf c = a as GCUpdateSkillNtf;
            // A null skill means the message body holds only extension data, or nothing at all.
            PBSkill field0 = c.skill;
            if (field0 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken sub = ProtoWriter.StartSubItem(field0, b);
                WritePBSkill(field0, b);
                ProtoWriter.EndSubItem(sub, b);
            }
    		ProtoWriter.AppendExtensionData(c, b);
        }
        /// <summary>
        /// Reads a GCUpdateSkillNtf by merging field 1 into the current skill.
        /// </summary>
        protected static object ReadGCUpdateSkillNtf(object a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (a == null)
                            {
                                GCUpdateSkillNtf cc = new GCUpdateSkillNtf();
                                ProtoReader.NoteObject(cc, b);
                                a = cc;
                            }
                            // ReadPBSkill receives the current skill, so repeated field-1 entries
                            // accumulate into one object.
                            GCUpdateSkillNtf field = (GCUpdateSkillNtf)a; PBSkill subitem = field.skill;
                            SubItemToken dd = ProtoReader.StartSubItem(b); PBSkill item = (PBSkill)ReadPBSkill(subitem, b);
                            // A null nested result keeps the earlier skill value.
                            ProtoReader.EndSubItem(dd, b); if (item != null) field.skill = item;
                            continue;
                        }
                }
                if (a == null)
                {
                    GCUpdateSkillNtf t = new GCUpdateSkillNtf();
                    ProtoReader.NoteObject(t, b);
                    a = t;
                }
                // Unknown field numbers are kept as extension data rather than dropped.
                b.AppendExtensionData((IExtensible)a);
            }
            // Returns a fresh instance when no field was read.
            if (a == null)
            {
                GCUpdateSkillNtf u = new GCUpdateSkillNtf();
                ProtoReader.NoteObject(u, b);
                a = u;
            }
            return a;
        }
        /// <summary>
        /// Writes the nested words as field 1 when it is non-null, then extension data.
        /// </summary>
        protected static void WriteGCUpdateWordsNtf(object a, ProtoWriter b)
        {
            if (a.GetType() != typeof(GCUpdateWordsNtf))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GCUpdateWordsNtf), a.GetType());
            }
            GCUpdateWordsNtf c = a as GCUpdateWordsNtf;
            // The null test on this local alone decides whether field 1 is written.
            PBWords field0 = c.words;
            if (field0 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken sub = ProtoWriter.StartSubItem(field0, b);
                WritePBWords(field0, b);
                ProtoWriter.EndSubItem(sub, b);
            }
    		ProtoWriter.AppendExtensionData(c, b);
        }
        /// <summary>
        /// Reads a GCUpdateWordsNtf. Field 1 merges into the current words; other fields become
        /// extension data.
        /// </summary>
        protected static object ReadGCUpdateWordsNtf(object a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (a == null)
                            {
                                GCUpdateWordsNtf cc = new GCUpdateWordsNtf();
                                ProtoReader.NoteObject(cc, b);
                                a = cc;
                            }
                            // The existing words object is the merge target of ReadPBWords.
                            GCUpdateWordsNtf field = (GCUpdateWordsNtf)a; PBWords subitem = field.words;
                            SubItemToken dd = ProtoReader.StartSubItem(b); PBWords item = (PBWords)ReadPBWords(subitem, b);
                            // words is replaced only when the nested read produced an object.
                            ProtoReader.EndSubItem(dd, b); if (item != null) field.words = item;
                            continue;
                        }
                }
                if (a == null)
                {
                    GCUpdateWordsNtf t = new GCUpdateWordsNtf();
                    ProtoReader.NoteObject(t, b);
                    a = t;
                }
                // Every unrecognised field ends up here, whatever its wire type.
                b.AppendExtensionData((IExtensible)a);
            }
            // An empty payload yields a new instance.
            if (a == null)
            {
                GCUpdateWordsNtf u = new GCUpdateWordsNtf();
                ProtoReader.NoteObject(u, b);
                a = u;
            }
            return a;
        }
        /// <summary>
        /// Writes the single varint err_code as field 1. Example: err_code = 300 becomes 0x08 0xAC
        /// 0x02, because the low seven bits 0x2C carry the continuation bit and the remaining value
        /// is 2.
        /// </summary>
        protected static void WriteGCUpgradeEquipAck(object a, ProtoWriter b)
        {
            if (a.GetType() != typeof(GCUpgradeEquipAck))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GCUpgradeEquipAck), a.GetType());
            }
            GCUpgradeEquipAck c = a as GCUpgradeEquipAck;
            System.UInt32 field0 = c.err_code;
            // An err_code of 0 is omitted, so a zero code produces an empty body apart from any
            // extension data. The reader then leaves err_code at its default.
            if (field0 != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                ProtoWriter.WriteUInt32(field0, b);
            }
    		ProtoWriter.AppendExtensionData(c, b);
        }
        /// <summary>
        /// Reads a GCUpgradeEquipAck. Only field 1 is recognised, and a repeated field 1 overwrites
        /// err_code with the last value.
        /// </summary>
        protected static object ReadGCUpgradeEquipAck(object a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // ReadUInt32 decodes the varint that follows the header into err_code.
                    case 1:
                        {
                            if (a == null)
                            {
                                GCUpgradeEquipAck cc = new GCUpgradeEquipAck();
                                ProtoReader.NoteObject(cc, b);
                                a = cc;
                            }
                            ((GCUpgradeEquipAck)a).err_code = b.ReadUInt32();
                            continue;
                        }
                }
                // Every field number other than 1 is stored as extension data.
                if (a == null)
                {
                    GCUpgradeEquipAck t = new GCUpgradeEquipAck();
                    ProtoReader.NoteObject(t, b);
                    a = t;
                }
                b.AppendExtensionData((IExtensible)a);
            }
            // A body with no fields still returns an instance, and its err_code is whatever the
            // constructor set.
            if (a == null)
            {
                GCUpgradeEquipAck u = new GCUpgradeEquipAck();
                ProtoReader.NoteObject(u, b);
                a = u;
            }
            return a;
        }
        /// <summary>
        /// Writes err_code as varint field 1 only when it is non-zero, then extension data.
        /// </summary>
        protected static void WriteGCUpgradeFormBookAck(object a, ProtoWriter b)
        {
            if (a.GetType() != typeof(GCUpgradeFormBookAck))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GCUpgradeFormBookAck), a.GetType());
            }
            GCUpgradeFormBookAck c = a as GCUpgradeFormBookAck;
            System.UInt32 field0 = c.err_code;
            // Zero is skipped, so a zero code and an absent code read back the same way.
            if (field0 != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                ProtoWriter.WriteUInt32(field0, b);
            }
    		ProtoWriter.AppendExtensionData(c, b);
        }
        /// <summary>
        /// Reads a GCUpgradeFormBookAck. Field 1 sets err_code; any other field is kept as
        /// extension data.
        /// </summary>
        protected static object ReadGCUpgradeFormBookAck(object a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // The object is created on first use and registered with NoteObject before
                    // err_code is assigned.
                    case 1:
                        {
                            if (a == null)
                            {
                                GCUpgradeFormBookAck cc = new GCUpgradeFormBookAck();
                                ProtoReader.NoteObject(cc, b);
                                a = cc;
                            }
                            ((GCUpgradeFormBookAck)a).err_code = b.ReadUInt32();
                            continue;
                        }
                }
                // Reached only for unknown field numbers.
                if (a == null)
                {
                    GCUpgradeFormBookAck t = new GCUpgradeFormBookAck();
                    ProtoReader.NoteObject(t, b);
                    a = t;
                }
                b.AppendExtensionData((IExtensible)a);
            }
            // Ensures a non-null return for an empty body.
            if (a == null)
            {
                GCUpgradeFormBookAck u = new GCUpgradeFormBookAck();
                ProtoReader.NoteObject(u, b);
                a = u;
            }
            return a;
        }
        /// <summary>
        /// Writes err_code as varint field 1 only when it is non-zero, then extension data.
        /// </summary>
        protected static void WriteGCUpgradeSkillAck(object a, ProtoWriter b)
        {
            if (a.GetType() != typeof(GCUpgradeSkillAck))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GCUpgradeSkillAck), a.GetType());
            }
            GCUpgradeSkillAck c = a as GCUpgradeSkillAck;
            // The value is tested against default(uint), which is 0, before any bytes are written.
            System.UInt32 field0 = c.err_code;
            if (field0 != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                ProtoWriter.WriteUInt32(field0, b);
            }
    		ProtoWriter.AppendExtensionData(c, b);
        }
        /// <summary>
        /// Reads a GCUpgradeSkillAck. The last field-1 value wins, and other fields are retained as
        /// extension data.
        /// </summary>
        protected static object ReadGCUpgradeSkillAck(object a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // err_code is read as an unsigned varint, matching the WireType.Variant used
                    // by the writer.
                    case 1:
                        {
                            if (a == null)
                            {
                                GCUpgradeSkillAck cc = new GCUpgradeSkillAck();
                                ProtoReader.NoteObject(cc, b);
                                a = cc;
                            }
                            ((GCUpgradeSkillAck)a).err_code = b.ReadUInt32();
                            continue;
                        }
                }
                // Unknown field numbers are appended as extension data.
                if (a == null)
                {
                    GCUpgradeSkillAck t = new GCUpgradeSkillAck();
                    ProtoReader.NoteObject(t, b);
                    a = t;
                }
                b.AppendExtensionData((IExtensible)a);
            }
            // Returns a new instance if the body had no fields.
            if (a == null)
            {
                GCUpgradeSkillAck u = new GCUpgradeSkillAck();
                ProtoReader.NoteObject(u, b);
                a = u;
            }
            return a;
        }
        /// <summary>
        /// Writes err_code as varint field 1 only when it is non-zero, then extension data; the
        /// layout is the same as the other acknowledgement writers.
        /// </summary>
        protected static void WriteGCUpQualityAck(object a, ProtoWriter b)
        {
            if (a.GetType() != typeof(GCUpQualityAck))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GCUpQualityAck), a.GetType());
            }
            GCUpQualityAck c = a as GCUpQualityAck;
            System.UInt32 field0 = c.err_code;
            // A zero err_code adds no bytes.
            if (field0 != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                ProtoWriter.WriteUInt32(field0, b);
            }
    		ProtoWriter.AppendExtensionData(c, b);
        }
        /// <summary>
        /// Reads a GCUpQualityAck by looping until ReadFieldHeader returns 0, setting err_code from
        /// field 1.
        /// </summary>
        protected static object ReadGCUpQualityAck(object a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // The instance is created lazily here, or in the unknown-field branch, or at
                    // the end.
                    case 1:
                        {
                            if (a == null)
                            {
                                GCUpQualityAck cc = new GCUpQualityAck();
                                ProtoReader.NoteObject(cc, b);
                                a = cc;
                            }
                            ((GCUpQualityAck)a).err_code = b.ReadUInt32();
                            continue;
                        }
                }
                // Any field number other than 1 is retained as extension data.
                if (a == null)
                {
                    GCUpQualityAck t = new GCUpQualityAck();
                    ProtoReader.NoteObject(t, b);
                    a = t;
                }
                b.AppendExtensionData((IExtensible)a);
            }
            // An empty body still returns a fresh instance rather than null.
            if (a == null)
            {
                GCUpQualityAck u = new GCUpQualityAck();
                ProtoReader.NoteObject(u, b);
                a = u;
            }
            return a;
        }
    }
