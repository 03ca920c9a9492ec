/*
 * A protobuf-net wrapper with one repeated field, units, of PBWrestSlotInfoUnit under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWrestSlotInfo")]
    public class PBWrestSlotInfo : IExtensible
    {
        public PBWrestSlotInfo() {}
        
        /// <summary>
        /// A get-only list created with the object; reading appends units in wire order.
        /// </summary>
        private readonly List<PBWrestSlotInfoUnit> _units = new List<PBWrestSlotInfoUnit>();
        [ProtoMember(1, DataFormat=ProtoBuf.DataFormat.Default, Name=@"units")]
        public List<PBWrestSlotInfoUnit> units
        {
            get { return _units; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
