/*
 * A protobuf-net request message with a repeated list of ItemAcupointEngulf entries under tag 1,
 * plus template_id under tag 2 and index under tag 3 as optional uint varints.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name=@"CGAcupointEngulfReq")]
    public class CGAcupointEngulfReq : IExtensible
    {
        public CGAcupointEngulfReq() {}
        
        /// <summary>
        /// Items are written in list order and appended on read, and an empty list sends nothing,
        /// so the receiver sees zero items.
        /// </summary>
        private readonly List<ItemAcupointEngulf> _items = new List<ItemAcupointEngulf>();
        [ProtoMember(1, DataFormat=ProtoBuf.DataFormat.Default, Name=@"items")]
        public List<ItemAcupointEngulf> items
        {
            get { return _items; }
        }
  
        private uint _template_id;
        [ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"template_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint template_id
        {
            get { return _template_id; }
            set { _template_id = value; }
        }
        
        /// <summary>
        /// index defaults to 0 and is then omitted, so a request for index 0 carries no tag 3 at
        /// all.
        /// </summary>
        private uint _index;
        [ProtoMember(3, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"index")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
