/*
 * Carries a template_id, an optional PBLootReward and a show_box flag as protobuf-net fields 1 to
 * 3. Its first two fields match GCOpenCardBoxNtf by number and type.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCOpenTreasureBoxNtf")]
	public partial class GCOpenTreasureBoxNtf : IExtensible
	{
		private uint _template_id;
		[ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id
		{
			get { return _template_id; }
			set { _template_id = value; }
		}
		private data.PBLootReward _rewards = null;
		[ProtoMember(2, IsRequired = false, Name=@"rewards", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward rewards
		{
			get { return _rewards; }
			set { _rewards = value; }
		}
		/// <summary>
		/// False is the declared default, so only a true value is written. A message without field
		/// 3 decodes with show_box false.
		/// </summary>
		private bool _show_box;
		[ProtoMember(3, IsRequired = false, Name=@"show_box", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(bool))]
		public bool show_box
		{
			get { return _show_box; }
			set { _show_box = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
