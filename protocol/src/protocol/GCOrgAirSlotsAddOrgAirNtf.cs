/*
 * Pairs a uint warrior with a PBOrgAir as protobuf-net fields 1 and 2. GCOrgAirSlotsDelOrgAirNtf
 * uses the same warrior field but carries a PBUniqueId in field 2 instead.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCOrgAirSlotsAddOrgAirNtf")]
	public partial class GCOrgAirSlotsAddOrgAirNtf : IExtensible
	{
		private uint _warrior;
		[ProtoMember(1, IsRequired = false, Name=@"warrior", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint warrior
		{
			get { return _warrior; }
			set { _warrior = value; }
		}
		/// <summary>
		/// Null when field 2 is absent from the decoded bytes.
		/// </summary>
		private data.PBOrgAir _org_air = null;
		[ProtoMember(2, IsRequired = false, Name=@"org_air", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBOrgAir org_air
		{
			get { return _org_air; }
			set { _org_air = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
