/*
 * Returns an err_code and an optional PBLootReward, named rewards here, as protobuf-net fields 1
 * and 2.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCNewConsecrateAck")]
	public partial class GCNewConsecrateAck : IExtensible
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
		/// A single PBLootReward despite the plural name. It stays null when field 2 is not present
		/// in the decoded bytes.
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
