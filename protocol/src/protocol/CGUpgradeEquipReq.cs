/*
 * Request message for protobuf-net whose only declared field is a data.PBUniqueId, sent as nested
 * field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGUpgradeEquipReq")]
  [Serializable]
  public class CGUpgradeEquipReq : IExtensible
  {
    private data.PBUniqueId _id;
    private IExtension extensionObject;

    /// <summary>
    /// Encoded after tag byte 0x0A as a length-prefixed submessage; when null, the field is
    /// omitted, and it decodes back as null.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBUniqueId id
    {
      get { return _id; }
      set { _id = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
