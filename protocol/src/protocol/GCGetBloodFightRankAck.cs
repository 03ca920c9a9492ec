/*
 * Protobuf-net message carrying a varint type at tag 1 and a repeated PBBloodFightRankItem list at
 * tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetBloodFightRankAck")]
    public class GCGetBloodFightRankAck : IExtensible
    {

        /// <summary>
        /// Readonly and created up front because the rank property has no setter. Protobuf-net adds
        /// each decoded tag 2 item to this same list, and an empty list writes nothing.
        /// </summary>
        private readonly List<data.PBBloodFightRankItem> _rank = new List<data.PBBloodFightRankItem>();
        private uint _type = default(uint);

        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Not packed, so each item goes out as its own tag 2 entry, in list order.
        /// </summary>
        [ProtoMember(2, Name = @"rank", DataFormat = DataFormat.Default)]
        public List<data.PBBloodFightRankItem> rank
        {
            get
            {
                return _rank;
            }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
