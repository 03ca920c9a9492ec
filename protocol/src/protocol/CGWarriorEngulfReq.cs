/*
 * Request message for protobuf-net carrying three unsigned varints: template_id as field 1,
 * transmission_type as field 2, and src_warrior as field 3; any of them left at zero is absent
 * from the encoded bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGWarriorEngulfReq")]
  [Serializable]
  public class CGWarriorEngulfReq : IExtensible
  {
    private uint _template_id;
    private uint _transmission_type;
    private uint _src_warrior;
    private IExtension extensionObject;

    /// <summary>
    /// Tag byte 0x08; for example, template_id 10 encodes as 0x08 0x0A.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint template_id
    {
      get { return _template_id; }
      set { _template_id = value; }
    }
    /// <summary>
    /// Tag byte 0x10; transmission_type 1 adds 0x10 0x01, and 0 adds nothing, so a receiver cannot
    /// distinguish 0 from unset.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"transmission_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint transmission_type
    {
      get { return _transmission_type; }
      set { _transmission_type = value; }
    }
    /// <summary>
    /// Tag byte 0x18; with all three fields set to 10, 1 and 2, the body is 0x08 0x0A 0x10 0x01
    /// 0x18 0x02.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name = @"src_warrior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint src_warrior
    {
      get { return _src_warrior; }
      set { _src_warrior = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
