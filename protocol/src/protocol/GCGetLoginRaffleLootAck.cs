/*
 * Protobuf-net message with two optional varint fields, err_code at tag 1 and pos at tag 2, both
 * defaulting to 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetLoginRaffleLootAck")]
    public class GCGetLoginRaffleLootAck : IExtensible
    {
        private uint _err_code = default(uint);
        private uint _pos = default(uint);

        [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        /// <summary>
        /// A pos of 0 equals the default and is not written. The receiver therefore reads 0 both
        /// when 0 was sent and when pos was never set.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"pos", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
