/*
 * Request message for protobuf-net with no declared fields, so a fresh instance serializes to zero
 * bytes.
 */
using System;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGThirtyDaySignInGetRewardReq")]
  [Serializable]
  public class CGThirtyDaySignInGetRewardReq : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
