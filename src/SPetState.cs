/// <summary>
/// A pet handbook entry (sPetInfomation.m_uState), by the value Item_PetInfo.CurState reads: reached
/// but not owned (0, shown grey), owned (1), not reached yet (2, no icon and no details).
/// </summary>
public enum SPetState
{
    ESPS_Empty,
    ESPS_Valid,
    ESPS_NA
}
