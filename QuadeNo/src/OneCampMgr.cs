/// <summary>
/// Holds plain data for one camp's display: each OneCampHero bundles one hero's UI widgets and
/// flags, and OneCampContent groups a list of them with labels, a current index and fight
/// formations. Neither class has behavior.
/// </summary>
public class OneCampHero
{
    public UnityEngine.GameObject rootObj;
    public UISprite iconSprite;
    public UISprite coverSprite;
    public UnityEngine.Transform deadTrans;
    public UILabel nameLabel;
    public bool isDead;
    public UILabel numLabel;
    public UISprite numBg;
    public uint groupIdx;
}

public class OneCampContent 
{
    /// <summary>
    /// Both lists start empty rather than null, so callers can add to them directly.
    /// </summary>
    public System.Collections.Generic.List<OneCampHero> campHeros = new System.Collections.Generic.List<OneCampHero>();
    /// <summary>
    /// Starts at 0; nothing here ties it to campHeros or keeps it within that list's range.
    /// </summary>
    public int nowCampHeroIdx = 0;
    public UnityEngine.Transform campInfoRoot;
    public UILabel nowCampHeroNameLabel;
    public UILabel nowCampHeroLevelLabel;
    public UnityEngine.Transform nowCampHeroVipLevelTrans;

    public System.Collections.Generic.List<data.PBFightFormation> formations = new System.Collections.Generic.List<data.PBFightFormation>();
}
