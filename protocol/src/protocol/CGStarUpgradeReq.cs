/*
 * Request message for protobuf-net whose only payload is template_id, serialized as field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGStarUpgradeReq")]
  [Serializable]
  public class CGStarUpgradeReq : IExtensible
  {
    private uint _template_id;
    private IExtension extensionObject;

    /// <summary>
    /// Optional with a zero default, so template_id is written only when nonzero, and a receiver
    /// sees 0 and absent as the same.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint template_id
    {
      get { return _template_id; }
      set { _template_id = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
