/*
 * Request message for protobuf-net that wraps one data.PBHero object as nested field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGSwordArenaChallengeReq")]
  [Serializable]
  public class CGSwordArenaChallengeReq : IExtensible
  {
    private data.PBHero _hero;
    private IExtension extensionObject;

    /// <summary>
    /// Written as a length-prefixed submessage after tag byte 0x0A; a null hero writes nothing, and
    /// decoding a message without field 1 leaves it null.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBHero hero
    {
      get { return _hero; }
      set { _hero = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
