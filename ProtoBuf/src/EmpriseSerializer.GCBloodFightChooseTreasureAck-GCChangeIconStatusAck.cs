#pragma warning disable CS1591, CS0612, CS3021

public sealed partial class EmpriseSerializer : global::ProtoBuf.Meta.TypeModel
{

  /// <summary>
  /// When impl is non-null, the stream is merged into that instance, so fields missing from the
  /// stream keep their previous values. When impl is null, an instance is created on the first
  /// field seen, or after the loop for an empty message, so the result is never null.
  /// </summary>
  protected static object ReadGCBloodFightChooseTreasureAck(object impl, global::ProtoBuf.ProtoReader reader)
  {
    global::protocol.GCBloodFightChooseTreasureAck obj = (global::protocol.GCBloodFightChooseTreasureAck)impl;
    int field;
    // ReadFieldHeader returns the next field number, and 0 at the end of the message or of the
    // current sub-item's bounds, which ends the loop. For example, bytes 0x08 0x03 give field 1
    // with err_code 3.
    while((field = reader.ReadFieldHeader()) > 0)
    switch(field)
    {
      default: {
        // The instance is created only once a field arrives. NoteObject registers it with the
        // reader before any value is read into it, and every case below repeats this guard because
        // any field may come first.
        if(obj == null) { obj = new global::protocol.GCBloodFightChooseTreasureAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        // Unknown field numbers are kept, not dropped. The raw field goes into the object's
        // extension data, which ProtoWriter.AppendExtensionData writes back out when the object is
        // serialised.
        reader.AppendExtensionData(obj);
        break;
      }
      case 1: {
        if(obj == null) { obj = new global::protocol.GCBloodFightChooseTreasureAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        obj.err_code = reader.ReadUInt32();
        break;
      }
      case 2: {
        if(obj == null) { obj = new global::protocol.GCBloodFightChooseTreasureAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        // Field 2 is length-delimited. StartSubItem limits reading to that length so the nested
        // reader stops at the end of the embedded message, and EndSubItem must get the same token
        // to restore the outer bounds.
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
        // The current rewards value is passed in as the starting instance, so if field 2 appears a
        // second time, the nested reader is given the earlier result rather than null.
        data.PBLootReward val = (data.PBLootReward)EmpriseSerializer.ReadPBLootReward(obj.rewards, reader);
        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
        // A null result leaves the previous rewards in place instead of clearing it.
        if(val != null) obj.rewards = val;
        break;
      }
    }
    // Reached when the stream had no fields at all, such as a zero-length message, so callers
    // still get a new empty instance.
    if(obj == null) { obj = new global::protocol.GCBloodFightChooseTreasureAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }

  /// <summary>
  /// The message has no declared fields, so its only output is the unknown fields a previous read
  /// stored. A newly constructed instance writes zero bytes.
  /// </summary>
  protected static void WriteGCBloodFightForceQuitNtf(object impl, global::ProtoBuf.ProtoWriter writer)
  {
    // Only the exact type passes this check. An instance of a subclass goes to
    // ThrowUnexpectedSubtype, which throws before anything is written.
    if(impl.GetType() != typeof(global::protocol.GCBloodFightForceQuitNtf))
    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBloodFightForceQuitNtf), impl.GetType());
    global::protocol.GCBloodFightForceQuitNtf obj = (global::protocol.GCBloodFightForceQuitNtf)impl;
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Every field number falls to the default branch, so all incoming content becomes extension data
  /// and the object gains no typed values.
  /// </summary>
  protected static object ReadGCBloodFightForceQuitNtf(object impl, global::ProtoBuf.ProtoReader reader)
  {
    global::protocol.GCBloodFightForceQuitNtf obj = (global::protocol.GCBloodFightForceQuitNtf)impl;
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    switch(field)
    {
      default: {
        if(obj == null) { obj = new global::protocol.GCBloodFightForceQuitNtf(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        reader.AppendExtensionData(obj);
        break;
      }
    }
    if(obj == null) { obj = new global::protocol.GCBloodFightForceQuitNtf(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }

  protected static void WriteGCBloodFightInfoRefreshAck(object impl, global::ProtoBuf.ProtoWriter writer)
  {
    if(impl.GetType() != typeof(global::protocol.GCBloodFightInfoRefreshAck))
    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBloodFightInfoRefreshAck), impl.GetType());
    global::protocol.GCBloodFightInfoRefreshAck obj = (global::protocol.GCBloodFightInfoRefreshAck)impl;
    uint val = obj.err_code;
    // Zero is the default and is not written, so a reader cannot tell err_code 0 from an absent
    // field; both read back as 0.
    if((uint)val != (uint)0)
    {
      // The header is (1 << 3) | 0 for a varint, the single byte 0x08. For err_code 300,
      // WriteUInt32 then emits the varint bytes 0xAC 0x02.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    }
    // Extension data goes after the known fields, so writing out a message that was read with
    // extra fields keeps those fields.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// If field 1 appears more than once, each ReadUInt32 overwrites the last, so the final
  /// occurrence wins.
  /// </summary>
  protected static object ReadGCBloodFightInfoRefreshAck(object impl, global::ProtoBuf.ProtoReader reader)
  {
    global::protocol.GCBloodFightInfoRefreshAck obj = (global::protocol.GCBloodFightInfoRefreshAck)impl;
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    switch(field)
    {
      default: {
        if(obj == null) { obj = new global::protocol.GCBloodFightInfoRefreshAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        reader.AppendExtensionData(obj);
        break;
      }
      case 1: {
        if(obj == null) { obj = new global::protocol.GCBloodFightInfoRefreshAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        obj.err_code = reader.ReadUInt32();
        break;
      }
    }
    if(obj == null) { obj = new global::protocol.GCBloodFightInfoRefreshAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }

  /// <summary>
  /// Five fields are written in ascending order. Each is skipped at its default: zero for
  /// error_code, stars and factor, false for win, null for rewards.
  /// </summary>
  protected static void WriteGCBloodFightMopUpAck(object impl, global::ProtoBuf.ProtoWriter writer)
  {
    if(impl.GetType() != typeof(global::protocol.GCBloodFightMopUpAck))
    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBloodFightMopUpAck), impl.GetType());
    global::protocol.GCBloodFightMopUpAck obj = (global::protocol.GCBloodFightMopUpAck)impl;
    uint val = obj.error_code;
    if((uint)val != (uint)0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    }
    bool val2 = obj.win;
    // A win of true writes the header 0x10 (field 2, varint) and the byte 0x01. False writes
    // nothing.
    if((bool)val2 != (bool)false)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteBoolean(val2, writer);
    }
    if(obj.rewards != null)
    {
      // Field 3 uses wire type String, which means length-delimited, with header byte 0x1A. Its
      // length prefix is settled by the StartSubItem and EndSubItem calls around the nested write.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
      // The token must go back to EndSubItem after exactly the nested write. Any other field
      // written before EndSubItem would land inside the embedded reward message.
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj.rewards, writer);
      EmpriseSerializer.WritePBLootReward(obj.rewards, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    uint val3 = obj.stars;
    if((uint)val3 != (uint)0)
    {
      // stars is field 4 with header 0x20. For example, stars 3 writes 0x20 0x03.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(val3, writer);
    }
    uint val4 = obj.factor;
    if((uint)val4 != (uint)0)
    {
      // factor is field 5 with header 0x28. Like the other numeric fields, a factor of 0 is left
      // out completely.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(val4, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Fields may arrive in any order. Each case sets only its own member, and the rewards
  /// sub-message is merged into any existing value, the same way as in the other reward readers
  /// here.
  /// </summary>
  protected static object ReadGCBloodFightMopUpAck(object impl, global::ProtoBuf.ProtoReader reader)
  {
    global::protocol.GCBloodFightMopUpAck obj = (global::protocol.GCBloodFightMopUpAck)impl;
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    switch(field)
    {
      default: {
        if(obj == null) { obj = new global::protocol.GCBloodFightMopUpAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        reader.AppendExtensionData(obj);
        break;
      }
      case 1: {
        if(obj == null) { obj = new global::protocol.GCBloodFightMopUpAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        obj.error_code = reader.ReadUInt32();
        break;
      }
      case 2: {
        if(obj == null) { obj = new global::protocol.GCBloodFightMopUpAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        // Field 2 is read back as a boolean from its varint, the counterpart of WriteBoolean in
        // the writer.
        obj.win = reader.ReadBoolean();
        break;
      }
      case 3: {
        if(obj == null) { obj = new global::protocol.GCBloodFightMopUpAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
        data.PBLootReward val = (data.PBLootReward)EmpriseSerializer.ReadPBLootReward(obj.rewards, reader);
        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
        // A null result from the nested reader keeps the rewards the instance already had.
        if(val != null) obj.rewards = val;
        break;
      }
      case 4: {
        if(obj == null) { obj = new global::protocol.GCBloodFightMopUpAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        obj.stars = reader.ReadUInt32();
        break;
      }
      case 5: {
        if(obj == null) { obj = new global::protocol.GCBloodFightMopUpAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        obj.factor = reader.ReadUInt32();
        break;
      }
    }
    if(obj == null) { obj = new global::protocol.GCBloodFightMopUpAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }

  /// <summary>
  /// The member here is error_code rather than err_code, but it is still field 1 as a varint and is
  /// omitted when zero.
  /// </summary>
  protected static void WriteGCBloodFightResetAck(object impl, global::ProtoBuf.ProtoWriter writer)
  {
    if(impl.GetType() != typeof(global::protocol.GCBloodFightResetAck))
    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBloodFightResetAck), impl.GetType());
    global::protocol.GCBloodFightResetAck obj = (global::protocol.GCBloodFightResetAck)impl;
    uint val = obj.error_code;
    if((uint)val != (uint)0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads the single field 1 into error_code, and sends everything else to extension data.
  /// </summary>
  protected static object ReadGCBloodFightResetAck(object impl, global::ProtoBuf.ProtoReader reader)
  {
    global::protocol.GCBloodFightResetAck obj = (global::protocol.GCBloodFightResetAck)impl;
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    switch(field)
    {
      default: {
        if(obj == null) { obj = new global::protocol.GCBloodFightResetAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        reader.AppendExtensionData(obj);
        break;
      }
      case 1: {
        if(obj == null) { obj = new global::protocol.GCBloodFightResetAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        obj.error_code = reader.ReadUInt32();
        break;
      }
    }
    if(obj == null) { obj = new global::protocol.GCBloodFightResetAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }

  /// <summary>
  /// The singular reward member is field 1 here, so its length-delimited header is 0x0A. A null
  /// reward means the message holds only extension data.
  /// </summary>
  protected static void WriteGCBloodFightTreasureNtf(object impl, global::ProtoBuf.ProtoWriter writer)
  {
    if(impl.GetType() != typeof(global::protocol.GCBloodFightTreasureNtf))
    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBloodFightTreasureNtf), impl.GetType());
    global::protocol.GCBloodFightTreasureNtf obj = (global::protocol.GCBloodFightTreasureNtf)impl;
    if(obj.reward != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj.reward, writer);
      EmpriseSerializer.WritePBLootReward(obj.reward, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Field 1 is the embedded reward message. The existing reward is passed in as the starting
  /// instance and is replaced only by a non-null result.
  /// </summary>
  protected static object ReadGCBloodFightTreasureNtf(object impl, global::ProtoBuf.ProtoReader reader)
  {
    global::protocol.GCBloodFightTreasureNtf obj = (global::protocol.GCBloodFightTreasureNtf)impl;
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    switch(field)
    {
      default: {
        if(obj == null) { obj = new global::protocol.GCBloodFightTreasureNtf(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        reader.AppendExtensionData(obj);
        break;
      }
      case 1: {
        if(obj == null) { obj = new global::protocol.GCBloodFightTreasureNtf(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
        data.PBLootReward val = (data.PBLootReward)EmpriseSerializer.ReadPBLootReward(obj.reward, reader);
        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
        if(val != null) obj.reward = val;
        break;
      }
    }
    if(obj == null) { obj = new global::protocol.GCBloodFightTreasureNtf(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }

  /// <summary>
  /// With err_code 7 and loot null, the output is just 0x08 0x07. A non-null loot adds header 0x12
  /// followed by the length-prefixed reward message.
  /// </summary>
  protected static void WriteGCBuyAck(object impl, global::ProtoBuf.ProtoWriter writer)
  {
    if(impl.GetType() != typeof(global::protocol.GCBuyAck))
    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBuyAck), impl.GetType());
    global::protocol.GCBuyAck obj = (global::protocol.GCBuyAck)impl;
    uint val = obj.err_code;
    if((uint)val != (uint)0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    }
    if(obj.loot != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj.loot, writer);
      EmpriseSerializer.WritePBLootReward(obj.loot, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Field 1 sets err_code and field 2 merges into loot. An empty message still returns a new
  /// GCBuyAck with err_code 0 and whatever loot its constructor gives.
  /// </summary>
  protected static object ReadGCBuyAck(object impl, global::ProtoBuf.ProtoReader reader)
  {
    global::protocol.GCBuyAck obj = (global::protocol.GCBuyAck)impl;
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    switch(field)
    {
      default: {
        if(obj == null) { obj = new global::protocol.GCBuyAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        reader.AppendExtensionData(obj);
        break;
      }
      case 1: {
        if(obj == null) { obj = new global::protocol.GCBuyAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        obj.err_code = reader.ReadUInt32();
        break;
      }
      case 2: {
        if(obj == null) { obj = new global::protocol.GCBuyAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
        data.PBLootReward val = (data.PBLootReward)EmpriseSerializer.ReadPBLootReward(obj.loot, reader);
        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
        if(val != null) obj.loot = val;
        break;
      }
    }
    if(obj == null) { obj = new global::protocol.GCBuyAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }

  /// <summary>
  /// The layout matches GCBuyAck exactly, with err_code as field 1 and loot as field 2. The bytes
  /// carry no type name, so equal contents encode to identical bytes, and the caller's choice of
  /// reader decides which type comes back.
  /// </summary>
  protected static void WriteGCBuyNpcShopAck(object impl, global::ProtoBuf.ProtoWriter writer)
  {
    if(impl.GetType() != typeof(global::protocol.GCBuyNpcShopAck))
    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBuyNpcShopAck), impl.GetType());
    global::protocol.GCBuyNpcShopAck obj = (global::protocol.GCBuyNpcShopAck)impl;
    uint val = obj.err_code;
    if((uint)val != (uint)0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    }
    if(obj.loot != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj.loot, writer);
      EmpriseSerializer.WritePBLootReward(obj.loot, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Field 2 goes through the same sub-item bracketing as GCBuyAck. Leaving out EndSubItem would
  /// keep the reader confined to the nested length for the rest of the message.
  /// </summary>
  protected static object ReadGCBuyNpcShopAck(object impl, global::ProtoBuf.ProtoReader reader)
  {
    global::protocol.GCBuyNpcShopAck obj = (global::protocol.GCBuyNpcShopAck)impl;
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    switch(field)
    {
      default: {
        if(obj == null) { obj = new global::protocol.GCBuyNpcShopAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        reader.AppendExtensionData(obj);
        break;
      }
      case 1: {
        if(obj == null) { obj = new global::protocol.GCBuyNpcShopAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        obj.err_code = reader.ReadUInt32();
        break;
      }
      case 2: {
        if(obj == null) { obj = new global::protocol.GCBuyNpcShopAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
        data.PBLootReward val = (data.PBLootReward)EmpriseSerializer.ReadPBLootReward(obj.loot, reader);
        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
        if(val != null) obj.loot = val;
        break;
      }
    }
    if(obj == null) { obj = new global::protocol.GCBuyNpcShopAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }

  /// <summary>
  /// Only err_code is declared. A zero code together with empty extension data produces an empty
  /// message body.
  /// </summary>
  protected static void WriteGCCancleWarriorDevelopAck(object impl, global::ProtoBuf.ProtoWriter writer)
  {
    if(impl.GetType() != typeof(global::protocol.GCCancleWarriorDevelopAck))
    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCCancleWarriorDevelopAck), impl.GetType());
    global::protocol.GCCancleWarriorDevelopAck obj = (global::protocol.GCCancleWarriorDevelopAck)impl;
    uint val = obj.err_code;
    if((uint)val != (uint)0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Any field other than 1 is kept as extension data, so a message with more fields than this type
  /// declares still survives a later write.
  /// </summary>
  protected static object ReadGCCancleWarriorDevelopAck(object impl, global::ProtoBuf.ProtoReader reader)
  {
    global::protocol.GCCancleWarriorDevelopAck obj = (global::protocol.GCCancleWarriorDevelopAck)impl;
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    switch(field)
    {
      default: {
        if(obj == null) { obj = new global::protocol.GCCancleWarriorDevelopAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        reader.AppendExtensionData(obj);
        break;
      }
      case 1: {
        if(obj == null) { obj = new global::protocol.GCCancleWarriorDevelopAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        obj.err_code = reader.ReadUInt32();
        break;
      }
    }
    if(obj == null) { obj = new global::protocol.GCCancleWarriorDevelopAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }

  /// <summary>
  /// Three varint fields are written, each omitted when zero. For example, err_code 0, index 2 and
  /// id 15 give 0x10 0x02 0x18 0x0F, with field 1 skipped.
  /// </summary>
  protected static void WriteGCChangeAcupointAck(object impl, global::ProtoBuf.ProtoWriter writer)
  {
    if(impl.GetType() != typeof(global::protocol.GCChangeAcupointAck))
    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCChangeAcupointAck), impl.GetType());
    global::protocol.GCChangeAcupointAck obj = (global::protocol.GCChangeAcupointAck)impl;
    uint val = obj.err_code;
    if((uint)val != (uint)0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    }
    uint val2 = obj.index;
    if((uint)val2 != (uint)0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(val2, writer);
    }
    uint val3 = obj.id;
    if((uint)val3 != (uint)0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(val3, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// index and id are read as unsigned 32-bit varints. A field missing from the stream leaves the
  /// member at its existing or constructor value.
  /// </summary>
  protected static object ReadGCChangeAcupointAck(object impl, global::ProtoBuf.ProtoReader reader)
  {
    global::protocol.GCChangeAcupointAck obj = (global::protocol.GCChangeAcupointAck)impl;
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    switch(field)
    {
      default: {
        if(obj == null) { obj = new global::protocol.GCChangeAcupointAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        reader.AppendExtensionData(obj);
        break;
      }
      case 1: {
        if(obj == null) { obj = new global::protocol.GCChangeAcupointAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        obj.err_code = reader.ReadUInt32();
        break;
      }
      case 2: {
        if(obj == null) { obj = new global::protocol.GCChangeAcupointAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        obj.index = reader.ReadUInt32();
        break;
      }
      case 3: {
        if(obj == null) { obj = new global::protocol.GCChangeAcupointAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        obj.id = reader.ReadUInt32();
        break;
      }
    }
    if(obj == null) { obj = new global::protocol.GCChangeAcupointAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }

  protected static void WriteGCChangeIconAck(object impl, global::ProtoBuf.ProtoWriter writer)
  {
    if(impl.GetType() != typeof(global::protocol.GCChangeIconAck))
    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCChangeIconAck), impl.GetType());
    global::protocol.GCChangeIconAck obj = (global::protocol.GCChangeIconAck)impl;
    uint val = obj.err_code;
    if((uint)val != (uint)0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    }
    string val2 = obj.icon_url;
    // Both null and empty strings are left out. A reader then sees no field 2 and keeps icon_url
    // at whatever its instance already holds.
    if(val2 != null && val2 != "")
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
      // WriteString emits the UTF-8 byte length and then the bytes. For "ab" as field 2, the
      // output is 0x12 0x02 0x61 0x62.
      global::ProtoBuf.ProtoWriter.WriteString(val2, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Field 1 is err_code and field 2 is icon_url. Repeated occurrences overwrite earlier ones, in
  /// the order they appear in the stream.
  /// </summary>
  protected static object ReadGCChangeIconAck(object impl, global::ProtoBuf.ProtoReader reader)
  {
    global::protocol.GCChangeIconAck obj = (global::protocol.GCChangeIconAck)impl;
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    switch(field)
    {
      default: {
        if(obj == null) { obj = new global::protocol.GCChangeIconAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        reader.AppendExtensionData(obj);
        break;
      }
      case 1: {
        if(obj == null) { obj = new global::protocol.GCChangeIconAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        obj.err_code = reader.ReadUInt32();
        break;
      }
      case 2: {
        if(obj == null) { obj = new global::protocol.GCChangeIconAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        string val = reader.ReadString();
        // A null string does not overwrite icon_url. An empty string on the wire still sets it to
        // "", even though the writer never emits one.
        if(val != null)
        {
          obj.icon_url = val;
        }
        break;
      }
    }
    if(obj == null) { obj = new global::protocol.GCChangeIconAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }

  protected static void WriteGCChangeIconStatusAck(object impl, global::ProtoBuf.ProtoWriter writer)
  {
    if(impl.GetType() != typeof(global::protocol.GCChangeIconStatusAck))
    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCChangeIconStatusAck), impl.GetType());
    global::protocol.GCChangeIconStatusAck obj = (global::protocol.GCChangeIconStatusAck)impl;
    uint val = obj.err_code;
    if((uint)val != (uint)0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    }
    // suc is field 2, and it is written only when true, as 0x10 0x01.
    bool val2 = obj.suc;
    if((bool)val2 != (bool)false)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteBoolean(val2, writer);
    }
    // icon_url is field 3 in this message, header 0x1A, not field 2 as in GCChangeIconAck.
    // Swapping the two readers would put the URL under the wrong field number.
    string val3 = obj.icon_url;
    if(val3 != null && val3 != "")
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(val3, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Three known fields are read: err_code as a varint, suc as a boolean, and icon_url as a string
  /// that is assigned only when non-null.
  /// </summary>
  protected static object ReadGCChangeIconStatusAck(object impl, global::ProtoBuf.ProtoReader reader)
  {
    global::protocol.GCChangeIconStatusAck obj = (global::protocol.GCChangeIconStatusAck)impl;
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    switch(field)
    {
      default: {
        if(obj == null) { obj = new global::protocol.GCChangeIconStatusAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        reader.AppendExtensionData(obj);
        break;
      }
      case 1: {
        if(obj == null) { obj = new global::protocol.GCChangeIconStatusAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        obj.err_code = reader.ReadUInt32();
        break;
      }
      case 2: {
        if(obj == null) { obj = new global::protocol.GCChangeIconStatusAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        obj.suc = reader.ReadBoolean();
        break;
      }
      case 3: {
        if(obj == null) { obj = new global::protocol.GCChangeIconStatusAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        string val = reader.ReadString();
        // Only a non-null string replaces icon_url, matching the field-2 handling in
        // ReadGCChangeIconAck.
        if(val != null)
        {
          obj.icon_url = val;
        }
        break;
      }
    }
    // An empty stream still returns a new instance with suc false and err_code 0.
    if(obj == null) { obj = new global::protocol.GCChangeIconStatusAck(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
    return obj;
  }

}

#pragma warning restore CS1591, CS0612, CS3021
