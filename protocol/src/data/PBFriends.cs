/*
 * Declares the protobuf-net PBFriends contract, which carries two unpacked uint lists, respects
 * and fans, and a list of PBEnemyInfo submessages, each under its own tag.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriends")]
    public partial class PBFriends : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both uint lists write one varint per element without packing. Nothing here stops an id
        /// from appearing in both lists or twice in one, and decoding appends to the existing
        /// readonly instances.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _respects = new global::System.Collections.Generic.List<uint>();
        private readonly global::System.Collections.Generic.List<uint> _fans = new global::System.Collections.Generic.List<uint>();

        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"respects", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> respects
        {
            get { return _respects; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"fans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> fans
        {
            get { return _fans; }
        }
        
        /// <summary>
        /// enemies holds PBEnemyInfo submessages under tag 3 in list order; an empty list writes
        /// nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBEnemyInfo> _enemies = new global::System.Collections.Generic.List<PBEnemyInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"enemies", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBEnemyInfo> enemies
        {
            get { return _enemies; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
