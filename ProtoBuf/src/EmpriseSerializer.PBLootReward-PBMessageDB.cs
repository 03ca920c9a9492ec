/*
 * Converts a group of message classes to and from the protocol buffers wire format through
 * protobuf-net's ProtoReader and ProtoWriter. Each Read method loops over field headers and
 * dispatches on the field number. It creates its target object only when it first needs one.
 * Nested messages are bracketed by StartSubItem/EndSubItem and handed to the Read method for their
 * type, so reading a PBMailGifts descends into ReadPBMailGift and from there into
 * ReadPBLootReward. Each Write method checks the exact runtime type, emits non-default fields in
 * ascending field-number order and nests sub-messages the same way. Unrecognised fields are kept
 * as extension data on the object, and writers append stored extension data after the known
 * fields.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Returns obj filled from the current message, or a new PBLootReward when obj is null. A
    /// caller can pass an existing reward to continue filling it, as ReadPBMailGift does. Field
    /// numbers 1 to 8 are repeated message fields, and each branch reads its elements with the
    /// element type's own Read method.
    /// </summary>
    static protected object ReadPBLootReward(object obj, ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      // ReadFieldHeader returns 0 once the enclosing sub-item or the stream is exhausted, which
      // ends the loop; any real field number is positive.
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        // data.PBLootReward.param_awards
        if (fieldNumber == 1)
        {
          // The instance is created only when a field arrives and is registered with the reader
          // through NoteObject before nested content is read. Every branch repeats this step, so
          // whichever field comes first creates the object.
          if (obj == null)
          {
            var instance = new data.PBLootReward();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          var list = ((data.PBLootReward)obj).param_awards;
          if (list == null)
            list = new System.Collections.Generic.List<data.PBParamLootAward>();
          // orig keeps the current field number so the do-while can keep consuming consecutive
          // entries of this same field without going back through the outer loop and the if-chain.
          var orig = reader.FieldNumber;
          // Example: for wire fields 1, 1, 2, 1 this branch reads two awards in one pass, then the
          // outer loop handles field 2, then this branch runs again for the last field 1.
          do
          {
            // StartSubItem reads the element's length prefix and limits the reader to that
            // element, so the nested read loop stops at the element's end. EndSubItem must get the
            // same token to restore the outer limit, and the calls must nest in this order.
            ProtoBuf.SubItemToken objtoken = ProtoBuf.ProtoReader.StartSubItem(reader);
            // Passing null makes every element a new object instead of merging it into an earlier
            // one.
            var item = (data.PBParamLootAward)ReadPBParamLootAward(null, reader);
            ProtoBuf.ProtoReader.EndSubItem(objtoken, reader);
            list.Add (item);
          } while (reader.TryReadFieldHeader(orig));
          continue;
        }

        // data.PBLootReward.template_awards
        else if (fieldNumber == 2)
        {
          if (obj == null)
          {
            var instance = new data.PBLootReward();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          var list = ((data.PBLootReward)obj).template_awards;
          if (list == null)
            list = new System.Collections.Generic.List<data.PBTemplateItemLootAward>();
          var orig = reader.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken objtoken = ProtoBuf.ProtoReader.StartSubItem(reader);
            // Same pattern as field 1: each template award entry is its own length-delimited
            // sub-item decoded into a fresh object.
            var item = (data.PBTemplateItemLootAward)ReadPBTemplateItemLootAward(null, reader);
            ProtoBuf.ProtoReader.EndSubItem(objtoken, reader);
            list.Add (item);
          } while (reader.TryReadFieldHeader(orig));
          continue;
        }

        // data.PBLootReward.equips
        else if (fieldNumber == 3)
        {
          if (obj == null)
          {
            var instance = new data.PBLootReward();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          var list = ((data.PBLootReward)obj).equips;
          if (list == null)
            list = new System.Collections.Generic.List<data.PBEquip>();
          var orig = reader.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken objtoken = ProtoBuf.ProtoReader.StartSubItem(reader);
            // Equipment entries are decoded by ReadPBEquip, which must stop at the sub-item
            // boundary for EndSubItem to succeed.
            var item = (data.PBEquip)ReadPBEquip(null, reader);
            ProtoBuf.ProtoReader.EndSubItem(objtoken, reader);
            list.Add (item);
          } while (reader.TryReadFieldHeader(orig));
          continue;
        }
        // data.PBLootReward.warrior_cards
        else if (fieldNumber == 4)
        {
          if (obj == null)
          {
            var instance = new data.PBLootReward();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          var list = ((data.PBLootReward)obj).warrior_cards;
          if (list == null)
            list = new System.Collections.Generic.List<data.PBCardWarrior>();
          var orig = reader.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken objtoken = ProtoBuf.ProtoReader.StartSubItem(reader);
            // Card entries follow the same pattern; a run of consecutive field-4 entries is
            // consumed by the do-while in one pass.
            var item = (data.PBCardWarrior)ReadPBCardWarrior(null, reader);
            ProtoBuf.ProtoReader.EndSubItem(objtoken, reader);
            list.Add (item);
          } while (reader.TryReadFieldHeader(orig));
          continue;
        }
        // data.PBLootReward.org_air
        else if (fieldNumber == 5)
        {
          if (obj == null)
          {
            var instance = new data.PBLootReward();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          var list = ((data.PBLootReward)obj).org_air;
          if (list == null)
            list = new System.Collections.Generic.List<data.PBOrgAir>();
          var orig = reader.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken objtoken = ProtoBuf.ProtoReader.StartSubItem(reader);
            var item = (data.PBOrgAir)ReadPBOrgAir(null, reader);
            ProtoBuf.ProtoReader.EndSubItem(objtoken, reader);
            list.Add (item);
          } while (reader.TryReadFieldHeader(orig));
          continue;
        }
        // data.PBLootReward.skill
        else if (fieldNumber == 6)
        {
          if (obj == null)
          {
            var instance = new data.PBLootReward();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          var list = ((data.PBLootReward)obj).skill;
          if (list == null)
            list = new System.Collections.Generic.List<data.PBSkill>();
          var orig = reader.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken objtoken = ProtoBuf.ProtoReader.StartSubItem(reader);
            // Skill entries are decoded one sub-item at a time; a field-6 entry that appears after
            // another field re-enters this branch through the outer loop.
            var item = (data.PBSkill)ReadPBSkill(null, reader);
            ProtoBuf.ProtoReader.EndSubItem(objtoken, reader);
            list.Add (item);
          } while (reader.TryReadFieldHeader(orig));
          continue;
        }
        // data.PBLootReward.form_book
        else if (fieldNumber == 7)
        {
          if (obj == null)
          {
            var instance = new data.PBLootReward();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          var list = ((data.PBLootReward)obj).form_book;
          if (list == null)
            list = new System.Collections.Generic.List<data.PBFormBook>();
          var orig = reader.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken objtoken = ProtoBuf.ProtoReader.StartSubItem(reader);
            var item = (data.PBFormBook)ReadPBFormBook(null, reader);
            ProtoBuf.ProtoReader.EndSubItem(objtoken, reader);
            list.Add (item);
          } while (reader.TryReadFieldHeader(orig));
          continue;
        }
        // data.PBLootReward.words
        else if (fieldNumber == 8)
        {
          if (obj == null)
          {
            var instance = new data.PBLootReward();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          var list = ((data.PBLootReward)obj).words;
          if (list == null)
            list = new System.Collections.Generic.List<data.PBWords>();
          var orig = reader.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken objtoken = ProtoBuf.ProtoReader.StartSubItem(reader);
            var item = (data.PBWords)ReadPBWords(null, reader);
            ProtoBuf.ProtoReader.EndSubItem(objtoken, reader);
            list.Add (item);
          } while (reader.TryReadFieldHeader(orig));
          continue;
        }
        // Any field number outside 1 to 8 ends up here, and an object is created first so the data
        // has somewhere to go.
        if (obj == null)
        {
          var instance = new data.PBLootReward();
          ProtoBuf.ProtoReader.NoteObject(instance, reader);
          obj = instance;
        }
        // The cast requires the message class to implement IExtensible. The unrecognised field is
        // passed to it rather than dropped, and that is how the writers can append it later.
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        continue;

      }

      // An empty message still yields an object. Example: a zero-length sub-item makes
      // ReadFieldHeader return 0 at once, the loop body never runs, and a new PBLootReward is
      // returned, so this method never returns null.
      if (obj == null)
      {
        var instance = new data.PBLootReward();
        ProtoBuf.ProtoReader.NoteObject(instance, reader);
        obj = instance;
      }
      return obj;

    }
    

    /// <summary>
    /// Writes one PBMailGift body as fields 1 to 5. The caller supplies the enclosing length
    /// prefix, and obj must be non-null because GetType on null throws a NullReferenceException.
    /// </summary>
    static protected void WritePBMailGift(object obj, ProtoBuf.ProtoWriter writer)
    {
      // The check requires the exact type, so an instance of a subclass is rejected even though
      // the as cast below would succeed.
      if (obj.GetType() != typeof(data.PBMailGift)){ThrowUnexpectedSubtype(typeof(data.PBMailGift), obj.GetType());}
      var objmessage = obj as data.PBMailGift;
      var objmessage_name = objmessage.name;
      // Null and empty strings are both omitted. Example: a non-empty name starts with header byte
      // 0x0A, which is field 1 shifted left three bits with wire type 2 (length-delimited).
      if (objmessage_name != null && objmessage_name != "")
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(objmessage_name, writer);
      }
      
      var objmessage_reward = objmessage.reward;
      // WireType.String marks a length-delimited payload. StartSubItem reserves room for the
      // length, and EndSubItem settles it after WritePBLootReward has written the body.
      if (objmessage_reward != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken objtoken_reward = ProtoBuf.ProtoWriter.StartSubItem(objmessage_reward, writer);
        WritePBLootReward(objmessage_reward, writer);
        ProtoBuf.ProtoWriter.EndSubItem(objtoken_reward, writer);
      }
      
      uint objmessage_id = objmessage.id;
      // Zero is treated as the default and not written. Example: id 300 is written as header 0x18
      // (field 3, varint) followed by varint bytes 0xAC 0x02.
      if (objmessage_id != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(objmessage_id, writer);
      }
      
      var objmessage_content = objmessage.content;
      if (objmessage_content != null && objmessage_content != "")
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(objmessage_content, writer);
      }
      
      uint objmessage_play_behavior = objmessage.play_behavior;
      // Same zero-skip rule; a non-zero value gets header 0x28 (field 5, varint).
      if (objmessage_play_behavior != 0)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(objmessage_play_behavior, writer);
      }
      
      // Extension data captured by an earlier read is appended after the known fields.
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)objmessage, writer);
    }

    /// <summary>
    /// Returns obj filled from the current message, or a new PBMailGift when obj is null. Scalar
    /// fields take the last value seen, and a repeated reward field continues filling the existing
    /// reward.
    /// </summary>
    static protected object ReadPBMailGift(object obj, ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        // data.PBMailGift.name
        if (fieldNumber == 1)
        {
          if (obj == null)
          {
            var instance = new data.PBMailGift();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          var inst_name = obj;
          var read_name = reader.ReadString();
          // The value is assigned only when ReadString returns non-null, so a null result leaves
          // the current name in place.
          if (read_name != null){((data.PBMailGift)inst_name).name = read_name;}
          continue;
        }
        // data.PBMailGift.reward
        else if (fieldNumber == 2)
        {
          if (obj == null)
          {
            var instance = new data.PBMailGift();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          var inst_reward = obj;
          // The existing reward is passed to ReadPBLootReward, so a second field-2 entry continues
          // filling the same PBLootReward instead of replacing it with a new one.
          var prev_reward = ((data.PBMailGift)obj).reward;
          ProtoBuf.SubItemToken objtoken_reward = ProtoBuf.ProtoReader.StartSubItem(reader);
          var read_reward = (data.PBLootReward)ReadPBLootReward(prev_reward, reader);
          ProtoBuf.ProtoReader.EndSubItem(objtoken_reward, reader);
          // ReadPBLootReward never returns null, so this assignment always runs; on the first
          // field-2 entry it stores the newly created reward.
          if (read_reward != null){((data.PBMailGift)inst_reward).reward = read_reward;}
          continue;
        }
        // data.PBMailGift.id
        else if (fieldNumber == 3)
        {
          // Each field-3 entry overwrites id, so when the field repeats the last value on the wire
          // wins; play_behavior below behaves the same way.
          if (obj == null)
          {
            var instance = new data.PBMailGift();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          ((data.PBMailGift)obj).id = reader.ReadUInt32();
          continue;
        }
        // data.PBMailGift.content
        else if (fieldNumber == 4)
        {
          if (obj == null)
          {
            var instance = new data.PBMailGift();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          var inst_content = obj;
          var read_content = reader.ReadString();
          if (read_content != null){((data.PBMailGift)inst_content).content = read_content;}
          continue;
        }
        // data.PBMailGift.play_behavior
        else if (fieldNumber == 5)
        {
          if (obj == null)
          {
            var instance = new data.PBMailGift();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          ((data.PBMailGift)obj).play_behavior = reader.ReadUInt32();
          continue;
        }
        // Unknown field numbers are routed to the object's extension data, the same way as in
        // ReadPBLootReward.
        if (obj == null)
        {
          var instance = new data.PBMailGift();
          ProtoBuf.ProtoReader.NoteObject(instance, reader);
          obj = instance;
        }
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        continue;
      }
      // With no fields at all, a new PBMailGift is returned, so callers such as ReadPBMailGifts
      // never add null elements.
      if (obj == null)
      {
        var instance = new data.PBMailGift();
        ProtoBuf.ProtoReader.NoteObject(instance, reader);
        obj = instance;
      }
      return obj;
    }
    
    /// <summary>
    /// Writes every gift as its own field-1 sub-message; a null or empty gifts list writes nothing
    /// except any extension data.
    /// </summary>
    static protected void WritePBMailGifts(object obj, ProtoBuf.ProtoWriter writer)
    {
      if (obj.GetType() != typeof(data.PBMailGifts)){ThrowUnexpectedSubtype(typeof(data.PBMailGifts), obj.GetType());}
      var objmessage = obj as data.PBMailGifts;
      
      var objmessage_gifts = objmessage.gifts;
      if (objmessage_gifts != null)
      {
        var items_gifts = objmessage_gifts;
        // Example: two gifts produce two entries, each starting with header 0x0A, then the length,
        // then the body written by WritePBMailGift.
        foreach (var item_gifts in items_gifts)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken objtoken_gifts = ProtoBuf.ProtoWriter.StartSubItem(item_gifts, writer);
          WritePBMailGift(item_gifts, writer);
          ProtoBuf.ProtoWriter.EndSubItem(objtoken_gifts, writer);
        }
      }
      
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)objmessage, writer);
    }

    /// <summary>
    /// Reads repeated field 1 into gifts, decoding each entry with ReadPBMailGift given null, so
    /// every gift is a separate object.
    /// </summary>
    static protected object ReadPBMailGifts(object obj, ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        // data.PBMailGifts.gifts
        if (fieldNumber == 1)
        {
          if (obj == null)
          {
            var instance = new data.PBMailGifts();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          var list = ((data.PBMailGifts)obj).gifts;
          if (list == null)
            list = new System.Collections.Generic.List<data.PBMailGift>();
          var orig = reader.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken objtoken = ProtoBuf.ProtoReader.StartSubItem(reader);
            // This call descends two levels: each gift may itself contain a nested reward read by
            // ReadPBLootReward.
            var item = (data.PBMailGift)ReadPBMailGift(null, reader);
            ProtoBuf.ProtoReader.EndSubItem(objtoken, reader);
            list.Add (item);
          } while (reader.TryReadFieldHeader(orig));
          continue;
        }
        if (obj == null)
        {
          var instance = new data.PBMailGifts();
          ProtoBuf.ProtoReader.NoteObject(instance, reader);
          obj = instance;
        }
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        continue;
      }
      if (obj == null)
      {
        var instance = new data.PBMailGifts();
        ProtoBuf.ProtoReader.NoteObject(instance, reader);
        obj = instance;
      }
      return obj;
    }
    
    /// <summary>
    /// Writes each acupoint as a separate field-1 sub-message through WritePBAcupoint, using the
    /// same start, write, end bracketing as the gift list.
    /// </summary>
    static protected void WritePBMeridians(object obj, ProtoBuf.ProtoWriter writer)
    {
      if (obj.GetType() != typeof(data.PBMeridians)){ThrowUnexpectedSubtype(typeof(data.PBMeridians), obj.GetType());}
      var objmessage = obj as data.PBMeridians;
      
      var objmessage_acupoints = objmessage.acupoints;
      if (objmessage_acupoints != null)
      {
        var items_acupoints = objmessage_acupoints;
        foreach (var item_acupoints in items_acupoints)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken objtoken_acupoints = ProtoBuf.ProtoWriter.StartSubItem(item_acupoints, writer);
          WritePBAcupoint(item_acupoints, writer);
          ProtoBuf.ProtoWriter.EndSubItem(objtoken_acupoints, writer);
        }
      }
      
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)objmessage, writer);
    }

    /// <summary>
    /// Reads repeated field 1 into acupoints, one ReadPBAcupoint call per length-delimited entry;
    /// other field numbers go to extension data.
    /// </summary>
    static protected object ReadPBMeridians(object obj, ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        // data.PBMeridians.acupoints
        if (fieldNumber == 1)
        {
          if (obj == null)
          {
            var instance = new data.PBMeridians();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          var list = ((data.PBMeridians)obj).acupoints;
          if (list == null)
            list = new System.Collections.Generic.List<data.PBAcupoint>();
          var orig = reader.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken objtoken = ProtoBuf.ProtoReader.StartSubItem(reader);
            var item = (data.PBAcupoint)ReadPBAcupoint(null, reader);
            ProtoBuf.ProtoReader.EndSubItem(objtoken, reader);
            list.Add (item);
          } while (reader.TryReadFieldHeader(orig));
          continue;
        }
        if (obj == null)
        {
          var instance = new data.PBMeridians();
          ProtoBuf.ProtoReader.NoteObject(instance, reader);
          obj = instance;
        }
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        continue;
      }
      if (obj == null)
      {
        var instance = new data.PBMeridians();
        ProtoBuf.ProtoReader.NoteObject(instance, reader);
        obj = instance;
      }
      return obj;
    }
    
    /// <summary>
    /// Writes the eleven PBMessageDB fields in ascending field-number order. Fields 1 and 10 are
    /// strings, field 4 is a repeated uint, and the rest are repeated sub-messages.
    /// </summary>
    static protected void WritePBMessageDB(object obj, ProtoBuf.ProtoWriter writer)
    {
      if (obj.GetType() != typeof(data.PBMessageDB)){ThrowUnexpectedSubtype(typeof(data.PBMessageDB), obj.GetType());}
      var objmessage = obj as data.PBMessageDB;
      var objmessage_message = objmessage.message;
      if (objmessage_message != null && objmessage_message != "")
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(objmessage_message, writer);
      }
      
      var objmessage_equips = objmessage.equips;
      if (objmessage_equips != null)
      {
        var items_equips = objmessage_equips;
        foreach (var item_equips in items_equips)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken objtoken_equips = ProtoBuf.ProtoWriter.StartSubItem(item_equips, writer);
          WritePBEquip(item_equips, writer);
          ProtoBuf.ProtoWriter.EndSubItem(objtoken_equips, writer);
        }
      }
      
      var objmessage_warrior_cards = objmessage.warrior_cards;
      if (objmessage_warrior_cards != null)
      {
        var items_warrior_cards = objmessage_warrior_cards;
        foreach (var item_warrior_cards in items_warrior_cards)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken objtoken_warrior_cards = ProtoBuf.ProtoWriter.StartSubItem(item_warrior_cards, writer);
          WritePBCardWarrior(item_warrior_cards, writer);
          ProtoBuf.ProtoWriter.EndSubItem(objtoken_warrior_cards, writer);
        }
      }
      
      // Each template item is a bare varint with its own header (unpacked), and zero elements are
      // written too, because the zero check applies only to single scalars.
      var objmessage_template_items = objmessage.template_items;
      if (objmessage_template_items != null)
      {
        var items_template_items = objmessage_template_items;
        foreach (var item_template_items in items_template_items)
        {
          // Example: template_items of 7 and 300 produce 0x20 0x07 0x20 0xAC 0x02, where 0x20 is
          // field 4 with varint wire type.
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteUInt32(item_template_items, writer);
        }
      }
      
      // Each loot reward becomes a field-5 sub-message whose body is produced by WritePBLootReward
      // inside the start/end bracket.
      var objmessage_loot_reward = objmessage.loot_reward;
      if (objmessage_loot_reward != null)
      {
        var items_loot_reward = objmessage_loot_reward;
        foreach (var item_loot_reward in items_loot_reward)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken objtoken_loot_reward = ProtoBuf.ProtoWriter.StartSubItem(item_loot_reward, writer);
          WritePBLootReward(item_loot_reward, writer);
          ProtoBuf.ProtoWriter.EndSubItem(objtoken_loot_reward, writer);
        }
      }
      
      var objmessage_form_books = objmessage.form_books;
      if (objmessage_form_books != null)
      {
        var items_form_books = objmessage_form_books;
        foreach (var item_form_books in items_form_books)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken objtoken_form_books = ProtoBuf.ProtoWriter.StartSubItem(item_form_books, writer);
          WritePBFormBook(item_form_books, writer);
          ProtoBuf.ProtoWriter.EndSubItem(objtoken_form_books, writer);
        }
      }
      
      var objmessage_skills = objmessage.skills;
      if (objmessage_skills != null)
      {
        var items_skills = objmessage_skills;
        foreach (var item_skills in items_skills)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken objtoken_skills = ProtoBuf.ProtoWriter.StartSubItem(item_skills, writer);
          WritePBSkill(item_skills, writer);
          ProtoBuf.ProtoWriter.EndSubItem(objtoken_skills, writer);
        }
      }
      
      var objmessage_org_air = objmessage.org_air;
      if (objmessage_org_air != null)
      {
        var items_org_air = objmessage_org_air;
        foreach (var item_org_air in items_org_air)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken objtoken_org_air = ProtoBuf.ProtoWriter.StartSubItem(item_org_air, writer);
          WritePBOrgAir(item_org_air, writer);
          ProtoBuf.ProtoWriter.EndSubItem(objtoken_org_air, writer);
        }
      }
      
      var objmessage_words = objmessage.words;
      if (objmessage_words != null)
      {
        var items_words = objmessage_words;
        foreach (var item_words in items_words)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken objtoken_words = ProtoBuf.ProtoWriter.StartSubItem(item_words, writer);
          WritePBWords(item_words, writer);
          ProtoBuf.ProtoWriter.EndSubItem(objtoken_words, writer);
        }
      }
      
      var objmessage_add_info = objmessage.add_info;
      // Field 10 follows the string rule of field 1, and a non-empty value gets header 0x52 (10
      // shifted left three bits, plus wire type 2).
      if (objmessage_add_info != null && objmessage_add_info != "")
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(objmessage_add_info, writer);
      }
      
      // The hero list comes last among the known fields; each entry gets header 0x5A (field 11,
      // length-delimited).
      var objmessage_hero = objmessage.hero;
      if (objmessage_hero != null)
      {
        var items_hero = objmessage_hero;
        foreach (var item_hero in items_hero)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken objtoken_hero = ProtoBuf.ProtoWriter.StartSubItem(item_hero, writer);
          WritePBHero(item_hero, writer);
          ProtoBuf.ProtoWriter.EndSubItem(objtoken_hero, writer);
        }
      }
      
      // Stored extension data is written after all eleven known fields.
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)objmessage, writer);
    }

}
