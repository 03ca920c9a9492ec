/*
 * Wraps one PBEnemyInfo as protobuf-net field 1. If the field is absent the enemy property stays
 * null, and unknown fields are held in the extension object.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCModEnemyNtf")]
	public partial class GCModEnemyNtf : IExtensible
	{
		private data.PBEnemyInfo _enemy = null;
		[ProtoMember(1, IsRequired = false, Name=@"enemy", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBEnemyInfo enemy
		{
			get { return _enemy; }
			set { _enemy = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
