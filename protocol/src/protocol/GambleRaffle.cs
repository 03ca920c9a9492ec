/*
 * Declares two protobuf-net message contracts in the protocol namespace. GCGambleRaffleGoAck
 * carries three optional uint varints: err_code (1), index (2) and show_pos (3).
 * GCGambleRaffleRefreshAck pairs err_code (1) with a repeated list of data.PBLootReward (2). Here
 * index and show_pos are single numbers, whereas GCGambleRaffleAck declares fields with the same
 * names as lists; each class must be read with its own contract.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCGambleRaffleGoAck")]
    public class GCGambleRaffleGoAck : IExtensible
    {
        private uint _err_code;
        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement)]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private uint _index;
        /// <summary>
        /// A single optional varint; a value of 0 is not written and is returned as 0 when absent.
        /// </summary>
        [DefaultValue((uint)0), ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }
        private uint _show_pos;
        [DefaultValue((uint)0), ProtoMember(3, IsRequired = false, Name = @"show_pos", DataFormat = DataFormat.TwosComplement)]
        public uint show_pos
        {
            get { return _show_pos; }
            set { _show_pos = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCGambleRaffleRefreshAck")]
    public class GCGambleRaffleRefreshAck : IExtensible
    {
        /// <summary>
        /// Declared before err_code but numbered 2, so protobuf-net writes it after field 1. Keep
        /// the numbers unchanged when reordering members, because readers match by number, not
        /// position. The list is never null; an empty list writes nothing.
        /// </summary>
        private readonly List<data.PBLootReward> _loots = new List<data.PBLootReward>();
        [ProtoMember(2, Name = @"loots", DataFormat = DataFormat.Default)]
        public List<data.PBLootReward> loots
        {
            get { return _loots; }
        }
        private uint _err_code;
        /// <summary>
        /// Optional field 1; a zero err_code is omitted, leaving only the loots entries, if any, on
        /// the wire.
        /// </summary>
        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement)]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
