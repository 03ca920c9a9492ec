/*
 * Protobuf-net message that nests one PBBaseActivity (tag 1) beside a repeated list of
 * PBInnActivityRewardCandident entries (tag 2); the tag numbers, not the names, fix the wire
 * layout.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBInnActivity")]
    public class PBInnActivity : IExtensible
    {
        private PBBaseActivity _base_activity = null;
        private readonly List<PBInnActivityRewardCandident> _candidents = new List<PBInnActivityRewardCandident>();
        private IExtension extensionObject;

        /// <summary>
        /// Stays null when tag 1 is missing from the input, so readers must check for null before
        /// using it.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"base_activity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PBBaseActivity base_activity
        {
            get { return _base_activity; }
            set { _base_activity = value; }
        }
        [ProtoMember(2, Name=@"candidents", DataFormat = DataFormat.Default)]
        public List<PBInnActivityRewardCandident> candidents
        {
            get { return _candidents; }
        }

        #region IExtensible Members
        /// <summary>
        /// With createIfMissing false this returns null when no unknown fields were stored; with
        /// true it allocates the store on first use.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
