/*
 * Defines a protobuf-net message that carries a role id, a flag, a formation object, a price, and
 * two repeated lists of integer and string role variables. The serializer matches each attributed
 * property by its tag number. Scalar fields left at zero or false are not written. The two lists
 * have no setters, so deserialization fills the instances that the field initializers create.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCGetRoleInfoAck")]
    public class GCGetRoleInfoAck : global::ProtoBuf.IExtensible
    {
        public GCGetRoleInfoAck() {}
        
        private uint _role_id;
        /// <summary>
        /// Zero is the declared default, so a role_id of 0 is not written, and a reader that sees
        /// no tag 1 keeps 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private bool _existance;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"existance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool existance
        {
            get { return _existance; }
            set { _existance = value; }
        }
        /// <summary>
        /// The list is readonly and created inline, so props is never null. protobuf-net appends
        /// decoded items to this same list, so deserializing into an instance that already holds
        /// items adds to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::data.PBIntRoleVar> _props = new global::System.Collections.Generic.List<global::data.PBIntRoleVar>();
        [global::ProtoBuf.ProtoMember(4, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::data.PBIntRoleVar> props
        {
            get { return _props; }
        }
    
        private readonly global::System.Collections.Generic.List<global::data.PBStringRoleVar> _str_vars = new global::System.Collections.Generic.List<global::data.PBStringRoleVar>();
        [global::ProtoBuf.ProtoMember(5, Name=@"str_vars", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::data.PBStringRoleVar> str_vars
        {
            get { return _str_vars; }
        }
    
        private global::data.PBFormation _formation;
        /// <summary>
        /// Tag 3 is declared after tags 4 and 5. The tag number identifies the field, not its
        /// position in the class, so renumbering breaks peers that use the old numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"formation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::data.PBFormation))]
        public global::data.PBFormation formation
        {
            get { return _formation; }
            set { _formation = value; }
        }
        private uint _price;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint price
        {
            get { return _price; }
            set { _price = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare, so they survive a read followed by
        /// a rewrite. GetExtensionObject creates this holder only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
