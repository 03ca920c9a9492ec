/*
 * Request message for protobuf-net with no declared fields; its encoded body is empty for a fresh
 * instance.
 */
using System;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGThirtyDaySignInInfoReq")]
  [Serializable]
  public class CGThirtyDaySignInInfoReq : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
