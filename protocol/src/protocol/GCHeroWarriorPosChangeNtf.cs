/*
 * Defines a protobuf-net notification whose only field is a position value, pos, sent as a varint
 * under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCHeroWarriorPosChangeNtf")]
    public class GCHeroWarriorPosChangeNtf : global::ProtoBuf.IExtensible
    {
        public GCHeroWarriorPosChangeNtf() {}
        
        private uint _pos;
        /// <summary>
        /// When pos is 0 nothing is written, so a receiver gets 0 whether the sender set 0 or left
        /// it unset.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
