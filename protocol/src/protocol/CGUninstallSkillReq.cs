/*
 * Request message for protobuf-net holding warrior as varint field 1 and a data.PBUniqueId as
 * nested field 2; the two fields are written in field-number order and each is optional.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGUninstallSkillReq")]
  [Serializable]
  public class CGUninstallSkillReq : IExtensible
  {
    private uint _warrior;
    private data.PBUniqueId _id;
    private IExtension extensionObject;

    /// <summary>
    /// Zero is the default, so warrior 0 adds nothing to the output while warrior 3 adds 0x08 0x03.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"warrior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint warrior
    {
      get { return _warrior; }
      set { _warrior = value; }
    }

    /// <summary>
    /// Nested message under tag byte 0x12 with a length prefix; a null id writes no bytes and
    /// decodes as null.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
