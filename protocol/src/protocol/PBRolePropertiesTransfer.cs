/*
 * Groups six repeated fields, tags 1 to 6, each a list of a different nested record type from the
 * data namespace. All six lists are created with the object and have no setters, so none is ever
 * null. Empty lists cost no bytes, and reading puts each element into its list in the order
 * received.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace protocol
{
  [Serializable, ProtoContract(Name=@"PBRolePropertiesTransfer")]
  public class PBRolePropertiesTransfer : IExtensible
  {
    /// <summary>
    /// The elements are messages, so they are not packed: each is a separate length-delimited entry
    /// under its tag. Interleaved tags on the wire still land in the right list.
    /// </summary>
    private readonly List<data.PBStringRoleVar> _str_vars = new List<data.PBStringRoleVar>();
    [ProtoMember(1, Name=@"str_vars", DataFormat = DataFormat.Default)]
    public List<data.PBStringRoleVar> str_vars
    {
      get { return _str_vars; }
    }

    private readonly List<data.PBIntRoleVar> _int_vars = new List<data.PBIntRoleVar>();
    [ProtoMember(2, Name=@"int_vars", DataFormat = DataFormat.Default)]
    public List<data.PBIntRoleVar> int_vars
    {
      get { return _int_vars; }
    }

    private readonly List<data.PBLimitedIntRoleVar> _limited_int_vars = new List<data.PBLimitedIntRoleVar>();
    [ProtoMember(3, Name=@"limited_int_vars", DataFormat = DataFormat.Default)]
    public List<data.PBLimitedIntRoleVar> limited_int_vars
    {
      get { return _limited_int_vars; }
    }

    private readonly List<data.PBTimedRoleVar> _timed_vars = new List<data.PBTimedRoleVar>();
    [ProtoMember(4, Name=@"timed_vars", DataFormat = DataFormat.Default)]
    public List<data.PBTimedRoleVar> timed_vars
    {
      get { return _timed_vars; }
    }

    private readonly List<data.PBDailyRoleVar> _daily_vars = new List<data.PBDailyRoleVar>();
    [ProtoMember(5, Name=@"daily_vars", DataFormat = DataFormat.Default)]
    public List<data.PBDailyRoleVar> daily_vars
    {
      get { return _daily_vars; }
    }

    /// <summary>
    /// To reuse an instance, clear the lists first. Merging a second payload into it keeps the old
    /// elements and adds the new ones after them.
    /// </summary>
    private readonly List<data.PBDailyTimingRecoverVar> _daily_timing_recover_vars = new List<data.PBDailyTimingRecoverVar>();
    [ProtoMember(6, Name=@"daily_timing_recover_vars", DataFormat = DataFormat.Default)]
    public List<data.PBDailyTimingRecoverVar> daily_timing_recover_vars
    {
      get { return _daily_timing_recover_vars; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
