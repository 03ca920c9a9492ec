/*
 * Request message for protobuf-net with two unsigned varints, template_id as field 1 and num as
 * field 2; each is omitted from the output when it is zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGUseItemReq")]
  [Serializable]
  public class CGUseItemReq : IExtensible
  {
    private uint _template_id;
    private uint _num;
    private IExtension extensionObject;

    /// <summary>
    /// template_id 5 with num 2 encodes as 0x08 0x05 0x10 0x02, the first pair being this field.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint template_id
    {
      get { return _template_id; }
      set { _template_id = value; }
    }
    /// <summary>
    /// Field 2 uses tag byte 0x10; num 0 equals the default and is left out, so decoding yields 0.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint num
    {
      get { return _num; }
      set { _num = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
