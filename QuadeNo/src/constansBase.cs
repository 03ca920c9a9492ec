/*
 * Plain record pairing a numeric ID with a string value.
 */
using Mono.Data.Sqlite;

public class constansBase
{
    public uint ID;
    public string Value;
}
