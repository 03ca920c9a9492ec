/*
 * Wraps a single PBMailGifts as protobuf-net field 1. It stays null when the field is absent, and
 * unknown fields are kept by the extension object for re-serialization.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCPeekMailGiftAck")]
	public partial class GCPeekMailGiftAck : IExtensible
	{
		private data.PBMailGifts _gifts = null;
		[ProtoMember(1, IsRequired = false, Name=@"gifts", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBMailGifts gifts
		{
			get { return _gifts; }
			set { _gifts = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
