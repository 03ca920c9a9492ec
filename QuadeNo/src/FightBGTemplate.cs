/// <summary>
/// One fight background: the atlas resource and the sprite in it.
/// </summary>
public class FightBGTemplate
{
    public uint id;
    public string atlasResName;
    public string spriteName;
}
