/// <summary>
/// One row of the fight look table: the prefab and portrait of a warrior or monster in fights,
/// its sound clips and its hit effect.
/// </summary>
public class FightAnimaBase
{
    public uint m_ID;
    public string m_PrefabPath;
    public string m_ImageAtlasPath;
    public string m_ImageSpriteName;
    /// <summary>
    /// The voice group of the look; FightController keys its fight sounds by it.
    /// </summary>
    public uint m_WarriorType;
    public string m_BorthClip;
    public string m_AttackClip;
    public string m_AttackedClip;
    public string m_AttackEffect;
}
