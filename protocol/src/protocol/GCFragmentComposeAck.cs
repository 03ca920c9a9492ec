/*
 * Defines the protobuf-net message GCFragmentComposeAck with three optional fields: err_code (1)
 * and equality_id (2) as uint varints, and reward (3) as a nested data.PBLootReward. Zero integers
 * and a null reward are left off the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCFragmentComposeAck")]
    public class GCFragmentComposeAck : IExtensible
    {
        private uint _err_code;
        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement)]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private uint _equality_id;
        [DefaultValue((uint)0), ProtoMember(2, IsRequired = false, Name = @"equality_id", DataFormat = DataFormat.TwosComplement)]
        public uint equality_id
        {
            get { return _equality_id; }
            set { _equality_id = value; }
        }
        private data.PBLootReward _reward;
        /// <summary>
        /// Null by default; when it is absent from the stream the property stays null after
        /// deserialization.
        /// </summary>
        [DefaultValue(null), ProtoMember(3, IsRequired = false, Name = @"reward", DataFormat = DataFormat.Default)]
        public data.PBLootReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
