/*
 * Turns a map building icon into a configured building from the NPCTemplate passed to Init. Init
 * names the GameObject and sets its name label, then places the building prefab under an anchor,
 * flipped if the template asks. It shows the head icon only when the template's openPanelId
 * resolves to an open-panel template, and it always pins that icon at the NPC icon position with
 * its tween off. PlayAnim is empty, so the Walk and Idle calls made by the base class change
 * nothing visible.
 */
using System;
using UnityEngine;

/*
 * 用来在地图上显示的建筑图标
 * 
 * */
public class MapBuilding : MapCharactorBase
{
    private NPCTemplate npcTemplate = null;
    private SpriteLink spriteLink = null;

    //角色挂点，用来放置角色
    private Transform charAnchor = null;

    public MapBuilding() { }

    public NPCTemplate GetNPCTemplate()
    {
        return npcTemplate;
    }

    /// <summary>
    /// The base class calls this from Awake, so the type is already Building before Init or any
    /// Move call.
    /// </summary>
    public override void OnAwake()
    {
        type = EMapCharType.Building;
    }

    public override void Init(object param)
    {
        // Init expects an NPCTemplate, because every following step reads fields from it.
        npcTemplate = param as NPCTemplate;
        gameObject.name = Utility.GetStringFromUnicode(npcTemplate.showName);
        spriteLink = gameObject.GetComponent<SpriteLink>();

		//初始化文字
		UILabel spriteText = spriteLink.GetSpriteText("npcName");
		LanguageManager.Instance.SetSpriteText(spriteText, npcTemplate.showName);
        charAnchor = spriteLink.GetTransform("charAnchor");

        GameObject mapCharGO = ResourceLoader.GetPrefab(npcTemplate.showResourceName);
        // When the prefab is missing, the error is logged and the rest of setup is skipped,
        // including the icon and tween handling.
        if(mapCharGO == null)
        {
            Debug.LogError("Building resource name not found: " + npcTemplate.showResourceName);
            return;
        }

        GameObject tempGO = UnityEngine.Object.Instantiate(mapCharGO) as GameObject;
        NGUITools.AddGO2Parent(charAnchor.gameObject, tempGO);
        // Flipping rotates the whole anchor 180 degrees about Y, which mirrors the instantiated
        // prefab horizontally.
        charAnchor.transform.localEulerAngles = new Vector3(0,npcTemplate.flip?180:0,0);

        //设置头上的图标
        UISprite icon = spriteLink.GetPackedSprite("icon");

        //icon的挂点的位置
        Transform iconGO = spriteLink.GetTransform("iconGO");
        OpenPanelTemplate panelTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_OpenPanel) as OpenPanelConfig).GetOpenPanelTempalteById(npcTemplate.openPanelId);
        // A building with no matching open-panel entry shows no head icon.
        if (panelTemplate == null)
        {
            iconGO.gameObject.SetActive(false);
        }
        else
        {
            iconGO.gameObject.SetActive(true);
            
            //初始化icon
            icon.spriteName = npcTemplate.iconSpriteName;
            icon.MakePixelPerfect();
            //图片的缩放由持有此图片的人来确定
        }

        //没有Tween动画
        TweenPosition tweenPosition = iconGO.GetComponent<TweenPosition>();
        // This runs for both icon branches, so every loaded building keeps its icon still at the
        // NPC icon position.
        tweenPosition.enabled = false;
        iconGO.localPosition = MapNPC.ICON_GO_POS;

    }

    public override void PlayAnim(EMapCharAnim anim)
    {

    }
}
