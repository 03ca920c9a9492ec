/*
 * Request message for protobuf-net carrying one template_id, written as field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGSoulRecuitReq")]
  [Serializable]
  public class CGSoulRecuitReq : IExtensible
  {
    private uint _template_id;
    private IExtension extensionObject;

    /// <summary>
    /// TwosComplement gives a plain varint, so template_id 300 becomes tag byte 0x08 followed by
    /// 0xAC 0x02; a value of 0 is not written.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint template_id
    {
      get { return _template_id; }
      set { _template_id = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
