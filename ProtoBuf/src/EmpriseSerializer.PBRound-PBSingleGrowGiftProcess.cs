/*
 * Converts a group of game data message types to and from the protocol buffers wire format using
 * protobuf-net's ProtoWriter and ProtoReader, with one static write method and usually one read
 * method per type on this TypeModel subclass. Each writer checks the object's exact runtime type,
 * emits only fields that differ from their zero, empty or null default, and writes nested messages
 * as length-prefixed sub-items by calling the nested type's own writer. Each writer then replays
 * any unknown fields kept from an earlier read. Each reader loops over field headers, creates its
 * target lazily and registers it with the reader, dispatches on the field number, and hands nested
 * messages to the matching reader. Unrecognised field numbers are stored as extension data, so
 * PBSaleListDB, for example, flows through WritePBSale and ReadPBSale and from there into the
 * PBLootReward methods.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel {
    /// <summary>
    /// Emits the two balance sub-messages as fields 1 and 2 and each attack as a separate field-10
    /// entry, in ascending field order, then any retained unknown fields.
    /// </summary>
    protected static void WritePBRound(object obj, ProtoWriter writer) {
        // The comparison is on the exact runtime type, so a subclass of PBRound goes to
        // ThrowUnexpectedSubtype instead of being written with only this type's layout.
        if (obj.GetType() != typeof(data.PBRound)) {
            ThrowUnexpectedSubtype(typeof(data.PBRound), obj.GetType());
        }
        data.PBRound round = obj as data.PBRound;
        // A null sub-message is omitted entirely, while a present but empty one still writes a
        // header and a zero-length body, so the reader recreates an empty instance for it.
        if (round.status_balances1 != null) {
            data.PBStatusBalances balances1 = round.status_balances1;
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested body so the writer can put its length
            // in front of it; the token from the start must be passed to the matching end, and the
            // body must be written between the two calls.
            SubItemToken token1 = ProtoWriter.StartSubItem(balances1, writer);
            WritePBStatusBalances(balances1, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        if (round.status_balances2 != null) {
            data.PBStatusBalances balances2 = round.status_balances2;
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token2 = ProtoWriter.StartSubItem(balances2, writer);
            WritePBStatusBalances(balances2, writer);
            ProtoWriter.EndSubItem(token2, writer);
        }
        if (round.attacks != null) {
            List<data.PBAttackPrimitive> attacks = round.attacks;
            // Repeated messages are not packed: each element gets its own field-10 header and
            // length prefix, in list order. A null list and an empty list both write nothing, so
            // they cannot be told apart after a round trip.
            for (int index = 0; index < attacks.Count; index++) {
                data.PBAttackPrimitive attack = attacks[index];
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                SubItemToken attackToken = ProtoWriter.StartSubItem(attack, writer);
                WritePBAttackPrimitive(attack, writer);
                ProtoWriter.EndSubItem(attackToken, writer);
            }
        }
        // Runs after all known fields so that unknown fields captured by ReadPBRound are passed
        // back out with their bytes unchanged.
        ProtoWriter.AppendExtensionData(round, writer);
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns zero, which marks the end of the message or of
    /// the enclosing sub-item. The obj argument is an existing instance to merge into, or null to
    /// have one created.
    /// </summary>
    protected static object ReadPBRound(object obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The nested inequality tests act as a switch on field number: 1, 2 and 10 are
            // handled, and every other number falls through to extension data.
            if (field != 1) {
                if (field != 2) {
                    if (field != 10) {
                        if (obj == null) {
                            // The instance is created on the first field that needs it and
                            // registered with NoteObject at that point, so the reader's object
                            // tracking stays in step with creation order.
                            data.PBRound created = new data.PBRound();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Keeps the unrecognised field's raw bytes on the object, and WritePBRound
                        // later replays them through AppendExtensionData.
                        reader.AppendExtensionData((IExtensible)obj);
                    } else {
                        if (obj == null) {
                            data.PBRound created = new data.PBRound();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        List<data.PBAttackPrimitive> attacks = ((data.PBRound)obj).attacks;
                        if (attacks == null) {
                            attacks = new List<data.PBAttackPrimitive>();
                        }
                        // TryReadFieldHeader consumes the next header only when it carries this
                        // same field number, so a run of consecutive field-10 entries is read in
                        // one pass; any other header is left for the outer loop to dispatch.
                        int fieldNumber = reader.FieldNumber;
                        do {
                            List<data.PBAttackPrimitive> list = attacks;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each element is read into a fresh instance, because null is passed
                            // instead of an existing object to merge into.
                            data.PBAttackPrimitive attack = (data.PBAttackPrimitive) ReadPBAttackPrimitive(null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(attack);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                } else {
                    if (obj == null) {
                        data.PBRound created = new data.PBRound();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    data.PBRound target = (data.PBRound)obj;
                    data.PBStatusBalances existing = ((data.PBRound)obj).status_balances2;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing the current status_balances2 makes a second field-2 entry merge into
                    // the object read earlier, which follows the protobuf rule that a repeated
                    // singular message is merged rather than replaced.
                    data.PBStatusBalances balances = (data.PBStatusBalances) ReadPBStatusBalances(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // A null result leaves the earlier value in place instead of clearing it.
                    if (balances != null) {
                        target.status_balances2 = balances;
                    }
                }
            } else {
                if (obj == null) {
                    data.PBRound created = new data.PBRound();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                data.PBRound target = (data.PBRound)obj;
                // Same merge behaviour as field 2: a repeated field 1 adds to the status_balances1
                // already on the object.
                data.PBStatusBalances existing = ((data.PBRound)obj).status_balances1;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                data.PBStatusBalances balances = (data.PBStatusBalances) ReadPBStatusBalances(existing, reader);
                ProtoReader.EndSubItem(token, reader);
                if (balances != null) {
                    target.status_balances1 = balances;
                }
            }
        }
        // A message with no fields at all, such as a zero-length sub-item, still yields a new
        // empty PBRound rather than null, so callers can always cast the result.
        if (obj == null) {
            data.PBRound fresh = new data.PBRound();
            ProtoReader.NoteObject(fresh, reader);
            obj = fresh;
        }
        return obj;
    }
    /// <summary>
    /// Writes title as field 1 (length-delimited) and activity_type as field 2 (varint), skipping
    /// each when it holds its default.
    /// </summary>
    protected static void WritePBRunActivityUnit(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(data.PBRunActivityUnit)) {
            ThrowUnexpectedSubtype(typeof(data.PBRunActivityUnit), obj.GetType());
        }
        data.PBRunActivityUnit unit = obj as data.PBRunActivityUnit;
        string title = unit.title;
        // Null and empty titles produce the same output, which is no field 1 at all.
        if ((title != null) && (title != "")) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(title, writer);
        }
        uint activityType = unit.activity_type;
        // Zero is omitted; for example, activity_type 5 writes the tag byte 16 (field 2 shifted
        // left three bits, wire type 0) followed by the byte 5, while 0 writes nothing.
        if (activityType != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(activityType, writer);
        }
        ProtoWriter.AppendExtensionData(unit, writer);
    }
    /// <summary>
    /// Mirrors WritePBRunActivityUnit: field 1 as a string, field 2 as an unsigned varint, and all
    /// other fields kept as extension data.
    /// </summary>
    protected static object ReadPBRunActivityUnit(object obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (field != 2) {
                    if (obj == null) {
                        data.PBRunActivityUnit created = new data.PBRunActivityUnit();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                } else {
                    if (obj == null) {
                        data.PBRunActivityUnit created = new data.PBRunActivityUnit();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((data.PBRunActivityUnit)obj).activity_type = reader.ReadUInt32();
                }
            } else {
                if (obj == null) {
                    data.PBRunActivityUnit created = new data.PBRunActivityUnit();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // If field 1 appears more than once, each non-null string replaces the previous
                // title, so the last occurrence wins.
                data.PBRunActivityUnit target = (data.PBRunActivityUnit)obj;
                string title = reader.ReadString();
                if (title != null) {
                    target.title = title;
                }
            }
        }
        // An input with no fields still returns a new PBRunActivityUnit.
        if (obj == null) {
            data.PBRunActivityUnit fresh = new data.PBRunActivityUnit();
            ProtoReader.NoteObject(fresh, reader);
            obj = fresh;
        }
        return obj;
    }
    /// <summary>
    /// Scalar fields 1, 3, 4 and 5 are varints written only when non-zero, and field 2 nests a
    /// PBLootReward written through WritePBLootReward.
    /// </summary>
    protected static void WritePBSale(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(data.PBSale)) {
            ThrowUnexpectedSubtype(typeof(data.PBSale), obj.GetType());
        }
        data.PBSale sale = obj as data.PBSale;
        uint goodsId = sale.goods_id;
        // goods_id is unsigned, so comparing with 0L skips only the exact default; any other
        // value, up to uint.MaxValue, is written as a varint of one to five bytes.
        if (goodsId != 0L) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(goodsId, writer);
        }
        if (sale.goods != null) {
            data.PBLootReward goods = sale.goods;
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // The goods body is bracketed by a sub-item token so it gets its own length prefix,
            // even when WritePBLootReward emits no fields.
            SubItemToken goodsToken = ProtoWriter.StartSubItem(goods, writer);
            WritePBLootReward(goods, writer);
            ProtoWriter.EndSubItem(goodsToken, writer);
        }
        uint numLimit = sale.num_limit;
        if (numLimit != 0L) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(numLimit, writer);
        }
        // fake_price and price are independent fields; each is omitted on its own when zero, so a
        // sale with price 0 and fake_price 100 writes only field 4.
        uint fakePrice = sale.fake_price;
        if (fakePrice != 0L) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(fakePrice, writer);
        }
        uint price = sale.price;
        if (price != 0L) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(price, writer);
        }
        ProtoWriter.AppendExtensionData(sale, writer);
    }
    /// <summary>
    /// Dispatches on field numbers 1 to 5 through nested tests; scalar fields overwrite earlier
    /// values, the nested goods message is merged, and other numbers go to extension data.
    /// </summary>
    protected static object ReadPBSale(object obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (field != 2) {
                    if (field != 3) {
                        if (field != 4) {
                            if (field != 5) {
                                if (obj == null) {
                                    data.PBSale created = new data.PBSale();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                // Unknown fields, such as a number above 5, are kept so that
                                // WritePBSale can emit them again after the known fields.
                                reader.AppendExtensionData((IExtensible)obj);
                            } else {
                                if (obj == null) {
                                    data.PBSale created = new data.PBSale();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                ((data.PBSale)obj).price = reader.ReadUInt32();
                            }
                        } else {
                            if (obj == null) {
                                data.PBSale created = new data.PBSale();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            ((data.PBSale)obj).fake_price = reader.ReadUInt32();
                        }
                    } else {
                        if (obj == null) {
                            data.PBSale created = new data.PBSale();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((data.PBSale)obj).num_limit = reader.ReadUInt32();
                    }
                } else {
                    if (obj == null) {
                        data.PBSale created = new data.PBSale();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    data.PBSale target = (data.PBSale)obj;
                    data.PBLootReward existing = ((data.PBSale)obj).goods;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The existing goods object is passed in so that several field-2 entries merge
                    // into one PBLootReward instead of the last one replacing it.
                    data.PBLootReward goods = (data.PBLootReward) ReadPBLootReward(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // A null result keeps whatever goods value was there before.
                    if (goods != null) {
                        target.goods = goods;
                    }
                }
            } else {
                // As with the other scalar fields, a later field-1 value replaces an earlier one.
                if (obj == null) {
                    data.PBSale created = new data.PBSale();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBSale)obj).goods_id = reader.ReadUInt32();
            }
        }
        // A zero-length sale sub-item still produces a new PBSale.
        if (obj == null) {
            data.PBSale fresh = new data.PBSale();
            ProtoReader.NoteObject(fresh, reader);
            obj = fresh;
        }
        return obj;
    }
    /// <summary>
    /// Writes each PBUIntPair in infos as its own field-1 sub-message in list order, followed by
    /// any retained unknown fields.
    /// </summary>
    protected static void WritePBSaleBoughtInfos(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(data.PBSaleBoughtInfos)) {
            ThrowUnexpectedSubtype(typeof(data.PBSaleBoughtInfos), obj.GetType());
        }
        data.PBSaleBoughtInfos boughtInfos = obj as data.PBSaleBoughtInfos;
        if (boughtInfos.infos != null) {
            List<data.PBUIntPair> infos = boughtInfos.infos;
            // Not packed: a list of three pairs produces three separate field-1 headers, each
            // followed by a length prefix and the pair's body.
            for (int index = 0; index < infos.Count; index++) {
                data.PBUIntPair pair = infos[index];
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken pairToken = ProtoWriter.StartSubItem(pair, writer);
                WritePBUIntPair(pair, writer);
                ProtoWriter.EndSubItem(pairToken, writer);
            }
        }
        ProtoWriter.AppendExtensionData(boughtInfos, writer);
    }
    /// <summary>
    /// Only field 1 is recognised; any other field number is stored as extension data on the
    /// object.
    /// </summary>
    protected static object ReadPBSaleBoughtInfos(object obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (obj == null) {
                    data.PBSaleBoughtInfos created = new data.PBSaleBoughtInfos();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((IExtensible)obj);
            } else {
                if (obj == null) {
                    data.PBSaleBoughtInfos created = new data.PBSaleBoughtInfos();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<data.PBUIntPair> infos = ((data.PBSaleBoughtInfos)obj).infos;
                if (infos == null) {
                    infos = new List<data.PBUIntPair>();
                }
                // Consecutive field-1 headers are consumed inside the loop, and the first header
                // with a different number ends the run and returns control to the outer loop.
                int fieldNumber = reader.FieldNumber;
                do {
                    List<data.PBUIntPair> list = infos;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each pair is read from scratch with a null target, and the sub-item token
                    // keeps the pair reader within that element's length.
                    data.PBUIntPair pair = (data.PBUIntPair) ReadPBUIntPair(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(pair);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (obj == null) {
            data.PBSaleBoughtInfos fresh = new data.PBSaleBoughtInfos();
            ProtoReader.NoteObject(fresh, reader);
            obj = fresh;
        }
        return obj;
    }
    /// <summary>
    /// Writes sales as repeated field 1 through WritePBSale, then last_goods_id as field 10 when
    /// non-zero, so fields come out in ascending number.
    /// </summary>
    protected static void WritePBSaleListDB(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(data.PBSaleListDB)) {
            ThrowUnexpectedSubtype(typeof(data.PBSaleListDB), obj.GetType());
        }
        data.PBSaleListDB saleList = obj as data.PBSaleListDB;
        if (saleList.sales != null) {
            List<data.PBSale> sales = saleList.sales;
            for (int index = 0; index < sales.Count; index++) {
                data.PBSale sale = sales[index];
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken saleToken = ProtoWriter.StartSubItem(sale, writer);
                // Each sale can nest a PBLootReward, so the output may be three message levels
                // deep, each level carrying its own length prefix.
                WritePBSale(sale, writer);
                ProtoWriter.EndSubItem(saleToken, writer);
            }
        }
        uint lastGoodsId = saleList.last_goods_id;
        // A last_goods_id of 0 is not written, and reading the result back leaves the field as the
        // new object has it.
        if (lastGoodsId != 0L) {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(lastGoodsId, writer);
        }
        ProtoWriter.AppendExtensionData(saleList, writer);
    }
    /// <summary>
    /// Handles field 1 as repeated PBSale entries and field 10 as a uint; field numbers 2 to 9 and
    /// any others go to extension data.
    /// </summary>
    protected static object ReadPBSaleListDB(object obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (field != 10) {
                    if (obj == null) {
                        data.PBSaleListDB created = new data.PBSaleListDB();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                } else {
                    if (obj == null) {
                        data.PBSaleListDB created = new data.PBSaleListDB();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((data.PBSaleListDB)obj).last_goods_id = reader.ReadUInt32();
                }
            } else {
                if (obj == null) {
                    data.PBSaleListDB created = new data.PBSaleListDB();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<data.PBSale> sales = ((data.PBSaleListDB)obj).sales;
                if (sales == null) {
                    sales = new List<data.PBSale>();
                }
                // Reads the run of consecutive field-1 entries in one pass; a later, separate run
                // of field 1 comes back through the outer loop and enters this branch again.
                int fieldNumber = reader.FieldNumber;
                do {
                    List<data.PBSale> list = sales;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each sale is decoded by ReadPBSale with a null target, so it starts from a
                    // fresh PBSale.
                    data.PBSale sale = (data.PBSale) ReadPBSale(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(sale);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (obj == null) {
            data.PBSaleListDB fresh = new data.PBSaleListDB();
            ProtoReader.NoteObject(fresh, reader);
            obj = fresh;
        }
        return obj;
    }
    /// <summary>
    /// Writes next_reset_timestamp as field 1 when non-zero, then each PBSingleSchoolChallengeInfo
    /// in info as its own field-2 sub-message.
    /// </summary>
    protected static void WritePBSchoolChallengeInfo(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(data.PBSchoolChallengeInfo)) {
            ThrowUnexpectedSubtype(typeof(data.PBSchoolChallengeInfo), obj.GetType());
        }
        data.PBSchoolChallengeInfo challengeInfo = obj as data.PBSchoolChallengeInfo;
        uint nextReset = challengeInfo.next_reset_timestamp;
        // The timestamp is held as a uint, so only values from 1 to uint.MaxValue are written, and
        // 0 is treated as absent.
        if (nextReset != 0L) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(nextReset, writer);
        }
        if (challengeInfo.info != null) {
            List<data.PBSingleSchoolChallengeInfo> infos = challengeInfo.info;
            for (int index = 0; index < infos.Count; index++) {
                data.PBSingleSchoolChallengeInfo single = infos[index];
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken singleToken = ProtoWriter.StartSubItem(single, writer);
                WritePBSingleSchoolChallengeInfo(single, writer);
                ProtoWriter.EndSubItem(singleToken, writer);
            }
        }
        ProtoWriter.AppendExtensionData(challengeInfo, writer);
    }
    /// <summary>
    /// Field 1 overwrites the timestamp, field 2 reads a run of nested entries, and other fields
    /// are kept as extension data.
    /// </summary>
    protected static object ReadPBSchoolChallengeInfo(object obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (field != 2) {
                    if (obj == null) {
                        data.PBSchoolChallengeInfo created = new data.PBSchoolChallengeInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                } else {
                    if (obj == null) {
                        data.PBSchoolChallengeInfo created = new data.PBSchoolChallengeInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    List<data.PBSingleSchoolChallengeInfo> infos = ((data.PBSchoolChallengeInfo)obj).info;
                    if (infos == null) {
                        infos = new List<data.PBSingleSchoolChallengeInfo>();
                    }
                    // A run of consecutive field-2 entries is read in one pass, each with its own
                    // sub-item token so that its reader stops at that entry's length.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        List<data.PBSingleSchoolChallengeInfo> list = infos;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        data.PBSingleSchoolChallengeInfo single = (data.PBSingleSchoolChallengeInfo) ReadPBSingleSchoolChallengeInfo(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(single);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
            } else {
                if (obj == null) {
                    data.PBSchoolChallengeInfo created = new data.PBSchoolChallengeInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBSchoolChallengeInfo)obj).next_reset_timestamp = reader.ReadUInt32();
            }
        }
        if (obj == null) {
            data.PBSchoolChallengeInfo fresh = new data.PBSchoolChallengeInfo();
            ProtoReader.NoteObject(fresh, reader);
            obj = fresh;
        }
        return obj;
    }
    /// <summary>
    /// Writes month as field 1, each day in days as field 2, and each entry in reward_info as a
    /// field-3 sub-message.
    /// </summary>
    protected static void WritePBSignIn(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(data.PBSignIn)) {
            ThrowUnexpectedSubtype(typeof(data.PBSignIn), obj.GetType());
        }
        data.PBSignIn signIn = obj as data.PBSignIn;
        uint month = signIn.month;
        if (month != 0L) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(month, writer);
        }
        if (signIn.days != null) {
            List<uint> days = signIn.days;
            // Days are written unpacked, with one field-2 header per value, so the days 1, 2 and 3
            // take six bytes (tag and value each) instead of the five a packed block would use
            // (tag, length 3, three values).
            for (int dayIndex = 0; dayIndex < days.Count; dayIndex++) {
                uint day = days[dayIndex];
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(day, writer);
            }
        }
        if (signIn.reward_info != null) {
            List<data.PBSignRewardInfo> rewards = signIn.reward_info;
            // Each reward is written as its own length-prefixed sub-message through
            // WritePBSignRewardInfo.
            for (int rewardIndex = 0; rewardIndex < rewards.Count; rewardIndex++) {
                data.PBSignRewardInfo reward = rewards[rewardIndex];
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken rewardToken = ProtoWriter.StartSubItem(reward, writer);
                WritePBSignRewardInfo(reward, writer);
                ProtoWriter.EndSubItem(rewardToken, writer);
            }
        }
        ProtoWriter.AppendExtensionData(signIn, writer);
    }
    /// <summary>
    /// Dispatches fields 1, 2 and 3; field 2 is read in either packed or unpacked form, whichever
    /// the incoming wire type shows.
    /// </summary>
    protected static object ReadPBSignIn(object obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (field != 2) {
                    if (field != 3) {
                        if (obj == null) {
                            data.PBSignIn created = new data.PBSignIn();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData((IExtensible)obj);
                    } else {
                        if (obj == null) {
                            data.PBSignIn created = new data.PBSignIn();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        List<data.PBSignRewardInfo> rewards = ((data.PBSignIn)obj).reward_info;
                        if (rewards == null) {
                            rewards = new List<data.PBSignRewardInfo>();
                        }
                        int fieldNumber = reader.FieldNumber;
                        do {
                            List<data.PBSignRewardInfo> list = rewards;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            data.PBSignRewardInfo reward = (data.PBSignRewardInfo) ReadPBSignRewardInfo(null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(reward);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                } else {
                    if (obj == null) {
                        data.PBSignIn created = new data.PBSignIn();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    List<uint> days = ((data.PBSignIn)obj).days;
                    if (days == null) {
                        days = new List<uint>();
                    }
                    // A varint-typed header means unpacked values, which are read as a run of
                    // headers with the same number; a length-delimited header means a packed block
                    // whose varints are read until the block ends.
                    if (reader.WireType != WireType.String) {
                        int fieldNumber = reader.FieldNumber;
                        do {
                            days.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    } else {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // HasSubValue reports whether another varint is left before the end of the
                        // packed block, so an empty block (length 0) adds no days.
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                            days.Add(reader.ReadUInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }
                }
            } else {
                // A later month value replaces an earlier one.
                if (obj == null) {
                    data.PBSignIn created = new data.PBSignIn();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBSignIn)obj).month = reader.ReadUInt32();
            }
        }
        if (obj == null) {
            data.PBSignIn fresh = new data.PBSignIn();
            ProtoReader.NoteObject(fresh, reader);
            obj = fresh;
        }
        return obj;
    }
    /// <summary>
    /// Writes days and loot_id as varint fields 1 and 2 when non-zero, and rewarded as field 3 only
    /// when it is true.
    /// </summary>
    protected static void WritePBSignRewardInfo(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(data.PBSignRewardInfo)) {
            ThrowUnexpectedSubtype(typeof(data.PBSignRewardInfo), obj.GetType());
        }
        data.PBSignRewardInfo rewardInfo = obj as data.PBSignRewardInfo;
        uint days = rewardInfo.days;
        if (days != 0L) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(days, writer);
        }
        uint lootId = rewardInfo.loot_id;
        if (lootId != 0L) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(lootId, writer);
        }
        bool rewarded = rewardInfo.rewarded;
        // False is the default and is omitted, so only true ever reaches the wire, where it is
        // encoded as the varint 1.
        if (false != rewarded) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(rewarded, writer);
        }
        ProtoWriter.AppendExtensionData(rewardInfo, writer);
    }
    /// <summary>
    /// Field 3 is decoded with ReadBoolean, and fields 1 and 2 as unsigned varints; later
    /// occurrences replace earlier ones.
    /// </summary>
    protected static object ReadPBSignRewardInfo(object obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (field != 2) {
                    if (field != 3) {
                        if (obj == null) {
                            data.PBSignRewardInfo created = new data.PBSignRewardInfo();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Field numbers above 3 are kept as extension data and written back out by
                        // WritePBSignRewardInfo.
                        reader.AppendExtensionData((IExtensible)obj);
                    } else {
                        if (obj == null) {
                            data.PBSignRewardInfo created = new data.PBSignRewardInfo();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((data.PBSignRewardInfo)obj).rewarded = reader.ReadBoolean();
                    }
                } else {
                    if (obj == null) {
                        data.PBSignRewardInfo created = new data.PBSignRewardInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((data.PBSignRewardInfo)obj).loot_id = reader.ReadUInt32();
                }
            } else {
                if (obj == null) {
                    data.PBSignRewardInfo created = new data.PBSignRewardInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBSignRewardInfo)obj).days = reader.ReadUInt32();
            }
        }
        if (obj == null) {
            data.PBSignRewardInfo fresh = new data.PBSignRewardInfo();
            ProtoReader.NoteObject(fresh, reader);
            obj = fresh;
        }
        return obj;
    }
    /// <summary>
    /// Writes id as varint field 1 when non-zero and activity_data as length-delimited raw bytes in
    /// field 2.
    /// </summary>
    protected static void WritePBSingleActivityInfo(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(data.PBSingleActivityInfo)) {
            ThrowUnexpectedSubtype(typeof(data.PBSingleActivityInfo), obj.GetType());
        }
        data.PBSingleActivityInfo activityInfo = obj as data.PBSingleActivityInfo;
        uint id = activityInfo.id;
        if (id != 0L) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(id, writer);
        }
        // Unlike the string and numeric fields, only null is skipped here: an empty array still
        // writes field 2 with a length of zero.
        if (activityInfo.activity_data != null) {
            byte[] activityData = activityInfo.activity_data;
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteBytes(activityData, writer);
        }
        ProtoWriter.AppendExtensionData(activityInfo, writer);
    }
    /// <summary>
    /// Field 1 sets id, field 2 collects raw bytes, and all other fields go to extension data.
    /// </summary>
    protected static object ReadPBSingleActivityInfo(object obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (field != 2) {
                    if (obj == null) {
                        data.PBSingleActivityInfo created = new data.PBSingleActivityInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                } else {
                    if (obj == null) {
                        data.PBSingleActivityInfo created = new data.PBSingleActivityInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    data.PBSingleActivityInfo target = (data.PBSingleActivityInfo)obj;
                    // AppendBytes adds the field's bytes to the end of the existing array, so
                    // several field-2 entries are joined together rather than the last one
                    // winning; with a null existing array it returns just this entry's bytes.
                    byte[] activityData = ProtoReader.AppendBytes(((data.PBSingleActivityInfo)obj).activity_data, reader);
                    // A null result leaves the current activity_data as it is.
                    if (activityData != null) {
                        target.activity_data = activityData;
                    }
                }
            } else {
                if (obj == null) {
                    data.PBSingleActivityInfo created = new data.PBSingleActivityInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBSingleActivityInfo)obj).id = reader.ReadUInt32();
            }
        }
        // An input with no fields still produces a new PBSingleActivityInfo.
        if (obj == null) {
            data.PBSingleActivityInfo fresh = new data.PBSingleActivityInfo();
            ProtoReader.NoteObject(fresh, reader);
            obj = fresh;
        }
        return obj;
    }
    /// <summary>
    /// Writes type as field 1 and last_template_id as field 2, each as a varint and only when
    /// non-zero, then any retained unknown fields.
    /// </summary>
    protected static void WritePBSingleGrowGiftProcess(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(data.PBSingleGrowGiftProcess)) {
            ThrowUnexpectedSubtype(typeof(data.PBSingleGrowGiftProcess), obj.GetType());
        }
        data.PBSingleGrowGiftProcess process = obj as data.PBSingleGrowGiftProcess;
        uint type = process.type;
        // A type of 0 writes nothing, so a process with both fields at zero and no extension data
        // encodes as an empty message.
        if (type != 0L) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(type, writer);
        }
        uint lastTemplateId = process.last_template_id;
        if (lastTemplateId != 0L) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(lastTemplateId, writer);
        }
        ProtoWriter.AppendExtensionData(process, writer);
    }
}
