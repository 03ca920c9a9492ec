/*
 * Request message for protobuf-net with no declared fields; a fresh instance encodes to an empty
 * body.
 */
using System;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGWorldBossReviveReq")]
  [Serializable]
  public class CGWorldBossReviveReq : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
