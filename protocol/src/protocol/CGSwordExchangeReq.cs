/*
 * Request message for protobuf-net with one unsigned varint, field 1, as its only declared
 * content.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGSwordExchangeReq")]
  [Serializable]
  public class CGSwordExchangeReq : IExtensible
  {
    private uint _id;
    private IExtension extensionObject;

    /// <summary>
    /// Default of zero means id 0 produces no bytes at all, while id 1 encodes as 0x08 0x01.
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
