/*
 * Serializable inspector record linking a function-open type to m_Btn and mFakeBtn.
 */
using UnityEngine;
[System.Serializable]
public class FunBtnCtr
{
    public data.EFunctionLevelOpenType m_EFunBtn;
    public GameObject m_Btn;
    public GameObject mFakeBtn;
}
