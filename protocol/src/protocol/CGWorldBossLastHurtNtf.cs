/*
 * Protobuf-net message combining boss_id, varint field 1, with a data.PBLootReward in nested field
 * 2; both fields are optional, so either can be missing after decoding.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGWorldBossLastHurtNtf")]
  [Serializable]
  public class CGWorldBossLastHurtNtf : IExtensible
  {
    private uint _boss_id;
    private data.PBLootReward _loot_reward;
    private IExtension extensionObject;

    /// <summary>
    /// boss_id 9 encodes as 0x08 0x09; a zero boss_id equals the default and is dropped on write.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"boss_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint boss_id
    {
      get { return _boss_id; }
      set { _boss_id = value; }
    }

    /// <summary>
    /// Length-prefixed submessage under tag byte 0x12; a null loot_reward writes nothing, and if
    /// the field is absent, decoding leaves it null, so readers must check for null.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBLootReward loot_reward
    {
      get { return _loot_reward; }
      set { _loot_reward = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
