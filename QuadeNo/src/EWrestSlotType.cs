/// <summary>
/// Slot types of the wrest slot table.
/// </summary>
public enum EWrestSlotType
{
    EWrestSlotType_WrestSlot = 1,
}
