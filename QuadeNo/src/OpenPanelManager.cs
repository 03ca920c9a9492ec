/*
 * Opens a UI panel described by an OpenPanel config entry, chosen by id. The entry's type decides
 * how its path and param are used. Plain panels are loaded from the game prefab path and shown on
 * the panel layer, while toggle panels and the adventure panel also receive param as their start
 * index or type. Bag entries parse path as a bag type number and pass param to the bag controller
 * as its current index. It returns the opened object, or null when the id is unknown, the type is
 * unhandled or the prefab fails to load.
 */
using UnityEngine;
using Mono.Xml;
using System;
using System.Security;

public class OpenPanelManager : MonoBehaviour
{
    /// <summary>
    /// Values match the type field of config entries, which OpenPanelByID compares against through
    /// int casts.
    /// </summary>
    enum ParamType : int
    {
        noParam = 1, //此类型不需要参数，默认-1
        Index = 2, //参数是集群多选界面需要跳转的界面，详细查看（UITogglePanelBase本身继承自DispatchPanel）
        QiYuPanel = 3, //参数是历练类型，详细看面板上逻辑参数
        Bag = 4, //参数是包的页签，背包为0，巢穴为1，此标签会在打开背包的时候调用ShowSharedBag或ShowPersonalBag传入
    }

    private static OpenPanelManager instance;

    public static OpenPanelManager Instance
    {
        get
        {
            if (instance == null)
            {
                // The object is not kept across scene loads; OnDestroy clears the field so that
                // the next access builds a new one.
                GameObject go = new GameObject("OPM");
                instance = go.AddComponent<OpenPanelManager>();
            }

            return instance;
        }
    }

    void OnDestroy()
    {
        instance = null;
    }

    public GameObject OpenPanelByID(uint id)
    {
        OpenPanelTemplate temp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_OpenPanel) as OpenPanelConfig).GetOpenPanelTempalteById(id);
        if (temp == null)
        {
            return null;
        }

        GameObject go = null;
        switch (temp.type)
        {
            case (int)ParamType.noParam:
                go = UIHelper.GetGOByResourceName(Consts.GamePrefabPath + temp.path);
                if (go != null)
                {
                    GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_PANEL, go);
                }
                else
                {
                    Debug.LogError("GO not shown: " + temp.path);
                    return null;
                }
                break;
            // The panel is shown before StartPanelIndex is set, so the index is applied to a panel
            // already on screen; a missing toggle component returns null while the panel stays
            // shown.
            case (int)ParamType.Index:
                go = UIHelper.GetGOByResourceName(Consts.GamePrefabPath + temp.path);
                if (go != null)
                {
                    GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_PANEL, go);
                }
                else
                {
                    Debug.LogError("GO not shown: " + temp.path);
                    return null;
                }

                ITogglePanelBase tpb = go.GetComponent<ITogglePanelBase>();
                if (tpb == null)
                {
                    Debug.LogError("GO is not UITogglePanelBase: " + temp.path);
                    return null;
                }
                tpb.StartPanelIndex = (int)temp.param;
                break;
            case (int)ParamType.QiYuPanel:
                go = UIHelper.GetGOByResourceName(Consts.GamePrefabPath + temp.path);
                if (go != null)
                {
                    GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_PANEL, go);
                }
                else
                {
                    Debug.LogError("GO not shown: " + temp.path);
                    return null;
                }

                AdventurePanel ap = go.GetComponent<AdventurePanel>();
                ap.SetStartAdventureType(temp.param);
                break;
            case (int)ParamType.Bag:
                // For bag entries, path holds a number, e.g. "0" becomes BagUIType 0; uint.Parse
                // throws on anything else.
                uint tagIdx = uint.Parse(temp.path);
                go = BagManager.Instance.CreateNewBagShowController((BagUIType)tagIdx).gameObject;
                BagShowController bsc = go.GetComponent<BagShowController>();
                bsc.CurrentIndex = temp.param;
                break;
            // Unknown types return null without opening anything.
            default:
                break;
        }

        return go;
    }
}
