/*
 * Pairs an unsigned integer at tag 1 with a nested hero message at tag 2, and keeps fields it
 * doesn't declare in its extension slot.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
  // 剑道
  [Serializable, ProtoContract(Name=@"PBSwordArenaChallengeListItem")]
  public class PBSwordArenaChallengeListItem : IExtensible
  {
    // 排名
    private uint _rank = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// The hero reference starts null and is only written when set. A rank of 0 is also omitted, so
    /// an entry with neither set serializes to zero bytes.
    /// </summary>
    private data.PBHero _hero = default(data.PBHero);
    [ProtoMember(2, IsRequired = false, Name=@"hero", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBHero hero
    {
      get { return _hero; }
      set { _hero = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
