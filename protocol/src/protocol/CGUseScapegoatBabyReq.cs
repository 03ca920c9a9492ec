/*
 * Request message for protobuf-net with no declared fields, so a fresh instance has an empty
 * encoded body.
 */
using System;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGUseScapegoatBabyReq")]
  [Serializable]
  public class CGUseScapegoatBabyReq : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
