/*
 * Wraps a single PBRole as protobuf-net field 1. When the field is missing from the bytes, role
 * stays null, so consumers must handle a message with no role.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCLoadRoleDataAck")]
	public partial class GCLoadRoleDataAck : IExtensible
	{
		private data.PBRole _role = null;
		[ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBRole role
		{
			get { return _role; }
			set { _role = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
