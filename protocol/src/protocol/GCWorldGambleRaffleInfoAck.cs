/*
 * Wraps one repeated field at tag 1 of nested records. The list is allocated with the object and
 * has no setter, so it is never null, an empty list writes no bytes, and reading appends to it.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace protocol
{
  [Serializable, ProtoContract(Name=@"GCWorldGambleRaffleInfoAck")]
  public class GCWorldGambleRaffleInfoAck : IExtensible
  {
    private readonly List<data.PBGambleRaffleWinInfo> _infos = new List<data.PBGambleRaffleWinInfo>();
    [ProtoMember(1, Name=@"infos", DataFormat = DataFormat.Default)]
    public List<data.PBGambleRaffleWinInfo> infos
    {
      get { return _infos; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
