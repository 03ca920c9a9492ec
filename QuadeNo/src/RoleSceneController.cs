/*
 * Drives the role scene that follows login: on start it reads the stored role list and shows a
 * selection list for several roles, sends a choose-role request at once for exactly one, or opens
 * the creation panel when there are none. Every panel is instantiated from a prefab and parented
 * under an anchor of the scene's first camera through ShowGO, and DestroyGO clears an anchor's
 * children before new content goes in. Buttons are wired with UIButtonMessage components that call
 * methods on this object by name, so those names must stay in step with the strings below. In
 * creation, the portrait index nowSelectedIndex encodes gender as index % 2 + 1 and job as index /
 * 2 + 1, and the random name, description, preview animation and create request all use it.
 * Cutscene prefabs later replace anchor contents, and EnterGameScene loads the game scene
 * asynchronously.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class RoleSceneController : ISceneController
{
public enum CAMERA_LAYER
    {
        RL_CAMERA = 0,
    }
    public enum ANCHOR_LAYER
    {
        UI_ANCHOR = 0,
        POP_ANCHOR,
        FIGHT_ANCHOR
    }

    /// <summary>
    /// Set in OnAwake and cleared in OnDestroyCallBack only while it still points to this
    /// controller, so destroying an older controller cannot null out a newer one.
    /// </summary>
    static RoleSceneController instance;
    public static RoleSceneController Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Anchors of the first camera, assigned in OnStart; ShowGO and DestroyGO read it, so they need
    /// OnStart to have run.
    /// </summary>
    CameraAnchorInfo cameraInfo;
    /// <summary>
    /// Role id that OnClickConnent sends; ChangeRoleID sets it from the UIButtonMessage.data of the
    /// clicked list row.
    /// </summary>
    private uint selectedRoleID;
    /// <summary>
    /// True while the name field holds a generated name; a manual submit clears it so that
    /// switching portraits stops overwriting a typed name.
    /// </summary>
    private bool useRandom = false;

    UILabel desc;
    public override void OnAwake()
    {
        instance = this;
    }

    protected override void OnStart()
    {
        BlockManager.Instance().HideLoading();
        // allAnchors is indexed by ANCHOR_LAYER value (0 UI, 1 POP, 2 FIGHT), so this camera needs
        // three anchors for every layer to work.
        cameraInfo = AllCameras[0];

        ArrayList aspectRetios = new ArrayList();
        aspectRetios.Add(960);
        aspectRetios.Add(640);

        List<PBLoginRoleListItemTransfer> roleList = StoredData.Instance().RoleList;

        // More than one role shows the list, exactly one is chosen at once, and an empty list
        // leads to role creation.
        if (roleList.Count > 1)
        {
            foreach (PBLoginRoleListItemTransfer one in roleList)
            {
                Debug.Log("roleid : " + one.role_id + " gender : " + one.gender + " nick : " + one.nick + " level : " + one.level + " icon : " + one.icon + "Job : " + one.job);
            }
            ShowRoleList(roleList);
        }
        else if (roleList.Count == 1)
        {
            foreach (PBLoginRoleListItemTransfer one in roleList)
            {
                Debug.Log("roleid : " + one.role_id + " gender : " + one.gender + " nick : " + one.nick + " level : " + one.level + " icon : " + one.icon);
            }

            Debug.Log("Choose role: " + roleList[0].role_id);
            RLSNetManaget.Instance.SendCGChooseRoleReq(roleList[0].role_id);
        }
        else
        {
            Debug.Log("no role in role list, should create");
            NativeInterface.UMengEvent_Wrapper("event_create_Animation");
            ShowCreateRole();
        }

    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        if (instance == this)
            instance = null;
    }

    /// <summary>
    /// cameraLayer is ignored and the anchor index equals the layer value; an unknown layer leaves
    /// go unparented.
    /// </summary>
    public override void ShowGO(int cameraLayer, int layer, GameObject go)
    {
        switch (layer)
        {
            case (int)ANCHOR_LAYER.UI_ANCHOR:
                UIHelper.AddGO2ExistPanel(cameraInfo.allAnchors[layer].gameObject, go);
                break;
            case (int)ANCHOR_LAYER.POP_ANCHOR:
                UIHelper.AddGO2ExistPanel(cameraInfo.allAnchors[layer].gameObject, go);
                break;
            case (int)ANCHOR_LAYER.FIGHT_ANCHOR:
                UIHelper.AddGO2ExistPanel(cameraInfo.allAnchors[layer].gameObject, go);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Destroys every direct child of the anchor for the given layer, and an unknown layer does
    /// nothing. Unity's Destroy takes effect at the end of the frame, so childCount and GetChild(i)
    /// stay valid throughout the loop.
    /// </summary>
    public override void DestroyGO(int cameraLayer, int anchorLayer)
    {
        Transform parent = null;
        switch (anchorLayer)
        {
            case (int)ANCHOR_LAYER.UI_ANCHOR:
                parent = cameraInfo.allAnchors[0].gameObject.transform;
                break;
            case (int)ANCHOR_LAYER.POP_ANCHOR:
                parent = cameraInfo.allAnchors[1].gameObject.transform;
                break;
            case (int)ANCHOR_LAYER.FIGHT_ANCHOR:
                parent = cameraInfo.allAnchors[2].gameObject.transform;
                break;
            default:
                break;
        }

        if (parent != null)
        {
            int childCount = parent.childCount;
            for (int i = 0; i < childCount; i++)
            {
                Transform child = parent.GetChild(i);
                if (child != null)
                {
                    GameObject.Destroy(child.gameObject);
                }
            }
        }
    }

    //选择角色界面
    public void ShowRoleList(List<PBLoginRoleListItemTransfer> roleList)
    {
        // Clears the POP anchor (layer 1), which is the anchor this panel is added to below.
        DestroyGO(0, 1);

        GameObject go = (GameObject)Object.Instantiate(LanguageManager.Instance.ResourceLoad(Consts.RolePrefabPath + Consts.RL_02RoleList));
        SpriteLink link = go.GetComponent<SpriteLink>();
        ScrollList scroll = link.GetScroll("scrollList");

        // functionName strings must match method names on this class exactly or the clicks do
        // nothing.
        UIButtonMessage btnMsg = link.GetButton("startGame").gameObject.AddComponent<UIButtonMessage>();
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickConnent";

        btnMsg = link.GetButton("closebtn").gameObject.AddComponent<UIButtonMessage>();
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickSelectRoleClose";

        int count = 0;
        foreach (PBLoginRoleListItemTransfer one in roleList)
        {
            // Each row keeps its role id in UIButtonMessage.data, and clicking the row passes the
            // row's GameObject to ChangeRoleID.
            GameObject item = NGUITools.AddChild(scroll.grid.gameObject, (GameObject)LanguageManager.Instance.ResourceLoad(Consts.RolePrefabPath + Consts.RL_03OneRole));
            SpriteLink linkOne = item.GetComponent<SpriteLink>();
            LanguageManager.Instance.SetSpriteText(linkOne.GetSpriteText("name"), Utility.GetStringFromUnicode(one.nick));
            LanguageManager.Instance.SetSpriteText(linkOne.GetSpriteText("lv"), Utility.GetStringFromUnicode(one.level.ToString()));

            UISprite roleSpr = linkOne.GetPackedSprite("role");
            // The portrait image is chosen from the role's job, gender and level.
            RoleBase roleBase = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(one.job, one.gender, one.level));
            IconDynAtlasManager.Instance.SetSprite(roleSpr, roleBase.chooseRoleAtlasPath, roleBase.chooseRoleSpriteName);

            btnMsg = item.AddComponent<UIButtonMessage>();
            btnMsg.data = one.role_id;
            btnMsg.target = gameObject;
            btnMsg.functionName = "ChangeRoleID";

            UIToggle selectBox = linkOne.GetCheckBox("checkBox");
            // All toggles share group 1, so checking one unchecks the others; only the first row
            // starts checked.
            selectBox.group = 1;
            if (count == 0)
            {
                selectBox.startsActive = true;
            }
            else
            {
                selectBox.startsActive = false;
            }
            count++;
        }
        scroll.panel.ResetPosition();
        scroll.grid.Reposition();
        // Defaults the selection to the first grid child, so the list must be non-empty; the
        // unboxing cast needs data to hold a uint.
        this.selectedRoleID = (uint)scroll.grid.transform.GetChild(0).GetComponent<UIButtonMessage>().data;

        ShowGO((int)CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.POP_ANCHOR, go);

        ChangeRoleID(scroll.grid.transform.GetChild(0).gameObject);


    }

    /// <summary>
    /// Leaves selectedRoleID holding the clicked row's id; the comparison only skips reassigning an
    /// equal value.
    /// </summary>
    void ChangeRoleID(GameObject go)
    {
        if (this.selectedRoleID != (uint)go.GetComponent<UIButtonMessage>().data)
        {
            this.selectedRoleID = (uint)go.GetComponent<UIButtonMessage>().data;
        }
    }

    void OnClickConnent()
    {
        RLSNetManaget.Instance.SendCGChooseRoleReq(this.selectedRoleID);
    }

    void OnClickSelectRoleClose()
    {
        UIHelper.LogOutHandleEvents();
    }
    //creat role
    void ShowCreateRole()
    {
        GameObject go = (GameObject)Object.Instantiate(LanguageManager.Instance.ResourceLoad(Consts.RolePrefabPath + Consts.RL_01CreateRole));
        createLink = go.GetComponent<SpriteLink>();

        createName = createLink.GetTextField("name");
        // Submitting the name field calls OnManualInputName, which marks the name as typed by
        // hand.
        EventDelegate.Set(createName.onSubmit, OnManualInputName);

        UIButton createBtn = createLink.GetButton("createBtn");
        UIButtonMessage btnMsg = createBtn.gameObject.AddComponent<UIButtonMessage>();
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickCreateRole";


        // Six portraits named P1 to P6; array index i gives gender i % 2 + 1 and job i / 2 + 1,
        // e.g. i = 3 gives gender 2, job 2.
        allRoles = new UIImageButton[6];
        for (int i = 0; i < allRoles.Length; i++)
        {
            allRoles[i] = createLink.GetImageBtn("P" + (i + 1));
            btnMsg = allRoles[i].gameObject.AddComponent<UIButtonMessage>();
            btnMsg.target = gameObject;
            btnMsg.functionName = "OnClickOneRole";

            if (i == 0)
            {
                // Builds the preview for portrait 0, which matches nowSelectedIndex's default of
                // 0.
                ShowOneRoleAnimByIndex(0);
            }
        }

        btnMsg = createLink.GetButton("closebtn").gameObject.AddComponent<UIButtonMessage>();
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickCreateRoleClose";

        UIButton randomBtn = createLink.GetButton("randomBtn");
        btnMsg = randomBtn.gameObject.AddComponent<UIButtonMessage>();
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickRandom";

        desc = createLink.GetSpriteText("desc");
        // OnClickOneRole later uses "role" + i / 2, so the two portraits of each job share one
        // description.
        LanguageManager.Instance.SetSpriteTextWithStringId(desc, "role0");

        ShowGO((int)CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.POP_ANCHOR, go);

        // The first name is generated for index 0 (gender 1); useRandom is set afterwards so later
        // portrait changes may regenerate it.
        GetRamdomName(false);
        useRandom = true;
        NativeInterface.UMengEvent_Wrapper("event_creatrole");
    }

    void OnManualInputName(object val)
    {
        useRandom = false;
    }

    UIImageButton[] allRoles;
    UIInput createName;
    string nickName;

    SpriteLink createLink;
    uint gender;
    bool isSetNameColor = false;

    /// <summary>
    /// Maps carousel slot positions to the scale an object gets on reaching that slot; the order of
    /// its keys defines the slot order that GetTarget steps through.
    /// </summary>
    Dictionary<Vector3, Vector3> PositionScale = new Dictionary<Vector3, Vector3>();
    List<GameObject> allRoleObjs = new List<GameObject>();

    /// <summary>
    /// Reads a step count from the button's data and tweens every object in allRoleObjs from its
    /// position to the slot that many places along; DealWhenFinished then applies that slot's
    /// scale.
    /// </summary>
    void OnClickChangeRole(GameObject obj)
    {
        int step = (int)obj.GetComponent<UIButtonMessage>().data;

        for (int i = 0; i < allRoleObjs.Count; i++)
        {
            TweenPosition tween = allRoleObjs[i].GetComponent<TweenPosition>();
            tween.from = allRoleObjs[i].transform.localPosition;
            tween.to = GetTarget(allRoleObjs[i].transform.localPosition, step);
            tween.eventReceiver = gameObject;
            tween.callWhenFinished = "DealWhenFinished";
            tween.Play(true);
        }
    }

    /// <summary>
    /// Applies the scale of the slot the tween ended on; Unity's Vector3 == compares approximately,
    /// and a position matching no key leaves the scale unchanged.
    /// </summary>
    void DealWhenFinished(UITweener tweener)
    {
        TweenPosition tween = tweener as TweenPosition;
        foreach (KeyValuePair<Vector3, Vector3> kvp in PositionScale)
        {
            if (kvp.Key == tween.transform.localPosition)
            {
                tween.gameObject.transform.localScale = kvp.Value;
            }
        }
    }

    /// <summary>
    /// Finds position among the slot keys and moves indexValue slots, wrapping around. C# % keeps
    /// the sign, so with 4 slots, i = 1 and step -3 give -2, which becomes (-2 + 4) % 4 = 2. A
    /// position matching no slot returns the zero vector.
    /// </summary>
    Vector3 GetTarget(Vector3 position, int indexValue)
    {
        List<Vector3> temp = new List<Vector3>(PositionScale.Keys);
        Vector3 targetPos = new Vector3(0f, 0f, 0f);
        for (int i = 0; i < temp.Count; i++)
        {
            if (position == temp[i])
            {
                int index = (i + indexValue) % temp.Count;
                if (index >= 0)
                {
                    targetPos = temp[index];
                }
                else
                {
                    targetPos = temp[(index + temp.Count) % temp.Count];
                }
            }
        }
        return targetPos;
    }

    int nowSelectedIndex;
    void GetRamdomName(bool checkGender)
    {
        // With checkGender set, a new name is drawn only when the gender changes; portraits 0 and
        // 2 are both gender 1, so moving between them keeps the name.
        if (checkGender && gender == nowSelectedIndex % 2 + 1)
            return;
        gender = (uint)(nowSelectedIndex % 2 + 1); ;
        string roleNam = ConfigInstance.Instance().GetName(gender);
        createName.value = roleNam;
    }

    void OnClickRandom()
    {
        GetRamdomName(false);
        useRandom = true;
    }

    public void OnClickOneRole(GameObject go)
    {
        // Removes any running typewriter so that only one is on the label once a new one is added
        // below.
        if (desc.transform.GetComponent<TypewriterEffect>() != null)
        {
            Object.Destroy(desc.transform.GetComponent<TypewriterEffect>());
        }

        // Other portraits are reset and made clickable again; the chosen one plays its tween and
        // has its button message disabled, so clicking it again does nothing.
        for (int i = 0; i < allRoles.Length; i++)
        {
            if (allRoles[i].gameObject != go)
            {
                allRoles[i].transform.FindChild("Child/hero").gameObject.SetActive(false);
                allRoles[i].transform.FindChild("Child/XinBie").gameObject.SetActive(true);
                allRoles[i].GetComponent<UIButtonMessage>().enabled = true;
            }
            else
            {
                allRoles[i].transform.GetComponentInChildren<TweenPosition>().ResetToBeginning();
                allRoles[i].transform.GetComponentInChildren<TweenPosition>().Play();

                allRoles[i].transform.FindChild("Child/hero").gameObject.SetActive(true);
                allRoles[i].transform.FindChild("Child/XinBie").gameObject.SetActive(false);
                allRoles[i].GetComponent<UIButtonMessage>().enabled = false;

                // Name, description and preview are refreshed only when the selection actually
                // changes.
                if (nowSelectedIndex != i)
                {
                    nowSelectedIndex = i;
                    if (useRandom)
                    {
                        GetRamdomName(true);
                    }
                    // e.g. i = 5 selects description "role2".
                    LanguageManager.Instance.SetSpriteTextWithStringId(desc, "role" + i / 2);

                    desc.transform.gameObject.AddComponent<TypewriterEffect>();
                    desc.transform.gameObject.GetComponent<TypewriterEffect>().charsPerSecond = 100;

                    ShowOneRoleAnimByIndex((uint)nowSelectedIndex);
                }
            }
        }
    }

    string IconAtlasPath = "Texture/UI/UI02";

    /// <summary>
    /// Returns +60 for even indexes and -60 for odd ones.
    /// </summary>
    float GetDeltaValueByIndex(uint index)
    {
        float deltaValue = 0f;
        if (index % 2 == 0)
        {
            deltaValue = 60;
        }
        else
        {
            deltaValue = -60;
        }
        return deltaValue;
    }

    void ShowJobSpriteByIndex(uint index)
    {
        // Valid for index 0 to 5, giving jobs 1 to 3; a larger index gives a job with no key and
        // the lookup throws.
        uint jobValue = index / 2 + 1;
        Dictionary<uint, string> jobDictinoary = new Dictionary<uint, string>();
        jobDictinoary[1] = "BD01";
        jobDictinoary[2] = "CK01";
        jobDictinoary[3] = "QZ01";

        UISprite jobSprite = createLink.GetPackedSprite("job");
        UIHelper.InitSprite(jobSprite, IconAtlasPath, jobDictinoary[jobValue]);
    }

    GameObject roleAnim;
    /// <summary>
    /// Starts at uint.MaxValue so the first preview always counts as a change of index.
    /// </summary>
    uint lastIndex = uint.MaxValue;

    /// <summary>
    /// Replaces the preview: the old object is destroyed, and on a change of index SetAnimIdle runs
    /// and pending Invoke calls on this object are cancelled. The role config is then looked up for
    /// job index / 2 + 1, gender index % 2 + 1 and level 1; a missing config logs an error and
    /// leaves no preview.
    /// </summary>
    void ShowOneRoleAnimByIndex(uint index)
    {
        if (roleAnim)
        {
            GameObject.Destroy(roleAnim);
        }

        if (index != lastIndex)
        {
            SetAnimIdle();
            CancelInvoke();
            lastIndex = index;
        }
        RoleBase role = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(index / 2 + 1, index % 2 + 1, 1));
        if (role == null)
        {
            Debug.LogError("Roleconfig not got!");
            return;
        }

        // The id is the decimal digits of job then gender run together, e.g. job 2, gender 1 gives
        // 21.
        FightAnimaBase fightAnimRole = ConfigInstance.Instance().GetFightAnimaById(uint.Parse(role.m_Job.ToString() + role.m_Gender.ToString()));

        roleAnim = BoneAnimationElvatoManager.Instance().CreateNewAnimGOByResourceName(role.rolePrefabPath);
        charAnim = roleAnim.GetComponent<BoneAnimationElvato2>();
        charAnchor = createLink.GetTransform("charAnchor");
        NGUITools.AddGO2Parent(charAnchor.gameObject, roleAnim);
        roleAnim.transform.localPosition = new Vector3(0.0f, 30f, -5f);
        roleAnim.transform.localScale = new Vector3(1f, 1f, 1f);
        SoundManager.Instance().PlaySound(fightAnimRole.m_BorthClip);
        charAnim.Play(Consts.AnimName_ZhuJue, 1);
        // The clip plays once instead of looping.
        charAnim.animation.GetClip(Consts.AnimName_ZhuJue).wrapMode = WrapMode.Once;
        float animationSpeed = charAnim.animation[Consts.AnimName_ZhuJue].speed;
        // Clip length divided by playback speed gives seconds, e.g. a 2 s clip at speed 0.5 lasts
        // 4 s.
        float endLength = charAnim.animation.GetClip(Consts.AnimName_ZhuJue).length / animationSpeed;
    }
    GameObject role;
    Transform charAnchor;
    BoneAnimationElvato2 charAnim;

    void SetAnimIdle()
    {
    }

    public void OnTextDone(string text)
    {
        Debug.Log(text);
    }

    /// <summary>
    /// Validates the optional invite code and the nickname, then sends the create request. An empty
    /// code, or one that contains the localized placeholder text, is skipped. Otherwise every
    /// character must be 0-9, A-Z or a-z, and the code is saved to PlayerPrefs before the name is
    /// checked, so it stays saved even if the name is rejected.
    /// </summary>
    public void OnClickCreateRole()
    {
        nickName = createName.value;

        if (createLink != null)
        {
            UIInput codeInput = createLink.GetTextField("inviteCode");
            string code = codeInput.label.text;
            if (code.IndexOf(LanguageManager.Instance.GetTextById("invite.code.ordinarytext")) < 0 && !string.IsNullOrEmpty(code))
            {
                for (int j = 0; j < code.Length; ++j)
                {
                    if (code[j] < 0x30 || (code[j] > 0x39 && code[j] < 0x41) || (code[j] > 0x5A && code[j] < 0x61) || code[j] > 0x7a)
                    {
                        ShowErrorGO(LanguageManager.Instance.GetTextById("invite.code.warn"), string.Empty);
                        return;
                    }
                }

                PlayerPrefs.SetString("InviteCode", code);
            }
        }

        if (string.IsNullOrEmpty(nickName))
        {
            Debug.LogWarning("Must input nick name first");
            return;
        }

        // A name is rejected if any filter word appears anywhere in it as a substring.
        List<string> nickNm = ConfigInstance.Instance().GetAllNickNameFilter();
        foreach (string temp in nickNm)
        {
            if (nickName.IndexOf(temp) > -1)
            {
                Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.nickname.illegal"), string.Empty);
                return;
            }
        }

        // Gender and job come from the portrait index, e.g. index 4 gives gender 1, job 3; the
        // cast applies before % and /.
        RLSNetManaget.Instance.SendCGCreateRoleReq(Utility.GetCorrectName(nickName), (uint)nowSelectedIndex % 2 + 1, (uint)nowSelectedIndex / 2 + 1);
    }

    void OnClickCreateRoleClose()
    {
        UIHelper.LogOutHandleEvents();
    }

    /// <summary>
    /// Mutes music and replaces the UI anchor's content with the CG02 prefab, whose enter button
    /// calls OnCGHide on this object.
    /// </summary>
    public void PlayPrefCG()
    {
        SoundManager.Instance().SetMusicVolume(0);
        DestroyGO((int)CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.UI_ANCHOR);

        GameObject go = (GameObject)Object.Instantiate(LanguageManager.Instance.ResourceLoad(Consts.GamePrefabPath + Consts.Ani019_KaiChang_CG02));
        ShowGO((int)CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.UI_ANCHOR, go);

        SpriteLink spLink = go.GetComponent<SpriteLink>();
        UIButton enterButton = spLink.GetButton("enter");
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(enterButton.gameObject);
        btnMsg.functionName = "OnCGHide";
        btnMsg.target = this.gameObject;
    }
    public void Play1stCG()
    {
        // Clears both the UI and POP anchors, removing the role panels, before the first cutscene
        // is shown.
        DestroyGO((int)CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.UI_ANCHOR);
        DestroyGO((int)CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.POP_ANCHOR);
        GameObject go = (GameObject)Object.Instantiate(LanguageManager.Instance.ResourceLoad(Consts.GamePrefabPath + Consts.Ani019_KaiChang_CG01));
        ShowGO((int)CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.UI_ANCHOR, go);
    }
    public void FightEndFunc()
    {
        Play2ndCG();
    }
    /// <summary>
    /// Shows the same CG02 prefab as PlayPrefCG, but without muting music or wiring the enter
    /// button.
    /// </summary>
    private void Play2ndCG()
    {
        DestroyGO((int)CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.UI_ANCHOR);
        GameObject go = (GameObject)Object.Instantiate(LanguageManager.Instance.ResourceLoad(Consts.GamePrefabPath + Consts.Ani019_KaiChang_CG02));
        ShowGO((int)CAMERA_LAYER.RL_CAMERA, (int)ANCHOR_LAYER.UI_ANCHOR, go);
    }

    AsyncOperation asyncOp;
    public void EnterGameScene()
    {
        // Shows the loading block, then loads the game scene in a coroutine.
        BlockManager.Instance().ShowLoading();
        StartCoroutine(AsyncLoadGameScene());
    }

    IEnumerator AsyncLoadGameScene()
    {
        asyncOp = Application.LoadLevelAsync(Consts.SCENE_GAME);
        // Yielding the AsyncOperation resumes the coroutine once the scene load finishes.
        yield return asyncOp;
    }
}
