/*
 * Reply message for protobuf-net carrying a single err_code as varint field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"GCAddEnemyAck")]
  [Serializable]
  public class GCAddEnemyAck : IExtensible
  {
    private uint _err_code;
    private IExtension extensionObject;

    /// <summary>
    /// Written only when nonzero, so a reply with err_code 0 has an empty body and decodes as 0.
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
