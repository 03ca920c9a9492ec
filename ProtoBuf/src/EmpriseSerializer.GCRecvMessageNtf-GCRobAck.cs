public sealed partial class EmpriseSerializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Reads a GCRecvMessageNtf from the current message or sub-item. obj is an instance to
        /// fill in, or null. The result is never null. A scalar field that appears twice keeps the
        /// last value read.
        /// </summary>
        protected static object ReadGCRecvMessageNtf(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
            // and that ends the loop. An unknown field number reaches the default case, not the
            // end.
            while ((num = reader.ReadFieldHeader()) > 0)
            {   switch (num){
                case 1:
                {
                    // The instance is created on the first field seen and registered with
                    // NoteObject before its value is read. Every later case reuses that instance,
                    // which is why each case repeats this same null check.
                    if(obj == null)
                    {
                        protocol.GCRecvMessageNtf type = new protocol.GCRecvMessageNtf();
                        global::ProtoBuf.ProtoReader.NoteObject(type, reader);
                        obj = type;
                    }
                    ((protocol.GCRecvMessageNtf)obj).type = reader.ReadUInt32();
                    break; // case closed
                }
                case 2:
                {
                    if(obj == null)
                    {
                        protocol.GCRecvMessageNtf sub_type = new protocol.GCRecvMessageNtf();
                        global::ProtoBuf.ProtoReader.NoteObject(sub_type, reader);
                        obj = sub_type;
                    }
                    ((protocol.GCRecvMessageNtf)obj).sub_type = reader.ReadUInt32();
                    break; // case closed
                }
                case 3:
                {
                    if(obj == null)
                    {
                        protocol.GCRecvMessageNtf sender = new protocol.GCRecvMessageNtf();
                        global::ProtoBuf.ProtoReader.NoteObject(sender, reader);
                        obj = sender;
                    }
                    ((protocol.GCRecvMessageNtf)obj).sender = reader.ReadUInt32();
                    break; // case closed
                }
                case 4:
                {
                    if(obj == null)
                    {
                        protocol.GCRecvMessageNtf target = new protocol.GCRecvMessageNtf();
                        global::ProtoBuf.ProtoReader.NoteObject(target, reader);
                        obj = target;
                    }
                    ((protocol.GCRecvMessageNtf)obj).target = reader.ReadUInt32();
                    break; // case closed
                }
                case 5:
                {
                    if(obj == null)
                    {
                        protocol.GCRecvMessageNtf timestamp = new protocol.GCRecvMessageNtf();
                        global::ProtoBuf.ProtoReader.NoteObject(timestamp, reader);
                        obj = timestamp;
                    }
                    ((protocol.GCRecvMessageNtf)obj).timestamp = reader.ReadUInt32();
                    break; // case closed
                }
                case 6:
                {
                    if(obj == null)
                    {
                        protocol.GCRecvMessageNtf seq = new protocol.GCRecvMessageNtf();
                        global::ProtoBuf.ProtoReader.NoteObject(seq, reader);
                        obj = seq;
                    }
                    ((protocol.GCRecvMessageNtf)obj).seq = reader.ReadUInt32();
                    break; // case closed
                }
                case 7:
                {
                    if(obj == null)
                    {
                        protocol.GCRecvMessageNtf message = new protocol.GCRecvMessageNtf();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    // hunkValue is the same reference as obj. The nested result is stored through
                    // it after EndSubItem.
                    object hunkValue = (object)obj;
                    data.PBMessageDB value = ((protocol.GCRecvMessageNtf)obj).message;
                    // StartSubItem reads the length prefix and limits ReadPBMessageDB to that many
                    // bytes. The matching EndSubItem checks that the nested read stopped exactly
                    // at the end of them.
                    global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current message value is passed in, so a second occurrence of field 7 is
                    // read on top of the first instead of starting empty. This follows the
                    // protobuf rule that repeated embedded messages merge.
                    data.PBMessageDB result = (data.PBMessageDB)ReadPBMessageDB(value, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    // Only a non-null result replaces the stored message, so this path never
                    // clears the field.
                    if(result != null)
                    {
                        ((protocol.GCRecvMessageNtf)hunkValue).message = result;
                    }
                    break; // case closed
                }
                case 8:
                {
                    if(obj == null)
                    {
                        protocol.GCRecvMessageNtf nick = new protocol.GCRecvMessageNtf();
                        global::ProtoBuf.ProtoReader.NoteObject(nick, reader);
                        obj = nick;
                    }
                    object hunkValue = (object)obj;
                    // Only a non-null string replaces nick. A repeated field 8 keeps the last
                    // value.
                    string value = reader.ReadString();
                    if (value != null)
                    {
                        ((protocol.GCRecvMessageNtf)hunkValue).nick = value;
                    }
                    break; // case closed
                }
                case 9:
                {
                    if(obj == null)
                    {
                        protocol.GCRecvMessageNtf vip = new protocol.GCRecvMessageNtf();
                        global::ProtoBuf.ProtoReader.NoteObject(vip, reader);
                        obj = vip;
                    }
                    ((protocol.GCRecvMessageNtf)obj).vip = reader.ReadUInt32();
                    break; // case closed
                }
                default:
                {
                    if(obj == null)
                    {
                        protocol.GCRecvMessageNtf __default = new protocol.GCRecvMessageNtf();
                        global::ProtoBuf.ProtoReader.NoteObject(__default, reader);
                        obj = __default;
                    }
                    // Field numbers with no case here are stored on the object as extension data
                    // instead of being dropped. This is why the cast requires the type to
                    // implement IExtensible. The Write methods append that data again, so such
                    // fields survive a read and write round trip.
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break; // case closed
                }
            } // end of switch statement.
        }
            // A writer that omits default values can send a message with no fields at all. This
            // still returns a non-null instance in that case.
            if(obj == null)
            {
                protocol.GCRecvMessageNtf obj2 = new protocol.GCRecvMessageNtf();
                global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            return obj;
        }
        /// <summary>
        /// Writes the fields in ascending number order, then any retained extension data. obj must
        /// be exactly a GCRefreshNpcShopAck. A null obj throws from GetType, and a subclass is
        /// rejected by the check below.
        /// </summary>
        protected static void WriteGCRefreshNpcShopAck(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(protocol.GCRefreshNpcShopAck))
            {   // this shouldn't happen - write method appeared to get confused
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRefreshNpcShopAck), obj.GetType());
            }
            protocol.GCRefreshNpcShopAck hunkObj = obj as protocol.GCRefreshNpcShopAck;
            uint val = hunkObj.err_code;
            // Zero is the default and is not written, so a reader cannot tell an explicit 0 from
            // an absent field; both leave err_code at 0. As a varint, field 1 gets the header (1
            // << 3) | 0 = 0x08.
            if ((val) != (0u))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
            }
            uint typeValue = hunkObj.type;
            if ((typeValue) != (0u))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(typeValue, writer);
            }
            data.PBNpcShopInfoDB value = hunkObj.info;
            // A null info writes nothing, and a reader then leaves its own info unchanged.
            if (value != null)
            {
                // As length-delimited, field 3 gets the header (3 << 3) | 2 = 0x1A. The length
                // prefix is completed by EndSubItem once the size of the nested message is known.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePBNpcShopInfoDB(value, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
            // Extension data is appended after all known fields, so retained unknown fields always
            // follow fields 1 to 3 on the wire.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)hunkObj, writer);
        }
        /// <summary>
        /// Reads a GCRefreshNpcShopAck. Repeated occurrences of info merge into one
        /// PBNpcShopInfoDB, and the result is never null.
        /// </summary>
        protected static object ReadGCRefreshNpcShopAck(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {   switch (num){
                case 1:
                {
                    if(obj == null)
                    {
                        protocol.GCRefreshNpcShopAck err_code = new protocol.GCRefreshNpcShopAck();
                        global::ProtoBuf.ProtoReader.NoteObject(err_code, reader);
                        obj = err_code;
                    }
                    ((protocol.GCRefreshNpcShopAck)obj).err_code = reader.ReadUInt32();
                    break; // case closed
                }
                case 2:
                {
                    if(obj == null)
                    {
                        protocol.GCRefreshNpcShopAck type = new protocol.GCRefreshNpcShopAck();
                        global::ProtoBuf.ProtoReader.NoteObject(type, reader);
                        obj = type;
                    }
                    ((protocol.GCRefreshNpcShopAck)obj).type = reader.ReadUInt32();
                    break; // case closed
                }
                case 3:
                {
                    if(obj == null)
                    {
                        protocol.GCRefreshNpcShopAck info = new protocol.GCRefreshNpcShopAck();
                        global::ProtoBuf.ProtoReader.NoteObject(info, reader);
                        obj = info;
                    }
                    object hunkValue = (object)obj;
                    data.PBNpcShopInfoDB value = ((protocol.GCRefreshNpcShopAck)obj).info;
                    global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The existing info is passed in, so a second occurrence of field 3 adds to
                    // the first instead of replacing it.
                    data.PBNpcShopInfoDB result = (data.PBNpcShopInfoDB)ReadPBNpcShopInfoDB(value, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    if(result != null)
                    {
                        ((protocol.GCRefreshNpcShopAck)hunkValue).info = result;
                    }
                    break; // case closed
                }
                default:
                {
                    if(obj == null)
                    {
                        protocol.GCRefreshNpcShopAck __default = new protocol.GCRefreshNpcShopAck();
                        global::ProtoBuf.ProtoReader.NoteObject(__default, reader);
                        obj = __default;
                    }
                    // Unknown fields are kept on the object, so writing this message back out
                    // emits them again after the known fields.
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break; // case closed
                }
            } // end of switch statement.
        }
            if(obj == null)
            {
                protocol.GCRefreshNpcShopAck obj2 = new protocol.GCRefreshNpcShopAck();
                global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            return obj;
        }
        /// <summary>
        /// Writes err_code as field 1 and each role_id as field 2. obj must be exactly a
        /// GCRefreshSlaverListAck.
        /// </summary>
        protected static void WriteGCRefreshSlaverListAck(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(protocol.GCRefreshSlaverListAck))
            {   // this shouldn't happen - write method appeared to get confused
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRefreshSlaverListAck), obj.GetType());
            }
            protocol.GCRefreshSlaverListAck hunkObj = obj as protocol.GCRefreshSlaverListAck;
            uint val = hunkObj.err_code;
            if ((val) != (0u))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
            }
            global::System.Collections.Generic.List<uint> values = hunkObj.role_id;
            if (values != null)
            {
                // role_id is written unpacked, with header 0x10 before every element. A null or
                // empty list writes nothing, so after a read the two cannot be told apart.
                foreach (uint value in values)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)hunkObj, writer);
        }
        /// <summary>
        /// Reads a GCRefreshSlaverListAck. Field 2 may arrive packed or unpacked, and it may arrive
        /// in several separate runs.
        /// </summary>
        protected static object ReadGCRefreshSlaverListAck(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {   switch (num){
                case 1:
                {
                    if(obj == null)
                    {
                        protocol.GCRefreshSlaverListAck err_code = new protocol.GCRefreshSlaverListAck();
                        global::ProtoBuf.ProtoReader.NoteObject(err_code, reader);
                        obj = err_code;
                    }
                    ((protocol.GCRefreshSlaverListAck)obj).err_code = reader.ReadUInt32();
                    break; // case closed
                }
                case 2:
                {
                    if(obj == null)
                    {
                        protocol.GCRefreshSlaverListAck role_id = new protocol.GCRefreshSlaverListAck();
                        global::ProtoBuf.ProtoReader.NoteObject(role_id, reader);
                        obj = role_id;
                    }
                {
                    global::System.Collections.Generic.List<uint> hunkValue = ((protocol.GCRefreshSlaverListAck)obj).role_id;
                    if(hunkValue == null) hunkValue = new global::System.Collections.Generic.List<uint>();                    
                    // Protobuf allows two layouts for a repeated scalar, and this accepts both. A
                    // wire type other than String means unpacked, with one header per element.
                    // String means packed: one header, a byte length, then the varints back to
                    // back. For role_id values 1, 2 and 300, the packed bytes are 0x12 0x04 0x01
                    // 0x02 0xAC 0x02 and the unpacked bytes are 0x10 0x01 0x10 0x02 0x10 0xAC
                    // 0x02.
                    if(reader.WireType != global::ProtoBuf.WireType.String)
                    {
                        int fieldNum = reader.FieldNumber;
                        // TryReadFieldHeader consumes the next header only if it has the same
                        // field number. A run of adjacent elements is therefore read in one pass,
                        // and any other header is left for the outer loop. Elements of this field
                        // that come after a different field are read by a later visit to this
                        // case.
                        do
                        {
                            hunkValue.Add(reader.ReadUInt32());
                        } while(reader.TryReadFieldHeader(fieldNum));
                    }
                    else
                    {
                        // StartSubItem reads the length prefix and bounds the reader to it.
                        // EndSubItem must get the same token, or the next header is read from the
                        // wrong position.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue stays true until the packed block's byte length is used up.
                        // A packed block of length 0 adds nothing.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            hunkValue.Add(reader.ReadUInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                }
                    break; // case closed
                }
                default:
                {
                    if(obj == null)
                    {
                        protocol.GCRefreshSlaverListAck __default = new protocol.GCRefreshSlaverListAck();
                        global::ProtoBuf.ProtoReader.NoteObject(__default, reader);
                        obj = __default;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break; // case closed
                }
            } // end of switch statement.
        }
            if(obj == null)
            {
                protocol.GCRefreshSlaverListAck obj2 = new protocol.GCRefreshSlaverListAck();
                global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            return obj;
        }
        /// <summary>
        /// Only err_code is written, and only when it is not 0, so a success value of 0 produces
        /// just the extension data.
        /// </summary>
        protected static void WriteGCReleaseSlaverAck(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(protocol.GCReleaseSlaverAck))
            {   // this shouldn't happen - write method appeared to get confused
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCReleaseSlaverAck), obj.GetType());
            }
            protocol.GCReleaseSlaverAck hunkObj = obj as protocol.GCReleaseSlaverAck;
            uint val = hunkObj.err_code;
            if ((val) != (0u))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)hunkObj, writer);
        }
        /// <summary>
        /// Reads a GCReleaseSlaverAck. Any field other than 1 becomes extension data.
        /// </summary>
        protected static object ReadGCReleaseSlaverAck(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {   switch (num){
                case 1:
                {
                    if(obj == null)
                    {
                        protocol.GCReleaseSlaverAck err_code = new protocol.GCReleaseSlaverAck();
                        global::ProtoBuf.ProtoReader.NoteObject(err_code, reader);
                        obj = err_code;
                    }
                    ((protocol.GCReleaseSlaverAck)obj).err_code = reader.ReadUInt32();
                    break; // case closed
                }
                default:
                {
                    if(obj == null)
                    {
                        protocol.GCReleaseSlaverAck __default = new protocol.GCReleaseSlaverAck();
                        global::ProtoBuf.ProtoReader.NoteObject(__default, reader);
                        obj = __default;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break; // case closed
                }
            } // end of switch statement.
        }
            if(obj == null)
            {
                protocol.GCReleaseSlaverAck obj2 = new protocol.GCReleaseSlaverAck();
                global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            return obj;
        }
        /// <summary>
        /// Writes err_code and relogin_session, skipping both when they hold default values.
        /// </summary>
        protected static void WriteGCReloginAck(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(protocol.GCReloginAck))
            {   // this shouldn't happen - write method appeared to get confused
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCReloginAck), obj.GetType());
            }
            protocol.GCReloginAck hunkObj = obj as protocol.GCReloginAck;
            uint val = hunkObj.err_code;
            if ((val) != (0u))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
            }
            string value = hunkObj.relogin_session;
            if (value != null)
            {
                // Both null and the empty string are omitted. A reader cannot tell them apart, and
                // it leaves relogin_session as it was.
                if ((value) != ("")) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(value, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)hunkObj, writer);
        }
        /// <summary>
        /// Reads a GCReloginAck. The result is never null, even for an empty message.
        /// </summary>
        protected static object ReadGCReloginAck(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {   switch (num){
                case 1:
                {
                    if(obj == null)
                    {
                        protocol.GCReloginAck err_code = new protocol.GCReloginAck();
                        global::ProtoBuf.ProtoReader.NoteObject(err_code, reader);
                        obj = err_code;
                    }
                    ((protocol.GCReloginAck)obj).err_code = reader.ReadUInt32();
                    break; // case closed
                }
                case 2:
                {
                    if(obj == null)
                    {
                        protocol.GCReloginAck relogin_session = new protocol.GCReloginAck();
                        global::ProtoBuf.ProtoReader.NoteObject(relogin_session, reader);
                        obj = relogin_session;
                    }
                    object hunkValue = (object)obj;
                    string value = reader.ReadString();
                    // Only a non-null string replaces relogin_session. A repeated field 2 keeps
                    // the last value.
                    if (value != null)
                    {
                        ((protocol.GCReloginAck)hunkValue).relogin_session = value;
                    }
                    break; // case closed
                }
                default:
                {
                    if(obj == null)
                    {
                        protocol.GCReloginAck __default = new protocol.GCReloginAck();
                        global::ProtoBuf.ProtoReader.NoteObject(__default, reader);
                        obj = __default;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break; // case closed
                }
            } // end of switch statement.
        }
            if(obj == null)
            {
                protocol.GCReloginAck obj2 = new protocol.GCReloginAck();
                global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            return obj;
        }
        /// <summary>
        /// Writes every card in the list as field 1. A null list writes only the extension data.
        /// </summary>
        protected static void WriteGCRelyOnCardListAck(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(protocol.GCRelyOnCardListAck))
            {   // this shouldn't happen - write method appeared to get confused
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRelyOnCardListAck), obj.GetType());
            }
            protocol.GCRelyOnCardListAck hunkObj = obj as protocol.GCRelyOnCardListAck;
            global::System.Collections.Generic.List<data.PBRelyOnCard> values = hunkObj.card;
            if (values != null)
            {
                foreach (data.PBRelyOnCard value in values)
                {
                    // Each card is written as a separate field 1 occurrence with its own length
                    // prefix. Element order in the list is the order on the wire.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                    WritePBRelyOnCard(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)hunkObj, writer);
        }
        /// <summary>
        /// Reads a GCRelyOnCardListAck. Each field 1 occurrence yields one PBRelyOnCard, in wire
        /// order.
        /// </summary>
        protected static object ReadGCRelyOnCardListAck(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {   switch (num){
                case 1:
                {
                    if(obj == null)
                    {
                        protocol.GCRelyOnCardListAck card = new protocol.GCRelyOnCardListAck();
                        global::ProtoBuf.ProtoReader.NoteObject(card, reader);
                        obj = card;
                    }
                {
                    global::System.Collections.Generic.List<data.PBRelyOnCard> hunkValue = ((protocol.GCRelyOnCardListAck)obj).card;
                    if(hunkValue == null) hunkValue = new global::System.Collections.Generic.List<data.PBRelyOnCard>();
                    // fieldNum is captured before the loop because TryReadFieldHeader compares
                    // every following header against it. Only a run of field 1 entries is gathered
                    // here.
                    int fieldNum = reader.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<data.PBRelyOnCard> cardList = hunkValue;
                        global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is read starting from null, so every occurrence builds its
                        // own PBRelyOnCard. The single message fields in this file instead pass
                        // their current value in and merge into it.
                        data.PBRelyOnCard listItemValue = (data.PBRelyOnCard)ReadPBRelyOnCard(null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        cardList.Add(listItemValue);
                    } while(reader.TryReadFieldHeader(fieldNum));
                }
                    break; // case closed
                }
                default:
                {
                    if(obj == null)
                    {
                        protocol.GCRelyOnCardListAck __default = new protocol.GCRelyOnCardListAck();
                        global::ProtoBuf.ProtoReader.NoteObject(__default, reader);
                        obj = __default;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break; // case closed
                }
            } // end of switch statement.
        }
            if(obj == null)
            {
                protocol.GCRelyOnCardListAck obj2 = new protocol.GCRelyOnCardListAck();
                global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            return obj;
        }
        /// <summary>
        /// Only err_code is written, and only when it is not 0.
        /// </summary>
        protected static void WriteGCRelyOnSetFormationAck(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(protocol.GCRelyOnSetFormationAck))
            {   // this shouldn't happen - write method appeared to get confused
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRelyOnSetFormationAck), obj.GetType());
            }
            protocol.GCRelyOnSetFormationAck hunkObj = obj as protocol.GCRelyOnSetFormationAck;
            uint val = hunkObj.err_code;
            if ((val) != (0u))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)hunkObj, writer);
        }
        /// <summary>
        /// Reads a GCRelyOnSetFormationAck. Only field 1 maps to a member.
        /// </summary>
        protected static object ReadGCRelyOnSetFormationAck(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {   switch (num){
                case 1:
                {
                    if(obj == null)
                    {
                        protocol.GCRelyOnSetFormationAck err_code = new protocol.GCRelyOnSetFormationAck();
                        global::ProtoBuf.ProtoReader.NoteObject(err_code, reader);
                        obj = err_code;
                    }
                    ((protocol.GCRelyOnSetFormationAck)obj).err_code = reader.ReadUInt32();
                    break; // case closed
                }
                default:
                {
                    if(obj == null)
                    {
                        protocol.GCRelyOnSetFormationAck __default = new protocol.GCRelyOnSetFormationAck();
                        global::ProtoBuf.ProtoReader.NoteObject(__default, reader);
                        obj = __default;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break; // case closed
                }
            } // end of switch statement.
        }
            if(obj == null)
            {
                protocol.GCRelyOnSetFormationAck obj2 = new protocol.GCRelyOnSetFormationAck();
                global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            return obj;
        }
        /// <summary>
        /// Only err_code is written, and only when it is not 0.
        /// </summary>
        protected static void WriteGCResetWarriorDevelopAck(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(protocol.GCResetWarriorDevelopAck))
            {   // this shouldn't happen - write method appeared to get confused
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCResetWarriorDevelopAck), obj.GetType());
            }
            protocol.GCResetWarriorDevelopAck hunkObj = obj as protocol.GCResetWarriorDevelopAck;
            uint val = hunkObj.err_code;
            if ((val) != (0u))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)hunkObj, writer);
        }
        /// <summary>
        /// Reads a GCResetWarriorDevelopAck. Only field 1 maps to a member.
        /// </summary>
        protected static object ReadGCResetWarriorDevelopAck(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {   switch (num){
                case 1:
                {
                    if(obj == null)
                    {
                        protocol.GCResetWarriorDevelopAck err_code = new protocol.GCResetWarriorDevelopAck();
                        global::ProtoBuf.ProtoReader.NoteObject(err_code, reader);
                        obj = err_code;
                    }
                    ((protocol.GCResetWarriorDevelopAck)obj).err_code = reader.ReadUInt32();
                    break; // case closed
                }
                default:
                {
                    if(obj == null)
                    {
                        protocol.GCResetWarriorDevelopAck __default = new protocol.GCResetWarriorDevelopAck();
                        global::ProtoBuf.ProtoReader.NoteObject(__default, reader);
                        obj = __default;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break; // case closed
                }
            } // end of switch statement.
        }
            if(obj == null)
            {
                protocol.GCResetWarriorDevelopAck obj2 = new protocol.GCResetWarriorDevelopAck();
                global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            return obj;
        }
        /// <summary>
        /// Only err_code is written, and only when it is not 0.
        /// </summary>
        protected static void WriteGCRespectAck(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(protocol.GCRespectAck))
            {   // this shouldn't happen - write method appeared to get confused
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRespectAck), obj.GetType());
            }
            protocol.GCRespectAck hunkObj = obj as protocol.GCRespectAck;
            uint val = hunkObj.err_code;
            if ((val) != (0u))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)hunkObj, writer);
        }
        /// <summary>
        /// Reads a GCRespectAck. Only field 1 maps to a member.
        /// </summary>
        protected static object ReadGCRespectAck(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {   switch (num){
                case 1:
                {
                    if(obj == null)
                    {
                        protocol.GCRespectAck err_code = new protocol.GCRespectAck();
                        global::ProtoBuf.ProtoReader.NoteObject(err_code, reader);
                        obj = err_code;
                    }
                    ((protocol.GCRespectAck)obj).err_code = reader.ReadUInt32();
                    break; // case closed
                }
                default:
                {
                    if(obj == null)
                    {
                        protocol.GCRespectAck __default = new protocol.GCRespectAck();
                        global::ProtoBuf.ProtoReader.NoteObject(__default, reader);
                        obj = __default;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break; // case closed
                }
            } // end of switch statement.
        }
            if(obj == null)
            {
                protocol.GCRespectAck obj2 = new protocol.GCRespectAck();
                global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            return obj;
        }
        /// <summary>
        /// Writes err_code as field 1 and fight_procedure as length-delimited field 2, skipping
        /// each one when it is 0 or null.
        /// </summary>
        protected static void WriteGCRevengeAck(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(protocol.GCRevengeAck))
            {   // this shouldn't happen - write method appeared to get confused
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRevengeAck), obj.GetType());
            }
            protocol.GCRevengeAck hunkObj = obj as protocol.GCRevengeAck;
            uint val = hunkObj.err_code;
            if ((val) != (0u))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
            }
            data.PBFightProcedure value = hunkObj.fight_procedure;
            if (value != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePBFightProcedure(value, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)hunkObj, writer);
        }
        /// <summary>
        /// Reads a GCRevengeAck. fight_procedure is built by merging into any value the object
        /// already holds.
        /// </summary>
        protected static object ReadGCRevengeAck(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {   switch (num){
                case 1:
                {
                    if(obj == null)
                    {
                        protocol.GCRevengeAck err_code = new protocol.GCRevengeAck();
                        global::ProtoBuf.ProtoReader.NoteObject(err_code, reader);
                        obj = err_code;
                    }
                    ((protocol.GCRevengeAck)obj).err_code = reader.ReadUInt32();
                    break; // case closed
                }
                case 2:
                {
                    if(obj == null)
                    {
                        protocol.GCRevengeAck fight_procedure = new protocol.GCRevengeAck();
                        global::ProtoBuf.ProtoReader.NoteObject(fight_procedure, reader);
                        obj = fight_procedure;
                    }
                    object hunkValue = (object)obj;
                    data.PBFightProcedure value = ((protocol.GCRevengeAck)obj).fight_procedure;
                    global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // An absent field 2 leaves fight_procedure at whatever the object held before
                    // the read.
                    data.PBFightProcedure result = (data.PBFightProcedure)ReadPBFightProcedure(value, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    if(result != null)
                    {
                        ((protocol.GCRevengeAck)hunkValue).fight_procedure = result;
                    }
                    break; // case closed
                }
                default:
                {
                    if(obj == null)
                    {
                        protocol.GCRevengeAck __default = new protocol.GCRevengeAck();
                        global::ProtoBuf.ProtoReader.NoteObject(__default, reader);
                        obj = __default;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break; // case closed
                }
            } // end of switch statement.
        }
            if(obj == null)
            {
                protocol.GCRevengeAck obj2 = new protocol.GCRevengeAck();
                global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            return obj;
        }
        /// <summary>
        /// Writes GCRobAck fields 1 to 5 in number order. The numbers must match the cases in
        /// ReadGCRobAck, because a number with no case there is stored as extension data instead of
        /// filling a member.
        /// </summary>
        protected static void WriteGCRobAck(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(protocol.GCRobAck))
            {   // this shouldn't happen - write method appeared to get confused
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRobAck), obj.GetType());
            }
            protocol.GCRobAck hunkObj = obj as protocol.GCRobAck;
            uint val = hunkObj.err_code;
            if ((val) != (0u))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
            }
            // template_id is omitted when it is 0, and the reader then leaves it at 0.
            uint templateIdValue = hunkObj.template_id;
            if ((templateIdValue) != (0u))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(templateIdValue, writer);
            }
            bool robValue = hunkObj.rob;
            // false is the default and is omitted. true is written as header (3 << 3) | 0 = 0x18
            // followed by the single byte 0x01.
            if ((robValue) != (false)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(robValue, writer);
            }
            data.PBLootReward value = hunkObj.reward;
            if (value != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePBLootReward(value, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
            // Field 5 gets the header (5 << 3) | 2 = 0x2A, and a null fight_procedure writes
            // nothing.
            data.PBFightProcedure procedureValue = hunkObj.fight_procedure;
            if (procedureValue != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(procedureValue, writer);
                WritePBFightProcedure(procedureValue, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)hunkObj, writer);
        }
        /// <summary>
        /// Reads a GCRobAck. reward and fight_procedure merge across repeated occurrences, and the
        /// scalar fields keep the last value read.
        /// </summary>
        protected static object ReadGCRobAck(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {   switch (num){
                case 1:
                {
                    if(obj == null)
                    {
                        protocol.GCRobAck err_code = new protocol.GCRobAck();
                        global::ProtoBuf.ProtoReader.NoteObject(err_code, reader);
                        obj = err_code;
                    }
                    ((protocol.GCRobAck)obj).err_code = reader.ReadUInt32();
                    break; // case closed
                }
                case 2:
                {
                    if(obj == null)
                    {
                        protocol.GCRobAck template_id = new protocol.GCRobAck();
                        global::ProtoBuf.ProtoReader.NoteObject(template_id, reader);
                        obj = template_id;
                    }
                    ((protocol.GCRobAck)obj).template_id = reader.ReadUInt32();
                    break; // case closed
                }
                case 3:
                {
                    if(obj == null)
                    {
                        protocol.GCRobAck rob = new protocol.GCRobAck();
                        global::ProtoBuf.ProtoReader.NoteObject(rob, reader);
                        obj = rob;
                    }
                    ((protocol.GCRobAck)obj).rob = reader.ReadBoolean();
                    break; // case closed
                }
                case 4:
                {
                    if(obj == null)
                    {
                        protocol.GCRobAck reward = new protocol.GCRobAck();
                        global::ProtoBuf.ProtoReader.NoteObject(reward, reader);
                        obj = reward;
                    }
                    object hunkValue = (object)obj;
                    data.PBLootReward value = ((protocol.GCRobAck)obj).reward;
                    global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current reward is passed in, so repeated field 4 occurrences merge into
                    // one PBLootReward.
                    data.PBLootReward result = (data.PBLootReward)ReadPBLootReward(value, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    if(result != null)
                    {
                        ((protocol.GCRobAck)hunkValue).reward = result;
                    }
                    break; // case closed
                }
                case 5:
                {
                    if(obj == null)
                    {
                        protocol.GCRobAck fight_procedure = new protocol.GCRobAck();
                        global::ProtoBuf.ProtoReader.NoteObject(fight_procedure, reader);
                        obj = fight_procedure;
                    }
                    object hunkValue = (object)obj;
                    data.PBFightProcedure value = ((protocol.GCRobAck)obj).fight_procedure;
                    global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current fight_procedure is passed in, so repeated field 5 occurrences
                    // merge.
                    data.PBFightProcedure result = (data.PBFightProcedure)ReadPBFightProcedure(value, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    if(result != null)
                    {
                        ((protocol.GCRobAck)hunkValue).fight_procedure = result;
                    }
                    break; // case closed
                }
                default:
                {
                    if(obj == null)
                    {
                        protocol.GCRobAck __default = new protocol.GCRobAck();
                        global::ProtoBuf.ProtoReader.NoteObject(__default, reader);
                        obj = __default;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break; // case closed
                }
            } // end of switch statement.
        }
            if(obj == null)
            {
                protocol.GCRobAck obj2 = new protocol.GCRobAck();
                global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            return obj;
        }
}
