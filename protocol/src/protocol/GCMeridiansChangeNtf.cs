/*
 * Pairs an optional PBMeridians with a uint warrior_template_id as protobuf-net fields 1 and 2.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCMeridiansChangeNtf")]
	public partial class GCMeridiansChangeNtf : IExtensible
	{
		/// <summary>
		/// Null until set or decoded. A message without field 1 leaves it null, so the receiver
		/// gets only the template id.
		/// </summary>
		private data.PBMeridians _meridians = null;
		[ProtoMember(1, IsRequired = false, Name=@"meridians", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBMeridians meridians
		{
			get { return _meridians; }
			set { _meridians = value; }
		}
		/// <summary>
		/// A zero id is skipped on write.
		/// </summary>
		private uint _warrior_template_id;
		[ProtoMember(2, IsRequired = false, Name=@"warrior_template_id", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint warrior_template_id
		{
			get { return _warrior_template_id; }
			set { _warrior_template_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
