/*
 * Checks that EmpriseSerializer writes the same protobuf bytes as a protobuf-net model built from
 * the types' attributes, reads them back into equal messages, and keeps fields the target type
 * does not know. Write serializes with either model into a fresh MemoryStream. Read always goes
 * through the shared serializer. Each test compares whole byte arrays first, then spot-checks
 * single values after a round trip.
 */
using System.IO;
using ProtoBuf.Meta;
using Xunit;

namespace QuadeNo.Tests
{
    public class ProtocolTests
    {
        static readonly EmpriseSerializer serializer = new EmpriseSerializer();
        /// <summary>
        /// A fresh protobuf-net model with default settings, which takes each message's contract
        /// from its attributes on first use; its output is the reference encoding.
        /// </summary>
        static readonly RuntimeTypeModel attributeModel = RuntimeTypeModel.Create();

        static byte[] Write(TypeModel model, object obj)
        {
            MemoryStream ms = new MemoryStream();
            model.Serialize(ms, obj);
            return ms.ToArray();
        }

        /// <summary>
        /// A null value asks protobuf-net to create a new instance of type, so every read starts
        /// from an empty message.
        /// </summary>
        static object Read(byte[] bytes, System.Type type)
        {
            return serializer.Deserialize(new MemoryStream(bytes), null, type);
        }

        [Fact]
        public void EachShapeRoundTripsAndMatchesTheAttributeModel()
        {
            // scalars: uint, bool, string
            protocol.GCChangeIconStatusAck scalars = new protocol.GCChangeIconStatusAck { err_code = 7, suc = true, icon_url = "icon/3" };
            // nested messages and repeated fields (messages and uints)
            data.PBMessageDB nested = new data.PBMessageDB { message = "hello", add_info = "x" };
            data.PBEquip equip = new data.PBEquip { id = new data.PBUniqueId { server_id = 5, id = 6 }, template_id = 1001, level = 3 };
            equip.holes.AddRange(new uint[] { 1, 2 });
            nested.equips.Add(equip);
            // 300 takes two varint bytes and 70000 takes three, so the repeated uints cover
            // multi-byte values.
            nested.template_items.AddRange(new uint[] { 300, 70000 });
            nested.hero.Add(new data.PBHero { type = 2, id = 9 });
            data.PBFightProcedure procedure = new data.PBFightProcedure();
            data.PBFightFormation formation = new data.PBFightFormation();
            formation.fighters.Add(new data.PBFighter { template_id = 11, pos = 2, nick = "a", hp = 90 });
            procedure.camp1.Add(formation);
            // enum field, and an enum as the root value
            data.PBGmMakingUpToServerGiftParamItem enumField = new data.PBGmMakingUpToServerGiftParamItem { type = data.EParamAwardType.PAT_Gold, num = 40 };

            // The last entry is a bare enum, so the root value itself is written as an enum and
            // not as a message.
            object[] messages = { scalars, nested, procedure, enumField, data.EParamAwardType.PAT_LaudPoints };
            foreach (object message in messages)
            {
                byte[] bytes = Write(serializer, message);
                Assert.NotEmpty(bytes);
                // Byte-for-byte equality with the attribute model, not just a successful read, is
                // what the test holds the serializer to.
                Assert.Equal(Write(attributeModel, message), bytes);
                // Writing the read copy again must give the same bytes, so the read dropped
                // nothing the write put in.
                Assert.Equal(bytes, Write(serializer, Read(bytes, message.GetType())));
            }

            protocol.GCChangeIconStatusAck scalarsBack = (protocol.GCChangeIconStatusAck)Read(Write(serializer, scalars), scalars.GetType());
            Assert.Equal(7u, scalarsBack.err_code);
            Assert.True(scalarsBack.suc);
            Assert.Equal("icon/3", scalarsBack.icon_url);
            data.PBMessageDB nestedBack = (data.PBMessageDB)Read(Write(serializer, nested), nested.GetType());
            Assert.Equal(6u, nestedBack.equips[0].id.id);
            Assert.Equal(new uint[] { 1, 2 }, nestedBack.equips[0].holes);
            Assert.Equal(new uint[] { 300, 70000 }, nestedBack.template_items);
            Assert.Equal(9u, nestedBack.hero[0].id);
            data.PBFightProcedure procedureBack = (data.PBFightProcedure)Read(Write(serializer, procedure), procedure.GetType());
            Assert.Equal("a", procedureBack.camp1[0].fighters[0].nick);
            data.PBGmMakingUpToServerGiftParamItem enumBack = (data.PBGmMakingUpToServerGiftParamItem)Read(Write(serializer, enumField), enumField.GetType());
            Assert.Equal(data.EParamAwardType.PAT_Gold, enumBack.type);
            // Read returns object, so the expected enum is compared against the boxed value.
            Assert.Equal(data.EParamAwardType.PAT_LaudPoints, Read(Write(serializer, data.EParamAwardType.PAT_LaudPoints), typeof(data.EParamAwardType)));
        }

        [Fact]
        public void UnknownFieldsAreKeptAndWrittenAgain()
        {
            // GCChooseRoleAck knows only field 1; field 2 (role_id of GCCreateRoleAck) is unknown to it.
            byte[] bytes = Write(serializer, new protocol.GCCreateRoleAck { err_code = 3, role_id = 1234 });
            protocol.GCChooseRoleAck back = (protocol.GCChooseRoleAck)Read(bytes, typeof(protocol.GCChooseRoleAck));
            Assert.Equal(3u, back.err_code);
            // Identical bytes prove the unknown field 2 was stored on the read and written again.
            Assert.Equal(bytes, Write(serializer, back));
            // Field 2 is read by the type that declares it, so the value 1234 survived the pass
            // through GCChooseRoleAck.
            Assert.Equal(1234u, ((protocol.GCCreateRoleAck)Read(Write(serializer, back), typeof(protocol.GCCreateRoleAck))).role_id);
        }
    }
}
