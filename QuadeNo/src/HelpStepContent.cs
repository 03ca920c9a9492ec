using UnityEngine;

/// <summary>
/// What a tutorial step shows: the button to point at (where it lives, its name, and the offset of
/// the pointing hand), the guide's text with the warrior who says it and where, or a CG, a new
/// button, a new play or a new building.
/// </summary>
public class HelpStepContent
{
    public HelpContentType contentType = HelpContentType.Content_None;

    // The button pointed at.
    public ButtonFrom btnFrom;
    public string btnName;
    public BtnOffsetType btnOffsetType = BtnOffsetType.BT_None;
    public Vector3 btnPosOffset = Vector3.zero;
    public string subTransformName;
    public string scrollListName;
    public int scrollListIndex;
    // -1 leaves a panel opened by the step on its own first tab.
    public int toggleIndex = -1;
    public EAdventureType adventureType = EAdventureType.None;

    // The guide's words.
    public string introduceStrId;
    public Vector3 showPos = Vector3.zero;
    public uint warriorTemplateId;
    public bool showSelf;
    public bool isLeft;

    // A CG, a new play or a new building.
    public string cgName;
    public string newGuidePrefab;
    public string newGuidePicPrefab;
    public string newGuideDesc;
}
