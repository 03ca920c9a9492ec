/*
 * Lays out the formation screen. It puts each fighting warrior into its slot, works out which
 * compose skills the lineup completes or could complete with warriors from the bag, shows the
 * fighter count, total price and level tips, and shows the equipped formation book with its
 * properties scaled by an activation ratio. Awake builds the slot components and their index map,
 * then runs SetWithFormationData, which RefreshSpec also reruns in full, while RefreshFormBookInfo
 * and RefreshTotalPrice redo only their parts. The two public compose-skill lists are results of
 * that pass.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using data;
using protocol;

public class FormSubFormation : IPanelBase
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null outside the form's
    /// lifetime.
    /// </summary>
    static FormSubFormation instance;

    SpriteLink spriteLink;

    /// <summary>
    /// Maps each slot index, which is its order in "allWarriorTrans", to its slot component;
    /// formation positions are looked up by that index.
    /// </summary>
    Dictionary<uint, FormationFightWarriorPos> allFightWarriorPos = new Dictionary<uint, FormationFightWarriorPos>();

    /// <summary>
    /// Compose skills whose every member warrior is in the lineup.
    /// </summary>
    public List<uint> complatedComposeSkillIds = new List<uint>();
    /// <summary>
    /// Compose skills with at least one member not fighting, where every such member is found in
    /// the warrior bag.
    /// </summary>
    public List<uint> unComplatedComposeSkillIds = new List<uint>();

    /// <summary>
    /// Form Instance
    /// </summary>
    public static FormSubFormation Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();

        Transform[] tmp = spriteLink.GetTransformArr("allRecvEventTrans");
        for (uint i = 0; i < tmp.Length; ++i)
        {
            // Each event-receiving transform gets an empty-position component numbered by its
            // array index.
            FormationEmptyPos ftmp = tmp[i].gameObject.AddComponent<FormationEmptyPos>();
            ftmp.pos = i;
        }

        tmp = spriteLink.GetTransformArr("allWarriorTrans");
        for(uint i = 0; i < tmp.Length; ++i)
        {
            FormationFightWarriorPos temp = tmp[i].gameObject.AddComponent<FormationFightWarriorPos>();
            temp.localPosBak = tmp[i].localPosition;
            temp.pos = i;
            allFightWarriorPos[i] = temp;
        }

        UIButtonMessage uiMsg = UIButtonMessage.AttachUIButtonMessageForGO(
                                spriteLink.GetButton("checkFormBook").gameObject);
        uiMsg.target = gameObject;
        uiMsg.functionName = "ShowOrHideFormBookInfo";

        // This must run after the slot map is built, because it hides and fills those slots.
        SetWithFormationData();

        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("formInfoBtnLabel"),
                                                        "static.hideform");
    }

    /// <summary>
    /// Re-applies each fighting warrior to its slot whenever the object is enabled. It only
    /// activates and fills occupied slots; hiding empty ones is left to SetWithFormationData.
    /// </summary>
    private void OnEnable()
    {
        SetQualiyOfWarriorFrame();
        
    }

    void SetQualiyOfWarriorFrame()
    {
        Formation form = HeroData.Instance.GetFormation();

        foreach(uint k in form.fightWarriors.Keys)
        {
            WrapWarrior temp = HeroData.Instance.GetFightWarriorByPos(k);
            // A position with no warrior data is skipped, and one without a matching slot is
            // logged and skipped.
            if(temp == null)
            {
                continue;
            }

            if(!allFightWarriorPos.ContainsKey(k))
            { 
                Debug.LogError("Pos not found: " + k);
                continue;
            }

            FormationFightWarriorPos fWp = allFightWarriorPos[k];
            fWp.gameObject.SetActive(true);
            fWp.SetWarrior(temp);
        }
    }

    /// <summary>
    /// Rebuilds the whole screen from formation data: it hides every slot, derives the
    /// compose-skill lists, fills occupied slots, writes the count, price and tip labels, and then
    /// refreshes the formation-book panel.
    /// </summary>
    void SetWithFormationData()
    {
        //-------------数据收集与准备-------------
        foreach(FormationFightWarriorPos fffwp in allFightWarriorPos.Values)
        {
            fffwp.gameObject.SetActive(false);
        }

        Formation form = HeroData.Instance.GetFormation();

        // fightWarriors maps each position to a warrior template id; only the ids are needed for
        // the compose checks.
        List<uint> allFightWarriorTemplateIds = new List<uint>(form.fightWarriors.Values);
        List<uint> allComposeSkillIds = new List<uint>();
        for (int i = 0; i < allFightWarriorTemplateIds.Count; ++i)
        {
            uint composeId = ((ComposeSkillConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill)).
                              GetComposeSkillIdByWarriorTemplateId(allFightWarriorTemplateIds[i]);
            //出战武将中可以有武将没有加入合体技经验
            if (composeId == 0)
            {
                continue;
            }
            else if(!allComposeSkillIds.Contains(composeId))
            {
                allComposeSkillIds.Add(composeId);
            }
        }

        complatedComposeSkillIds.Clear();
        // Every candidate starts as completed and is removed as soon as one member is missing from
        // the lineup.
        complatedComposeSkillIds.AddRange(allComposeSkillIds);

        unComplatedComposeSkillIds.Clear();
        for(int i = 0; i < allComposeSkillIds.Count; ++i)
        {
            ComposeSkillBase composeBase = ((ComposeSkillConfig)ConfigInstance.Instance().
                                            GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill)).
                                            GetComposeSkillById(allComposeSkillIds[i]);

            // Set to true when some member warrior of the skill is not in the lineup.
            bool composed = false;

            for (int j = 0; j < composeBase.warriors.Count; ++j)
            {
                if (!allFightWarriorTemplateIds.Contains(composeBase.warriors[j]))
                {
                    complatedComposeSkillIds.Remove(allComposeSkillIds[i]);

                    composed = true;
                    break;
                }
            }

            // Example: a skill needing warriors 101, 102 and 103, with only 101 and 102 fighting,
            // leaves the completed list. It joins unComplatedComposeSkillIds only if 103 is in the
            // warrior bag; otherwise it is in neither list.
            if (composed)
            {
                //所有除了出战武将以外的合体武将，都在武将背包中，则可以合体！
                //否则出战武将中有人不可以作为合体武将
                bool allWarriorInBag = true;
                for(int j = 0; j < composeBase.warriors.Count; ++j)
                {
                    if(!allFightWarriorTemplateIds.Contains(composeBase.warriors[j]) && 
                        HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).GetWrapWarrior(composeBase.warriors[j]) == null)
                    {
                        allWarriorInBag = false;
                    }
                }
                if (allWarriorInBag)
                {
                    unComplatedComposeSkillIds.Add(allComposeSkillIds[i]);
                }
            }
        }

        // This fills slots the same way as SetQualiyOfWarriorFrame, but after every slot was
        // hidden above, so only occupied positions end up visible.
        Dictionary<uint, uint>.Enumerator enumerate = form.fightWarriors.GetEnumerator();
        while(enumerate.MoveNext())
        {
            WrapWarrior temp = HeroData.Instance.GetFightWarriorByPos(enumerate.Current.Key);
            if(temp == null)
            {
                continue;
            }

            if(!allFightWarriorPos.ContainsKey(enumerate.Current.Key))
            { 
                Debug.LogError("Pos not found: " + enumerate.Current.Key);
                continue;
            }

            FormationFightWarriorPos fWp = allFightWarriorPos[enumerate.Current.Key];
            fWp.gameObject.SetActive(true);
            fWp.SetWarrior(temp);
        }

        //------------数据显示--------------
        UILabel tmpLabel  = spriteLink.GetSpriteText("figterNum");
        uint maxFighterNum = 0;

        LevelTemplate levelTmp = ((LevelConfig)ConfigInstance.Instance().
                                      GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level)).
                                      GetLevelTemplateByLevel(HeroData.Instance.HeroLevel);
        // Without a level template the method stops here, leaving the price, tip and
        // formation-book labels as they were.
        if (levelTmp == null)
            return;
        maxFighterNum = levelTmp.maxFighter;
        // For example, 2 fighters with a maxFighter of 3 shows "2/3".
        tmpLabel.text = string.Format( "{0}/{1}", form.fightWarriors.Count, maxFighterNum );

        tmpLabel = spriteLink.GetSpriteText("totalPrice");
        tmpLabel.text = "" + form.GetPrice();

        tmpLabel = spriteLink.GetSpriteText("titleEffect");
        tmpLabel.text = "0";

        tmpLabel = spriteLink.GetSpriteText("tips");   

        // The level at which the fighter cap next grows past maxFighterNum.
        UInt32 minLv = ((LevelConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level)).
                                      GetNextMinLevelWithAddFighter(maxFighterNum);

        // If that level is already reached, the tip shows how many more fighters fit (a cap of 3
        // with 2 fighting gives 1) or that the cap is full. Otherwise it names the next level and
        // the cap taken from that level's template.
        if (minLv <= HeroData.Instance.HeroLevel)
        {
            if (form.fightWarriors.Count < maxFighterNum)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(tmpLabel, "formation.nowToMaxFighter", 
                                                maxFighterNum - form.fightWarriors.Count);
            }
            else if(form.fightWarriors.Count == maxFighterNum)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(tmpLabel, "formation.reachMax2");
            }
            else
            {
                // More fighters than the cap only logs, and the tip label keeps its old text.
                Debug.Log("nowFighterNum is larger than MaxFighterNum");
            }
        }
        else
        {
            uint max = ((LevelConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level)).
                                       GetLevelTemplateByLevel(minLv).maxFighter;
            LanguageManager.Instance.SetSpriteTextWithStringId(tmpLabel, "formation.tips", minLv, max);
        }

        RefreshFormBookInfo();
    }

    /// <summary>
    /// Shows the equipped formation book. The panel starts hidden with the "none" label shown, and
    /// every failed lookup returns in that state; only when all lookups succeed are the two swapped
    /// and the panel filled.
    /// </summary>
    public void RefreshFormBookInfo()
    {
        //-------------数据收集与准备--------------
        Formation form = HeroData.Instance.GetFormation();
        Transform tmpTrans = spriteLink.GetTransform("formbook");
        UILabel tmpLabel = spriteLink.GetSpriteText("none");

        tmpTrans.gameObject.SetActive(false);
        tmpLabel.gameObject.SetActive(true);

        WrapPBUniqueId id = form.formBookId;
        if (id == null) { return; }

        WrapFormBook wrapBook = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(id);
        if (wrapBook == null) { return; }

        ItemBase book = ConfigInstance.Instance().GetItem(wrapBook.formBook.template_id);
        if (book == null) { return; }

        FormBookTemplate formBook = ((FormBookConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FormBook)).
                                     GetFormBookById(book.SublistID);
        if (formBook == null) { return; }

        UILabel infoLabel = spriteLink.GetSpriteText("formbestuselevel");
        infoLabel.text = "" + formBook.bestUseLevel;
        // openRatio counts hundredths of a percent, so 7500 shows as "75%"; it also scales every
        // property line below.
        uint openRatio = LuaCalcValue.CalcFormbookActivateAmount(formBook.bestUseLevel, HeroData.Instance.HeroLevel);
        infoLabel = spriteLink.GetSpriteText("nowopenratio");
        infoLabel.text = "" + ((float)openRatio / 100.0f) + "%";
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("forminstruction"),
                                "formation.formbook.instruction", formBook.bestUseLevel, (float)openRatio / 100.0f);

        tmpTrans.gameObject.SetActive(true);
        tmpLabel.gameObject.SetActive(false);

        IconDynAtlasManager.Instance.SetSprite(tmpTrans.FindChild("Icon").GetComponent<UISprite>(),
                                                            book.m_AtlasPath, book.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(tmpTrans.FindChild("Quality").GetComponent<UISprite>(), book.Quality);
        UIHelper.SetJiaYiBingDingByQuality(tmpTrans.FindChild("type").GetComponent<UISprite>(), book.Quality);

        LanguageManager.Instance.SetSpriteTextWithStringId(tmpTrans.FindChild("L01").GetComponent<UILabel>(),
                                                            "formation.formbook.strengthenlevel",
                                                            wrapBook.formBook.level);
        LanguageManager.Instance.SetSpriteText(tmpTrans.FindChild("Name").GetComponent<UILabel>(),
                                                            Consts.ItemQualityColorStr[(EItemQuality)book.Quality] + book.m_ItemName);

        Transform formInfoTrans = spriteLink.GetTransform("formBookInfo");

        // Each key k names its label child "0" + k, so key 1 uses "01". A value id of 0 skips the
        // lookup and shows "none".
        foreach(uint k in formBook.pos2ValueId.Keys)
        {
            UILabel prop = formInfoTrans.FindChild("0" + k).GetComponent<UILabel>();

            uint id1 = formBook.pos2ValueId[k];
            FormBookDataTemplate data = null;
            if(id1 != 0)
            {
                data = ((FormBookDataConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FormBookData)).
                                              GetFormBookDataById(id1);
            }
            if (data == null || (data.prop1.propType == 0 && data.prop2.propType == 0))
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(prop, "static.none");
            }
            else
            {
                string propStr = GetPropStrByFormBookData(data.prop1, wrapBook.formBook.level, openRatio);
                if(data.prop2.propType != 0)
                {
                    propStr += "\n";
                    propStr += GetPropStrByFormBookData(data.prop2, wrapBook.formBook.level, openRatio);
                }
                LanguageManager.Instance.SetSpriteText(prop, propStr);
            }
        }
    }

    /// <summary>
    /// Works like FormSubFormBook's method of the same name, but scales the level formula by
    /// openRatio / 10000 with integer division: power 401 at ratio 7500 gives 3007500 / 10000 =
    /// 300. Positive values get "+" and all others, zero included, get "-". With addRatio set, 300
    /// shows as "3%".
    /// </summary>
    string GetPropStrByFormBookData(SingleFormBookData fbData, uint formLevel, 
        uint openRatio)
    {
        string ret = LanguageManager.Instance.GetTextById("" + (EWarriorIntProps)fbData.propType);
        int value = LuaCalcValue.CalcFormBookSingleLinePower(fbData.primiValue, fbData.growthValue, formLevel)
            * (int)openRatio / 10000;
        if (value > 0)
        {
            ret += "+";
        }
        else
        {
            ret += "-";
        }

        value = Mathf.Abs(value);

        if (fbData.addRatio)
        {
            ret += "" + (float)value / 100.0f + "%";
        }
        else
        {
            ret += value;
        }
        return ret;
    }


    /// <summary>
    /// Toggles the info panel by scale, not by active state. A scale of one goes to zero and the
    /// button offers "show"; any other scale is set back to one and the button offers "hide".
    /// </summary>
    void ShowOrHideFormBookInfo()
    {
        Transform formInfoTrans = spriteLink.GetTransform("formBookInfo");
        UILabel formInfoBtnLabel = spriteLink.GetSpriteText("formInfoBtnLabel");

        if(formInfoTrans.localScale == Vector3.one)
        {
            formInfoTrans.localScale = Vector3.zero;

            LanguageManager.Instance.SetSpriteTextWithStringId(formInfoBtnLabel,
                                                    "static.showform");
        }
        else
        {
            formInfoTrans.localScale = Vector3.one;

            LanguageManager.Instance.SetSpriteTextWithStringId(formInfoBtnLabel,
                                                    "static.hideform");
        }
    }

    /// <summary>
    /// Updates only the price label, without rebuilding the rest of the screen.
    /// </summary>
    public void RefreshTotalPrice()
    {
        UILabel label = spriteLink.GetSpriteText("totalPrice");
        Formation form = HeroData.Instance.GetFormation();
        label.text = "" + form.GetPrice();
    }

    protected override void OnStart()
    {
        base.OnStart();
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    public override void Refresh()
    {
        base.Refresh();
    }

    /// <summary>
    /// A special refresh reruns the full rebuild after the base refresh.
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();
        SetWithFormationData();
    }
}
