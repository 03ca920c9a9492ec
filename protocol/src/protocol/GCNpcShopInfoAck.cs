/*
 * Sends a uint type next to an optional PBNpcShopInfoDB as protobuf-net fields 1 and 2. The two
 * are independent on the wire, so either may be absent.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCNpcShopInfoAck")]
	public partial class GCNpcShopInfoAck : IExtensible
	{
		/// <summary>
		/// Zero is the declared default and is not serialized, so a zero type reads back the same
		/// as a missing one.
		/// </summary>
		private uint _type;
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		private data.PBNpcShopInfoDB _info = null;
		[ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBNpcShopInfoDB info
		{
			get { return _info; }
			set { _info = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
