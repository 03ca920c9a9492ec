/*
 * Protobuf-net message with two optional varint fields: err_code at tag 1 and index at tag 2. Zero
 * matches each field's declared default, so a zero is not written, and a missing tag reads back as
 * 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace protocol
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"GCGemInEquipSyntheticAck")]
    public class GCGemInEquipSyntheticAck : IExtensible
    {
        private uint _err_code;
        private uint _index;

        [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Stores tags this contract does not declare in extensionObject. The object is created
        /// only when createIfMissing is true, so those tags are written back out when the message
        /// is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
