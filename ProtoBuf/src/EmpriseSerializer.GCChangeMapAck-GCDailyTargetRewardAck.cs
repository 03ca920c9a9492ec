#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;
using ProtoBuf.Meta;
    #if NET5_0_OR_GREATER || NETSTANDARD2_1_OR_GREATER
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
    #endif
    public sealed partial class EmpriseSerializer : TypeModel {
        protected static void WriteGCChangeMapAck(object a, ProtoBuf.ProtoWriter b)
        {

            if ((object)a.GetType() != (object)typeof(protocol.GCChangeMapAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCChangeMapAck), a.GetType());
            protocol.GCChangeMapAck z = a as protocol.GCChangeMapAck;
            {
                uint c = z.err_code;
                if (c != default(uint)) {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c, b);
                }
            }

            {
                uint c = z.map;
                if (c != default(uint)) {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c, b);
                }
            }

            {
                uint c = z.x;
                if (c != default(uint)) {
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c, b);
                }
            }

            {
                uint c = z.y;
                if (c != default(uint)) {
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c, b);
                }
            }

            {
                uint c = z.map_param;
                if (c != default(uint)) {
                    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c, b);
                }
            }
            ProtoWriter.AppendExtensionData(z, (ProtoBuf.ProtoWriter)b);
        }
        protected static object ReadGCChangeMapAck(object a, ProtoBuf.ProtoReader b)
        {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if(a==null)
                            {
                                protocol.GCChangeMapAck q=new protocol.GCChangeMapAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            ((protocol.GCChangeMapAck)a).err_code = b.ReadUInt32();
                            continue;
                        }
                    case 2:
                        {
                            if(a==null)
                            {
                                protocol.GCChangeMapAck q=new protocol.GCChangeMapAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            ((protocol.GCChangeMapAck)a).map = b.ReadUInt32();
                            continue;
                        }
                    case 3:
                        {
                            if(a==null)
                            {
                                protocol.GCChangeMapAck q=new protocol.GCChangeMapAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            ((protocol.GCChangeMapAck)a).x = b.ReadUInt32();
                            continue;
                        }
                    case 4:
                        {
                            if(a==null)
                            {
                                protocol.GCChangeMapAck q=new protocol.GCChangeMapAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            ((protocol.GCChangeMapAck)a).y = b.ReadUInt32();
                            continue;
                        }
                    case 5:
                        {
                            if(a==null)
                            {
                                protocol.GCChangeMapAck q=new protocol.GCChangeMapAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            ((protocol.GCChangeMapAck)a).map_param = b.ReadUInt32();
                            continue;
                        }
                    default:
                        {
                            if(a==null)
                            {
                                protocol.GCChangeMapAck q=new protocol.GCChangeMapAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            b.AppendExtensionData((ProtoBuf.IExtensible)a);
                            break;
                        }
                }
            }
            if(a == null) {
                protocol.GCChangeMapAck zz = new protocol.GCChangeMapAck();
                ProtoReader.NoteObject(zz,b);
                a = zz;
            }
            return a;
        }
        protected static void WriteGCChangeNameAck(object a, ProtoBuf.ProtoWriter b)
        {

            if ((object)a.GetType() != (object)typeof(protocol.GCChangeNameAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCChangeNameAck), a.GetType());
            protocol.GCChangeNameAck z = a as protocol.GCChangeNameAck;
            {
                uint c = z.err_code;
                if (c != default(uint)) {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c, b);
                }
            }

            {
                string c = z.name;
                if (c != null && c != "") {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    ProtoWriter.WriteString(c, b);
                }
            }
            ProtoWriter.AppendExtensionData(z, (ProtoBuf.ProtoWriter)b);
        }
        protected static object ReadGCChangeNameAck(object a, ProtoBuf.ProtoReader b)
        {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if(a==null)
                            {
                                protocol.GCChangeNameAck q=new protocol.GCChangeNameAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            ((protocol.GCChangeNameAck)a).err_code = b.ReadUInt32();
                            continue;
                        }
                    case 2:
                        {
                            if(a==null)
                            {
                                protocol.GCChangeNameAck q=new protocol.GCChangeNameAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            object r1=a;string r2=b.ReadString(); if(r2 != null){((protocol.GCChangeNameAck)r1).name = r2;}
                            continue;
                        }
                    default:
                        {
                            if(a==null)
                            {
                                protocol.GCChangeNameAck q=new protocol.GCChangeNameAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            b.AppendExtensionData((ProtoBuf.IExtensible)a);
                            break;
                        }
                }
            }
            if(a == null) {
                protocol.GCChangeNameAck zz = new protocol.GCChangeNameAck();
                ProtoReader.NoteObject(zz,b);
                a = zz;
            }
            return a;
        }
        protected static void WriteGCChangeSignatureAck(object a, ProtoBuf.ProtoWriter b)
        {

            if ((object)a.GetType() != (object)typeof(protocol.GCChangeSignatureAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCChangeSignatureAck), a.GetType());
            protocol.GCChangeSignatureAck z = a as protocol.GCChangeSignatureAck;
            {
                uint c = z.err_code;
                if (c != default(uint)) {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c, b);
                }
            }

            {
                string c = z.old_voice_name;
                if (c != null && c != "") {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    ProtoWriter.WriteString(c, b);
                }
            }
            ProtoWriter.AppendExtensionData(z, (ProtoBuf.ProtoWriter)b);
        }
        protected static object ReadGCChangeSignatureAck(object a, ProtoBuf.ProtoReader b)
        {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if(a==null)
                            {
                                protocol.GCChangeSignatureAck q=new protocol.GCChangeSignatureAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            ((protocol.GCChangeSignatureAck)a).err_code = b.ReadUInt32();
                            continue;
                        }
                    case 2:
                        {
                            if(a==null)
                            {
                                protocol.GCChangeSignatureAck q=new protocol.GCChangeSignatureAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            object r1=a;string r2=b.ReadString(); if(r2 != null){((protocol.GCChangeSignatureAck)r1).old_voice_name = r2;}
                            continue;
                        }
                    default:
                        {
                            if(a==null)
                            {
                                protocol.GCChangeSignatureAck q=new protocol.GCChangeSignatureAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            b.AppendExtensionData((ProtoBuf.IExtensible)a);
                            break;
                        }
                }
            }
            if(a == null) {
                protocol.GCChangeSignatureAck zz = new protocol.GCChangeSignatureAck();
                ProtoReader.NoteObject(zz,b);
                a = zz;
            }
            return a;
        }
        protected static void WriteGCCheckCurrentGmMakingUpGiftAck(object a, ProtoBuf.ProtoWriter b)
        {

            if ((object)a.GetType() != (object)typeof(protocol.GCCheckCurrentGmMakingUpGiftAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCCheckCurrentGmMakingUpGiftAck), a.GetType());
            protocol.GCCheckCurrentGmMakingUpGiftAck z = a as protocol.GCCheckCurrentGmMakingUpGiftAck;
            {
                bool c = z.exist;
                if (c) {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                    ProtoWriter.WriteBoolean(c, b);
                }
            }

            {
                data.PBGmMakingUpToServerGift c = z.gift;
                if(c!= null)
                {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    SubItemToken _token_c = ProtoWriter.StartSubItem(c, b);
                    WritePBGmMakingUpToServerGift(c,b);
                    ProtoWriter.EndSubItem(_token_c, b);
                }
            }
            ProtoWriter.AppendExtensionData(z, (ProtoBuf.ProtoWriter)b);
        }
        protected static object ReadGCCheckCurrentGmMakingUpGiftAck(object a, ProtoBuf.ProtoReader b)
        {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if(a==null)
                            {
                                protocol.GCCheckCurrentGmMakingUpGiftAck q=new protocol.GCCheckCurrentGmMakingUpGiftAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            ((protocol.GCCheckCurrentGmMakingUpGiftAck)a).exist = b.ReadBoolean();
                            continue;
                        }
                    case 2:
                        {
                            if(a==null)
                            {
                                protocol.GCCheckCurrentGmMakingUpGiftAck q=new protocol.GCCheckCurrentGmMakingUpGiftAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            object r1=a;data.PBGmMakingUpToServerGift r2=((protocol.GCCheckCurrentGmMakingUpGiftAck)a).gift;
                            SubItemToken _token_r2 = ProtoReader.StartSubItem(b);
                            data.PBGmMakingUpToServerGift r4=(data.PBGmMakingUpToServerGift)ReadPBGmMakingUpToServerGift(r2,b);
                            ProtoReader.EndSubItem(_token_r2, b);
                            if((object)r4!= null){((protocol.GCCheckCurrentGmMakingUpGiftAck)r1).gift = r4;}
                            continue;
                        }
                    default:
                        {
                            if(a==null)
                            {
                                protocol.GCCheckCurrentGmMakingUpGiftAck q=new protocol.GCCheckCurrentGmMakingUpGiftAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            b.AppendExtensionData((ProtoBuf.IExtensible)a);
                            break;
                        }
                }
            }
            if(a == null) {
                protocol.GCCheckCurrentGmMakingUpGiftAck zz = new protocol.GCCheckCurrentGmMakingUpGiftAck();
                ProtoReader.NoteObject(zz,b);
                a = zz;
            }
            return a;
        }
        protected static void WriteGCChooseRoleAck(object a, ProtoBuf.ProtoWriter b)
        {

            if ((object)a.GetType() != (object)typeof(protocol.GCChooseRoleAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCChooseRoleAck), a.GetType());
            protocol.GCChooseRoleAck z = a as protocol.GCChooseRoleAck;
            {
                uint c = z.err_code;
                if (c != default(uint)) {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c, b);
                }
            }
            ProtoWriter.AppendExtensionData(z, (ProtoBuf.ProtoWriter)b);
        }
        protected static object ReadGCChooseRoleAck(object a, ProtoBuf.ProtoReader b)
        {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if(a==null)
                            {
                                protocol.GCChooseRoleAck q=new protocol.GCChooseRoleAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            ((protocol.GCChooseRoleAck)a).err_code = b.ReadUInt32();
                            continue;
                        }
                    default:
                        {
                            if(a==null)
                            {
                                protocol.GCChooseRoleAck q=new protocol.GCChooseRoleAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            b.AppendExtensionData((ProtoBuf.IExtensible)a);
                            break;
                        }
                }
            }
            if(a == null) {
                protocol.GCChooseRoleAck zz = new protocol.GCChooseRoleAck();
                ProtoReader.NoteObject(zz,b);
                a = zz;
            }
            return a;
        }
        protected static void WriteGCClearInstanceAdventureCDAck(object a, ProtoBuf.ProtoWriter b)
        {

            if ((object)a.GetType() != (object)typeof(protocol.GCClearInstanceAdventureCDAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCClearInstanceAdventureCDAck), a.GetType());
            protocol.GCClearInstanceAdventureCDAck z = a as protocol.GCClearInstanceAdventureCDAck;
            {
                uint c = z.error_code;
                if (c != default(uint)) {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c, b);
                }
            }
            ProtoWriter.AppendExtensionData(z, (ProtoBuf.ProtoWriter)b);
        }
        protected static object ReadGCClearInstanceAdventureCDAck(object a, ProtoBuf.ProtoReader b)
        {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if(a==null)
                            {
                                protocol.GCClearInstanceAdventureCDAck q=new protocol.GCClearInstanceAdventureCDAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            ((protocol.GCClearInstanceAdventureCDAck)a).error_code = b.ReadUInt32();
                            continue;
                        }
                    default:
                        {
                            if(a==null)
                            {
                                protocol.GCClearInstanceAdventureCDAck q=new protocol.GCClearInstanceAdventureCDAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            b.AppendExtensionData((ProtoBuf.IExtensible)a);
                            break;
                        }
                }
            }
            if(a == null) {
                protocol.GCClearInstanceAdventureCDAck zz = new protocol.GCClearInstanceAdventureCDAck();
                ProtoReader.NoteObject(zz,b);
                a = zz;
            }
            return a;
        }
        protected static void WriteGCCollectAck(object a, ProtoBuf.ProtoWriter b)
        {

            if ((object)a.GetType() != (object)typeof(protocol.GCCollectAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCCollectAck), a.GetType());
            protocol.GCCollectAck z = a as protocol.GCCollectAck;
            {
                uint c = z.err_code;
                if (c != default(uint)) {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c, b);
                }
            }

            {
                data.PBLootReward c = z.loot;
                if(c!= null)
                {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    SubItemToken _token_c = ProtoWriter.StartSubItem(c, b);
                    WritePBLootReward(c,b);
                    ProtoWriter.EndSubItem(_token_c, b);
                }
            }
            ProtoWriter.AppendExtensionData(z, (ProtoBuf.ProtoWriter)b);
        }
        protected static object ReadGCCollectAck(object a, ProtoBuf.ProtoReader b)
        {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if(a==null)
                            {
                                protocol.GCCollectAck q=new protocol.GCCollectAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            ((protocol.GCCollectAck)a).err_code = b.ReadUInt32();
                            continue;
                        }
                    case 2:
                        {
                            if(a==null)
                            {
                                protocol.GCCollectAck q=new protocol.GCCollectAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            object r1=a;data.PBLootReward r2=((protocol.GCCollectAck)a).loot;
                            SubItemToken _token_r2 = ProtoReader.StartSubItem(b);
                            data.PBLootReward r4=(data.PBLootReward)ReadPBLootReward(r2,b);
                            ProtoReader.EndSubItem(_token_r2, b);
                            if((object)r4!= null){((protocol.GCCollectAck)r1).loot = r4;}
                            continue;
                        }
                    default:
                        {
                            if(a==null)
                            {
                                protocol.GCCollectAck q=new protocol.GCCollectAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            b.AppendExtensionData((ProtoBuf.IExtensible)a);
                            break;
                        }
                }
            }
            if(a == null) {
                protocol.GCCollectAck zz = new protocol.GCCollectAck();
                ProtoReader.NoteObject(zz,b);
                a = zz;
            }
            return a;
        }
        protected static void WriteGCCreateRoleAck(object a, ProtoBuf.ProtoWriter b)
        {

            if ((object)a.GetType() != (object)typeof(protocol.GCCreateRoleAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCCreateRoleAck), a.GetType());
            protocol.GCCreateRoleAck z = a as protocol.GCCreateRoleAck;
            {
                uint c = z.err_code;
                if (c != default(uint)) {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c, b);
                }
            }

            {
                uint c = z.role_id;
                if (c != default(uint)) {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c, b);
                }
            }
            ProtoWriter.AppendExtensionData(z, (ProtoBuf.ProtoWriter)b);
        }
        protected static object ReadGCCreateRoleAck(object a, ProtoBuf.ProtoReader b)
        {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if(a==null)
                            {
                                protocol.GCCreateRoleAck q=new protocol.GCCreateRoleAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            ((protocol.GCCreateRoleAck)a).err_code = b.ReadUInt32();
                            continue;
                        }
                    case 2:
                        {
                            if(a==null)
                            {
                                protocol.GCCreateRoleAck q=new protocol.GCCreateRoleAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            ((protocol.GCCreateRoleAck)a).role_id = b.ReadUInt32();
                            continue;
                        }
                    default:
                        {
                            if(a==null)
                            {
                                protocol.GCCreateRoleAck q=new protocol.GCCreateRoleAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            b.AppendExtensionData((ProtoBuf.IExtensible)a);
                            break;
                        }
                }
            }
            if(a == null) {
                protocol.GCCreateRoleAck zz = new protocol.GCCreateRoleAck();
                ProtoReader.NoteObject(zz,b);
                a = zz;
            }
            return a;
        }
        protected static void WriteGCDailySaleBoughtInfosChangeNtf(object a, ProtoBuf.ProtoWriter b)
        {

            if ((object)a.GetType() != (object)typeof(protocol.GCDailySaleBoughtInfosChangeNtf)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCDailySaleBoughtInfosChangeNtf), a.GetType());
            protocol.GCDailySaleBoughtInfosChangeNtf z = a as protocol.GCDailySaleBoughtInfosChangeNtf;
            {
                data.PBDailySaleBoughtInfos c = z.infos;
                if(c!= null)
                {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                    SubItemToken _token_c = ProtoWriter.StartSubItem(c, b);
                    WritePBDailySaleBoughtInfos(c,b);
                    ProtoWriter.EndSubItem(_token_c, b);
                }
            }
            ProtoWriter.AppendExtensionData(z, (ProtoBuf.ProtoWriter)b);
        }
        protected static object ReadGCDailySaleBoughtInfosChangeNtf(object a, ProtoBuf.ProtoReader b)
        {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if(a==null)
                            {
                                protocol.GCDailySaleBoughtInfosChangeNtf q=new protocol.GCDailySaleBoughtInfosChangeNtf();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            object r1=a;data.PBDailySaleBoughtInfos r2=((protocol.GCDailySaleBoughtInfosChangeNtf)a).infos;
                            SubItemToken _token_r2 = ProtoReader.StartSubItem(b);
                            data.PBDailySaleBoughtInfos r4=(data.PBDailySaleBoughtInfos)ReadPBDailySaleBoughtInfos(r2,b);
                            ProtoReader.EndSubItem(_token_r2, b);
                            if((object)r4!= null){((protocol.GCDailySaleBoughtInfosChangeNtf)r1).infos = r4;}
                            continue;
                        }
                    default:
                        {
                            if(a==null)
                            {
                                protocol.GCDailySaleBoughtInfosChangeNtf q=new protocol.GCDailySaleBoughtInfosChangeNtf();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            b.AppendExtensionData((ProtoBuf.IExtensible)a);
                            break;
                        }
                }
            }
            if(a == null) {
                protocol.GCDailySaleBoughtInfosChangeNtf zz = new protocol.GCDailySaleBoughtInfosChangeNtf();
                ProtoReader.NoteObject(zz,b);
                a = zz;
            }
            return a;
        }
        protected static void WriteGCDailySaleBuyAck(object a, ProtoBuf.ProtoWriter b)
        {

            if ((object)a.GetType() != (object)typeof(protocol.GCDailySaleBuyAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCDailySaleBuyAck), a.GetType());
            protocol.GCDailySaleBuyAck z = a as protocol.GCDailySaleBuyAck;
            {
                uint c = z.err_code;
                if (c != default(uint)) {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c, b);
                }
            }

            {
                data.PBLootReward c = z.loot;
                if(c!= null)
                {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    SubItemToken _token_c = ProtoWriter.StartSubItem(c, b);
                    WritePBLootReward(c,b);
                    ProtoWriter.EndSubItem(_token_c, b);
                }
            }
            ProtoWriter.AppendExtensionData(z, (ProtoBuf.ProtoWriter)b);
        }
        protected static object ReadGCDailySaleBuyAck(object a, ProtoBuf.ProtoReader b)
        {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if(a==null)
                            {
                                protocol.GCDailySaleBuyAck q=new protocol.GCDailySaleBuyAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            ((protocol.GCDailySaleBuyAck)a).err_code = b.ReadUInt32();
                            continue;
                        }
                    case 2:
                        {
                            if(a==null)
                            {
                                protocol.GCDailySaleBuyAck q=new protocol.GCDailySaleBuyAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            object r1=a;data.PBLootReward r2=((protocol.GCDailySaleBuyAck)a).loot;
                            SubItemToken _token_r2 = ProtoReader.StartSubItem(b);
                            data.PBLootReward r4=(data.PBLootReward)ReadPBLootReward(r2,b);
                            ProtoReader.EndSubItem(_token_r2, b);
                            if((object)r4!= null){((protocol.GCDailySaleBuyAck)r1).loot = r4;}
                            continue;
                        }
                    default:
                        {
                            if(a==null)
                            {
                                protocol.GCDailySaleBuyAck q=new protocol.GCDailySaleBuyAck();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            b.AppendExtensionData((ProtoBuf.IExtensible)a);
                            break;
                        }
                }
            }
            if(a == null) {
                protocol.GCDailySaleBuyAck zz = new protocol.GCDailySaleBuyAck();
                ProtoReader.NoteObject(zz,b);
                a = zz;
            }
            return a;
        }
        protected static void WriteGCDailyTargetNtf(object a, ProtoBuf.ProtoWriter b)
        {

            if ((object)a.GetType() != (object)typeof(protocol.GCDailyTargetNtf)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCDailyTargetNtf), a.GetType());
            protocol.GCDailyTargetNtf z = a as protocol.GCDailyTargetNtf;
            {
                data.PBDailyTargetUnit c = z.unit;
                if(c!= null)
                {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                    SubItemToken _token_c = ProtoWriter.StartSubItem(c, b);
                    WritePBDailyTargetUnit(c,b);
                    ProtoWriter.EndSubItem(_token_c, b);
                }
            }
            ProtoWriter.AppendExtensionData(z, (ProtoBuf.ProtoWriter)b);
        }
        protected static object ReadGCDailyTargetNtf(object a, ProtoBuf.ProtoReader b)
        {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if(a==null)
                            {
                                protocol.GCDailyTargetNtf q=new protocol.GCDailyTargetNtf();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            object r1=a;data.PBDailyTargetUnit r2=((protocol.GCDailyTargetNtf)a).unit;
                            SubItemToken _token_r2 = ProtoReader.StartSubItem(b);
                            data.PBDailyTargetUnit r4=(data.PBDailyTargetUnit)ReadPBDailyTargetUnit(r2,b);
                            ProtoReader.EndSubItem(_token_r2, b);
                            if((object)r4!= null){((protocol.GCDailyTargetNtf)r1).unit = r4;}
                            continue;
                        }
                    default:
                        {
                            if(a==null)
                            {
                                protocol.GCDailyTargetNtf q=new protocol.GCDailyTargetNtf();
                                ProtoReader.NoteObject(q,b);
                                a=q;
                            }
                            b.AppendExtensionData((ProtoBuf.IExtensible)a);
                            break;
                        }
                }
            }
            if(a == null) {
                protocol.GCDailyTargetNtf zz = new protocol.GCDailyTargetNtf();
                ProtoReader.NoteObject(zz,b);
                a = zz;
            }
            return a;
        }
        protected static void WriteGCDailyTargetRewardAck(object a, ProtoBuf.ProtoWriter b)
        {

            if ((object)a.GetType() != (object)typeof(protocol.GCDailyTargetRewardAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCDailyTargetRewardAck), a.GetType());
            protocol.GCDailyTargetRewardAck z = a as protocol.GCDailyTargetRewardAck;
            {
                uint c = z.err_code;
                if (c != default(uint)) {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c, b);
                }
            }

            {
                uint c = z.type;
                if (c != default(uint)) {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c, b);
                }
            }

            {
                data.PBLootReward c = z.rewards;
                if(c!= null)
                {
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                    SubItemToken _token_c = ProtoWriter.StartSubItem(c, b);
                    WritePBLootReward(c,b);
                    ProtoWriter.EndSubItem(_token_c, b);
                }
            }
            ProtoWriter.AppendExtensionData(z, (ProtoBuf.ProtoWriter)b);
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
