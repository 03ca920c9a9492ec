/*
 * Returns an err_code together with two repeated fields, a list of uint positions and a list of
 * PBLootReward entries, serialized by protobuf-net.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCLoginRaffleInfoAck")]
	public partial class GCLoginRaffleInfoAck : IExtensible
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
		/// Readonly and getter-only, so protobuf-net fills the list created here while
		/// deserializing. Callers add to it rather than replace it, and an empty list writes
		/// nothing.
		/// </summary>
		private readonly List<uint> _pos = new List<uint>();
		[ProtoMember(2, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
		public List<uint> pos
		{
			get { return _pos; }
		}
		
		private readonly List<data.PBLootReward> _reward = new List<data.PBLootReward>();
		[ProtoMember(3, Name=@"reward", DataFormat = DataFormat.Default)]
		public List<data.PBLootReward> reward
		{
			get { return _reward; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
