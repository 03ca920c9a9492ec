using System.Collections.Generic;

/// <summary>
/// One formation book: the level it suits best and, for each property line of the book, the
/// FormBookData id that holds the line's values.
/// </summary>
public class FormBookTemplate
{
    public uint id;
    public uint bestUseLevel;
    public Dictionary<uint, uint> pos2ValueId = new Dictionary<uint, uint>();
}
