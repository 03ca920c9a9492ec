/*
 * Request message for protobuf-net carrying monster_id as field 1, which is read and written as a
 * varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGTestMonsterFightReq")]
  [Serializable]
  public class CGTestMonsterFightReq : IExtensible
  {
    private uint _monster_id;
    private IExtension extensionObject;

    /// <summary>
    /// monster_id 150 encodes as 0x08 0x96 0x01; a zero monster_id matches the default and is
    /// omitted from the output.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint monster_id
    {
      get { return _monster_id; }
      set { _monster_id = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
