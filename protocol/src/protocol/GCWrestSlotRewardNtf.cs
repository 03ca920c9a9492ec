/*
 * Defines a notification of three unsigned integers at tags 1 to 3 and a nested reward message at
 * tag 4, with no logic beyond property access. Integers set to 0 and a null reward are left off
 * the wire, so they read back as 0 and null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
  [Serializable, ProtoContract(Name=@"GCWrestSlotRewardNtf")]
  public class GCWrestSlotRewardNtf : IExtensible
  {
    private uint _id = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _role_id = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// active_time is a plain uint that this class never converts or checks. Sender and receiver
    /// must agree on how it is interpreted.
    /// </summary>
    private uint _active_time = default(uint);
    [ProtoMember(3, IsRequired = false, Name=@"active_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint active_time
    {
      get { return _active_time; }
      set { _active_time = value; }
    }
    private data.PBLootReward _loot_reward = default(data.PBLootReward);
    [ProtoMember(4, IsRequired = false, Name=@"loot_reward", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBLootReward loot_reward
    {
      get { return _loot_reward; }
      set { _loot_reward = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
