/*
 * Protobuf-net message holding three separate PBInstance records, normal_instance, hard_instance
 * and hero_instance, as nested messages on tags 1 to 3.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBInstances")]
    public class PBInstances : IExtensible
    {
        /// <summary>
        /// All three start null and are written only when set; decoding leaves any field whose tag
        /// is absent at null, so callers must check each one before reading its lists.
        /// </summary>
        private PBInstance _normal_instance = null;
        private PBInstance _hard_instance = null;
        private PBInstance _hero_instance = null;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"normal_instance", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PBInstance normal_instance
        {
            get { return _normal_instance; }
            set { _normal_instance = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"hard_instance", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PBInstance hard_instance
        {
            get { return _hard_instance; }
            set { _hard_instance = value; }
        }
        /// <summary>
        /// Assigning the same PBInstance object to two of these fields makes both share it in
        /// memory, yet encoding writes it twice as separate copies.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"hero_instance", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PBInstance hero_instance
        {
            get { return _hero_instance; }
            set { _hero_instance = value; }
        }

        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
