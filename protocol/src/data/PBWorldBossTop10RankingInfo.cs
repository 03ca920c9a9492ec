/*
 * A protobuf-net message that pairs an index under tag 1 with a repeated list of role ids under
 * tag 2; it is the element type of the top-10 ranking lists in two reward classes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWorldBossTop10RankingInfo")]
    public class PBWorldBossTop10RankingInfo : IExtensible
    {
        public PBWorldBossTop10RankingInfo() {}
        
        private uint _index;
        [ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"index")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }
  
        /// <summary>
        /// This holds any number of ids and keeps their order, and each id is written unpacked with
        /// its own tag.
        /// </summary>
        private readonly List<uint> _role_id = new List<uint>();
        [ProtoMember(2, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name=@"role_id")]
        public List<uint> role_id
        {
            get { return _role_id; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
