/*
 * Describes one entry of seven unsigned integers, one boolean and one nested reward message, tags
 * 1 to 9. The class stores whatever it is given and checks nothing between fields: not
 * begin_timestamp against end_timestamp, not bought_num against num_limit, not bought against
 * bought_num. Zero integers, false and a null goods reference are left off the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
  [Serializable, ProtoContract(Name=@"PBTimingSaleListItem")]
  public class PBTimingSaleListItem : IExtensible
  {
    private uint _goods_id = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"goods_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }
    /// <summary>
    /// goods is a nested message under tag 2 and reads back as null when absent.
    /// </summary>
    private data.PBLootReward _goods = default(data.PBLootReward);
    [ProtoMember(2, IsRequired = false, Name=@"goods", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBLootReward goods
    {
      get { return _goods; }
      set { _goods = value; }
    }
    private uint _begin_timestamp = default(uint);
    /// <summary>
    /// Both timestamps are plain uints with no conversion here, so begin 100 with end 50 is
    /// accepted and sent unchanged.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"begin_timestamp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint begin_timestamp
    {
      get { return _begin_timestamp; }
      set { _begin_timestamp = value; }
    }
    private uint _end_timestamp = default(uint);
    [ProtoMember(4, IsRequired = false, Name=@"end_timestamp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint end_timestamp
    {
      get { return _end_timestamp; }
      set { _end_timestamp = value; }
    }
    private uint _num_limit = default(uint);
    /// <summary>
    /// num_limit and bought_num are independent fields. Subtracting them as uints wraps when
    /// bought_num is larger: 2 minus 5 gives 4294967293, so compare before subtracting.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name=@"num_limit", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint num_limit
    {
      get { return _num_limit; }
      set { _num_limit = value; }
    }
    private uint _bought_num = default(uint);
    [ProtoMember(6, IsRequired = false, Name=@"bought_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint bought_num
    {
      get { return _bought_num; }
      set { _bought_num = value; }
    }
    /// <summary>
    /// bought is sent apart from bought_num. Only true is written, and a missing tag 7 reads as
    /// false.
    /// </summary>
    private bool _bought = default(bool);
    [ProtoMember(7, IsRequired = false, Name=@"bought", DataFormat = DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool bought
    {
      get { return _bought; }
      set { _bought = value; }
    }
    private uint _fake_price = default(uint);
    /// <summary>
    /// fake_price and price are independent values at tags 8 and 9. A price of 0 is omitted, so a
    /// receiver cannot tell a zero price from one never set.
    /// </summary>
    [ProtoMember(8, IsRequired = false, Name=@"fake_price", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint fake_price
    {
      get { return _fake_price; }
      set { _fake_price = value; }
    }
    private uint _price = default(uint);
    [ProtoMember(9, IsRequired = false, Name=@"price", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint price
    {
      get { return _price; }
      set { _price = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
