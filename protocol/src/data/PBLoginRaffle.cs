/*
 * Carries two repeated unsigned lists, raffle_loots and reward_pos, under tags 2 and 4. Tags 1 and
 * 3 have no member here, so data sent under them is held in the extension store and written back
 * out.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLoginRaffle")]
    public partial class PBLoginRaffle : global::ProtoBuf.IExtensible {
        public PBLoginRaffle() {}

        private readonly global::System.Collections.Generic.List<uint> _raffle_loots = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(2, Name=@"raffle_loots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> raffle_loots {
            get { return _raffle_loots; }
        }
        
        /// <summary>
        /// reward_pos is separate from raffle_loots; the class does not check that a position falls
        /// within the range of any other list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _reward_pos = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(4, Name=@"reward_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> reward_pos {
            get { return _reward_pos; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
