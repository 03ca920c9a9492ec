/*
 * Maps a reply to protobuf-net wire fields 1 to 7: five unsigned integers and two nested messages
 * from the data namespace. Each property only wraps its backing field, with no checks. The tag
 * numbers in the ProtoMember attributes fix the wire layout, not the property names. Fields with
 * tags the class doesn't declare are kept in the extension object and written back on
 * re-serialization.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
  [Serializable, ProtoContract(Name=@"GCWorldBossAttackAck")]
  public class GCWorldBossAttackAck : IExtensible
  {
    private uint _err_code;
    /// <summary>
    /// Tag 1 is a varint. With IsRequired false and a DefaultValue of 0, a value of 0 is left off
    /// the wire, so a reader can't tell an explicit 0 from an absent field.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
    private data.PBFightProcedure _fight_procedure;
    /// <summary>
    /// A null nested message is not written. When tag 2 is missing the property stays null, so
    /// callers must null-check it.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"fight_procedure", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBFightProcedure fight_procedure
    {
      get { return _fight_procedure; }
      set { _fight_procedure = value; }
    }
    private uint _next_timestamp = default(uint);
    [ProtoMember(3, IsRequired = false, Name=@"next_timestamp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint next_timestamp
    {
      get { return _next_timestamp; }
      set { _next_timestamp = value; }
    }
    private data.PBLootReward _loot_reward;
    [ProtoMember(4, IsRequired = false, Name=@"loot_reward", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBLootReward loot_reward
    {
      get { return _loot_reward; }
      set { _loot_reward = value; }
    }
    private uint _hurted;
    [ProtoMember(5, IsRequired = false, Name=@"hurted", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint hurted
    {
      get { return _hurted; }
      set { _hurted = value; }
    }
    private uint _boss_id;
    [ProtoMember(6, IsRequired = false, Name=@"boss_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint boss_id
    {
      get { return _boss_id; }
      set { _boss_id = value; }
    }
    private uint _this_hurt = default(uint);
    [ProtoMember(7, IsRequired = false, Name=@"this_hurt", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint this_hurt
    {
      get { return _this_hurt; }
      set { _this_hurt = value; }
    }
    private IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this to store or fetch undeclared fields. With createIfMissing false it
    /// returns the stored object, or null, without allocating.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
