/*
 * Request message for protobuf-net carrying goods_id as field 1, a varint-encoded unsigned
 * integer.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGTimingSaleBuyReq")]
  [Serializable]
  public class CGTimingSaleBuyReq : IExtensible
  {
    private uint _goods_id;
    private IExtension extensionObject;

    /// <summary>
    /// With IsRequired false and a zero default, goods_id is emitted only when nonzero; goods_id 7
    /// gives 0x08 0x07.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
