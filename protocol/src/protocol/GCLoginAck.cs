/*
 * Carries a login reply: a numeric err_code plus two strings, relogin_session and data, as
 * protobuf-net fields 1 to 3.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCLoginAck")]
	public partial class GCLoginAck : IExtensible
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
		/// Starts as an empty string rather than null. An empty value matches the declared default,
		/// so it is not written, and a missing field reads back as empty.
		/// </summary>
		private string _relogin_session = "";
		[ProtoMember(2, IsRequired = false, Name=@"relogin_session", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string relogin_session
		{
			get { return _relogin_session; }
			set { _relogin_session = value; }
		}
		private string _data = "";
		[ProtoMember(3, IsRequired = false, Name=@"data", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string data
		{
			get { return _data; }
			set { _data = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
