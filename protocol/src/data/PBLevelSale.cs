/*
 * Describes one level-keyed sale entry for protobuf-net: a level number, a goods reward message
 * and two unsigned price values, as fields 1 to 4. PBLevelSaleListDB holds a list of these, and
 * unknown fields are kept in the extension store.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLevelSale")]
    public partial class PBLevelSale : global::ProtoBuf.IExtensible {
        public PBLevelSale() {}
        
        /// <summary>
        /// Like the other uint members here, a value of 0 equals the declared default and is
        /// skipped on write, so a sale with level 0 cannot be told apart from one with no level.
        /// </summary>
        private uint _level = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// Null unless set; when null the goods field is left out entirely.
        /// </summary>
        private PBLootReward _goods;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBLootReward goods {
            get { return _goods; }
            set { _goods = value; }
        }

        /// <summary>
        /// fake_price and price are independent, and nothing here compares them. As varints, a
        /// price of 100 takes one byte and 300 takes two.
        /// </summary>
        private uint _fake_price = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"fake_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fake_price {
            get { return _fake_price; }
            set { _fake_price = value; }
        }

        private uint _price = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint price {
            get { return _price; }
            set { _price = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
