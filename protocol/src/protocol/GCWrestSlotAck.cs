/*
 * Defines a reply with an unsigned integer at tag 1, a repeated list of nested records at tag 2
 * and an optional nested reward at tag 3. Only the first and third have setters; the list is
 * changed in place.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace protocol
{
  [Serializable, ProtoContract(Name=@"GCWrestSlotAck")]
  public class GCWrestSlotAck : IExtensible
  {
    private uint _err_code = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
    /// <summary>
    /// Because the list field is readonly, callers fill it with Add or AddRange. An empty list and
    /// a missing tag 2 both read back as an empty list.
    /// </summary>
    private readonly List<data.PBWrestSlotUnitInfo> _info = new List<data.PBWrestSlotUnitInfo>();
    [ProtoMember(2, Name=@"info", DataFormat = DataFormat.Default)]
    public List<data.PBWrestSlotUnitInfo> info
    {
      get { return _info; }
    }

    private data.PBLootReward _loot_reward = default(data.PBLootReward);
    [ProtoMember(3, IsRequired = false, Name=@"loot_reward", DataFormat = DataFormat.Default)]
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
