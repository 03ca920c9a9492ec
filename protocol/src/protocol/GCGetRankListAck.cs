/*
 * Protobuf-net message carrying an optional varint err_code at tag 1, an optional varint self_rank
 * at tag 2 and a repeated PBRankListEntry list at tag 3. Zero values of the two scalars are not
 * written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetRankListAck")]
    public class GCGetRankListAck : IExtensible
    {
        private uint _err_code = default(uint);
        private uint _self_rank = default(uint);

        /// <summary>
        /// Readonly and filled in place: entries has no setter, so protobuf-net appends each
        /// decoded tag 3 item to this list. The list is therefore never null.
        /// </summary>
        private readonly List<data.PBRankListEntry> _entries = new List<data.PBRankListEntry>();

        [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"self_rank", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint self_rank
        {
            get { return _self_rank; }
            set { _self_rank = value; }
        }

        /// <summary>
        /// Items are written as one tag 3 record each, in list order.
        /// </summary>
        [ProtoMember(3, Name = @"entries", DataFormat = DataFormat.Default)]
        public List<data.PBRankListEntry> entries
        {
            get
            {
                return _entries;
            }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
