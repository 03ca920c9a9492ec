using UnityEngine;
using data;
using protocol;

/// <summary>
/// Empty formation slot; a click opens the warrior picker for this slot unless the hero level's
/// fighter cap is reached. An element slot (the assist tab's) opens it for the five-element
/// formation, under the level's assist cap.
/// </summary>
public class FormationEmptyPos : MonoBehaviour {

    public bool isElement;

    uint _pos;
    public uint pos
    {
        get
        {
            return _pos;
        }
        // The setter also wires the click, so a slot stays inert until pos is assigned.
        set
        {
            _pos = value;

            UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(gameObject);
            btnMsg.functionName = "OnClickEmptyPos";
            btnMsg.target = gameObject;
        }
    }

	void Awake ()
    {
	
	}
    
    void OnClickEmptyPos(GameObject go)
    {
        LevelTemplate lt = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level) as LevelConfig).GetLevelTemplateByLevel(HeroData.Instance.HeroLevel);
        if (lt == null)
        {
            return;
        }
        uint maxFighter = isElement ? lt.maxElementFighter : lt.maxFighter;
        Formation formation = HeroData.Instance.GetFormation();

        // The cap comes from the hero level template; at or over it, no picker is opened.
        if ((isElement ? formation.elementWarriors.Count : formation.fightWarriors.Count) >= maxFighter)
        {
            // 已达到穴位最大拥有数
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("formation.reachMax"));
            return;
        }

        // 显示武将装备足以对话框
        BagShowController bagShow = BagManager.Instance.CreateNewBagShowController(BagUIType.WarriorInstall);
        WarriorAssembleData waData = new WarriorAssembleData();
        waData.isElement = isElement;
        waData.pos = this.pos;
        bagShow.SetInitValue(waData);
    }
}
