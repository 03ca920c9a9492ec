/*
 * Reply message for protobuf-net holding err_code as varint field 1 and a data.PBLootReward as
 * nested field 2; both fields are optional, so a reply may carry either, both or neither.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"GCAcupointEngulfAck")]
  [Serializable]
  public class GCAcupointEngulfAck : IExtensible
  {
    private uint _err_code;
    private data.PBLootReward _reward;
    private IExtension extensionObject;

    /// <summary>
    /// A zero err_code matches the default and is not written, so the receiver reads 0 both when it
    /// is sent and when it is absent.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }

    /// <summary>
    /// Nested under tag byte 0x12 with a length prefix; if it is null, it is skipped on write and
    /// stays null after decoding.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBLootReward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
