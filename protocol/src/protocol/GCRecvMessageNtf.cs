/*
 * Describes one received message with nine protobuf-net fields: numeric type, sub_type, sender,
 * target, timestamp, seq and vip, a PBMessageDB body and a nick string. Each uint field equal to
 * zero, and an empty nick, match their declared defaults and are left off the wire. A reader
 * therefore sees zero or empty for both unset and absent values.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable, ProtoContract(Name=@"GCRecvMessageNtf")]
	public partial class GCRecvMessageNtf : IExtensible
	{
		private uint _type;
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		private uint _sub_type;
		[ProtoMember(2, IsRequired = false, Name=@"sub_type", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint sub_type
		{
			get { return _sub_type; }
			set { _sub_type = value; }
		}
		private uint _sender;
		[ProtoMember(3, IsRequired = false, Name=@"sender", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint sender
		{
			get { return _sender; }
			set { _sender = value; }
		}
		private uint _target;
		[ProtoMember(4, IsRequired = false, Name=@"target", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint target
		{
			get { return _target; }
			set { _target = value; }
		}
		/// <summary>
		/// Stored as a plain uint. This class applies no unit or epoch to it, so its meaning comes
		/// from whoever fills it.
		/// </summary>
		private uint _timestamp;
		[ProtoMember(5, IsRequired = false, Name=@"timestamp", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint timestamp
		{
			get { return _timestamp; }
			set { _timestamp = value; }
		}
		/// <summary>
		/// Field 6, a uint written as a varint. A zero seq is skipped on write like the other
		/// numeric fields.
		/// </summary>
		private uint _seq;
		[ProtoMember(6, IsRequired = false, Name=@"seq", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint seq
		{
			get { return _seq; }
			set { _seq = value; }
		}
		/// <summary>
		/// The body is a nested message that stays null when field 7 is missing, unlike nick, which
		/// starts as an empty string.
		/// </summary>
		private data.PBMessageDB _message = null;
		[ProtoMember(7, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBMessageDB message
		{
			get { return _message; }
			set { _message = value; }
		}
		private string _nick = "";
		[ProtoMember(8, IsRequired = false, Name=@"nick", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string nick
		{
			get { return _nick; }
			set { _nick = value; }
		}
		private uint _vip;
		[ProtoMember(9, IsRequired = false, Name=@"vip", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint vip
		{
			get { return _vip; }
			set { _vip = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
