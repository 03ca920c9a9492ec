/*
 * Pairs two optional unsigned integers, tags 1 and 2, in a small protobuf-net message with an
 * extension slot for fields it doesn't declare.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
  [Serializable, ProtoContract(Name=@"ItemAcupointEngulf")]
  public class ItemAcupointEngulf : IExtensible
  {
    private uint _item_id = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }
    private uint _num = default(uint);
    /// <summary>
    /// num is a uint, so it can't be negative. A value of 0 is not written, so item_id 5 with num 0
    /// serializes to tag 1 only and reads back with num 0.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint num
    {
      get { return _num; }
      set { _num = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
