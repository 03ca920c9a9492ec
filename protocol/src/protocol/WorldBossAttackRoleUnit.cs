/*
 * Pairs an unsigned integer id at tag 1 with a nested data message at tag 2. Instances of this
 * class are the elements of the infos list in GCWorldBossAttackRolesAck.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
  [Serializable, ProtoContract(Name=@"WorldBossAttackRoleUnit")]
  public class WorldBossAttackRoleUnit : IExtensible
  {
    private uint _id = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// info starts null and is only written when set. An element read from the wire may therefore
    /// carry an id with a null info, so check it before use.
    /// </summary>
    private data.PBRoleAppearInfo _info = default(data.PBRoleAppearInfo);
    [ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBRoleAppearInfo info
    {
      get { return _info; }
      set { _info = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
