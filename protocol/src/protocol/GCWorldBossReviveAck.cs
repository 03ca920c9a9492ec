/*
 * Holds a single optional unsigned integer at tag 1, written as a varint and omitted when 0, so an
 * empty payload deserializes to an instance whose err_code is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
  [Serializable, ProtoContract(Name=@"GCWorldBossReviveAck")]
  public class GCWorldBossReviveAck : IExtensible
  {
    private uint _err_code = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
