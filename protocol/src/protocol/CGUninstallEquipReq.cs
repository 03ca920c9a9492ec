/*
 * Request message for protobuf-net pairing a warrior number, field 1 as a varint, with a
 * data.PBUniqueId in field 2 as a nested message; the two fields are encoded independently, and
 * either may be absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGUninstallEquipReq")]
  [Serializable]
  public class CGUninstallEquipReq : IExtensible
  {
    private uint _warrior;
    private data.PBUniqueId _id;
    private IExtension extensionObject;

    /// <summary>
    /// A zero warrior equals the default and is not written, so the receiver reads 0 whether it was
    /// sent or not.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"warrior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint warrior
    {
      get { return _warrior; }
      set { _warrior = value; }
    }

    /// <summary>
    /// Sent as a length-delimited submessage with tag byte 0x12; left null, it is skipped on write
    /// and stays null after decoding.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBUniqueId id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Explicit interface member, reachable only through IExtensible; protobuf-net keeps unknown
    /// incoming fields in extensionObject, creating that store only when createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
