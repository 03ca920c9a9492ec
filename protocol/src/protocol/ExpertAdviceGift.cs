/*
 * Declares two protobuf-net message contracts in the protocol namespace. GCExpertAdviceGiftAck
 * carries three optional unsigned varint fields under numbers 1 to 3. GCExpertAdviceGiftNtf wraps
 * one nested data.PBExpertAdvice message under number 1. Because every field is optional with a
 * DefaultValue, a zero or null value is not written and reads back as that default. Both classes
 * implement IExtensible, so fields a reader does not declare are kept rather than dropped.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCExpertAdviceGiftAck")]
    public class GCExpertAdviceGiftAck : IExtensible
    {
        private uint _id;
        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _err_code;
        [DefaultValue((uint)0), ProtoMember(2, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement)]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private uint _exp;
        [DefaultValue((uint)0), ProtoMember(3, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        public uint exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Creates the extension store only when createIfMissing is true. protobuf-net keeps fields
        /// with undeclared numbers there, so re-serializing the object writes them back out.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GCExpertAdviceGiftNtf")]
    public class GCExpertAdviceGiftNtf : IExtensible
    {
        private data.PBExpertAdvice _advice;
        [DefaultValue(null), ProtoMember(1, IsRequired = false, Name = @"advice", DataFormat = DataFormat.Default)]
        public data.PBExpertAdvice advice
        {
            get { return _advice; }
            set { _advice = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
