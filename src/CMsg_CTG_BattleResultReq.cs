/*
 * Message with code 2138 and a flat, fixed-size body of bytes, unsigned 32-bit values, three
 * 32-byte names and ten trailing copy IDs. The order of the WriteData calls is the layout, so a
 * field change must also change the length.
 */
using UnityEngine;

public class CMsg_CTG_BattleResultReq : CTG_MessageBase
{
	public byte m_unBattleType;
	public uint m_unCopyID;
	public uint m_unMonsterID;
	public uint m_unMonsterHP;
	public uint m_unUsedGold;
	public uint m_unFriednUsedGold;
	public uint m_unGetGold;
	public uint m_unAttackID;
	public string m_szAttackName;	// 32
	public uint m_unDefenceID;
	public string m_szDefenceName;	// 32
	public uint m_unIvliteID;
	public string m_szIvliteName;	// 32
	public uint m_unAttackNum;
	public uint m_unAttackCount;
	public byte m_uResult;
	public uint m_unDeadNum;
	public uint m_unHighAttackNum;
	public uint m_uBallNum;
	public byte m_uTaskState;
	public uint m_uPetUID;
	public uint[] m_unCopyIDs;
	
    public CMsg_CTG_BattleResultReq() : base(2138)
	{
	}

	public override int GetBodyLength()
	{
		// 199 is three byte fields (3), fifteen uint fields (60), three 32-byte names (96) and ten
		// copy IDs (40).
		return 199;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unBattleType);
		WriteData(m_unCopyID);
		WriteData(m_unMonsterID);
		WriteData(m_unMonsterHP);
		WriteData(m_unUsedGold);
		WriteData(m_unFriednUsedGold);
		WriteData(m_unGetGold);
		WriteData(m_unAttackID);
		WriteData(m_szAttackName,32);
		WriteData(m_unDefenceID);
		WriteData(m_szDefenceName,32);
		WriteData(m_unIvliteID);
		WriteData(m_szIvliteName,32);
		WriteData(m_unAttackNum);
		WriteData(m_unAttackCount);
		WriteData(m_uResult);
		WriteData(m_unDeadNum);
		WriteData(m_unHighAttackNum);
		WriteData(m_uBallNum);
		WriteData(m_uTaskState);
		WriteData(m_uPetUID);
		// Exactly ten entries are written whatever the array length. m_unCopyIDs must be non-null
		// with at least ten elements or this throws; any extra entries are ignored.
		for(uint i = 0; i < 10 ; i ++)
		{
			WriteData(m_unCopyIDs[i]);
		}
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_BattleResultReq";
	}
}
