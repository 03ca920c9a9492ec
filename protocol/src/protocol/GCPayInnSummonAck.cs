/*
 * Replies with an err_code, a uint id, an optional PBLootReward, a repeated list of PBUIntPair
 * entries and a uint pos, as protobuf-net fields 1 to 5.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCPayInnSummonAck")]
	public partial class GCPayInnSummonAck : IExtensible
	{
		private uint _err_code;
		[ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}
		private uint _id;
		[ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private data.PBLootReward _reward = null;
		[ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward reward
		{
			get { return _reward; }
			set { _reward = value; }
		}
		/// <summary>
		/// Readonly with only a getter, so protobuf-net appends decoded PBUIntPair items to this
		/// list. Code fills it with Add rather than assigning, and an empty list puts nothing on
		/// the wire.
		/// </summary>
		private readonly List<data.PBUIntPair> _activity_reward_candidents = new List<data.PBUIntPair>();
		[ProtoMember(4, Name=@"activity_reward_candidents", DataFormat = DataFormat.Default)]
		public List<data.PBUIntPair> activity_reward_candidents
		{
			get { return _activity_reward_candidents; }
		}
		
		/// <summary>
		/// Zero is the declared default and is not written, so an absent pos and a zero pos look
		/// the same.
		/// </summary>
		private uint _pos;
		[ProtoMember(5, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
