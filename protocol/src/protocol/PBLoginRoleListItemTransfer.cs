/*
 * Describes one list entry of five unsigned integers and two strings, tags 1 to 7. Both strings
 * start out equal to their DefaultValue, so a reader gets that value back for a missing nick or
 * icon. Integer fields equal to 0 are omitted and read back as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
  [Serializable, ProtoContract(Name=@"PBLoginRoleListItemTransfer")]
  public class PBLoginRoleListItemTransfer : IExtensible
  {
    private uint _role_id = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private uint _gender = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"gender", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint gender
    {
      get { return _gender; }
      set { _gender = value; }
    }
    /// <summary>
    /// nick is encoded as a length-prefixed UTF-8 string. A value equal to its DefaultValue is not
    /// written.
    /// </summary>
    private string _nick = "";
    [ProtoMember(3, IsRequired = false, Name=@"nick", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string nick
    {
      get { return _nick; }
      set { _nick = value; }
    }
    private uint _level = default(uint);
    [ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    private string _icon = "";
    [ProtoMember(5, IsRequired = false, Name=@"icon", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    /// <summary>
    /// gold is an unsigned 32-bit field, so it can't hold anything above uint.MaxValue. A wider
    /// amount has to be brought into range before it is assigned.
    /// </summary>
    private uint _gold = default(uint);
    [ProtoMember(6, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    /// <summary>
    /// job is tag 7, the highest here. For a role with only role_id 3 and job 2 set, just tags 1
    /// and 7 go on the wire.
    /// </summary>
    private uint _job = default(uint);
    [ProtoMember(7, IsRequired = false, Name=@"job", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint job
    {
      get { return _job; }
      set { _job = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
