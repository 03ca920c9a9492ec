/*
 * Declares the protobuf-net contracts for a function-level activity. PBFunctionLevelActivity wraps
 * a PBBaseActivity submessage and a list of PBFunctionLevelActivityPrimitive entries. Each entry
 * pairs a function id and level with an optional PBLootReward, a reward text and a list of
 * PBUIntPair statistics. Data is linked only by containment, with each nested message written
 * length-delimited under its tag.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFunctionLevelActivity")]
    public partial class PBFunctionLevelActivity : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// _base_activity is null until tag 1 is read or set. Tags 2 to 10 are not declared, so
        /// primitives sits at tag 11, and any fields found in that range go to the extension store.
        /// </summary>
        private PBBaseActivity _base_activity;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"base_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBBaseActivity base_activity
        {
            get { return _base_activity; }
            set { _base_activity = value; }
        }
        
        /// <summary>
        /// primitives keeps entries in the order added, and decoding appends them in read order to
        /// this readonly instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBFunctionLevelActivityPrimitive> _primitives = new global::System.Collections.Generic.List<PBFunctionLevelActivityPrimitive>();
        [global::ProtoBuf.ProtoMemberAttribute(11, Name=@"primitives", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBFunctionLevelActivityPrimitive> primitives
        {
            get { return _primitives; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFunctionLevelActivityPrimitive")]
    public partial class PBFunctionLevelActivityPrimitive : global::ProtoBuf.IExtensible
    {
        private uint _function_id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"function_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint function_id
        {
            get { return _function_id; }
            set { _function_id = value; }
        }
        private uint _level;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// _reward stays null when tag 3 is absent, and a null reward is not written.
        /// </summary>
        private PBLootReward _reward;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBLootReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        /// <summary>
        /// _reward_desc starts as "" to match its DefaultValue, so an empty description costs no
        /// bytes and a missing one reads as "" rather than null.
        /// </summary>
        private string _reward_desc = "";
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"reward_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string reward_desc
        {
            get { return _reward_desc; }
            set { _reward_desc = value; }
        }
        
        /// <summary>
        /// statistics is written as one tag-5 PBUIntPair submessage per element; duplicates and
        /// order are preserved.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBUIntPair> _statistics = new global::System.Collections.Generic.List<PBUIntPair>();
        [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBUIntPair> statistics
        {
            get { return _statistics; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
