/*
 * Carries a reply with a numeric err_code and an optional PBLootReward, serialized by protobuf-net
 * under field numbers 1 and 2. Fields read from the wire under other numbers are kept in the
 * extension object, so they are written back on a re-serialize.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCLevelSaleBuyAck")]
	public partial class GCLevelSaleBuyAck : IExtensible
	{
		/// <summary>
		/// Zero is the declared default, so a zero code is not written and reads back as zero.
		/// </summary>
		private uint _err_code;
		[ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}
		private data.PBLootReward _loot = null;
		[ProtoMember(2, IsRequired = false, Name=@"loot", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot
		{
			get { return _loot; }
			set { _loot = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
