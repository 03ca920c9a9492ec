using System;
using System.Collections.Generic;

using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel
{
	/// <summary>
	/// Maps each supported type to an index into the delegate arrays.
	/// </summary>
	private static readonly Dictionary<Type, int> knownTypes;
	private static readonly object[] writerDelegates, readerDelegates;
	public EmpriseSerializer()
	{
	}
}
