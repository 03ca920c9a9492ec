/*
 * Defines the protobuf-net message GCFastBuyAck with two optional uint varint fields, err_code (1)
 * and fast_buy_type (2).
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCFastBuyAck")]
    public class GCFastBuyAck : IExtensible
    {
        private uint _err_code;
        private uint _fast_buy_type;

        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement)]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        /// <summary>
        /// The class stores whatever number it receives and checks no range. A value of 0 equals
        /// the default, so it is dropped on write and reads back as 0.
        /// </summary>
        [DefaultValue((uint)0), ProtoMember(2, IsRequired = false, Name = @"fast_buy_type", DataFormat = DataFormat.TwosComplement)]
        public uint fast_buy_type
        {
            get { return _fast_buy_type; }
            set { _fast_buy_type = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
