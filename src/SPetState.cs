/// <summary>
/// A pet handbook entry (sPetInfomation.m_uState): not reached yet, reached but not owned (shown
/// grey), owned.
/// </summary>
public enum SPetState
{
    ESPS_NA,
    ESPS_Empty,
    ESPS_Valid
}
