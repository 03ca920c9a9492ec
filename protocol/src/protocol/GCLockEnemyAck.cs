/*
 * Carries only a numeric err_code as protobuf-net field 1. A zero value matches the declared
 * default, so it is left off the wire and decodes back to zero.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCLockEnemyAck")]
	public partial class GCLockEnemyAck : IExtensible
	{
		private uint _err_code;
		[ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
