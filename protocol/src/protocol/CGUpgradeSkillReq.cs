/*
 * Request message for protobuf-net with a data.PBUniqueId in field 1 and a repeated
 * data.PBUniqueId list in field 2; the list is filled in place because it has no setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGUpgradeSkillReq")]
  [Serializable]
  public class CGUpgradeSkillReq : IExtensible
  {
    private data.PBUniqueId _id;
    /// <summary>
    /// Readonly and initialized here, so it is never null; protobuf-net adds decoded items to this
    /// instance rather than assigning a new list.
    /// </summary>
    private readonly List<data.PBUniqueId> _swallow_skills = new List<data.PBUniqueId>();
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBUniqueId id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Each element is written separately as a length-delimited field 2, in list order; with zero
    /// elements the field does not appear at all.
    /// </summary>
    [ProtoMember(2, Name = @"swallow_skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<data.PBUniqueId> swallow_skills
    {
      get { return _swallow_skills; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
