/*
 * Declares two protobuf-net messages. PBAddRewardActivity pairs an optional PBBaseActivity with a
 * list of PBAddRewardActivityPrimitive entries, and each entry holds a play_behavior and a rate as
 * unsigned varints. An instance is built by setting base_activity and adding entries to
 * primitives, then written by protobuf-net in tag order.
 */
namespace data
{  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PBAddRewardActivity")]
    public partial class PBAddRewardActivity : global::ProtoBuf.IExtensible
    {
        public PBAddRewardActivity() {}
        
        /// <summary>
        /// Null by default and not written while null, so a stream without tag 1 leaves it null.
        /// </summary>
        private data.PBBaseActivity _base_activity = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBBaseActivity base_activity
        {
            get { return _base_activity; }
            set { _base_activity = value; }
        }
        /// <summary>
        /// Readonly with no setter, so entries are added to this list. Deserializing into a used
        /// instance appends to what is already there.
        /// </summary>
        private readonly global::System.Collections.Generic.List<data.PBAddRewardActivityPrimitive> _primitives = new global::System.Collections.Generic.List<data.PBAddRewardActivityPrimitive>();
        [global::ProtoBuf.ProtoMember(2, Name=@"primitives", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<data.PBAddRewardActivityPrimitive> primitives
        {
            get { return _primitives; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PBAddRewardActivityPrimitive")]
    public partial class PBAddRewardActivityPrimitive : global::ProtoBuf.IExtensible
    {
        public PBAddRewardActivityPrimitive() {}
        
        /// <summary>
        /// Varint at tag 1, omitted at 0. Nothing here checks play_behavior against the list's
        /// other entries, so duplicates round-trip.
        /// </summary>
        private uint _play_behavior = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"play_behavior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint play_behavior
        {
            get { return _play_behavior; }
            set { _play_behavior = value; }
        }
        
        /// <summary>
        /// Unsigned, so it cannot be negative. A rate of 0 is not written and reads back as 0.
        /// </summary>
        private uint _rate = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint rate
        {
            get { return _rate; }
            set { _rate = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
