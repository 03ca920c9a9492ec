/*
 * Carries a repeated list of PBGambleRaffleWinInfo entries as protobuf-net field 1. The list is
 * readonly and created up front, so decoding appends to it and it is never null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCPersonalGambleRaffleInfoNtf")]
	public partial class GCPersonalGambleRaffleInfoNtf : IExtensible
	{
		private readonly List<data.PBGambleRaffleWinInfo> _infos = new List<data.PBGambleRaffleWinInfo>();
		[ProtoMember(1, Name=@"infos", DataFormat = DataFormat.Default)]
		public List<data.PBGambleRaffleWinInfo> infos
		{
			get { return _infos; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
