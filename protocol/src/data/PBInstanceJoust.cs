/*
 * Protobuf-net message wrapping one repeated list of PBJoustInfo entries under tag 1; an empty
 * list writes no bytes for that field.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace data{
    [Serializable, ProtoContract(Name=@"PBInstanceJoust")]
    public class PBInstanceJoust : IExtensible
    {
        private readonly List<PBJoustInfo> _roles = new List<PBJoustInfo>();
        private IExtension extensionObject;

        /// <summary>
        /// Getter only, so the list is never null; decoded entries are appended in wire order.
        /// </summary>
        [ProtoMember(1, Name=@"roles", DataFormat = DataFormat.Default)]
        public List<PBJoustInfo> roles
        {
            get { return _roles; }
        }

        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
