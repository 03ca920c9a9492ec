/*
 * Bundles a PBLimitTimePersonDB and a PBLimitTimeCostCfgDB as protobuf-net fields 1 and 2. Either
 * may be absent and so read back as null, so readers must check both before use.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCLimitTimeCostInfoNtf")]
	public partial class GCLimitTimeCostInfoNtf : IExtensible
	{
		private data.PBLimitTimePersonDB _person_data = null;
		[ProtoMember(1, IsRequired = false, Name=@"person_data", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBLimitTimePersonDB person_data
		{
			get { return _person_data; }
			set { _person_data = value; }
		}
		private data.PBLimitTimeCostCfgDB _cfg_data = null;
		[ProtoMember(2, IsRequired = false, Name=@"cfg_data", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBLimitTimeCostCfgDB cfg_data
		{
			get { return _cfg_data; }
			set { _cfg_data = value; }
		}
		/// <summary>
		/// Keeps fields with unrecognized numbers so they are written back when the object is
		/// re-serialized.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
