/*
 * A protobuf-net pair of role_id and hurt, both uint varints under tags 1 and 2, with unknown tags
 * preserved through IExtensible.
 */
using System;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWorldBossParticipationInfoDB")]
    public class PBWorldBossParticipationInfoDB : IExtensible
    {
        public PBWorldBossParticipationInfoDB() {}
        
        private uint _role_id;
        [ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"role_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        
        /// <summary>
        /// This is an unsigned field, so it cannot hold a negative amount; a value of 0 is left out
        /// of the encoded bytes and reads back as 0.
        /// </summary>
        private uint _hurt;
        [ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"hurt")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint hurt
        {
            get { return _hurt; }
            set { _hurt = value; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
