/*
 * Static helpers for an NGUI-based UI. The static constructor fills three lookup tables once,
 * mapping award and consumption parameter types to icon sprite names, and the Init and Set methods
 * apply atlases, sprite names, tints and click handlers to widgets. AddChild instantiates a prefab
 * and passes it to AddGO2ExistPanel, which reparents it and resets its transform. It then takes a
 * base depth from the nearest UIPanel or AnchorDepth and, depending on the parent panel's
 * render-queue mode, calls SetPanelDepth, SetAsStartAtWithRenderQueue or DestroyAllPanels. Other
 * members format the coin label, fetch pooled or new objects by resource name, roll a chance out
 * of 10000, and tear down session state on logout.
 */
using System;
using System.Collections.Generic;
using data;
using UnityEngine;

/// <summary>
/// 静态帮助类
/// </summary>
public class UIHelper : MonoBehaviour
{
    /// <summary>
    /// Award type to icon name, resolved through IconDynAtlasManager. A type missing from this
    /// table makes InitRewardParamSprite log an error instead of setting a sprite.
    /// </summary>
    static Dictionary<EParamAwardType,string> awardIconNames=new Dictionary<EParamAwardType, string>();
    /// <summary>
    /// Consumption type to icon name for the dynamic-atlas branch of InitConsumeSprite. Most
    /// entries reuse the same names as awardIconNames for the matching resource.
    /// </summary>
    static Dictionary<EConsumptionParams, string> consumeNames = new Dictionary<EConsumptionParams, string>();
    /// <summary>
    /// Only Coin, Gold and Prestige have a sprite here. InitConsumeSprite prefers these over
    /// consumeNames unless the caller asks for the dynamic atlas.
    /// </summary>
    static Dictionary<EConsumptionParams, string> moneyTypeIconNames = new Dictionary<EConsumptionParams, string>();

    //奖励
    static UIHelper()
    {
        // Runs once before the class is first used. Nothing in this class adds or removes entries
        // afterwards, so all later lookups only read these tables.
        awardIconNames[EParamAwardType.PAT_Prestige] = "20107";
        awardIconNames[EParamAwardType.PAT_Gold] = "20106";
        awardIconNames[EParamAwardType.PAT_Coin] = "20105";
        awardIconNames[EParamAwardType.PAT_Exp] = "20100";
        awardIconNames[EParamAwardType.PAT_Wisdom] = "20108";
        awardIconNames[EParamAwardType.PAT_SoulStone] = "20104";
        awardIconNames[EParamAwardType.PAT_LaudPoints] = "20101";
        awardIconNames[EParamAwardType.PAT_ActionForce] = "20103";
        awardIconNames[EParamAwardType.PAT_BlueGem] = "Gem01";
        awardIconNames[EParamAwardType.PAT_VipExp] = "20150";
        awardIconNames[EParamAwardType.PAT_AuthenticAir] = "20102";
        awardIconNames[EParamAwardType.PAT_OrangeGem] = "Gem03";
        awardIconNames[EParamAwardType.PAT_PurpleGem] = "Gem02";
        awardIconNames[EParamAwardType.PAT_IntensifyPoints] = "20153";

        consumeNames[EConsumptionParams.CP_Prestige] = "20107";
        consumeNames[EConsumptionParams.CP_Gold] = "20106";
        consumeNames[EConsumptionParams.CP_Coin] = "20105";
        consumeNames[EConsumptionParams.CP_Wisdom] = "20108";
        consumeNames[EConsumptionParams.CP_SoulStone] = "20104";
        consumeNames[EConsumptionParams.CP_LaudPoints] = "20101";
        consumeNames[EConsumptionParams.CP_ActionForce] = "20103";
        consumeNames[EConsumptionParams.CP_BlueGem] = "Gem01";
        consumeNames[EConsumptionParams.CP_Achievement] = "20150";
        consumeNames[EConsumptionParams.CP_AuthenticAir] = "20102";
        consumeNames[EConsumptionParams.CP_OrangeGem] = "Gem03";
        consumeNames[EConsumptionParams.CP_PurpleGem] = "Gem02";
        consumeNames[EConsumptionParams.CP_IntensifyPoints] = "20153";

        moneyTypeIconNames[EConsumptionParams.CP_Coin] = "006Money01";
        moneyTypeIconNames[EConsumptionParams.CP_Gold] = "006Money02";
        moneyTypeIconNames[EConsumptionParams.CP_Prestige] = "006Money05";
    }

    /// <summary>
    /// 初始化颜色按钮
    /// </summary>
    /// <param name="spritelink"></param>
    /// <param name="target"></param>
    /// <param name="btnName"></param>
    /// <param name="btnText"></param>
    /// <param name="functionName"></param>
    /// <param name="data"></param>
    public static void InitButton(SpriteLink spritelink, GameObject target, string btnName, string btnText,
        string functionName, object data = null)
    {
        // A null SpriteLink or an unknown button name returns silently and leaves the button
        // untouched.
        if (spritelink == null)
        {
            return;
        }
        if (spritelink.GetButton(btnName) == null)
        {
            return;
        }
        UIButton btn = spritelink.GetButton(btnName);
        // data is assigned before the functionName check, so even a button that gets hidden keeps
        // the payload.
        btn.data = data;

        // An empty functionName means the button has no action, so it is deactivated instead of
        // wired.
        if (string.IsNullOrEmpty(functionName))
        {
            btn.gameObject.SetActive(false);
            return;
        }

        //添加点击事件
        UIButtonMessage btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        // When clicked, the message component sends functionName to target. Calling InitButton
        // again on the same button overwrites these two fields.
        btnMessage.target = target;
        btnMessage.functionName = functionName;
        //设置按钮文本
        UILabel btnLabel = NGUITools.GetComponentInChildren<UILabel>(btn.gameObject);
        // A button with no child UILabel keeps its current text. btnText is passed as is to
        // LanguageManager.SetSpriteText.
        if (btnLabel != null)
        {
            LanguageManager.Instance.SetSpriteText(btnLabel, btnText);
        }
    }


    /// <summary>
    /// 初始化图片精灵
    /// </summary>
    /// <param name="sprite"></param>
    /// <param name="atlasName"></param>
    /// <param name="spriteName"></param>
    public static void InitSprite(UISprite sprite, string atlasName, string spriteName)
    {
        // The atlas is looked up by name. If it is not found, the sprite keeps its previous atlas
        // and sprite name, and only an error is logged.
        if (ResourceLoader.GetAtlas(atlasName) != null)
        {
            sprite.atlas = ResourceLoader.GetAtlas(atlasName);
            sprite.spriteName = spriteName;
        }
        else
        {
            Debug.LogError("Atlas not find" + atlasName);
        }
    }

    /// <summary>
    /// 初始化图片精灵
    /// </summary>
    /// <param name="sprite"></param>
    /// <param name="atlasName"></param>
    /// <param name="spriteName"></param>
    public static void InitSprite(UISprite sprite, string atlasName, string spriteName,Vector2 Scale)
    {
        // Same as the three-argument overload, but on success it also sets the transform's local
        // scale.
        if (ResourceLoader.GetAtlas(atlasName) != null)
        {
            sprite.atlas = ResourceLoader.GetAtlas(atlasName);
            sprite.spriteName = spriteName;
            float z = sprite.transform.localPosition.z;
            sprite.transform.localScale = new Vector3(Scale.x, Scale.y, z);
        }
        else
        {
            Debug.LogError("Atlas not find" + atlasName);
        }
    }

    /// <summary>
    /// Maps quality 1 to 5 to a frame sprite name. Quality 1 maps to Quality_00. Any other value,
    /// including 0, assigns an empty sprite name.
    /// </summary>
    public static void SetQualitySpriteByQuality(UISprite sprite, uint quality)
    {
        string spriteName =string.Empty ;
        if (quality == 1)
        {
            spriteName = "Quality_00";
        }
        else if (quality == 2)
        {
            spriteName = "Quality_02";
        }
        else if (quality == 3)
        {
            spriteName = "Quality_03";
        }
        else if (quality == 4)
        {
            spriteName = "Quality_04";
        }
        else if (quality == 5)
        {
            spriteName = "Quality_05";
        }
        sprite.spriteName=spriteName;
    }

    /// <summary>
    /// Always switches to the 047WuPin_BG01 sprite and tints it by quality, keeping the sprite's
    /// current alpha. For example, quality 2 gives about (0.059, 0.573, 0.059, alpha). A quality
    /// outside 1 to 5 leaves the color at new Color(), which is all zeros, so the alpha is replaced
    /// by 0 as well.
    /// </summary>
    public static void SetQualityBGByQuality(UISprite sprite, uint quality)
    {
        Color color=new Color();
        float alpha = sprite.color.a;
        if (quality == 1)
        {
            color = new Color(148f / 255, 134f / 255, 109f / 255,alpha);//白色
        }
        else if (quality == 2)
        {
            color = new Color(15f / 255, 146f / 255, 15f / 255, alpha);//绿
        }
        else if (quality == 3)
        {
            color = new Color(46f / 255, 85f / 255, 163f / 255, alpha);//蓝
        }
        else if (quality == 4)
        {
            color = new Color(150f / 255, 30f / 255, 150f / 255, alpha);//紫
        }
        else if (quality == 5)
        {
            color = new Color(190f / 255, 120 / 255f, 0f, alpha);//橙
        }
        sprite.spriteName = "047WuPin_BG01";
        sprite.color = color;
    }

    /// <summary>
    /// The sprite names run in reverse of quality: 1 gives 025PinZhi04 and 4 gives 025PinZhi01.
    /// Quality 5 and any value outside 1 to 5 assign an empty name.
    /// </summary>
    public static void SetJiaYiBingDingByQuality(UISprite sprite, uint quality)
    {
        string spriteName = string.Empty;

        if (quality == 1)
        {
            spriteName = "025PinZhi04";
        }
        else if (quality == 2)
        {
            spriteName = "025PinZhi03";
        }
        else if (quality == 3)
        {
            spriteName = "025PinZhi02";
        }
        else if (quality == 4)
        {
            spriteName = "025PinZhi01";
        }
        else if (quality == 5)
        {
            spriteName = string.Empty;
        }
        sprite.spriteName = spriteName;
    }


    /// <summary>
    /// 初始化奖励的小图标
    /// </summary>
    /// <param name="sprite"></param>
    /// <param name="type"></param>
    public static void InitRewardParamSprite(UISprite sprite, EParamAwardType type)
    {
        // The icon is loaded from the dynamic icon atlas under Consts.ItemIconPath. An unmapped
        // type only logs an error and leaves the sprite unchanged.
        if (awardIconNames.ContainsKey(type))
        {
            IconDynAtlasManager.Instance.SetSprite(sprite, Consts.ItemIconPath, awardIconNames[type]);
        }
        else
            Debug.LogError("UnContain reward type:" + type);
    }

    /// <summary>
    /// 初始化消耗的小图标
    /// </summary>
    /// <param name="sprite"></param>
    /// <param name="type"></param>
    public static void InitConsumeSprite(UISprite sprite, EConsumptionParams type ,bool useDynAtlas=false)
    {
        // By default, Coin, Gold and Prestige use a static sprite name on the sprite's current
        // atlas and are resized pixel-perfect. With useDynAtlas true they fall through to
        // consumeNames, which also maps them. For example, CP_Gold gives 006Money02 by default,
        // and with true it loads icon 20106 from the dynamic atlas.
        if (moneyTypeIconNames.ContainsKey(type) && !useDynAtlas)
        {
            sprite.spriteName = moneyTypeIconNames[type];
            sprite.MakePixelPerfect();
        }
        else if (consumeNames.ContainsKey(type))
        {
            IconDynAtlasManager.Instance.SetSprite(sprite, Consts.ItemIconPath, consumeNames[type]);
        }
        else
            Debug.LogError("UnContain consume type:" + type);
    }

    /// <summary>
    /// 获得奖励文本
    /// </summary>
    /// <param name="type"></param>
    /// <param name="val"></param>
    /// <returns></returns>
    public static string GetLootValueWithColor(uint type, uint val)
    {
        // type is not used; the result is just val in decimal, so (3, 1500) returns "1500".
        string str = string.Empty;

        str =val.ToString();
        return str;
    }

    /// <summary>
    /// 设置P面板深度
    /// </summary>
    public static void SetPanelDepth(int depthStart, GameObject go)
    {
        // Assigned depths start one above the given value.
        depthStart++; 
        // Uses Unity's default lookup, which includes a UIPanel on go itself plus those on active
        // descendants.
        UIPanel[] panels = go.GetComponentsInChildren<UIPanel>();

        Dictionary<int, int> noNeedChangeList = new Dictionary<int, int>();
        if (panels.Length <= 0)
            return;
        // A lone panel gets depthStart + 1 directly, so any UISubPanelDepth offset on it is not
        // applied.
        if (panels.Length == 1)
        {
            panels[0].depth = depthStart;
            return;
        }

        // For each panel i, this counts the other panels j for which NGUITools.IsChild(panels[j],
        // panels[i]) holds, that is, the panels above i in the hierarchy. Nested panels therefore
        // stack. With depthStart 5 and a chain A > B > C, A gets 6, B gets 7 and C gets 8. The
        // pairwise check is quadratic in the panel count.
        for (int i = 0; i < panels.Length; i++)
        {
            for (int j = 0; j < panels.Length; j++)
            {
                if (j == i)
                    continue;
                if (NGUITools.IsChild(panels[j].transform, panels[i].transform))
                {
                    if (!noNeedChangeList.ContainsKey(i))
                    {
                        noNeedChangeList[i] = 1;
                    }
                    else
                    {
                        noNeedChangeList[i]++;
                    }
                }
            }
        }
        for (int i = 0; i < panels.Length; i++)
        {
            int exDepth = 0;
            // An optional UISubPanelDepth on the panel's own GameObject adds its fixed offset on
            // top of the nesting count.
            UISubPanelDepth p = panels[i].gameObject.GetComponent<UISubPanelDepth>();
            if (p != null)
            {
                exDepth = p.subPanelDepth;
            }

            if (!noNeedChangeList.ContainsKey(i))
            {
                panels[i].depth = depthStart + exDepth;
            }
            else
            {
                panels[i].depth = depthStart + noNeedChangeList[i] + exDepth;
            }
        }
    }

    /// <summary>
    /// Destroys only the UIPanel components, including one on go itself, at once rather than at
    /// frame end. The GameObjects and their widgets stay in place.
    /// </summary>
    public static void DestroyAllPanels(GameObject go)
    {
        UIPanel[] panels = go.GetComponentsInChildren<UIPanel>();
        for (int i = 0; i < panels.Length; i++)
        {
            GameObject.DestroyImmediate(panels[i]);
        }
    }

    /// <summary>
    /// Puts each panel under go into StartAt mode at the given render queue and gives them all the
    /// same depth. With includeSelf false, a panel on go itself is skipped.
    /// </summary>
    public static void SetAsStartAtWithRenderQueue(GameObject go, int depth, int renderQueue, bool includeSelf = true)
    {
        UIPanel[] panels = go.GetComponentsInChildren<UIPanel>();
        for (int i = 0; i < panels.Length; i++)
        {
            if (!includeSelf)
            {
                if (go == panels[i].gameObject)
                    continue;
            }

            panels[i].renderQueue = UIPanel.RenderQueue.StartAt;
            panels[i].startingRenderQueue = renderQueue;
            panels[i].depth = depth;
        }
    }

    /// <summary>
    /// 把child添加到parent下
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="child"></param>
    public static void AddGO2ExistPanel(GameObject parent, GameObject child)
    {
        // The child is reparented first so that the scale, position and rotation reset below are
        // relative to the new parent.
        child.transform.parent = parent.transform;
        child.transform.localScale = Vector3.one;
        child.transform.localPosition = Vector3.zero;
        // The Vector2 converts implicitly to a zero Vector3, clearing all three angles.
        child.transform.localEulerAngles = Vector2.zero;

        int depthStart = 0;
        // The base depth comes from the nearest UIPanel found from parent upward. Failing that it
        // comes from an AnchorDepth. If neither exists, the child stays parented but no panel
        // depth is changed.
        UIPanel parentMultiPanel = NGUITools.FindInParents<UIPanel>(parent.transform);
        if (parentMultiPanel != null)
        {
            depthStart = parentMultiPanel.depth;
            UISubPanelDepth p = child.GetComponent<UISubPanelDepth>();
            if (p != null)
            {
                depthStart += p.subPanelDepth;
            }
        }
        else
        {
            AnchorDepth anchorDepth = NGUITools.FindInParents<AnchorDepth>(parent.transform);
            if (anchorDepth != null)
            {
                depthStart = anchorDepth.anchorDepthStart;
                UISubPanelDepth p = child.GetComponent<UISubPanelDepth>();
                if (p != null)
                {
                    depthStart += p.subPanelDepth;
                }
            }
            else
                return;
        }

        // The branch depends on the parent panel. With no panel (the AnchorDepth case) or a
        // default mode, child panels are renumbered from depthStart. Explicit moves every child
        // panel, the root included, to StartAt at the parent's starting queue. ExplicitAllInOne
        // removes the child's UIPanel components instead.
        if (parentMultiPanel == null)
        {
            SetPanelDepth(depthStart, child);
        }
        else if (parentMultiPanel.renderQueue == UIPanel.RenderQueue.Explicit)
        {
            SetAsStartAtWithRenderQueue(child, depthStart, parentMultiPanel.startingRenderQueue, true);
        }
        else if (parentMultiPanel.renderQueue == UIPanel.RenderQueue.ExplicitAllInOne)
        {
            UIHelper.DestroyAllPanels(child);
        }
        else
            SetPanelDepth(depthStart, child);
    }

    /// <summary>
    /// 添加子对象
    /// </summary>
    /// <param name="parentGO">父对象</param>
    /// <param name="prefab">要实例化的内容</param>
    /// <returns></returns>
	public static GameObject AddChild(GameObject parentGO, GameObject prefab)
    {
        // The instance starts with the prefab's transform. AddGO2ExistPanel then reparents and
        // resets it. The instance is returned even when no panel or anchor depth was found.
        GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
        AddGO2ExistPanel(parentGO, go);
        return go;
    }

    /// <summary>
    /// 设置货币文本，如果超过999万，单位改成万
    /// </summary>
    /// <param name="coinText"></param>
    public static void SetCoinText(UILabel coinText)
    {
        uint goldCoin =
            HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Coin);
        // Above 9,999,999 the amount is shown in units of ten thousand through the static.coinText
        // string, with the fraction dropped: 12,345,678 passes 1234. At or below that threshold
        // the raw number is written.
        if (goldCoin > 9999999)
        {
            uint tempVaule = goldCoin / 10000;
            LanguageManager.Instance.SetSpriteTextWithStringId(coinText, "static.coinText", tempVaule);
        }
        else
            coinText.text = goldCoin.ToString();
    }

    /// <summary>
    /// 根据资源名称查找配置中该资源的路径，
    /// 如果对象池中已有，则从对象池中获得
    /// 如果没有，再从资源文件中获取。
    /// </summary>
    /// <param name="resourceName"></param>
    /// <returns></returns>
    public static GameObject GetGOByResourceName(string resourceName)
    {
        GameObject go = null;
        //资源名称
        string relativepath = resourceName;
        //资源配置实体
        ResourceTemplate template = ConfigInstance.Instance().GetResourceByName(resourceName);
        //只有配置存在时才使用配置中的路径，否则当作路径处理。
        if (template != null)
        {
            // A configured path replaces the name as the pool key. Without a config entry, the
            // name itself is used as the path.
            relativepath = template.path;
        }

        // An empty key returns null without touching the pool.
        if (string.IsNullOrEmpty(relativepath))
            return go;
        //查看对象池
        if (PoolManager.Instance().ContainsKey(relativepath))
        {
            // The pool is queried with the resolved path. The prefab load below uses the original
            // resourceName instead.
            go = PoolManager.Instance().FetchObj(relativepath);
        }
        else
        {
            GameObject prefab = ResourceLoader.GetPrefab(resourceName);
            // A missing prefab returns null. Instances created here are not registered with the
            // pool by this method.
            if(prefab == null)
                return go;
            go = UnityEngine.Object.Instantiate(prefab) as GameObject;
        }

        return go;
    }

    /// <summary>
    /// 随机计算，rate范围[0,10000]
    /// </summary>
    /// <param name="rate"></param>
    /// <returns></returns>
    public static bool RandomChecker(uint rate)
    {
        // Range(int, int) excludes its upper bound, so the roll is 0 to 9999 and passes when rate
        // >= roll. Rate 0 passes only on a roll of 0, rate 5000 passes 5001 of 10000 rolls, and
        // 9999 or more always passes.
        int tempRandom = UnityEngine.Random.Range(0, 10000);
        return (int)rate >= tempRandom;
    }

    /// <summary>
    /// 退出登录的善后处理
    /// </summary>
    public static void LogOutHandleEvents()
    {
        // In-memory hero and chat data are cleared and the database connections are closed first.
        // Then the local cache is removed and the socket closed. Loading the login scene comes
        // last.
        HeroData.ClearHeroData();

        ChatDataManager.ClearInstance();

        CloseSqlConnection();
        if (LocalCacheInfoController.Instance != null) {
            LocalCacheInfoController.Instance.RemoveLocalCacheInfo();
        }
        CSocket.Instance.Close(true);
        Application.LoadLevel(Consts.SCENE_LOGIN);
    }

    /// <summary>
    /// 关闭sql连接
    /// </summary>
    public static void CloseSqlConnection()
    {
        // Each data singleton is null-checked, so one that was never created is skipped.
        if (ServerData.Instance != null)
        {
            ServerData.Instance.CloseSqlConnection();
        }

        if (PlayerData.Instance != null)
        {
            PlayerData.Instance.CloseSqlConnection();
        }

        if (ImageData.Instance != null)
        {
            ImageData.Instance.CloseSqlConnection();
        }
    }
}
