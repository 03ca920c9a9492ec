/// <summary>
/// The values of one formation-book line: up to two properties, each with its type (0 = none),
/// first value, growth per level and whether it is a percentage.
/// </summary>
public class FormBookDataTemplate
{
    public uint id;
    public SingleFormBookData prop1;
    public SingleFormBookData prop2;
}
