/*
 * Request message for protobuf-net with no declared fields, so a fresh instance encodes to an
 * empty body.
 */
using System;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGUnuseScapegoatBabyReq")]
  [Serializable]
  public class CGUnuseScapegoatBabyReq : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
