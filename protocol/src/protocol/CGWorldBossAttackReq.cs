/*
 * Request message for protobuf-net with one boolean, is_auto, as field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGWorldBossAttackReq")]
  [Serializable]
  public class CGWorldBossAttackReq : IExtensible
  {
    private bool _is_auto;
    private IExtension extensionObject;

    /// <summary>
    /// A bool is a varint, so true encodes as 0x08 0x01; false matches the default and is not
    /// written, so absent decodes as false.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"is_auto", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool is_auto
    {
      get { return _is_auto; }
      set { _is_auto = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
