using UnityEngine;
/// <summary>
/// Serializable so each entry can be set in the Unity inspector.
/// </summary>
[System.Serializable]
public class InstractBtnCTR
{
    public EInstractionType m_InstractionType;
    public GameObject m_Btn;
}
