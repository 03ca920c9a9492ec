/*
 * Carries a reply of five optional unsigned integers and one repeated list of nested records, tags
 * 1 to 6. Integers are varints and are dropped from the wire when 0. The list is readonly and
 * allocated up front, so it is never null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace protocol
{
  [Serializable, ProtoContract(Name=@"GCWorldBossAttakInfosAck")]
  public class GCWorldBossAttakInfosAck : IExtensible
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
    /// Each element of the tag 2 list is written as its own length-delimited entry, in list order,
    /// and an empty list emits nothing. Merging into an instance that already holds items appends
    /// to them rather than replacing them.
    /// </summary>
    private readonly List<data.PBWorldBossRoleHurt> _hurt_info = new List<data.PBWorldBossRoleHurt>();
    [ProtoMember(2, Name=@"hurt_info", DataFormat = DataFormat.Default)]
    public List<data.PBWorldBossRoleHurt> hurt_info
    {
      get { return _hurt_info; }
    }

    /// <summary>
    /// Tags 3 and 4 are independent on the wire. Either may be absent, in which case it reads back
    /// as 0.
    /// </summary>
    private uint _last_hurt_role = default(uint);
    [ProtoMember(3, IsRequired = false, Name=@"last_hurt_role", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint last_hurt_role
    {
      get { return _last_hurt_role; }
      set { _last_hurt_role = value; }
    }
    private uint _last_hurt = default(uint);
    [ProtoMember(4, IsRequired = false, Name=@"last_hurt", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint last_hurt
    {
      get { return _last_hurt; }
      set { _last_hurt = value; }
    }
    private uint _my_hurt = default(uint);
    [ProtoMember(5, IsRequired = false, Name=@"my_hurt", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint my_hurt
    {
      get { return _my_hurt; }
      set { _my_hurt = value; }
    }
    private uint _boss_id = default(uint);
    [ProtoMember(6, IsRequired = false, Name=@"boss_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint boss_id
    {
      get { return _boss_id; }
      set { _boss_id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
