/*
 * Carries a uint template_id and an optional PBLootReward as protobuf-net fields 1 and 2. This
 * matches the first two fields of GCOpenTreasureBoxNtf, which adds show_box.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCOpenCardBoxNtf")]
	public partial class GCOpenCardBoxNtf : IExtensible
	{
		private uint _template_id;
		[ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id
		{
			get { return _template_id; }
			set { _template_id = value; }
		}
		/// <summary>
		/// Null when field 2 is missing from the message.
		/// </summary>
		private data.PBLootReward _rewards = null;
		[ProtoMember(2, IsRequired = false, Name=@"rewards", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward rewards
		{
			get { return _rewards; }
			set { _rewards = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
