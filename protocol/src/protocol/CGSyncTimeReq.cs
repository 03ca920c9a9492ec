/*
 * Request message for protobuf-net with no declared fields; an instance encodes to an empty body.
 */
using System;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGSyncTimeReq")]
  [Serializable]
  public class CGSyncTimeReq : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
