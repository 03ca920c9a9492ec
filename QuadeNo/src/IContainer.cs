/*
 * Abstract base for panels that show or hide a ContainerObj and track that state in IsOn; Refresh
 * is an empty hook for subclasses.
 */
using UnityEngine;

public abstract class IContainer : MonoBehaviour
{
    private bool isOn = false;
    public bool IsOn
    {
        get
        {
            return isOn;
        }
        set
        {
            isOn = value;
        }
    }
    private GameObject containerObj = null;
    public GameObject ContainerObj
    {
        set
        {
            containerObj = value;
        }
        get
        {
            return containerObj;
        }
    }

    /// <summary>
    /// IsOn is set even when no ContainerObj is assigned.
    /// </summary>
    public virtual void ShowContent()
    {
        if (null != containerObj)
        {
            ContainerObj.SetActive(true);
        }
        IsOn = true;
    }

    public virtual void HideContent()
    {
        if (null != containerObj)
        {
            ContainerObj.SetActive(false);
        }
        IsOn = false;
    }

    public virtual void Refresh()
    {

    }
}
