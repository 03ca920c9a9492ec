/*
 * Holds a reply's err_code and an optional PBLootReward for protobuf-net. The reward uses field
 * number 3, not 2, so the wire tags must match the peer's schema exactly.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCLianHuaAck")]
	public partial class GCLianHuaAck : IExtensible
	{
		private uint _err_code;
		[ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}
		/// <summary>
		/// Stays null when field 3 is absent from the message.
		/// </summary>
		private data.PBLootReward _oLootReward = null;
		[ProtoMember(3, IsRequired = false, Name=@"oLootReward", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward oLootReward
		{
			get { return _oLootReward; }
			set { _oLootReward = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
