/// <summary>
/// Message (SMessageInfo.m_unMsgType) types with a name; listItem_Message switches on the other
/// types by number. 15 is the one number between them that it does not use.
/// </summary>
public enum EDynamicMessageType
{
    RecFirendReq_Msg = 15
}
