/*
 * Per-object extra depth that UIHelper adds when assigning panel depths.
 */
using UnityEngine;


public class UISubPanelDepth:MonoBehaviour
{
    public int subPanelDepth;
}
