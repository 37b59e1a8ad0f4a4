/*
 * Parses the copy grade list: a byte count followed by that many SCopyGrade entries, read in
 * order, so the array length equals m_ubCount (0 to 255).
 */
using System;
using Debug_Msg;

//gtc--副本级别列表

public class CMsg_GTC_CopyGradeRelt: GTC_MessageBase
{
	public byte m_ubCount;
	public SCopyGrade[] m_SCopyGrades;

	public CMsg_GTC_CopyGradeRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_CopyGradeRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_ubCount);
	m_SCopyGrades=new SCopyGrade[m_ubCount];
	for(UInt32 i=0;i<m_ubCount;i++){
	m_SCopyGrades[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_CopyGradeRelt";
	}
}
