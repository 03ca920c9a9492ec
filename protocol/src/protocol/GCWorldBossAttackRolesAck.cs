/*
 * Wraps one repeated field, tag 1, of WorldBossAttackRoleUnit messages. The list is allocated with
 * the object and has no setter, so it is never null and an empty list writes nothing.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace protocol
{
  [Serializable, ProtoContract(Name=@"GCWorldBossAttackRolesAck")]
  public class GCWorldBossAttackRolesAck : IExtensible
  {
    private readonly List<WorldBossAttackRoleUnit> _infos = new List<WorldBossAttackRoleUnit>();
    [ProtoMember(1, Name=@"infos", DataFormat = DataFormat.Default)]
    public List<WorldBossAttackRoleUnit> infos
    {
      get { return _infos; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
