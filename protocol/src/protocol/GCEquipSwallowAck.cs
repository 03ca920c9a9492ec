/*
 * Defines the protobuf-net message GCEquipSwallowAck with two optional uint varint fields:
 * err_code as number 1 and gain_coin as number 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCEquipSwallowAck")]
    public class GCEquipSwallowAck : IExtensible
    {
        private uint _err_code;
        private uint _gain_coin;

        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement)]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        /// <summary>
        /// Because the default is 0, a gain_coin of 0 is never sent. On read it cannot be told
        /// apart from an absent field; both give 0.
        /// </summary>
        [DefaultValue((uint)0), ProtoMember(2, IsRequired = false, Name = @"gain_coin", DataFormat = DataFormat.TwosComplement)]
        public uint gain_coin
        {
            get { return _gain_coin; }
            set { _gain_coin = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
