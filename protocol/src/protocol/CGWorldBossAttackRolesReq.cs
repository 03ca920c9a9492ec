/*
 * Request message for protobuf-net whose only declared field is an unsigned id numbered 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGWorldBossAttackRolesReq")]
  [Serializable]
  public class CGWorldBossAttackRolesReq : IExtensible
  {
    private uint _id;
    private IExtension extensionObject;

    /// <summary>
    /// Written as a varint after tag byte 0x08 only when nonzero; id 128 becomes 0x08 0x80 0x01.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
