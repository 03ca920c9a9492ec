/*
 * Converts PBRole and PBRoleAppearInfo objects to and from the protobuf wire format using
 * protobuf-net's ProtoWriter and ProtoReader. Each Write method checks the exact runtime type,
 * writes each set member under a fixed field number, and then writes back any unknown fields kept
 * from an earlier read. Each Read method loops over field headers until the reader has none left,
 * creates the target object when it is first needed, dispatches on the field number, and keeps
 * unrecognised fields as extension data. Every PBRole member is a nested message encoded by
 * another Write/Read method of this class, with sub-item tokens around it, while PBRoleAppearInfo
 * holds only unsigned integers and one string. The Write and Read methods for a type must agree on
 * field numbers and wire types, so a change to one needs the same change in the other.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using data;

public sealed partial class EmpriseSerializer : TypeModel {
    /// <summary>
    /// Writes every non-null nested message of a PBRole as a length-delimited field, in ascending
    /// field-number order from 1 to 23, then appends stored extension data. A null member is left
    /// out of the stream entirely, so a reader sees it as absent rather than as an empty message.
    /// </summary>
    protected static void WritePBRole(object obj,ProtoWriter writer) {
        // The comparison is on the exact type, so an instance of any subclass of PBRole is
        // rejected here instead of being written with only its PBRole part.
        if (obj.GetType() != typeof(PBRole))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBRole), obj.GetType());
        // The type check above guarantees that this cast succeeds, so role is not null below.
        PBRole role = obj as PBRole;
        PBRoleProperties properties = role.properties;
        // One token variable is reused for every nested message. This works because each
        // StartSubItem is closed by its matching EndSubItem before the next one opens.
        SubItemToken token;
        // The same null-check, header, StartSubItem, nested write, EndSubItem block repeats for
        // each member below; only the field number, the member and the nested Write method change.
        if (properties!=null) {
            // WireType.String is protobuf's length-delimited type, used here for a nested message.
            // With field 1 the tag is (1 << 3) | 2 = 10, so the encoded properties message starts
            // with byte 0x0A.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem opens a length-prefixed region for the nested message. The prefix is
            // not known until the nested write ends, and the writer fills it in at EndSubItem.
            token = ProtoWriter.StartSubItem(properties, writer);
            EmpriseSerializer.WritePBRoleProperties(properties, writer);
            // EndSubItem must receive the token from the matching StartSubItem. Skipping it or
            // passing another token would leave the length prefix wrong and corrupt the rest of
            // the stream.
            ProtoWriter.EndSubItem(token, writer);
        };
        PBFormation formation = role.formation_positions;
        if (formation!=null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            token = ProtoWriter.StartSubItem(formation, writer);
            EmpriseSerializer.WritePBFormation(formation, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBBags bags = role.bags;
        if (bags!=null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            token = ProtoWriter.StartSubItem(bags, writer);
            EmpriseSerializer.WritePBBags(bags, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBLoginRaffle loginRaffle = role.login_raffle;
        if (loginRaffle!=null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            token = ProtoWriter.StartSubItem(loginRaffle, writer);
            EmpriseSerializer.WritePBLoginRaffle(loginRaffle, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBFriends friends = role.friends;
        if (friends!=null) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            token = ProtoWriter.StartSubItem(friends, writer);
            EmpriseSerializer.WritePBFriends(friends, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBHaveBuyGiftIds haveBuyGiftIds = role.have_buy_gift_ids;
        if (haveBuyGiftIds!=null) {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            token = ProtoWriter.StartSubItem(haveBuyGiftIds, writer);
            EmpriseSerializer.WritePBHaveBuyGiftIds(haveBuyGiftIds, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBSaleBoughtInfos saleBoughtInfos = role.sale_bought_infos;
        if (saleBoughtInfos!=null) {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            token = ProtoWriter.StartSubItem(saleBoughtInfos, writer);
            EmpriseSerializer.WritePBSaleBoughtInfos(saleBoughtInfos, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBDailySaleBoughtInfos dailySaleBoughtInfos = role.daily_sale_bought_infos;
        if (dailySaleBoughtInfos!=null) {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            token = ProtoWriter.StartSubItem(dailySaleBoughtInfos, writer);
            EmpriseSerializer.WritePBDailySaleBoughtInfos(dailySaleBoughtInfos, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBLevelSaleBoughtInfos levelSaleBoughtInfos = role.level_sale_bought_infos;
        if (levelSaleBoughtInfos!=null) {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            token = ProtoWriter.StartSubItem(levelSaleBoughtInfos, writer);
            EmpriseSerializer.WritePBLevelSaleBoughtInfos(levelSaleBoughtInfos, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBFakeRandomInfos fakeRandomInfos = role.fake_random_infos;
        if (fakeRandomInfos!=null) {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            token = ProtoWriter.StartSubItem(fakeRandomInfos, writer);
            EmpriseSerializer.WritePBFakeRandomInfos(fakeRandomInfos, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBInstances instances = role.instances;
        if (instances!=null) {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            token = ProtoWriter.StartSubItem(instances, writer);
            EmpriseSerializer.WritePBInstances(instances, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBInnInfos innInfos = role.inn_infos;
        if (innInfos!=null) {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            token = ProtoWriter.StartSubItem(innInfos, writer);
            EmpriseSerializer.WritePBInnInfos(innInfos, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBRobInfos robInfos = role.rob_infos;
        if (robInfos!=null) {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            token = ProtoWriter.StartSubItem(robInfos, writer);
            EmpriseSerializer.WritePBRobInfos(robInfos, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBGameSettings gameSettings = role.game_setting;
        if (gameSettings!=null) {
            ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
            token = ProtoWriter.StartSubItem(gameSettings, writer);
            EmpriseSerializer.WritePBGameSettings(gameSettings, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        // No member is written under field 15; numbering jumps from 14 to 16 here. ReadPBRole has
        // no case 15 either, so a field 15 found in incoming data falls to its default branch and
        // is kept as extension data.
        PBInstanceJoust joust = role.joust;
        if (joust!=null) {
            ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
            token = ProtoWriter.StartSubItem(joust, writer);
            EmpriseSerializer.WritePBInstanceJoust(joust, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBTimingRewardInfo timingRewardInfo = role.timing_reward_info;
        if (timingRewardInfo!=null) {
            ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
            token = ProtoWriter.StartSubItem(timingRewardInfo, writer);
            EmpriseSerializer.WritePBTimingRewardInfo(timingRewardInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBExpertAdvices expertAdvices = role.expert_advices;
        if (expertAdvices!=null) {
            ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
            token = ProtoWriter.StartSubItem(expertAdvices, writer);
            EmpriseSerializer.WritePBExpertAdvices(expertAdvices, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBConsecrate consecrate = role.consecrate;
        if (consecrate!=null) {
            ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
            token = ProtoWriter.StartSubItem(consecrate, writer);
            EmpriseSerializer.WritePBConsecrate(consecrate, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBGrowGiftProcess growGiftProcess = role.grow_gift_process;
        if (growGiftProcess!=null) {
            ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
            token = ProtoWriter.StartSubItem(growGiftProcess, writer);
            EmpriseSerializer.WritePBGrowGiftProcess(growGiftProcess, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBBloodFightBuffInfos bloodFightBuffInfos = role.blood_fight_buff_infos;
        if (bloodFightBuffInfos!=null) {
            ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
            token = ProtoWriter.StartSubItem(bloodFightBuffInfos, writer);
            EmpriseSerializer.WritePBBloodFightBuffInfos(bloodFightBuffInfos, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        PBDailyTargetInfos dailyTargetInfos = role.dailytarget_infos;
        if (dailyTargetInfos!=null) {
            ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
            token = ProtoWriter.StartSubItem(dailyTargetInfos, writer);
            EmpriseSerializer.WritePBDailyTargetInfos(dailyTargetInfos, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        // The member is blood_fight_reward, but its type and nested writer are spelled
        // PBBloodFightReword; the names must stay as they are to match the declared type and the
        // method name.
        PBBloodFightReword bloodFightReward = role.blood_fight_reward;
        if (bloodFightReward!=null) {
            ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
            token = ProtoWriter.StartSubItem(bloodFightReward, writer);
            EmpriseSerializer.WritePBBloodFightReword(bloodFightReward, writer);
            ProtoWriter.EndSubItem(token, writer);
        };
        // Re-emits fields that ReadPBRole could not match to a member, so data carrying unknown
        // field numbers survives a read-then-write round trip. They are written after all known
        // fields.
        ProtoWriter.AppendExtensionData(role, writer);
    }
    
    /// <summary>
    /// Reads a PBRole message from the current reader position. If obj is non-null it is filled in
    /// place; otherwise an instance is created. The method always returns a non-null PBRole, even
    /// when the message has no fields.
    /// </summary>
    protected static object ReadPBRole(object obj,ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader returns 0 when the current message or sub-item has no more fields, which
        // ends the loop. Fields are accepted in any order, and a field number that repeats is
        // processed again.
        while ((fieldNumber = reader.ReadFieldHeader())>0) {
        switch (fieldNumber) {
        // Each case builds the PBRole lazily, so an incoming null obj only becomes an object once
        // a field is actually present. This same creation block appears in every case and after
        // the loop.
        case 1: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                // NoteObject registers the new instance with the reader as soon as it exists,
                // before any nested data is read into it. Reference-tracking support in the reader
                // relies on this.
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // target is the same reference as obj, not a copy. Assigning through it below updates
            // the object that this method returns.
            object target = obj;
            // The member's current value goes to the nested reader, matching this method's own
            // convention that a non-null obj is filled rather than replaced. A field 1 that
            // appears twice is therefore read against the object set by its first occurrence.
            PBRoleProperties current = ((PBRole)obj).properties;
            // StartSubItem reads the length prefix and limits the nested reader to those bytes.
            // Inside ReadPBRoleProperties, the field-header loop therefore stops at the end of
            // this sub-message and not at the end of the whole stream.
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBRoleProperties value = (PBRoleProperties)EmpriseSerializer.ReadPBRoleProperties(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            // A null result leaves the member's previous value in place instead of clearing it.
            if (value!=null)
                ((PBRole)target).properties = value;
            break;
        }
        case 2: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBFormation current = ((PBRole)obj).formation_positions;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBFormation value = (PBFormation)EmpriseSerializer.ReadPBFormation(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).formation_positions = value;
            break;
        }
        case 3: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBBags current = ((PBRole)obj).bags;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBBags value = (PBBags)EmpriseSerializer.ReadPBBags(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).bags = value;
            break;
        }
        case 4: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBLoginRaffle current = ((PBRole)obj).login_raffle;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBLoginRaffle value = (PBLoginRaffle)EmpriseSerializer.ReadPBLoginRaffle(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).login_raffle = value;
            break;
        }
        case 5: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBFriends current = ((PBRole)obj).friends;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBFriends value = (PBFriends)EmpriseSerializer.ReadPBFriends(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).friends = value;
            break;
        }
        case 6: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBHaveBuyGiftIds current = ((PBRole)obj).have_buy_gift_ids;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBHaveBuyGiftIds value = (PBHaveBuyGiftIds)EmpriseSerializer.ReadPBHaveBuyGiftIds(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).have_buy_gift_ids = value;
            break;
        }
        case 7: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBSaleBoughtInfos current = ((PBRole)obj).sale_bought_infos;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBSaleBoughtInfos value = (PBSaleBoughtInfos)EmpriseSerializer.ReadPBSaleBoughtInfos(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).sale_bought_infos = value;
            break;
        }
        case 8: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBDailySaleBoughtInfos current = ((PBRole)obj).daily_sale_bought_infos;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBDailySaleBoughtInfos value = (PBDailySaleBoughtInfos)EmpriseSerializer.ReadPBDailySaleBoughtInfos(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).daily_sale_bought_infos = value;
            break;
        }
        case 9: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBLevelSaleBoughtInfos current = ((PBRole)obj).level_sale_bought_infos;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBLevelSaleBoughtInfos value = (PBLevelSaleBoughtInfos)EmpriseSerializer.ReadPBLevelSaleBoughtInfos(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).level_sale_bought_infos = value;
            break;
        }
        case 10: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBFakeRandomInfos current = ((PBRole)obj).fake_random_infos;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBFakeRandomInfos value = (PBFakeRandomInfos)EmpriseSerializer.ReadPBFakeRandomInfos(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).fake_random_infos = value;
            break;
        }
        case 11: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBInstances current = ((PBRole)obj).instances;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBInstances value = (PBInstances)EmpriseSerializer.ReadPBInstances(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).instances = value;
            break;
        }
        case 12: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBInnInfos current = ((PBRole)obj).inn_infos;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBInnInfos value = (PBInnInfos)EmpriseSerializer.ReadPBInnInfos(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).inn_infos = value;
            break;
        }
        case 13: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBRobInfos current = ((PBRole)obj).rob_infos;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBRobInfos value = (PBRobInfos)EmpriseSerializer.ReadPBRobInfos(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).rob_infos = value;
            break;
        }
        case 14: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBGameSettings current = ((PBRole)obj).game_setting;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBGameSettings value = (PBGameSettings)EmpriseSerializer.ReadPBGameSettings(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).game_setting = value;
            break;
        }
        // Field numbers 16 to 23 follow the same pattern as 1 to 14. There is no case 15, so that
        // number, along with any other unlisted number, goes to the default branch.
        case 16: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBInstanceJoust current = ((PBRole)obj).joust;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBInstanceJoust value = (PBInstanceJoust)EmpriseSerializer.ReadPBInstanceJoust(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).joust = value;
            break;
        }
        case 17: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBTimingRewardInfo current = ((PBRole)obj).timing_reward_info;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBTimingRewardInfo value = (PBTimingRewardInfo)EmpriseSerializer.ReadPBTimingRewardInfo(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).timing_reward_info = value;
            break;
        }
        case 18: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBExpertAdvices current = ((PBRole)obj).expert_advices;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBExpertAdvices value = (PBExpertAdvices)EmpriseSerializer.ReadPBExpertAdvices(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).expert_advices = value;
            break;
        }
        case 19: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBConsecrate current = ((PBRole)obj).consecrate;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBConsecrate value = (PBConsecrate)EmpriseSerializer.ReadPBConsecrate(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).consecrate = value;
            break;
        }
        case 20: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBGrowGiftProcess current = ((PBRole)obj).grow_gift_process;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBGrowGiftProcess value = (PBGrowGiftProcess)EmpriseSerializer.ReadPBGrowGiftProcess(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).grow_gift_process = value;
            break;
        }
        case 21: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBBloodFightBuffInfos current = ((PBRole)obj).blood_fight_buff_infos;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBBloodFightBuffInfos value = (PBBloodFightBuffInfos)EmpriseSerializer.ReadPBBloodFightBuffInfos(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).blood_fight_buff_infos = value;
            break;
        }
        case 22: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            PBDailyTargetInfos current = ((PBRole)obj).dailytarget_infos;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBDailyTargetInfos value = (PBDailyTargetInfos)EmpriseSerializer.ReadPBDailyTargetInfos(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).dailytarget_infos = value;
            break;
        }
        case 23: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            object target = obj;
            // The member is blood_fight_reward, and its type is spelled PBBloodFightReword, as in
            // the matching Write method.
            PBBloodFightReword current = ((PBRole)obj).blood_fight_reward;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBBloodFightReword value = (PBBloodFightReword)EmpriseSerializer.ReadPBBloodFightReword(current ,reader);
            ProtoReader.EndSubItem(token, reader);
            if (value!=null)
                ((PBRole)target).blood_fight_reward = value;
            break;
        }
        // Any field number without its own case, including 15 and anything above 23, ends up here.
        // The object is created first because the unknown data needs an instance to be stored on.
        default: {
            if (obj==null) {
                PBRole created = new PBRole();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // Keeps the unrecognised field's raw data on the object so that WritePBRole can write
            // it back later. The cast requires PBRole to implement IExtensible, and it throws
            // otherwise.
            reader.AppendExtensionData((IExtensible)obj);
            break;
        }
        }
        }
        // An empty message, with no field headers at all, never enters the loop body. This block
        // makes sure a fresh PBRole is still returned instead of null.
        if (obj==null) {
            PBRole created = new PBRole();
            
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes the scalar members of a PBRoleAppearInfo and then its extension data. Zero integers
    /// and a null or empty nick are skipped, so an instance with every member at its default writes
    /// no known fields at all.
    /// </summary>
    protected static void WritePBRoleAppearInfo(object obj,ProtoWriter writer) {
        // The exact-type check rejects subclasses, just as WritePBRole does.
        if (obj.GetType() != typeof(PBRoleAppearInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBRoleAppearInfo), obj.GetType());
        PBRoleAppearInfo info = obj as PBRoleAppearInfo;
        uint roleId = info.role_id;
        // Zero is treated as "not set" and nothing is written. On read, a missing field 1 leaves
        // role_id at whatever value it already had, which is 0 for a newly created instance.
        if (roleId != 0) {
            // Variant is protobuf's varint wire type. For role_id = 300, the tag byte is (1 << 3)
            // | 0 = 0x08, followed by the varint bytes 0xAC 0x02.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(roleId, writer);
        };
        string nick = info.nick;
        // Both a null nick and an empty nick write nothing, so a reader cannot tell them apart;
        // reading back gives whatever nick already held.
        if (nick!=null) {
        if (nick!="") {
        // Field 2 uses the length-delimited wire type, giving tag (2 << 3) | 2 = 18 (0x12). It is
        // followed by the string's byte length and its bytes.
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(nick, writer);
        }};
        // job and gender follow the role_id rule: a value of 0 is omitted, and any other value is
        // written as a varint under field 3 or 4.
        uint job = info.job;
        if (job != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(job, writer);
        };
        uint gender = info.gender;
        if (gender != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(gender, writer);
        };
        // Writes back unknown fields that ReadPBRoleAppearInfo stored through its default branch,
        // placing them after the four known fields.
        ProtoWriter.AppendExtensionData(info, writer);
    }
    
    /// <summary>
    /// Reads a PBRoleAppearInfo using the same loop, lazy creation and extension handling as
    /// ReadPBRole. Here each case assigns a scalar directly instead of recursing into a sub-item.
    /// </summary>
    protected static object ReadPBRoleAppearInfo(object obj,ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader())>0) {
        switch (fieldNumber) {
        // Field 1 is read as a varint into role_id. A repeated field 1 overwrites the earlier
        // value, so the last one in the stream wins, and a value of 0 sent explicitly is stored as
        // 0.
        case 1: {
            if (obj==null) {
                PBRoleAppearInfo created = new PBRoleAppearInfo();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            ((PBRoleAppearInfo)obj).role_id = (uint)reader.ReadUInt32();
            break;
        }
        case 2: {
            if (obj==null) {
                PBRoleAppearInfo created = new PBRoleAppearInfo();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // target refers to the same object as obj; the nick read below is assigned through it.
            object target = obj;
            string nick = reader.ReadString();
            // A null string from the reader keeps the previous nick. Any non-null string is
            // assigned, including an empty one.
            if (nick != null)
                ((PBRoleAppearInfo)target).nick = nick;
            break;
        }
        // job and gender in fields 3 and 4 are read and stored the same way as role_id: the last
        // occurrence wins.
        case 3: {
            if (obj==null) {
                PBRoleAppearInfo created = new PBRoleAppearInfo();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            ((PBRoleAppearInfo)obj).job = (uint)reader.ReadUInt32();
            break;
        }
        case 4: {
            if (obj==null) {
                PBRoleAppearInfo created = new PBRoleAppearInfo();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            ((PBRoleAppearInfo)obj).gender = (uint)reader.ReadUInt32();
            break;
        }
        // Unmatched field numbers, meaning anything other than 1 to 4, are kept as extension data
        // on the object through IExtensible. That lets WritePBRoleAppearInfo emit them again.
        default: {
            if (obj==null) {
                PBRoleAppearInfo created = new PBRoleAppearInfo();
                
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible)obj);
            break;
        }
        }
        }
        // Ensures that an empty message still yields a new, registered PBRoleAppearInfo with every
        // member at its default, rather than null.
        if (obj==null) {
            PBRoleAppearInfo created = new PBRoleAppearInfo();
            
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
}
