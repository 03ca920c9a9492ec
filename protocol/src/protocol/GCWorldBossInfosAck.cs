/*
 * Defines a reply of nine unsigned integers and one boolean, all optional and each bound to a
 * fixed tag. The tags run 1 to 6 and then 10 to 13, so this class declares nothing at 7 to 9. A
 * peer that sends those tags has them kept in the extension object rather than dropped.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
  [Serializable, ProtoContract(Name=@"GCWorldBossInfosAck")]
  public class GCWorldBossInfosAck : IExtensible
  {
    private uint _boss_id = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"boss_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint boss_id
    {
      get { return _boss_id; }
      set { _boss_id = value; }
    }
    private uint _last_hurt_role = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"last_hurt_role", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint last_hurt_role
    {
      get { return _last_hurt_role; }
      set { _last_hurt_role = value; }
    }
    /// <summary>
    /// The tag 3 boolean is a varint of 0 or 1. With DefaultValue false only true is written, so a
    /// reader sees false when the field is missing.
    /// </summary>
    private bool _is_scapegoat_baby = default(bool);
    [ProtoMember(3, IsRequired = false, Name=@"is_scapegoat_baby", DataFormat = DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool is_scapegoat_baby
    {
      get { return _is_scapegoat_baby; }
      set { _is_scapegoat_baby = value; }
    }
    /// <summary>
    /// Nothing in this class keeps blood at or below max_blood. Any relation between the two must
    /// come from the code that fills them.
    /// </summary>
    private uint _blood = default(uint);
    [ProtoMember(4, IsRequired = false, Name=@"blood", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint blood
    {
      get { return _blood; }
      set { _blood = value; }
    }
    private uint _count = default(uint);
    [ProtoMember(5, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    private uint _last_role = default(uint);
    [ProtoMember(6, IsRequired = false, Name=@"last_role", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint last_role
    {
      get { return _last_role; }
      set { _last_role = value; }
    }
    private uint _err_code = default(uint);
    /// <summary>
    /// err_code is tag 10 although it is declared after tag 6. protobuf-net matches fields by tag,
    /// so reordering properties is harmless, but renumbering breaks compatibility with the peer.
    /// </summary>
    [ProtoMember(10, IsRequired = false, Name=@"err_code", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
    private uint _diff_hurt = default(uint);
    [ProtoMember(11, IsRequired = false, Name=@"diff_hurt", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint diff_hurt
    {
      get { return _diff_hurt; }
      set { _diff_hurt = value; }
    }
    private uint _max_blood = default(uint);
    [ProtoMember(12, IsRequired = false, Name=@"max_blood", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint max_blood
    {
      get { return _max_blood; }
      set { _max_blood = value; }
    }
    private uint _scapegoat_baby_state = default(uint);
    /// <summary>
    /// For example, a message carrying only tags 4 and 13 leaves the other seven integers at 0 and
    /// is_scapegoat_baby at false.
    /// </summary>
    [ProtoMember(13, IsRequired = false, Name=@"scapegoat_baby_state", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint scapegoat_baby_state
    {
      get { return _scapegoat_baby_state; }
      set { _scapegoat_baby_state = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
