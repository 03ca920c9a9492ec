/*
 * Carries just a uint gift_id as protobuf-net field 1, while the ack form puts the same id in
 * field 2. A zero id is not written.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCMapFightStarGiftNtf")]
	public partial class GCMapFightStarGiftNtf : IExtensible
	{
		private uint _gift_id;
		[ProtoMember(1, IsRequired = false, Name=@"gift_id", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint gift_id
		{
			get { return _gift_id; }
			set { _gift_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
