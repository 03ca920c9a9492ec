/*
 * Replies with an err_code, a gift_id and an optional PBLootReward as protobuf-net fields 1 to 3.
 * It shares the uint gift_id field with GCMapFightStarGiftNtf, which carries that field alone.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCMapFightStarGiftAck")]
	public partial class GCMapFightStarGiftAck : IExtensible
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
		/// Zero is the declared default, so a zero gift_id is omitted on write and cannot be told
		/// apart from an absent one.
		/// </summary>
		private uint _gift_id;
		[ProtoMember(2, IsRequired = false, Name=@"gift_id", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint gift_id
		{
			get { return _gift_id; }
			set { _gift_id = value; }
		}
		private data.PBLootReward _loot_reward = null;
		[ProtoMember(3, IsRequired = false, Name=@"loot_reward", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot_reward
		{
			get { return _loot_reward; }
			set { _loot_reward = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
