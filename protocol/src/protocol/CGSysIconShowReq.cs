/*
 * Request message for protobuf-net whose single declared field is an unsigned id numbered 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGSysIconShowReq")]
  [Serializable]
  public class CGSysIconShowReq : IExtensible
  {
    private uint _id;
    private IExtension extensionObject;

    /// <summary>
    /// Encoded as a varint with tag byte 0x08, and skipped when equal to the zero default, so unset
    /// and 0 cannot be told apart.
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
