/*
 * Defines a three-field reply: an unsigned integer at tag 1, a nested data message at tag 2 and
 * another unsigned integer at tag 3. Integers equal to 0 and a null nested message are not
 * written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
  [Serializable, ProtoContract(Name=@"GCWorldBossRewardInfoAck")]
  public class GCWorldBossRewardInfoAck : IExtensible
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
    /// The default of a reference type is null, so info starts null and stays null when tag 2 is
    /// absent; read it with a null check.
    /// </summary>
    private data.PBWorldBossRewardInfosToClient _info = default(data.PBWorldBossRewardInfosToClient);
    [ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBWorldBossRewardInfosToClient info
    {
      get { return _info; }
      set { _info = value; }
    }
    private uint _hurt = default(uint);
    [ProtoMember(3, IsRequired = false, Name=@"hurt", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint hurt
    {
      get { return _hurt; }
      set { _hurt = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
