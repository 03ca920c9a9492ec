/*
 * Ties a row of toggles to child panels so that turning a toggle on shows its panel. A subclass
 * fills allToggleControlls and then calls OnUIToggleSet, which puts every toggle in one group,
 * hooks OnToggleChange and picks which toggle starts active. When a toggle turns on, its
 * GameObject is built from prefabPath the first time, added under this panel, shown and refreshed.
 * NowShowingIndex and NowShowingControlGO scan the list for the first active child.
 */
using System.Collections.Generic;
using UnityEngine;

//切换panel 的数据结构
public class UIToggleControlGO
{
    public UIToggle toggle;
    public string prefabPath = null;
    public GameObject go = null;
}

public class ITogglePanelBase:IPanelBase
{
    //比如说转职对话框里面有右上角一排按钮，在打开的时候希望显示哪个panel就用这个数值来设定
    //默认是0，也就是第一个游戏元素
    private int startPanelIndex = 0;

    protected List<UIToggleControlGO> allToggleControlls = new List<UIToggleControlGO>();
    public int StartPanelIndex
    {
        set { startPanelIndex = value; }
        get { return startPanelIndex; }
    }
    protected void OnUIToggleSet()
    {
        // An out-of-range start index, such as 3 with three entries, falls back to 0 so that one
        // toggle still starts active.
        if (allToggleControlls.Count <= startPanelIndex) startPanelIndex = 0;

        int group = UIToggle.NowToggleGroup;
        for (int i = 0; i < allToggleControlls.Count; i++)
        {
             //设置默认的group
            UIToggle toggle = allToggleControlls[i].toggle;
            // Every toggle gets the same current group value, so the toggles act as one set and
            // only one is meant to be on at a time.
            toggle.group = group;
            EventDelegate.Add(toggle.onChange, OnToggleChange);
            if (i == startPanelIndex)
            {
                toggle.startsActive = true;
            }
            else
            {
                toggle.startsActive = false;
            }
        }
    }
    protected int NowShowingIndex
    {
        get
        {
            // Returns 0 both when the first child is showing and when none is showing.
            int result = 0;
            for (int i = 0; i < allToggleControlls.Count; i++)
            {
                if (allToggleControlls[i].go != null
                    && allToggleControlls[i].go.activeInHierarchy)
                {
                    result = i;
                    break;
                }
            }
            return result;
        }
    }
    public GameObject NowShowingControlGO
    {
        get
        {
            // Stays null until some child has been built and is active.
            GameObject result = null;
            for (int i = 0; i < allToggleControlls.Count; i++)
            {
                if (allToggleControlls[i].go != null
                    && allToggleControlls[i].go.activeInHierarchy)
                {
                    result = allToggleControlls[i].go;
                    break;
                }
            }
            return result;
        }
    }
    //这个是直接有toggle委派调用的函数，如果toggle改变了就会调用这个函数
    //需要在OnUIToggleSet函数中往toggle的change中加入这个函数
    void OnToggleChange(object obj)
    {
        bool isChanged = (bool)obj;
        // UIToggle.current tells which toggle fired; a toggle that is not in the list is ignored.
        UIToggleControlGO go = GetControlGOByUIToggle(UIToggle.current);
        if (go == null) return;
        if (isChanged)
        {
            // The child is only built the first time its toggle turns on, and go.go keeps it for
            // later use.
            if (go.go == null)
            {
                 GameObject prefab = ResourceLoader.GetPrefab(go.prefabPath);
                if (prefab== null)
                {
                    return;
                }
                go.go = (GameObject)GameObject.Instantiate(ResourceLoader.GetPrefab(go.prefabPath));
                if (go.go == null)
                {
                    UnityEngine.Debug.LogError("Prefab not found: " + go.prefabPath);
                    return;
                }
                UIHelper.AddGO2ExistPanel(this.gameObject, go.go);
            }
            go.go.SetActive(true);
            IPanelBase panel = go.go.GetComponent<IPanelBase>();
            if (panel == null)
            {
                UnityEngine.Debug.LogError("IPanelBase not found: " + go.prefabPath);
                return;
            }
            // RefreshSpec runs on every activation, not just when the child is first built.
            panel.RefreshSpec();
        }
        else
        {
            // Turning a toggle off only hides its child, so the child and its state are kept for
            // the next time.
            if (go.go != null)go.go.SetActive(false);
        }

    }
    UIToggleControlGO GetControlGOByUIToggle(UIToggle toggle)
    {
        for (int i = 0; i < allToggleControlls.Count; i++)
        {
            if (toggle == allToggleControlls[i].toggle)
                return allToggleControlls[i];
        }
        return null;
    }
}
