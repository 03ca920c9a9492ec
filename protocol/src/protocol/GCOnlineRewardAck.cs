/*
 * Replies with an err_code, an optional PBConsecrate and an optional PBLootReward as protobuf-net
 * fields 1 to 3. One message can therefore carry both objects or neither.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCOnlineRewardAck")]
	public partial class GCOnlineRewardAck : IExtensible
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
		/// Null unless field 2 is present. Receivers must check it and loot_reward separately,
		/// since neither depends on err_code in this class.
		/// </summary>
		private data.PBConsecrate _consecrate = null;
		[ProtoMember(2, IsRequired = false, Name=@"consecrate", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBConsecrate consecrate
		{
			get { return _consecrate; }
			set { _consecrate = value; }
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
