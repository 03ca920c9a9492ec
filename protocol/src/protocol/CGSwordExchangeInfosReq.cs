/*
 * Request message for protobuf-net with no declared fields, so its encoded body is empty unless
 * unknown fields were kept.
 */
using System;
using ProtoBuf;
namespace protocol
{
  [ProtoContract(Name = @"CGSwordExchangeInfosReq")]
  [Serializable]
  public class CGSwordExchangeInfosReq : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
