/*
 * Declares the parameterless constructor of a serializer built on protobuf-net's TypeModel.
 */
using System;
using System.Collections.Generic;

using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel
{
	public EmpriseSerializer()
	{
	}
}
