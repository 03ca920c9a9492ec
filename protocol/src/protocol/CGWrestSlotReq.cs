/*
 * Request message for protobuf-net carrying one unsigned type value as varint field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGWrestSlotReq")]
  [Serializable]
  public class CGWrestSlotReq : IExtensible
  {
    private uint _type;
    private IExtension extensionObject;

    /// <summary>
    /// Omitted when zero; type 3 gives 0x08 0x03, and type 0 gives no bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
