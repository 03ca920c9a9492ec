/*
 * Request message for protobuf-net with a single unsigned field, numbered 1, that the library
 * writes to the wire and reads back.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGSlaveMsgReq")]
  [Serializable]
  public class CGSlaveMsgReq : IExtensible
  {
    private uint _id;
    private IExtension extensionObject;

    /// <summary>
    /// Zero is the declared default, so protobuf-net leaves a zero id off the wire, and decoding
    /// then gives 0 again.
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
