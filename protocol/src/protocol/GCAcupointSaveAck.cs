/*
 * Reply message for protobuf-net whose only declared field is err_code, a varint numbered 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"GCAcupointSaveAck")]
  [Serializable]
  public class GCAcupointSaveAck : IExtensible
  {
    private uint _err_code;
    private IExtension extensionObject;

    /// <summary>
    /// err_code 5 encodes as 0x08 0x05; err_code 0 equals the default, so the body is empty.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
