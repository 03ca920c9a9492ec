/*
 * Request message for protobuf-net carrying one unsigned id as varint field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGWorldBossRewardInfoReq")]
  [Serializable]
  public class CGWorldBossRewardInfoReq : IExtensible
  {
    private uint _id;
    private IExtension extensionObject;

    /// <summary>
    /// The zero default means id 0 is omitted and reads back as 0; id 2 encodes as 0x08 0x02.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
