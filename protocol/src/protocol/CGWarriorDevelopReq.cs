/*
 * Request message for protobuf-net with two unsigned varints, warrior as field 1 and recipe as
 * field 2, each skipped on write when it equals zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGWarriorDevelopReq")]
  [Serializable]
  public class CGWarriorDevelopReq : IExtensible
  {
    private uint _warrior;
    private uint _recipe;
    private IExtension extensionObject;

    /// <summary>
    /// warrior 4 encodes as 0x08 0x04; warrior 0 produces no bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"warrior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint warrior
    {
      get { return _warrior; }
      set { _warrior = value; }
    }
    /// <summary>
    /// Tag byte 0x10 precedes recipe's varint, so recipe 200 gives 0x10 0xC8 0x01; 0 is omitted and
    /// reads back as 0.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"recipe", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint recipe
    {
      get { return _recipe; }
      set { _recipe = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
