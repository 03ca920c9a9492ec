/*
 * Protobuf-net message with a single repeated PBRechargeSetting list at tag 1, exposed without a
 * setter.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetRechargeOptionListAck")]
    public class GCGetRechargeOptionListAck : IExtensible
    {

        /// <summary>
        /// Allocated once and readonly, so protobuf-net adds decoded items to it and callers never
        /// see null. An empty list serializes to no bytes.
        /// </summary>
        private readonly List<data.PBRechargeSetting> _recharge_option_list = new List<data.PBRechargeSetting>();

        [ProtoMember(1, Name = @"recharge_option_list", DataFormat = DataFormat.Default)]
        public List<data.PBRechargeSetting> recharge_option_list
        {
            get
            {
                return _recharge_option_list;
            }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
