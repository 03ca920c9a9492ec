/*
 * Pairs a uint warrior with a PBUniqueId as protobuf-net fields 1 and 2. It mirrors
 * GCOrgAirSlotsAddOrgAirNtf, except that field 2 holds an id rather than a full PBOrgAir.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCOrgAirSlotsDelOrgAirNtf")]
	public partial class GCOrgAirSlotsDelOrgAirNtf : IExtensible
	{
		/// <summary>
		/// A zero warrior is the default and is not written, so it reads back as zero.
		/// </summary>
		private uint _warrior;
		[ProtoMember(1, IsRequired = false, Name=@"warrior", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint warrior
		{
			get { return _warrior; }
			set { _warrior = value; }
		}
		private data.PBUniqueId _id = null;
		[ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id
		{
			get { return _id; }
			set { _id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
