/*
 * Serializable inspector record pairing an EHelpType value with a UIButton.
 */
using UnityEngine;
using data;

[System.Serializable]
public class HelpBtnInfo
{
    public EHelpType m_helpType;

    public UIButton m_btn;
}
