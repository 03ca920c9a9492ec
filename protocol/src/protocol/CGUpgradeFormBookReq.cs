/*
 * Request message for protobuf-net holding one data.PBUniqueId in field 1 and a list of them in
 * field 2; callers set id and add entries to swallow_formbook before serializing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGUpgradeFormBookReq")]
  [Serializable]
  public class CGUpgradeFormBookReq : IExtensible
  {
    private data.PBUniqueId _id;
    /// <summary>
    /// Created once with the object and never replaced, so the getter below always returns this
    /// same list and decoded items are appended to it.
    /// </summary>
    private readonly List<data.PBUniqueId> _swallow_formbook = new List<data.PBUniqueId>();
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBUniqueId id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Not packed, so each entry is its own field-2 submessage under tag byte 0x12, meaning three
    /// entries give three records; an empty list writes nothing.
    /// </summary>
    [ProtoMember(2, Name = @"swallow_formbook", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<data.PBUniqueId> swallow_formbook
    {
      get { return _swallow_formbook; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
