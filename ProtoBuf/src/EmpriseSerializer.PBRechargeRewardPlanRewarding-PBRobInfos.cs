/*
 * Reads and writes several protobuf messages of the data namespace with protobuf-net's ProtoReader
 * and ProtoWriter: recharge reward plans, recharge settings, cards and roles that are relied on,
 * and rob infos. Each Write method first checks the exact runtime type. It then writes each field
 * that differs from its default, under its field number and wire type, wraps nested messages in
 * length-prefixed sub-items, and ends with any unknown fields kept from an earlier read. Each Read
 * method walks field headers, creates and registers the target object the first time one is
 * needed, routes known field numbers to members and stores unknown ones as extension data. The
 * container messages call the element readers and writers, so an element's field layout must stay
 * the same on both sides.
 */
using pb = global::ProtoBuf;
public sealed partial class EmpriseSerializer : global::ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Fills obj from the current message or sub-item, or a new instance when obj is null. Fields 1
  /// to 5 are uint varints, 6 is a nested PBLootReward and 7 is a string. Every case repeats the
  /// lazy creation, so fields may come in any order. Example: input holding only field 3 with value
  /// 2 yields an instance whose cur_reward_times is 2 and whose other members are not touched.
  /// </summary>
  protected static object ReadPBRechargeRewardPlanRewarding(object obj, global::ProtoBuf.ProtoReader source) {
    int num;
    // ReadFieldHeader gives the next field number, and 0 at the end of the current sub-item or
    // stream, which ends the loop.
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        // Unknown field numbers are stored on the object through IExtensible, so a later write can
        // append them again. That is why an instance must exist before AppendExtensionData is
        // called.
        default:
          if (obj == null) {
            global::data.PBRechargeRewardPlanRewarding createdDefault = new global::data.PBRechargeRewardPlanRewarding();
            // NoteObject hands the fresh instance to the reader before any member is filled.
            pb::ProtoReader.NoteObject(createdDefault, source);
            obj = createdDefault;
          }
          source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
          break;
        case 1:
          if (obj == null) {
            global::data.PBRechargeRewardPlanRewarding created1 = new global::data.PBRechargeRewardPlanRewarding();
            pb::ProtoReader.NoteObject(created1, source);
            obj = created1;
          }
          ((global::data.PBRechargeRewardPlanRewarding)obj).role_id = source.ReadUInt32();
          break;
        case 2:
          if (obj == null) {
            global::data.PBRechargeRewardPlanRewarding created2 = new global::data.PBRechargeRewardPlanRewarding();
            pb::ProtoReader.NoteObject(created2, source);
            obj = created2;
          }
          ((global::data.PBRechargeRewardPlanRewarding)obj).plan_reward_times = source.ReadUInt32();
          break;
        case 3:
          if (obj == null) {
            global::data.PBRechargeRewardPlanRewarding created3 = new global::data.PBRechargeRewardPlanRewarding();
            pb::ProtoReader.NoteObject(created3, source);
            obj = created3;
          }
          ((global::data.PBRechargeRewardPlanRewarding)obj).cur_reward_times = source.ReadUInt32();
          break;
        case 4:
          if (obj == null) {
            global::data.PBRechargeRewardPlanRewarding created4 = new global::data.PBRechargeRewardPlanRewarding();
            pb::ProtoReader.NoteObject(created4, source);
            obj = created4;
          }
          ((global::data.PBRechargeRewardPlanRewarding)obj).reward_interval = source.ReadUInt32();
          break;
        case 5:
          if (obj == null) {
            global::data.PBRechargeRewardPlanRewarding created5 = new global::data.PBRechargeRewardPlanRewarding();
            pb::ProtoReader.NoteObject(created5, source);
            obj = created5;
          }
          ((global::data.PBRechargeRewardPlanRewarding)obj).next_reward_timestamp = source.ReadUInt32();
          break;
        case 6:
          if (obj == null) {
            global::data.PBRechargeRewardPlanRewarding created6 = new global::data.PBRechargeRewardPlanRewarding();
            pb::ProtoReader.NoteObject(created6, source);
            obj = created6;
          }
          // The owner is held before the nested read so the result goes back onto the same parent
          // object.
          object owner6 = obj;
          // The current reward is passed in, so the nested reader receives the existing value, or
          // null if none is set yet.
          global::data.PBLootReward subMsg6 = ((global::data.PBRechargeRewardPlanRewarding)(obj)).reward;
          // StartSubItem reads the length prefix and limits reading to that span. It must be
          // paired with EndSubItem on the same token before the next outer field is read.
          pb::SubItemToken subToken6 = pb::ProtoReader.StartSubItem(source);
          global::data.PBLootReward newSubMsg6 = (global::data.PBLootReward)global::EmpriseSerializer.ReadPBLootReward(subMsg6, source);
          pb::ProtoReader.EndSubItem(subToken6, source);
          // The reward is set only for a non-null result, so a null result leaves the existing
          // reward in place.
          if (newSubMsg6 != null) ((global::data.PBRechargeRewardPlanRewarding)(owner6)).reward = newSubMsg6;
          break;
        case 7:
          if (obj == null) {
            global::data.PBRechargeRewardPlanRewarding created7 = new global::data.PBRechargeRewardPlanRewarding();
            pb::ProtoReader.NoteObject(created7, source);
            obj = created7;
          }
          object owner7 = obj;
          // A string field is length-delimited. A repeated field 7 overwrites the earlier value,
          // so the last one wins.
          string newSubMsg7 = source.ReadString();
          // A null result keeps the current mail_title.
          if (newSubMsg7 != null) ((global::data.PBRechargeRewardPlanRewarding)(owner7)).mail_title = newSubMsg7;
          break;
      }
    }
    // A message with no fields, such as a zero-length sub-item, never enters a case, so the
    // instance is created here. The method therefore never returns null.
    if (obj == null) {
      global::data.PBRechargeRewardPlanRewarding result = new global::data.PBRechargeRewardPlanRewarding();
      pb::ProtoReader.NoteObject(result, source);
      obj = result;
    }
    return obj;
  }
  /// <summary>
  /// Writes each element of rewardings as its own field 1 length-delimited sub-item, in list order,
  /// and then the extension data. Example: three entries produce three field-1 records. A null list
  /// and an empty list both produce none, so a reader cannot tell them apart.
  /// </summary>
  protected static void WritePBRechargeRewardPlanRewardingDB(object obj, pb::ProtoWriter dest) {
    // Exact-type check: a subclass instance is rejected through ThrowUnexpectedSubtype instead of
    // being written with only this type's fields.
    if(((object)(obj.GetType()) != (object)(typeof(global::data.PBRechargeRewardPlanRewardingDB)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBRechargeRewardPlanRewardingDB), obj.GetType());
    global::data.PBRechargeRewardPlanRewardingDB target = (global::data.PBRechargeRewardPlanRewardingDB)obj;
    if (target.rewardings != null) {
    			foreach (var set in target.rewardings) {
    			  // The header uses wire type String because each element is length-prefixed.
    			  pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, dest);
    			  // The sub-item's length is settled when EndSubItem closes this token, after
    			  // WritePBRechargeRewardPlanRewarding has written the element's bytes.
    			  pb::SubItemToken token = pb::ProtoWriter.StartSubItem(set, dest);
      global::EmpriseSerializer.WritePBRechargeRewardPlanRewarding(set, dest);
      pb::ProtoWriter.EndSubItem(token, dest);
    		}
    	}
    // Unknown fields kept from reading are written after the known fields.
    pb::ProtoWriter.AppendExtensionData((pb::IExtensible)target, dest);
  }
  /// <summary>
  /// Reads the repeated field 1 into rewardings by calling ReadPBRechargeRewardPlanRewarding once
  /// per length-prefixed record. Other field numbers become extension data.
  /// </summary>
  protected static object ReadPBRechargeRewardPlanRewardingDB(object obj, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (obj == null) {
            global::data.PBRechargeRewardPlanRewardingDB createdDefault = new global::data.PBRechargeRewardPlanRewardingDB();
            pb::ProtoReader.NoteObject(createdDefault, source);
            obj = createdDefault;
          }
          source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
          break;
        case 1:
          if (obj == null) {
            global::data.PBRechargeRewardPlanRewardingDB created1 = new global::data.PBRechargeRewardPlanRewardingDB();
            pb::ProtoReader.NoteObject(created1, source);
            obj = created1;
          }
          global::System.Collections.Generic.List<global::data.PBRechargeRewardPlanRewarding> list = ((global::data.PBRechargeRewardPlanRewardingDB)(obj)).rewardings;
          if (list == null) list = new global::System.Collections.Generic.List<global::data.PBRechargeRewardPlanRewarding>();
          // The field number is saved so the do loop keeps going while the very next header is
          // field 1 again, reading a consecutive run in one pass. A field-1 record that comes
          // later, after other fields, enters this case again.
          int fieldNumber = source.FieldNumber;
          do {
            global::System.Collections.Generic.List<global::data.PBRechargeRewardPlanRewarding> items = list;
            pb::SubItemToken subToken3 = pb::ProtoReader.StartSubItem(source);
            // Null is passed, so every record becomes a new element and is never merged into an
            // earlier one.
            global::data.PBRechargeRewardPlanRewarding item = (global::data.PBRechargeRewardPlanRewarding)global::EmpriseSerializer.ReadPBRechargeRewardPlanRewarding(null, source);
            pb::ProtoReader.EndSubItem(subToken3, source);
            items.Add(item);
          } while (source.TryReadFieldHeader(fieldNumber));
          break;
      }
    }
    if (obj == null) {
      global::data.PBRechargeRewardPlanRewardingDB result = new global::data.PBRechargeRewardPlanRewardingDB();
      pb::ProtoReader.NoteObject(result, source);
      obj = result;
    }
    return obj;
  }
  /// <summary>
  /// Writes fields 1 to 9 in number order. Each is skipped when it equals its default: 0, 0.0f,
  /// null or an empty string. Extension data follows. Example: with pay_id 0 and gold 60, only the
  /// field 4 header and the varint 60 are written for those two members.
  /// </summary>
  protected static void WritePBRechargeSetting(object obj, pb::ProtoWriter dest) {
    if(((object)(obj.GetType()) != (object)(typeof(global::data.PBRechargeSetting)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBRechargeSetting), obj.GetType());
    global::data.PBRechargeSetting target = (global::data.PBRechargeSetting)obj;
    {
      uint payId = target.pay_id;
      // Zero is the default and is left out, so a value of 0 and an absent field read back the
      // same.
      if (((uint)(payId)) != ((uint)((uint)0))) {
        pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, dest);
        pb::ProtoWriter.WriteUInt32(payId, dest);
      }
    }
    {
      uint client = target.client;
      if (((uint)(client)) != ((uint)((uint)0))) {
        pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, dest);
        pb::ProtoWriter.WriteUInt32(client, dest);
      }
    }
    {
      float price = target.price;
      // A float comparison: -0.0 equals 0 and is skipped, while NaN never equals 0 and is written.
      if (((float)(price)) != ((float)((float)0))) {
        // price is written as a 4-byte Fixed32 single, which matches ReadSingle in
        // ReadPBRechargeSetting.
        pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.Fixed32, dest);
        pb::ProtoWriter.WriteSingle(price, dest);
      }
    }
    {
      uint gold = target.gold;
      if (((uint)(gold)) != ((uint)((uint)0))) {
        pb::ProtoWriter.WriteFieldHeader(4, pb::WireType.Variant, dest);
        pb::ProtoWriter.WriteUInt32(gold, dest);
      }
    }
    {
      string appstoreId = target.appstore_id;
      // Null and empty strings are both skipped, so a reader cannot tell them apart.
      if((appstoreId != null) && (((string)(appstoreId)) != ((string)((string)"")))) {
        pb::ProtoWriter.WriteFieldHeader(5, pb::WireType.String, dest);
        pb::ProtoWriter.WriteString(appstoreId, dest);
      }
    }
    {
      string name = target.name;
      if((name != null) && (((string)(name)) != ((string)((string)"")))) {
        pb::ProtoWriter.WriteFieldHeader(6, pb::WireType.String, dest);
        pb::ProtoWriter.WriteString(name, dest);
      }
    }
    {
      uint rechargeType = target.recharge_type;
      if (((uint)(rechargeType)) != ((uint)((uint)0))) {
        pb::ProtoWriter.WriteFieldHeader(7, pb::WireType.Variant, dest);
        pb::ProtoWriter.WriteUInt32(rechargeType, dest);
      }
    }
    {
      string content = target.content;
      if((content != null) && (((string)(content)) != ((string)((string)"")))) {
        pb::ProtoWriter.WriteFieldHeader(8, pb::WireType.String, dest);
        pb::ProtoWriter.WriteString(content, dest);
      }
    }
    {
      uint firstGold = target.first_gold;
      if (((uint)(firstGold)) != ((uint)((uint)0))) {
        pb::ProtoWriter.WriteFieldHeader(9, pb::WireType.Variant, dest);
        pb::ProtoWriter.WriteUInt32(firstGold, dest);
      }
    }
    pb::ProtoWriter.AppendExtensionData((pb::IExtensible)target, dest);
  }
  /// <summary>
  /// Mirrors WritePBRechargeSetting. Fields 1, 2, 4, 7 and 9 are uint varints, 3 is a single, and
  /// 5, 6 and 8 are strings. A field that appears twice keeps the last value read.
  /// </summary>
  protected static object ReadPBRechargeSetting(object obj, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (obj == null) {
            global::data.PBRechargeSetting createdDefault = new global::data.PBRechargeSetting();
            pb::ProtoReader.NoteObject(createdDefault, source);
            obj = createdDefault;
          }
          source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
          break;
        case 1:
          if (obj == null) {
            global::data.PBRechargeSetting created1 = new global::data.PBRechargeSetting();
            pb::ProtoReader.NoteObject(created1, source);
            obj = created1;
          }
          ((global::data.PBRechargeSetting)obj).pay_id = source.ReadUInt32();
          break;
        case 2:
          if (obj == null) {
            global::data.PBRechargeSetting created2 = new global::data.PBRechargeSetting();
            pb::ProtoReader.NoteObject(created2, source);
            obj = created2;
          }
          ((global::data.PBRechargeSetting)obj).client = source.ReadUInt32();
          break;
        case 3:
          if (obj == null) {
            global::data.PBRechargeSetting created3 = new global::data.PBRechargeSetting();
            pb::ProtoReader.NoteObject(created3, source);
            obj = created3;
          }
          ((global::data.PBRechargeSetting)obj).price = source.ReadSingle();
          break;
        case 4:
          if (obj == null) {
            global::data.PBRechargeSetting created4 = new global::data.PBRechargeSetting();
            pb::ProtoReader.NoteObject(created4, source);
            obj = created4;
          }
          ((global::data.PBRechargeSetting)obj).gold = source.ReadUInt32();
          break;
        case 5:
          if (obj == null) {
            global::data.PBRechargeSetting created5 = new global::data.PBRechargeSetting();
            pb::ProtoReader.NoteObject(created5, source);
            obj = created5;
          }
          // Each string case holds the owner and assigns only a non-null result, so a null read
          // keeps the member's current value.
          object owner5 = obj;
          string newSubMsg5 = source.ReadString();
          if (newSubMsg5 != null) ((global::data.PBRechargeSetting)(owner5)).appstore_id = newSubMsg5;
          break;
        case 6:
          if (obj == null) {
            global::data.PBRechargeSetting created6 = new global::data.PBRechargeSetting();
            pb::ProtoReader.NoteObject(created6, source);
            obj = created6;
          }
          object owner6 = obj;
          string newSubMsg6 = source.ReadString();
          if (newSubMsg6 != null) ((global::data.PBRechargeSetting)(owner6)).name = newSubMsg6;
          break;
        case 7:
          if (obj == null) {
            global::data.PBRechargeSetting created7 = new global::data.PBRechargeSetting();
            pb::ProtoReader.NoteObject(created7, source);
            obj = created7;
          }
          ((global::data.PBRechargeSetting)obj).recharge_type = source.ReadUInt32();
          break;
        case 8:
          if (obj == null) {
            global::data.PBRechargeSetting created8 = new global::data.PBRechargeSetting();
            pb::ProtoReader.NoteObject(created8, source);
            obj = created8;
          }
          object owner8 = obj;
          string newSubMsg8 = source.ReadString();
          if (newSubMsg8 != null) ((global::data.PBRechargeSetting)(owner8)).content = newSubMsg8;
          break;
        case 9:
          if (obj == null) {
            global::data.PBRechargeSetting created9 = new global::data.PBRechargeSetting();
            pb::ProtoReader.NoteObject(created9, source);
            obj = created9;
          }
          ((global::data.PBRechargeSetting)obj).first_gold = source.ReadUInt32();
          break;
      }
    }
    if (obj == null) {
      global::data.PBRechargeSetting result = new global::data.PBRechargeSetting();
      pb::ProtoReader.NoteObject(result, source);
      obj = result;
    }
    return obj;
  }
  /// <summary>
  /// Writes each element of settings as a field 1 length-delimited sub-item, in list order, and
  /// then extension data. Null and empty lists both write nothing for field 1.
  /// </summary>
  protected static void WritePBRechargeSettingsDB(object obj, pb::ProtoWriter dest) {
    if(((object)(obj.GetType()) != (object)(typeof(global::data.PBRechargeSettingsDB)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBRechargeSettingsDB), obj.GetType());
    global::data.PBRechargeSettingsDB target = (global::data.PBRechargeSettingsDB)obj;
    if (target.settings != null) {
    			foreach (var set in target.settings) {
    			  pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, dest);
    			  pb::SubItemToken token = pb::ProtoWriter.StartSubItem(set, dest);
      // The element body comes from WritePBRechargeSetting, which does its own exact-type check,
      // so a subclass element throws there.
      global::EmpriseSerializer.WritePBRechargeSetting(set, dest);
      pb::ProtoWriter.EndSubItem(token, dest);
    		}
    	}
    pb::ProtoWriter.AppendExtensionData((pb::IExtensible)target, dest);
  }
  /// <summary>
  /// Reads repeated field 1 into settings by calling ReadPBRechargeSetting on each length-prefixed
  /// record. Other field numbers become extension data.
  /// </summary>
  protected static object ReadPBRechargeSettingsDB(object obj, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (obj == null) {
            global::data.PBRechargeSettingsDB createdDefault = new global::data.PBRechargeSettingsDB();
            pb::ProtoReader.NoteObject(createdDefault, source);
            obj = createdDefault;
          }
          source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
          break;
        case 1:
          if (obj == null) {
            global::data.PBRechargeSettingsDB created1 = new global::data.PBRechargeSettingsDB();
            pb::ProtoReader.NoteObject(created1, source);
            obj = created1;
          }
          global::System.Collections.Generic.List<global::data.PBRechargeSetting> list = ((global::data.PBRechargeSettingsDB)(obj)).settings;
          if (list == null) list = new global::System.Collections.Generic.List<global::data.PBRechargeSetting>();
          // Consecutive field-1 records are read in one do loop, which stops at the first header
          // with a different number.
          int fieldNumber = source.FieldNumber;
          do {
            global::System.Collections.Generic.List<global::data.PBRechargeSetting> items = list;
            pb::SubItemToken subToken3 = pb::ProtoReader.StartSubItem(source);
            // Starting from null builds a separate PBRechargeSetting for every record.
            global::data.PBRechargeSetting item = (global::data.PBRechargeSetting)global::EmpriseSerializer.ReadPBRechargeSetting(null, source);
            pb::ProtoReader.EndSubItem(subToken3, source);
            items.Add(item);
          } while (source.TryReadFieldHeader(fieldNumber));
          break;
      }
    }
    if (obj == null) {
      global::data.PBRechargeSettingsDB result = new global::data.PBRechargeSettingsDB();
      pb::ProtoReader.NoteObject(result, source);
      obj = result;
    }
    return obj;
  }
  /// <summary>
  /// Writes the nested card as field 1 only when it is non-null. social_price, id and master_id are
  /// written as varint fields 2 to 4 when nonzero, and master_nick as field 5 when neither null nor
  /// empty.
  /// </summary>
  protected static void WritePBRelyOnCard(object obj, pb::ProtoWriter dest) {
    if(((object)(obj.GetType()) != (object)(typeof(global::data.PBRelyOnCard)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBRelyOnCard), obj.GetType());
    global::data.PBRelyOnCard target = (global::data.PBRelyOnCard)obj;
    {
      global::data.PBCardWarriorBase card = target.card;
      if((card != null)) {
        pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, dest);
        // The card is length-prefixed: StartSubItem opens the span, WritePBCardWarriorBase fills
        // it and EndSubItem closes it.
        pb::SubItemToken token = pb::ProtoWriter.StartSubItem(card, dest);
        global::EmpriseSerializer.WritePBCardWarriorBase(card, dest);
        pb::ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      uint socialPrice = target.social_price;
      if (((uint)(socialPrice)) != ((uint)((uint)0))) {
        pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, dest);
        pb::ProtoWriter.WriteUInt32(socialPrice, dest);
      }
    }
    {
      uint id = target.id;
      if (((uint)(id)) != ((uint)((uint)0))) {
        pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.Variant, dest);
        pb::ProtoWriter.WriteUInt32(id, dest);
      }
    }
    {
      uint masterId = target.master_id;
      if (((uint)(masterId)) != ((uint)((uint)0))) {
        pb::ProtoWriter.WriteFieldHeader(4, pb::WireType.Variant, dest);
        pb::ProtoWriter.WriteUInt32(masterId, dest);
      }
    }
    {
      string masterNick = target.master_nick;
      if((masterNick != null) && (((string)(masterNick)) != ((string)((string)"")))) {
        pb::ProtoWriter.WriteFieldHeader(5, pb::WireType.String, dest);
        pb::ProtoWriter.WriteString(masterNick, dest);
      }
    }
    pb::ProtoWriter.AppendExtensionData((pb::IExtensible)target, dest);
  }
  /// <summary>
  /// Reads field 1 as a nested PBCardWarriorBase, fields 2 to 4 as uints and field 5 as a string.
  /// Unknown fields become extension data.
  /// </summary>
  protected static object ReadPBRelyOnCard(object obj, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (obj == null) {
            global::data.PBRelyOnCard createdDefault = new global::data.PBRelyOnCard();
            pb::ProtoReader.NoteObject(createdDefault, source);
            obj = createdDefault;
          }
          source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
          break;
        case 1:
          if (obj == null) {
            global::data.PBRelyOnCard created1 = new global::data.PBRelyOnCard();
            pb::ProtoReader.NoteObject(created1, source);
            obj = created1;
          }
          object owner1 = obj;
          // The existing card is passed to ReadPBCardWarriorBase, so a second field 1 in the same
          // message is read with the card already set from the first.
          global::data.PBCardWarriorBase subMsg1 = ((global::data.PBRelyOnCard)(obj)).card;
          pb::SubItemToken subToken1 = pb::ProtoReader.StartSubItem(source);
          global::data.PBCardWarriorBase newSubMsg1 = (global::data.PBCardWarriorBase)global::EmpriseSerializer.ReadPBCardWarriorBase(subMsg1, source);
          pb::ProtoReader.EndSubItem(subToken1, source);
          // The card is set only when the nested read returns non-null.
          if (newSubMsg1 != null) ((global::data.PBRelyOnCard)(owner1)).card = newSubMsg1;
          break;
        case 2:
          if (obj == null) {
            global::data.PBRelyOnCard created2 = new global::data.PBRelyOnCard();
            pb::ProtoReader.NoteObject(created2, source);
            obj = created2;
          }
          ((global::data.PBRelyOnCard)obj).social_price = source.ReadUInt32();
          break;
        case 3:
          if (obj == null) {
            global::data.PBRelyOnCard created3 = new global::data.PBRelyOnCard();
            pb::ProtoReader.NoteObject(created3, source);
            obj = created3;
          }
          ((global::data.PBRelyOnCard)obj).id = source.ReadUInt32();
          break;
        case 4:
          if (obj == null) {
            global::data.PBRelyOnCard created4 = new global::data.PBRelyOnCard();
            pb::ProtoReader.NoteObject(created4, source);
            obj = created4;
          }
          ((global::data.PBRelyOnCard)obj).master_id = source.ReadUInt32();
          break;
        case 5:
          if (obj == null) {
            global::data.PBRelyOnCard created5 = new global::data.PBRelyOnCard();
            pb::ProtoReader.NoteObject(created5, source);
            obj = created5;
          }
          // master_nick is set only for a non-null string, so a null read keeps the current value.
          object owner5 = obj;
          string newSubMsg5 = source.ReadString();
          if (newSubMsg5 != null) ((global::data.PBRelyOnCard)(owner5)).master_nick = newSubMsg5;
          break;
      }
    }
    if (obj == null) {
      global::data.PBRelyOnCard result = new global::data.PBRelyOnCard();
      pb::ProtoReader.NoteObject(result, source);
      obj = result;
    }
    return obj;
  }
  /// <summary>
  /// Writes each pair element as a field 1 sub-item through WritePBUIntPair, then pos as field 2
  /// when nonzero. The reader dispatches by field number, so the order of fields in the output does
  /// not constrain it.
  /// </summary>
  protected static void WritePBRelyOnRole(object obj, pb::ProtoWriter dest) {
    if(((object)(obj.GetType()) != (object)(typeof(global::data.PBRelyOnRole)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBRelyOnRole), obj.GetType());
    global::data.PBRelyOnRole target = (global::data.PBRelyOnRole)obj;
    if (target.pair != null) {
    			foreach (var set in target.pair) {
    			  pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, dest);
    			  pb::SubItemToken token = pb::ProtoWriter.StartSubItem(set, dest);
      global::EmpriseSerializer.WritePBUIntPair(set, dest);
      pb::ProtoWriter.EndSubItem(token, dest);
    		}
    	}
    {
      uint pos = target.pos;
      if (((uint)(pos)) != ((uint)((uint)0))) {
        pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, dest);
        pb::ProtoWriter.WriteUInt32(pos, dest);
      }
    }
    pb::ProtoWriter.AppendExtensionData((pb::IExtensible)target, dest);
  }
  /// <summary>
  /// Reads repeated field 1 into pair, one PBUIntPair per record, and field 2 into pos. Other field
  /// numbers become extension data.
  /// </summary>
  protected static object ReadPBRelyOnRole(object obj, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (obj == null) {
            global::data.PBRelyOnRole createdDefault = new global::data.PBRelyOnRole();
            pb::ProtoReader.NoteObject(createdDefault, source);
            obj = createdDefault;
          }
          source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
          break;
        case 1:
          if (obj == null) {
            global::data.PBRelyOnRole created1 = new global::data.PBRelyOnRole();
            pb::ProtoReader.NoteObject(created1, source);
            obj = created1;
          }
          global::System.Collections.Generic.List<global::data.PBUIntPair> list = ((global::data.PBRelyOnRole)(obj)).pair;
          if (list == null) list = new global::System.Collections.Generic.List<global::data.PBUIntPair>();
          // The run loop continues only while the next header is field 1 again. Field 2 or an
          // unknown field ends it and goes back to the outer switch.
          int fieldNumber = source.FieldNumber;
          do {
            global::System.Collections.Generic.List<global::data.PBUIntPair> items = list;
            pb::SubItemToken subToken3 = pb::ProtoReader.StartSubItem(source);
            // Each record is read from null, so each becomes its own PBUIntPair.
            global::data.PBUIntPair item = (global::data.PBUIntPair)global::EmpriseSerializer.ReadPBUIntPair(null, source);
            pb::ProtoReader.EndSubItem(subToken3, source);
            items.Add(item);
          } while (source.TryReadFieldHeader(fieldNumber));
          break;
        case 2:
          if (obj == null) {
            global::data.PBRelyOnRole created2 = new global::data.PBRelyOnRole();
            pb::ProtoReader.NoteObject(created2, source);
            obj = created2;
          }
          ((global::data.PBRelyOnRole)obj).pos = source.ReadUInt32();
          break;
      }
    }
    if (obj == null) {
      global::data.PBRelyOnRole result = new global::data.PBRelyOnRole();
      pb::ProtoReader.NoteObject(result, source);
      obj = result;
    }
    return obj;
  }
  /// <summary>
  /// Writes the infos pairs as field 1 sub-items and is_first_rob as field 2 only when true. Each
  /// fragment value is written as its own field 3 varint. Unlike scalar fields, a fragment element
  /// of 0 is still written. Example: fragment [5, 0] gives two field-3 records carrying 5 and 0.
  /// </summary>
  protected static void WritePBRobInfos(object obj, pb::ProtoWriter dest) {
    if(((object)(obj.GetType()) != (object)(typeof(global::data.PBRobInfos)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBRobInfos), obj.GetType());
    global::data.PBRobInfos target = (global::data.PBRobInfos)obj;
    if (target.infos != null) {
    			foreach (var set in target.infos) {
    			  pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, dest);
    			  pb::SubItemToken token = pb::ProtoWriter.StartSubItem(set, dest);
      global::EmpriseSerializer.WritePBUIntPair(set, dest);
      pb::ProtoWriter.EndSubItem(token, dest);
    		}
    	}
    {
      bool isFirstRob = target.is_first_rob;
      // false is the default and is skipped, so false and absent read back the same.
      if (((bool)(isFirstRob)) != ((bool)((bool)false))) {
        pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, dest);
        pb::ProtoWriter.WriteBoolean(isFirstRob, dest);
      }
    }
    if (target.fragment != null) {
    			foreach (var set in target.fragment) {
    			  // Unpacked encoding: every element has its own header, and ReadPBRobInfos
    			  // accepts this as well as the packed form.
    			  pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.Variant, dest);
    			  pb::ProtoWriter.WriteUInt32(set, dest);
    		}
    	}
    pb::ProtoWriter.AppendExtensionData((pb::IExtensible)target, dest);
  }
  /// <summary>
  /// Reads field 1 as repeated PBUIntPair, field 2 as a bool and field 3 as repeated uint in either
  /// packed or unpacked form. Other field numbers become extension data.
  /// </summary>
  protected static object ReadPBRobInfos(object obj, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (obj == null) {
            global::data.PBRobInfos createdDefault = new global::data.PBRobInfos();
            pb::ProtoReader.NoteObject(createdDefault, source);
            obj = createdDefault;
          }
          source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
          break;
        case 1:
          if (obj == null) {
            global::data.PBRobInfos created1 = new global::data.PBRobInfos();
            pb::ProtoReader.NoteObject(created1, source);
            obj = created1;
          }
          global::System.Collections.Generic.List<global::data.PBUIntPair> infosList = ((global::data.PBRobInfos)(obj)).infos;
          if (infosList == null) infosList = new global::System.Collections.Generic.List<global::data.PBUIntPair>();
          // The saved field number lets the loop read a consecutive run of field-1 records before
          // going back to the switch.
          int fieldNumber = source.FieldNumber;
          do {
            global::System.Collections.Generic.List<global::data.PBUIntPair> items = infosList;
            pb::SubItemToken subToken3 = pb::ProtoReader.StartSubItem(source);
            // Each element is read from null, so every record yields a separate PBUIntPair.
            global::data.PBUIntPair item = (global::data.PBUIntPair)global::EmpriseSerializer.ReadPBUIntPair(null, source);
            pb::ProtoReader.EndSubItem(subToken3, source);
            items.Add(item);
          } while (source.TryReadFieldHeader(fieldNumber));
          break;
        case 2:
          if (obj == null) {
            global::data.PBRobInfos created2 = new global::data.PBRobInfos();
            pb::ProtoReader.NoteObject(created2, source);
            obj = created2;
          }
          ((global::data.PBRobInfos)obj).is_first_rob = source.ReadBoolean();
          break;
        case 3:
          if (obj == null) {
            global::data.PBRobInfos created3 = new global::data.PBRobInfos();
            pb::ProtoReader.NoteObject(created3, source);
            obj = created3;
          }
          global::System.Collections.Generic.List<uint> fragmentList = ((global::data.PBRobInfos)(obj)).fragment;
          if (fragmentList == null) fragmentList = new global::System.Collections.Generic.List<uint>();
          // Any wire type other than String is taken as one unpacked varint per header. This is
          // the form WritePBRobInfos produces.
          if(source.WireType != global::ProtoBuf.WireType.String) {
            // Consecutive field-3 headers are read in this loop. Example: two headers carrying 5
            // and 0 add 5 and then 0 to fragmentList.
            int fragmentFieldNumber = source.FieldNumber;
            do {
              fragmentList.Add(source.ReadUInt32());
            } while (source.TryReadFieldHeader(fragmentFieldNumber));
          }
          else {
            // String wire type means the packed form: a single length-prefixed block of varints
            // with no per-element headers. Example: header 0x1A, length 2 and bytes 0x05 0x00 add
            // 5 and then 0.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // HasSubValue stays true while bytes remain inside the packed block, so the loop ends
            // exactly at its end.
            while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
              fragmentList.Add(source.ReadUInt32());
            }
            // Closing the token returns the reader to the enclosing message so the outer header
            // loop can go on.
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          }
          break;
      }
    }
    // An empty message still yields a new PBRobInfos, so callers never receive null.
    if (obj == null) {
      global::data.PBRobInfos result = new global::data.PBRobInfos();
      pb::ProtoReader.NoteObject(result, source);
      obj = result;
    }
    return obj;
  }
}
