/*
 * Lets the player replace their portrait with a photo. Awake shows the item cost and the current
 * icon, and the select button opens a native photo picker that writes a file under the data path,
 * which OnPhotoPicked then previews. The use button posts that file over HTTP in UploadFileCo,
 * reads an icon name from the JSON reply and sends it to the game server in a CGChangeIconReq.
 * Each step that needs the cost looks up the same consumption template through the
 * SC_CHANGEICON_CONSUME constant, and the picked file passes between steps only through the fixed
 * PHOTO_NAME path.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;
using System.IO;

public class ChangeIconController : IPanelBase
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null whenever no panel is
    /// alive.
    /// </summary>
    private static ChangeIconController instance;
    public static ChangeIconController Instance
    {
        get { return instance; }
    }

    private SpriteLink sl;
    private UIButton useNewIconBtn;
    private UISprite changeIcon_iconSprite;

    /// <summary>
    /// The native picker saves to the data path plus this name, and OnPhotoPicked and
    /// OnClickUseNewIcon rebuild that same path to read the file back.
    /// </summary>
    private const string PHOTO_NAME = "icon_custom.png";    //create and use this name to decide which file to upload

    void Awake()
    {
        instance = this;
        sl = gameObject.GetComponent<SpriteLink>();

        UIButton closeBtn = sl.GetButton("closeBtn");
        UIButtonMessage message = UIButtonMessage.AttachUIButtonMessageForGO(closeBtn.gameObject);
        message.functionName = "OnCloseChangeIcon";
        message.target = gameObject;

        //load consumption
        uint consumptionID = ConfigInstance.Instance().SCGetConstantValueById((uint)SystemConstantId.SC_CHANGEICON_CONSUME);
        ConsumptionTemplate consumptionTemplate = ConfigInstance.Instance().GetConsumption(consumptionID);
        if (consumptionTemplate == null)
        {
            sl.GetSpriteText("desc").text = string.Empty;
            Debug.LogError("Dont need consumption???");
        }
        else
        {
            // Only the first item of the consumption is shown. The description gets the required
            // amount, the item name and how many the hero holds, in that order.
            data.PBUIntPair pair = consumptionTemplate.GetFirstConsumptionItem();
            if (pair == null)
            {
                sl.GetSpriteText("desc").text = string.Empty;
                Debug.LogError("Dont need consumption???");
            }
            else
            {
                ItemBase item = ConfigInstance.Instance().GetItem(pair.first);
                if (item == null) return;
                uint itemNum = HeroData.Instance.GetItem(pair.first);
                LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("desc"), "changeIcon.desc", pair.second, item.m_ItemName, itemNum);
            }
        }

        //load my icon
        changeIcon_iconSprite = (UISprite)sl.GetPackedSprite("image");
        // The fallback icon comes from the role table, keyed by job, gender and level. If HeroIcon
        // is set, that custom image is fetched afterwards and replaces the fallback through
        // OnImageLoaded.
        RoleBase role = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.WarriorIntProps_Job), HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.WarriorIntProps_Gender), HeroData.Instance.HeroLevel));
        if (role == null) return;
        IconDynAtlasManager.Instance.SetSprite(changeIcon_iconSprite, role.iconAtlasPath, role.iconSpriteName);
        if (!string.IsNullOrEmpty(HeroData.Instance.HeroIcon))
            ImageManager.Instance.GetTexture(HeroData.Instance.HeroIcon, OnImageLoaded, changeIcon_iconSprite);

        //show use new icon btn first since pic is not chosen
        useNewIconBtn = sl.GetButton("useBtn");
        message = UIButtonMessage.AttachUIButtonMessageForGO(useNewIconBtn.gameObject);
        message.functionName = "OnClickUseNewIcon";
        message.target = gameObject;
        // OnPhotoPicked also enables this button, and a successful upload disables it.
        useNewIconBtn.isEnabled = true;

        UIButton selectPicBtn = sl.GetButton("selectBtn");
        message = UIButtonMessage.AttachUIButtonMessageForGO(selectPicBtn.gameObject);
        message.functionName = "OnClickSelectPic";
        message.target = gameObject;
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    //after image loaded in IconDynAtlasManager, or got from local path
    private void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
    {
        // The third argument given to GetTexture or GetTextureFromLocalPath comes back here as
        // obj, so it must be a UISprite. Both calls in this class pass changeIcon_iconSprite.
        UISprite sprite = (UISprite)obj;
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
    }

    private void OnCloseChangeIcon(GameObject go)
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    private void OnClickSelectPic(GameObject go)
    {
        uint consumptionID = ConfigInstance.Instance().SCGetConstantValueById((uint)SystemConstantId.SC_CHANGEICON_CONSUME);
        ConsumptionTemplate consumptionTemplate = ConfigInstance.Instance().GetConsumption(consumptionID);
        if (consumptionTemplate != null)
        {
            data.PBUIntPair pair = consumptionTemplate.GetFirstConsumptionItem();
            // GetItem returns a uint, so the prompt appears only when the hero holds none of the
            // item. If the item's config is missing, the code falls through to the picker.
            if (pair != null && HeroData.Instance.GetItem(pair.first) <= 0)
            {
                //not enough money
                ItemBase item = ConfigInstance.Instance().GetItem(pair.first);
                if (item != null)
                {
                    GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, true,
                        LanguageManager.Instance.GetTextByIdWithArgs("changeIcon.lack", item.m_ItemName),
                        LanguageManager.Instance.GetTextById("static.cancel"),
                        LanguageManager.Instance.GetTextById("static.sure"),
                        OnClickModalBtn, string.Empty);
                    return;
                }
            }
        }

        // In the editor no picker opens, and no callback arrives from this click.
        string path = Utility.GetDataPath();
        if (!UnityEngine.Application.isEditor)
        {
            Utility.UnloadAndGC();
            // The picker is handed this GameObject's name and the method name to call back by
            // name. Renaming either the object or OnPhotoPicked breaks that link.
            NativeInterface.OpenPhotoPickerView_Wrapper(path, PHOTO_NAME, gameObject.name, "OnPhotoPicked");
        }
    }

    private void OnClickModalBtn(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex idx)
    {
        // Stays 0 when no consumption item is configured, and the store then opens with NeedItemId
        // 0.
        uint needItemId = 0;
        uint consumptionID = ConfigInstance.Instance().SCGetConstantValueById((uint)SystemConstantId.SC_CHANGEICON_CONSUME);
        ConsumptionTemplate consumptionTemplate = ConfigInstance.Instance().GetConsumption(consumptionID);
        if (consumptionTemplate != null)
        {
            data.PBUIntPair pair = consumptionTemplate.GetFirstConsumptionItem();
            if (pair != null)
            {
                needItemId = pair.first;
            }
        }

        // RIGHT is the button labelled static.sure. It opens the store on its first tab with the
        // missing item as NeedItemId. After either button, both the change-icon panel layer and
        // the prompt's own layer are closed.
        if (idx == ENModalButtonIndex.RIGHT)
        {
            GameObject store = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
                GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_022ShangCheng);
            ITogglePanelBase panel = store.GetComponent<ITogglePanelBase>();
            panel.StartPanelIndex = 0;  //consume type is store item, first is store item
            store.GetComponent<StorePanel>().NeedItemId = needItemId;
        }
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
        GameSceneController.Instance.CloseModalDialog(anchorLayer);
    } 

    //after photo choosed
    public void OnPhotoPicked(string msg)
    {
        Debug.Log("msg:" + msg);
        // A reply of "0" leaves the current preview and the button state untouched.
        if (msg == "0")
        {
            return;
        }
        string path = Utility.GetDataPath() + PHOTO_NAME;
        Debug.Log("the filePath is :" + path);
        // Loads the file the picker wrote and shows it in the same sprite through OnImageLoaded.
        ImageManager.Instance.GetTextureFromLocalPath(path, OnImageLoaded, changeIcon_iconSprite);

        useNewIconBtn.isEnabled = true;
    }

    /// <summary>
    /// Runs the same cost check as OnClickSelectPic but calls OpenCameraPickerView_Wrapper. It
    /// writes to the same file and calls back to OnPhotoPicked.
    /// </summary>
    private void OnClickPhoto(GameObject go)
    {
        uint consumptionID = ConfigInstance.Instance().SCGetConstantValueById((uint)SystemConstantId.SC_CHANGEICON_CONSUME);
        ConsumptionTemplate consumptionTemplate = ConfigInstance.Instance().GetConsumption(consumptionID);
        if (consumptionTemplate != null)
        {
            data.PBUIntPair pair = consumptionTemplate.GetFirstConsumptionItem();
            if (pair != null && HeroData.Instance.GetItem(pair.first) <= 0)
            {
                //not enough money
                ItemBase item = ConfigInstance.Instance().GetItem(pair.first);
                if (item != null)
                {
                    GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, true,
                        LanguageManager.Instance.GetTextByIdWithArgs("changeIcon.lack", item.m_ItemName),
                        LanguageManager.Instance.GetTextById("static.cancel"),
                        LanguageManager.Instance.GetTextById("static.sure"),
                        OnClickModalBtn, string.Empty);
                    return;
                }
            }
        }

        string path = Utility.GetDataPath();
        if (!UnityEngine.Application.isEditor)
        {
            Utility.UnloadAndGC();
            NativeInterface.OpenCameraPickerView_Wrapper(path, PHOTO_NAME, gameObject.name, "OnPhotoPicked");
        }
    }

    private void OnClickUseNewIcon(GameObject go)
    {
        string backendUrl = StoredData.Instance().GetValueByKey(Consts.Store_UploadImageUrl);
        // The stored URL is joined as it is, so it must already end where query arguments can
        // follow. For role id 42 the added suffix is api=upload_icon&roleId=42.
        string uploadURL = backendUrl + string.Format("api=upload_icon&roleId={0}", HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId));

        string localFileName = Utility.GetDataPath() + PHOTO_NAME;
        // The screen stays blocked until UploadFileCo calls Unblock, which each of its exit paths
        // does.
        BlockManager.Instance().Block(LanguageManager.Instance.GetTextById("changeIcon.uploading"), false);
        StartCoroutine(UploadFileCo(localFileName, uploadURL));
    }

    /// <summary>
    /// Reads the whole file into memory, posts it as the form field file and waits for the reply. A
    /// usable reply is JSON with ErrCode 0 and an iconname, and that name is forwarded to the game
    /// server. The local file is deleted only after the request completes, on success or HTTP
    /// error, and not on the early exits.
    /// </summary>
    private IEnumerator UploadFileCo(string localFileName, string uploadURL)
    {
        Utility.DebugStr("Upload file: " + localFileName + ", to: " + uploadURL);
        FileInfo theSourceFile = null;
        FileStream reader = null;

        //Open a stream for the source file
        theSourceFile = new FileInfo(localFileName);
        if (theSourceFile != null && theSourceFile.Exists)
        {
            try
            {
                reader = theSourceFile.OpenRead();
            }
            catch (System.Exception ex_openread)
            {
                System.Exception ex = ex_openread;
                Debug.Log("OpenRead error : " + ex);
                BlockManager.Instance().Unblock();
                yield break;
            }
        }
        else
        {
            Debug.LogWarning("File not got: " + localFileName);
            BlockManager.Instance().Unblock();
            yield break;
        }

        //allocate byte array appropriately.
        int nBytes = (int)theSourceFile.Length;
        // An empty file gives a zero-length array, which is still posted.
        byte[] ByteArray = new byte[nBytes];

        //read File into byteArray
        int nBytesRead = reader.Read(ByteArray, 0, nBytes);

        // Always close all streams	
        reader.Close();

        WWWForm postForm = new WWWForm();
        postForm.AddBinaryData("file", ByteArray);

        WWW upload = new WWW(uploadURL, postForm);

        // Yielding the WWW suspends the coroutine until the request finishes or fails.
        yield return upload;

        if (upload.error == null)
        {
            Utility.DebugStr("upload success: " + upload.text);
            if (string.IsNullOrEmpty(upload.text))
            {
                Debug.LogError("Upload image returns nothing");
                BlockManager.Instance().Unblock();
                yield break;
            }
            System.Collections.IDictionary uploadRet = MiniJSON.jsonDecode(upload.text) as System.Collections.IDictionary;
            if (uploadRet == null || uploadRet["ErrCode"] == null)
            {
                Debug.LogError("Upload image returns unexpected reply");
                BlockManager.Instance().Unblock();
                yield break;
            }
            // The value is converted through ToString, so the check does not depend on the decoded
            // numeric type. Only 0 counts as success.
            int errCode = int.Parse(uploadRet["ErrCode"].ToString());
            if (errCode != 0)
            {
                Debug.LogError("Upload image returns error: " + errCode);
                BlockManager.Instance().Unblock();
                yield break;
            }

            string downloadFileName = uploadRet["iconname"].ToString();
            SendCGChangeIconReq(downloadFileName);

            // OnPhotoPicked turns the button back on when a new photo arrives.
            useNewIconBtn.isEnabled = false;
        }
        else
        {
            Debug.Log("Error during upload: " + upload.error);
        }

        BlockManager.Instance().Unblock();

        //Clean the file
        File.Delete(localFileName);
    }

    private void SendCGChangeIconReq(string newIcon)
    {
        // Only the server-side icon name from the upload reply is sent, not the image itself.
        protocol.CGChangeIconReq req = new protocol.CGChangeIconReq();
        req.icon_url = newIcon;
        GSNetManager.Instance.SendData("protocol.CGChangeIconReq", req, false);
    }
}
