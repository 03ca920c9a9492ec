/*
 * Request message for protobuf-net with no declared fields, so a fresh instance's encoded body is
 * empty.
 */
using System;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGWorldBossInfosReq")]
  [Serializable]
  public class CGWorldBossInfosReq : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
