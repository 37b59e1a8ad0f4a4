/// <summary>
/// The wire structs after SCo... (StructInfo.cs holds the first ones) and the battle-only structs.
/// Wire fields are read and written in declaration order, little-endian; names use the
/// MAX_ROLE_NAME width. The other end must use the same order and widths.
/// </summary>

/// <summary>
/// One arena opponent: the role, then the pet that fights beside it.
/// </summary>
public struct SColiseumPlayerInfo
{
	/// <summary>
	/// Role fields come first and the pet's fields start at m_unPetID; ReadData and WriteData walk
	/// both groups in this same declaration order.
	/// </summary>
	public uint m_unRoleID;
	public string m_szPlayerName;
	/// <summary>
	/// A byte here but an int in SFriendInfo and SEnemyInfo. ReadData takes each field by ref, so
	/// the overload is fixed by the field's exact C# type. Changing a type here changes how many
	/// bytes are read for it and shifts every later field.
	/// </summary>
	public byte m_byRace;		// job 1-5
	public uint m_unRoleLevel;
	public byte m_ubStage;
	public uint m_unRoleAttack;
	public uint m_unRoleHP;
	public uint m_unRoleRankNum;		// arena rank
	public uint m_unRoleIntegral;		// arena points
	public uint m_unAwardTime;
	/// <summary>
	/// The fashion is a byte here, a uint in SFriendInfo, an int in SEnemyInfo and an int in
	/// SBoxingRoleMsg.fashionID. Copying from this struct widens without a cast; copying from
	/// SFriendInfo into fashionID needs an explicit cast.
	/// </summary>
	public byte m_uFashionID;
	public byte m_ubRaceSkillID;
	public byte m_ubSkillOneLevel;
	public byte m_ubSkillTwoLevel;
	public byte m_ubSkillThreeLevel;
	/// <summary>
	/// The pet fields after this one are read and written even when it is 0, so the entry keeps the
	/// same layout with or without a pet.
	/// </summary>
	public uint m_unPetID;		// 0 = no pet
	public uint m_unTpltID;
	public string m_szPetName;
	public byte m_uLevel;		// pet level
	public uint m_unQuality;
	public uint m_unAttack;		// pet attack
	public uint m_unBlood;		// pet blood
	public uint m_unStudySkill1;
	public uint m_unStudySkill2;
	public uint m_unStudySkill3;

	/// <summary>
	/// Fills the fields one call per field, in declaration order, from the message's current read
	/// position, so the next entry can be read right after. This is a struct: calling it on a copy,
	/// such as a foreach variable or a value taken from a List indexer, fills that copy. Call it on
	/// an array element or a local that is then stored. The result is true in every case, so a
	/// caller that checks it always goes on.
	/// </summary>
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unRoleID);
		// The name slot uses the MAX_ROLE_NAME width on both the read and the write side, so both
		// agree on where m_byRace begins. Changing that constant changes the layout of every
		// struct here that carries a name.
		message.ReadData(ref m_szPlayerName,GlobalDef.MAX_ROLE_NAME);
		message.ReadData(ref m_byRace);
		message.ReadData(ref m_unRoleLevel);
		message.ReadData(ref m_ubStage);
		message.ReadData(ref m_unRoleAttack);
		message.ReadData(ref m_unRoleHP);
		message.ReadData(ref m_unRoleRankNum);
		message.ReadData(ref m_unRoleIntegral);
		message.ReadData(ref m_unAwardTime);
		message.ReadData(ref m_uFashionID);
		message.ReadData(ref m_ubRaceSkillID);
		message.ReadData(ref m_ubSkillOneLevel);
		message.ReadData(ref m_ubSkillTwoLevel);
		message.ReadData(ref m_ubSkillThreeLevel);
		message.ReadData(ref m_unPetID);
		message.ReadData(ref m_unTpltID);
		// The pet name uses the same fixed width as the player name, even though it is a pet name.
		message.ReadData(ref m_szPetName,GlobalDef.MAX_ROLE_NAME);
		message.ReadData(ref m_uLevel);
		message.ReadData(ref m_unQuality);
		message.ReadData(ref m_unAttack);
		message.ReadData(ref m_unBlood);
		message.ReadData(ref m_unStudySkill1);
		message.ReadData(ref m_unStudySkill2);
		message.ReadData(ref m_unStudySkill3);
		return true;
	}

	/// <summary>
	/// Mirrors ReadData call for call. A field added, removed or moved must be changed in both
	/// methods at the same place, or every later field is read from the wrong position. Like
	/// ReadData, it returns true in every case.
	/// </summary>
	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unRoleID);
		message.WriteData(m_szPlayerName,GlobalDef.MAX_ROLE_NAME);
		message.WriteData(m_byRace);
		message.WriteData(m_unRoleLevel);
		message.WriteData(m_ubStage);
		message.WriteData(m_unRoleAttack);
		message.WriteData(m_unRoleHP);
		message.WriteData(m_unRoleRankNum);
		message.WriteData(m_unRoleIntegral);
		message.WriteData(m_unAwardTime);
		message.WriteData(m_uFashionID);
		message.WriteData(m_ubRaceSkillID);
		message.WriteData(m_ubSkillOneLevel);
		message.WriteData(m_ubSkillTwoLevel);
		message.WriteData(m_ubSkillThreeLevel);
		message.WriteData(m_unPetID);
		message.WriteData(m_unTpltID);
		// The same MAX_ROLE_NAME width as ReadData uses for this field.
		message.WriteData(m_szPetName,GlobalDef.MAX_ROLE_NAME);
		message.WriteData(m_uLevel);
		message.WriteData(m_unQuality);
		message.WriteData(m_unAttack);
		message.WriteData(m_unBlood);
		message.WriteData(m_unStudySkill1);
		message.WriteData(m_unStudySkill2);
		message.WriteData(m_unStudySkill3);
		return true;
	}
};

/// <summary>
/// Stars won on one copy (level).
/// </summary>
public struct SCopyGrade
{
	/// <summary>
	/// The copy id comes first on the wire, then the stars, then the byte state.
	/// </summary>
	public uint m_unCopyID;
	public uint m_unStart;		// stars
	/// <summary>
	/// A byte, while SDailyInfo, SLevelInfo and SLoginInfo carry their state as a uint, so state
	/// widths are not shared between these small structs.
	/// </summary>
	public byte m_uState;

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unCopyID);
		message.ReadData(ref m_unStart);
		message.ReadData(ref m_uState);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unCopyID);
		message.WriteData(m_unStart);
		message.WriteData(m_uState);
		return true;
	}
};

/// <summary>
/// One daily-activity entry and its claim state.
/// </summary>
public struct SDailyInfo
{
	/// <summary>
	/// The id and state are both uint. The same two-uint layout is used by SItemInfo, SLevelInfo,
	/// SLoginInfo, SPayInfo, SPayItem and SSuccessInfo.
	/// </summary>
	public uint m_unDailyID;
	public uint m_unState;

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unDailyID);
		message.ReadData(ref m_unState);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unDailyID);
		message.WriteData(m_unState);
		return true;
	}
};

/// <summary>
/// One dragon-lair award entry.
/// </summary>
public struct SDrangonAwardInfo
{
	public uint m_unAwardID;
	/// <summary>
	/// An int here but a byte in SDrangonLairInfo, where the same quality goes to
	/// DataManager.GetDragonLairTemplate. Copying from here to there needs an explicit cast, which
	/// in the default unchecked context keeps only the low 8 bits; 1 to 3 fits.
	/// </summary>
	public int m_unDrangonLevel;		// quality 1-3
	public uint m_unDrangonNum;
	public uint m_unPeopleNum;
	public uint m_unHurtValue;
	/// <summary>
	/// Two names follow each other, each in its own MAX_ROLE_NAME slot, before the byte state.
	/// </summary>
	public string m_szPlayerName;
	public string m_szHurtPlayerName;
	public byte m_uState;

	/// <summary>
	/// Reads eight fields; the two strings are read with their fixed width before the trailing
	/// byte.
	/// </summary>
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unAwardID);
		message.ReadData(ref m_unDrangonLevel);
		message.ReadData(ref m_unDrangonNum);
		message.ReadData(ref m_unPeopleNum);
		message.ReadData(ref m_unHurtValue);
		message.ReadData(ref m_szPlayerName,GlobalDef.MAX_ROLE_NAME);
		message.ReadData(ref m_szHurtPlayerName,GlobalDef.MAX_ROLE_NAME);
		message.ReadData(ref m_uState);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unAwardID);
		message.WriteData(m_unDrangonLevel);
		message.WriteData(m_unDrangonNum);
		message.WriteData(m_unPeopleNum);
		message.WriteData(m_unHurtValue);
		message.WriteData(m_szPlayerName,GlobalDef.MAX_ROLE_NAME);
		message.WriteData(m_szHurtPlayerName,GlobalDef.MAX_ROLE_NAME);
		message.WriteData(m_uState);
		return true;
	}
};

/// <summary>
/// One dragon lair and the dragon in it.
/// </summary>
public struct SDrangonLairInfo
{
	public uint m_unDrangonID;
	public uint m_unDrangonBossID;
	/// <summary>
	/// A byte on the wire here, unlike the int level in SDrangonAwardInfo.
	/// </summary>
	public byte m_unDrangonLevel;		// quality, a byte for DataManager.GetDragonLairTemplate
	public byte m_uLevel;
	/// <summary>
	/// The full and current HP are both uint, so dividing one by the other is integer division: 250
	/// / 1000 gives 0. Convert to float first to get a fraction such as 0.25.
	/// </summary>
	public uint m_unDrangonHP;
	public uint m_unCurDrangonHP;
	public uint m_unAttack;
	public uint m_unPeopleNum;
	public uint m_unHavaGold;
	public uint m_unCurTime;
	public string m_szPlayerName;

	/// <summary>
	/// Reads eleven fields; the owner name comes last on the wire.
	/// </summary>
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unDrangonID);
		message.ReadData(ref m_unDrangonBossID);
		message.ReadData(ref m_unDrangonLevel);
		message.ReadData(ref m_uLevel);
		message.ReadData(ref m_unDrangonHP);
		message.ReadData(ref m_unCurDrangonHP);
		message.ReadData(ref m_unAttack);
		message.ReadData(ref m_unPeopleNum);
		message.ReadData(ref m_unHavaGold);
		message.ReadData(ref m_unCurTime);
		message.ReadData(ref m_szPlayerName,GlobalDef.MAX_ROLE_NAME);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unDrangonID);
		message.WriteData(m_unDrangonBossID);
		message.WriteData(m_unDrangonLevel);
		message.WriteData(m_uLevel);
		message.WriteData(m_unDrangonHP);
		message.WriteData(m_unCurDrangonHP);
		message.WriteData(m_unAttack);
		message.WriteData(m_unPeopleNum);
		message.WriteData(m_unHavaGold);
		message.WriteData(m_unCurTime);
		message.WriteData(m_szPlayerName,GlobalDef.MAX_ROLE_NAME);
		return true;
	}
};

/// <summary>
/// A player who attacked this one; SBriefInfoToAdd plus the fashion.
/// </summary>
public struct SEnemyInfo
{
	public uint m_unRoleID;
	public string m_szName;
	public byte m_ubLevel;
	/// <summary>
	/// Race and stage are ints here, though m_ubStage has a byte-style prefix. The int overload
	/// reads them, unlike the byte stage in SFriendInfo.
	/// </summary>
	public int m_unRace;
	public int m_ubStage;
	public uint m_unAttack;
	public uint m_unBlood;
	/// <summary>
	/// An int here and a uint in SFriendInfo; the two are written with different overloads.
	/// </summary>
	public int m_unFashionID;

	/// <summary>
	/// Reads eight fields in order; the level is a byte between the name and the race.
	/// </summary>
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unRoleID);
		message.ReadData(ref m_szName,GlobalDef.MAX_ROLE_NAME);
		message.ReadData(ref m_ubLevel);
		message.ReadData(ref m_unRace);
		message.ReadData(ref m_ubStage);
		message.ReadData(ref m_unAttack);
		message.ReadData(ref m_unBlood);
		message.ReadData(ref m_unFashionID);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unRoleID);
		message.WriteData(m_szName,GlobalDef.MAX_ROLE_NAME);
		message.WriteData(m_ubLevel);
		message.WriteData(m_unRace);
		message.WriteData(m_ubStage);
		message.WriteData(m_unAttack);
		message.WriteData(m_unBlood);
		message.WriteData(m_unFashionID);
		return true;
	}
};

/// <summary>
/// One piece of equipment owned by the player.
/// </summary>
public struct SEquipItem
{
	public uint m_uID;		// unique id of this piece
	public uint m_unItemID;		// template id
	/// <summary>
	/// Quality and both levels are bytes, matching the byte parameters of
	/// SetEquipBg.SetQualityLevel.
	/// </summary>
	public byte m_ItemType;		// slot 1-3
	/// <summary>
	/// For SetEquipBg, frame quality - 1 lights. Quality 3 lights frame 2, and 0 lights none
	/// because 0 - 1 is computed as the int -1.
	/// </summary>
	public byte m_uQuality;
	public byte m_ItemLevel;
	public byte m_ItemLevelEx;		// enhance level
	/// <summary>
	/// The star count is an int read between the byte levels and the two floats.
	/// </summary>
	public int m_Star;
	/// <summary>
	/// Attack and blood are floats here, read through the float overload, while the other structs
	/// carry attack and blood as uint.
	/// </summary>
	public float m_ItemAttack;
	public float m_ItemBlood;

	/// <summary>
	/// Reads nine fields: two uint ids, four bytes, one int and two floats.
	/// </summary>
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_uID);
		message.ReadData(ref m_unItemID);
		message.ReadData(ref m_ItemType);
		message.ReadData(ref m_uQuality);
		message.ReadData(ref m_ItemLevel);
		message.ReadData(ref m_ItemLevelEx);
		message.ReadData(ref m_Star);
		message.ReadData(ref m_ItemAttack);
		message.ReadData(ref m_ItemBlood);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_uID);
		message.WriteData(m_unItemID);
		message.WriteData(m_ItemType);
		message.WriteData(m_uQuality);
		message.WriteData(m_ItemLevel);
		message.WriteData(m_ItemLevelEx);
		message.WriteData(m_Star);
		message.WriteData(m_ItemAttack);
		message.WriteData(m_ItemBlood);
		return true;
	}
};

/// <summary>
/// One fashion and until when it is owned.
/// </summary>
public struct SFashionInfo
{
	public uint m_unFashionID;
	public byte m_uState;
	/// <summary>
	/// The byte state sits on the wire between the two uints, not after them.
	/// </summary>
	public uint m_unTime;		// end time

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unFashionID);
		message.ReadData(ref m_uState);
		message.ReadData(ref m_unTime);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unFashionID);
		message.WriteData(m_uState);
		message.WriteData(m_unTime);
		return true;
	}
};

/// <summary>
/// One friend: the role, its skills and the friendship counters.
/// </summary>
public struct SFriendInfo
{
	/// <summary>
	/// m_unUid and m_unRoleID are separate uint fields; both are read, uid first.
	/// </summary>
	public uint m_unUid;
	public uint m_unRoleID;
	public string m_szName;
	public int m_unRace;
	/// <summary>
	/// A uint despite the byte-style prefix, while SEnemyInfo carries the level as a byte.
	/// </summary>
	public uint m_ubLevel;
	public byte m_ubStage;
	public uint m_unAttack;
	public uint m_unBlood;
	/// <summary>
	/// A uint here. SBoxingRoleMsg.fashionID is an int, so copying this value there needs an
	/// explicit cast.
	/// </summary>
	public uint m_unFashionID;
	public byte m_ubRaceSkillID;
	public byte m_ubSkillOneLevel;
	public byte m_ubSkillTwoLevel;
	public byte m_ubSkillThreeLevel;
	/// <summary>
	/// The relation and recruit fields to the end are the same names and types that SBoxingRoleMsg
	/// carries, so they copy across directly.
	/// </summary>
	public uint m_unRelationLevel;
	public uint m_unRelationValue;
	public byte m_ubGiftGived;
	public byte m_uSendState;
	public byte m_ubRemainRecruitTimes;
	public uint m_unMyRecruitTimes;

	/// <summary>
	/// Reads all nineteen fields in declaration order. The name is the only fixed-width string, and
	/// it comes third.
	/// </summary>
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unUid);
		message.ReadData(ref m_unRoleID);
		message.ReadData(ref m_szName,GlobalDef.MAX_ROLE_NAME);
		message.ReadData(ref m_unRace);
		message.ReadData(ref m_ubLevel);
		message.ReadData(ref m_ubStage);
		message.ReadData(ref m_unAttack);
		message.ReadData(ref m_unBlood);
		message.ReadData(ref m_unFashionID);
		message.ReadData(ref m_ubRaceSkillID);
		message.ReadData(ref m_ubSkillOneLevel);
		message.ReadData(ref m_ubSkillTwoLevel);
		message.ReadData(ref m_ubSkillThreeLevel);
		message.ReadData(ref m_unRelationLevel);
		message.ReadData(ref m_unRelationValue);
		message.ReadData(ref m_ubGiftGived);
		message.ReadData(ref m_uSendState);
		message.ReadData(ref m_ubRemainRecruitTimes);
		message.ReadData(ref m_unMyRecruitTimes);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unUid);
		message.WriteData(m_unRoleID);
		message.WriteData(m_szName,GlobalDef.MAX_ROLE_NAME);
		message.WriteData(m_unRace);
		message.WriteData(m_ubLevel);
		message.WriteData(m_ubStage);
		message.WriteData(m_unAttack);
		message.WriteData(m_unBlood);
		message.WriteData(m_unFashionID);
		message.WriteData(m_ubRaceSkillID);
		message.WriteData(m_ubSkillOneLevel);
		message.WriteData(m_ubSkillTwoLevel);
		message.WriteData(m_ubSkillThreeLevel);
		message.WriteData(m_unRelationLevel);
		message.WriteData(m_unRelationValue);
		message.WriteData(m_ubGiftGived);
		message.WriteData(m_uSendState);
		message.WriteData(m_ubRemainRecruitTimes);
		message.WriteData(m_unMyRecruitTimes);
		return true;
	}
};

/// <summary>
/// One invite award and its claim state.
/// </summary>
public struct SInviteAward
{
	/// <summary>
	/// The id is a uint and the state a byte, in that order.
	/// </summary>
	public uint m_unInviteAwardID;
	public byte m_uState;

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unInviteAwardID);
		message.ReadData(ref m_uState);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unInviteAwardID);
		message.WriteData(m_uState);
		return true;
	}
};

/// <summary>
/// A stack of items.
/// </summary>
public struct SItemInfo
{
	/// <summary>
	/// The id comes before the count on the wire.
	/// </summary>
	public uint m_unItemID;
	public uint m_unItemNum;

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unItemID);
		message.ReadData(ref m_unItemNum);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unItemID);
		message.WriteData(m_unItemNum);
		return true;
	}
};

/// <summary>
/// A level award: 0 not reached, 1 claimable, 2 claimed.
/// </summary>
public struct SLevelInfo
{
	/// <summary>
	/// Holds the level number itself, read before the state.
	/// </summary>
	public uint m_unLevelID;		// the level
	public uint m_unState;

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unLevelID);
		message.ReadData(ref m_unState);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unLevelID);
		message.WriteData(m_unState);
		return true;
	}
};

/// <summary>
/// A login-day award: 0 not reached, 1 claimable, 2 claimed.
/// </summary>
public struct SLoginInfo
{
	public uint m_unDayID;
	public uint m_unState;

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unDayID);
		message.ReadData(ref m_unState);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unDayID);
		message.WriteData(m_unState);
		return true;
	}
};

/// <summary>
/// One notice in the message list; m_uType 1 revenge, 2 friend request, 3 notice.
/// </summary>
public struct SMessageInfo
{
	public uint m_unMsgID;
	/// <summary>
	/// m_unMsgType and m_uType are two separate ints, and both are read every time. Only m_uType
	/// carries the 1 to 3 kinds named above.
	/// </summary>
	public int m_unMsgType;
	public int m_uType;
	public byte m_uState;
	public uint m_unBeginTime;
	/// <summary>
	/// Both names are strings despite the numeric-style prefix, each with its own MAX_ROLE_NAME
	/// slot.
	/// </summary>
	public string m_unName1;
	public string m_unName2;
	/// <summary>
	/// All six parameters are on the wire for every message whatever its type, so the entry size
	/// does not depend on m_uType.
	/// </summary>
	public uint m_unPar1;
	public uint m_unPar2;
	public uint m_unPar3;
	public uint m_unPar4;
	public uint m_unPar5;
	public uint m_unPar6;

	/// <summary>
	/// Reads thirteen fields; the two fixed-width names sit between the begin time and the six
	/// parameters.
	/// </summary>
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unMsgID);
		message.ReadData(ref m_unMsgType);
		message.ReadData(ref m_uType);
		message.ReadData(ref m_uState);
		message.ReadData(ref m_unBeginTime);
		message.ReadData(ref m_unName1,GlobalDef.MAX_ROLE_NAME);
		message.ReadData(ref m_unName2,GlobalDef.MAX_ROLE_NAME);
		message.ReadData(ref m_unPar1);
		message.ReadData(ref m_unPar2);
		message.ReadData(ref m_unPar3);
		message.ReadData(ref m_unPar4);
		message.ReadData(ref m_unPar5);
		message.ReadData(ref m_unPar6);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unMsgID);
		message.WriteData(m_unMsgType);
		message.WriteData(m_uType);
		message.WriteData(m_uState);
		message.WriteData(m_unBeginTime);
		message.WriteData(m_unName1,GlobalDef.MAX_ROLE_NAME);
		message.WriteData(m_unName2,GlobalDef.MAX_ROLE_NAME);
		message.WriteData(m_unPar1);
		message.WriteData(m_unPar2);
		message.WriteData(m_unPar3);
		message.WriteData(m_unPar4);
		message.WriteData(m_unPar5);
		message.WriteData(m_unPar6);
		return true;
	}
};

/// <summary>
/// One opening-event task and its state.
/// </summary>
public struct SOpenTaskInfo
{
	public uint m_unTaskID;
	/// <summary>
	/// A uint read between the task id and the byte state.
	/// </summary>
	public uint m_unOpenTime;
	public byte m_uState;

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unTaskID);
		message.ReadData(ref m_unOpenTime);
		message.ReadData(ref m_uState);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unTaskID);
		message.WriteData(m_unOpenTime);
		message.WriteData(m_uState);
		return true;
	}
};

/// <summary>
/// One top-up award and its claim state.
/// </summary>
public struct SPayInfo
{
	public uint m_unPayID;
	public uint m_unState;

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unPayID);
		message.ReadData(ref m_unState);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unPayID);
		message.WriteData(m_unState);
		return true;
	}
};

/// <summary>
/// One top-up offer.
/// </summary>
public struct SPayItem
{
	/// <summary>
	/// Same two-uint layout as SPayInfo. A message read with either struct gives the same values,
	/// so the message type alone decides which one applies.
	/// </summary>
	public uint m_unPayID;
	public uint m_unState;

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unPayID);
		message.ReadData(ref m_unState);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unPayID);
		message.WriteData(m_unState);
		return true;
	}
};

/// <summary>
/// One pet owned by the player.
/// </summary>
public struct SPetInfo
{
	public uint m_uID;		// unique id of this pet
	/// <summary>
	/// m_unPetID and m_unTpltID are also carried by SColiseumPlayerInfo and SPlunderPlayerInfo;
	/// only this struct adds the per-pet m_uID before them.
	/// </summary>
	public uint m_unPetID;
	public uint m_unTpltID;
	public string m_szPetName;
	public byte m_uLevel;
	public uint m_unExp;
	public uint m_unQuality;
	public uint m_unAttack;
	public uint m_unBlood;
	/// <summary>
	/// The four aptitudes are floats read between the uint blood and the uint skills, so their
	/// overload differs from their neighbours'.
	/// </summary>
	public float m_fAttackAptiude;
	public float m_fAttackMaxAptiude;
	public float m_fBloodAptitude;
	public float m_fBloodMaxAptitude;
	public uint m_unStudySkill1;
	public uint m_unStudySkill2;
	public uint m_unStudySkill3;
	public byte m_uState;		// 1 = fighting

	/// <summary>
	/// Reads seventeen fields; the fight state byte comes last.
	/// </summary>
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_uID);
		message.ReadData(ref m_unPetID);
		message.ReadData(ref m_unTpltID);
		message.ReadData(ref m_szPetName,GlobalDef.MAX_ROLE_NAME);
		message.ReadData(ref m_uLevel);
		message.ReadData(ref m_unExp);
		message.ReadData(ref m_unQuality);
		message.ReadData(ref m_unAttack);
		message.ReadData(ref m_unBlood);
		message.ReadData(ref m_fAttackAptiude);
		message.ReadData(ref m_fAttackMaxAptiude);
		message.ReadData(ref m_fBloodAptitude);
		message.ReadData(ref m_fBloodMaxAptitude);
		message.ReadData(ref m_unStudySkill1);
		message.ReadData(ref m_unStudySkill2);
		message.ReadData(ref m_unStudySkill3);
		message.ReadData(ref m_uState);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_uID);
		message.WriteData(m_unPetID);
		message.WriteData(m_unTpltID);
		message.WriteData(m_szPetName,GlobalDef.MAX_ROLE_NAME);
		message.WriteData(m_uLevel);
		message.WriteData(m_unExp);
		message.WriteData(m_unQuality);
		message.WriteData(m_unAttack);
		message.WriteData(m_unBlood);
		message.WriteData(m_fAttackAptiude);
		message.WriteData(m_fAttackMaxAptiude);
		message.WriteData(m_fBloodAptitude);
		message.WriteData(m_fBloodMaxAptitude);
		message.WriteData(m_unStudySkill1);
		message.WriteData(m_unStudySkill2);
		message.WriteData(m_unStudySkill3);
		message.WriteData(m_uState);
		return true;
	}
};

/// <summary>
/// A player that can be plundered, with the pet that fights beside it.
/// </summary>
public struct SPlunderPlayerInfo
{
	/// <summary>
	/// Carries the same role-plus-pet data as SColiseumPlayerInfo, but in another order. The role's
	/// attack and blood come before the fashion, and m_unAwardGold replaces the rank, points and
	/// award time. The pet has no quality field, so one struct's reader cannot read the other.
	/// </summary>
	public uint m_unRoleID;
	public string m_szPlayerName;
	public byte m_byRace;
	public uint m_unRoleLevel;
	public byte m_ubStage;
	public uint m_unAttack;
	public uint m_unBlood;
	public byte m_uFashionID;
	/// <summary>
	/// A uint on the wire between the byte fashion and the byte race skill.
	/// </summary>
	public uint m_unAwardGold;
	public byte m_ubRaceSkillID;
	public byte m_ubSkillOneLevel;
	public byte m_ubSkillTwoLevel;
	public byte m_ubSkillThreeLevel;
	public uint m_unPetID;		// 0 = no pet
	public uint m_unTpltID;
	public string m_szPetName;
	public byte m_uLevel;		// pet level
	/// <summary>
	/// The pet's attack and blood have their own names here, while SColiseumPlayerInfo uses
	/// m_unAttack and m_unBlood for the pet.
	/// </summary>
	public uint m_unPetAttack;
	public uint m_unPetBlood;
	public uint m_unStudySkill1;
	public uint m_unStudySkill2;
	public uint m_unStudySkill3;

	/// <summary>
	/// Reads twenty-two fields; the pet fields start at m_unPetID.
	/// </summary>
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unRoleID);
		message.ReadData(ref m_szPlayerName,GlobalDef.MAX_ROLE_NAME);
		message.ReadData(ref m_byRace);
		message.ReadData(ref m_unRoleLevel);
		message.ReadData(ref m_ubStage);
		message.ReadData(ref m_unAttack);
		message.ReadData(ref m_unBlood);
		message.ReadData(ref m_uFashionID);
		message.ReadData(ref m_unAwardGold);
		message.ReadData(ref m_ubRaceSkillID);
		message.ReadData(ref m_ubSkillOneLevel);
		message.ReadData(ref m_ubSkillTwoLevel);
		message.ReadData(ref m_ubSkillThreeLevel);
		message.ReadData(ref m_unPetID);
		message.ReadData(ref m_unTpltID);
		message.ReadData(ref m_szPetName,GlobalDef.MAX_ROLE_NAME);
		message.ReadData(ref m_uLevel);
		message.ReadData(ref m_unPetAttack);
		message.ReadData(ref m_unPetBlood);
		message.ReadData(ref m_unStudySkill1);
		message.ReadData(ref m_unStudySkill2);
		message.ReadData(ref m_unStudySkill3);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unRoleID);
		message.WriteData(m_szPlayerName,GlobalDef.MAX_ROLE_NAME);
		message.WriteData(m_byRace);
		message.WriteData(m_unRoleLevel);
		message.WriteData(m_ubStage);
		message.WriteData(m_unAttack);
		message.WriteData(m_unBlood);
		message.WriteData(m_uFashionID);
		message.WriteData(m_unAwardGold);
		message.WriteData(m_ubRaceSkillID);
		message.WriteData(m_ubSkillOneLevel);
		message.WriteData(m_ubSkillTwoLevel);
		message.WriteData(m_ubSkillThreeLevel);
		message.WriteData(m_unPetID);
		message.WriteData(m_unTpltID);
		message.WriteData(m_szPetName,GlobalDef.MAX_ROLE_NAME);
		message.WriteData(m_uLevel);
		message.WriteData(m_unPetAttack);
		message.WriteData(m_unPetBlood);
		message.WriteData(m_unStudySkill1);
		message.WriteData(m_unStudySkill2);
		message.WriteData(m_unStudySkill3);
		return true;
	}
};

/// <summary>
/// One line of the honour list.
/// </summary>
public struct SRankInfo
{
	/// <summary>
	/// The rank number comes before the name, the reverse of STryBattleRankInfo.
	/// </summary>
	public uint m_unRankNum;
	public string m_szPlayerName;

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unRankNum);
		message.ReadData(ref m_szPlayerName,GlobalDef.MAX_ROLE_NAME);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unRankNum);
		message.WriteData(m_szPlayerName,GlobalDef.MAX_ROLE_NAME);
		return true;
	}
};

/// <summary>
/// One changed role value; the type is a CMsg_GTC_ChangeRoleData.CHANGE_TYPE.
/// </summary>
public struct SRoleDataChange
{
	/// <summary>
	/// Held as a byte, so comparing it with a CHANGE_TYPE member needs a cast such as
	/// (CHANGE_TYPE)m_eChangeType.
	/// </summary>
	public byte m_eChangeType;
	public uint m_unValue;

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_eChangeType);
		message.ReadData(ref m_unValue);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_eChangeType);
		message.WriteData(m_unValue);
		return true;
	}
};

/// <summary>
/// The player's role as sent after login.
/// </summary>
public struct SRoleInfo
{
	public uint m_unAccID;
	public uint m_unRoleID;
	public uint m_unTpltID;		// job 1-5
	/// <summary>
	/// An int here, while SFriendInfo and SColiseumPlayerInfo carry the stage as a byte.
	/// </summary>
	public int m_ubStage;
	public string m_szRoleName;
	public byte m_ubRoleLevel;
	public uint m_unRoleExp;
	public uint m_unGold;
	public uint m_unCrystal;
	public uint m_unPlunderCD;
	public uint m_unGoldTime;
	public uint m_unNewMailCount;
	public uint m_unNewStageCount;
	public uint m_unNewSkillCount;
	public uint m_unNewSocialCount;
	public uint m_unNewActivityCount;
	/// <summary>
	/// The three skill levels are ints here but bytes in SFriendInfo, SColiseumPlayerInfo and
	/// SPlunderPlayerInfo.
	/// </summary>
	public int m_ubSkillOneLevel;
	public int m_ubSkillTwoLevel;
	public int m_ubSkillThreeLevel;
	public uint m_unRoleBlood;
	public uint m_unAttack;
	public uint m_unFreePlunderCount;
	public uint m_unWarTokenCount;
	public uint m_unChallengeNum;
	public uint m_unChallengeTokenCount;
	public uint m_unLeaderState;		// 0 = tutorial fight not done
	public uint m_unRankNum;
	public byte m_ubOpenCopyGroup;
	public byte m_ubOpenCopyNum;
	public byte m_uCopyState;
	public byte m_uPos;
	/// <summary>
	/// Example: job 3 with talent level 2 gives (106 + 3) * 100 + 2 = 10902. The job comes back as
	/// 10902 / 100 - 106 = 3 and the level as 10902 % 100 = 2, which holds while the level stays
	/// below 100.
	/// </summary>
	public uint m_uRaceSkill;		// job talent, a TalentTemplate id ((106 + job) * 100 + its level)
	public uint m_unChatTime;

	/// <summary>
	/// Reads all thirty-three fields in declaration order. The role name is the fourth item read
	/// after the three leading ids and the stage, and the chat time is last.
	/// </summary>
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unAccID);
		message.ReadData(ref m_unRoleID);
		message.ReadData(ref m_unTpltID);
		message.ReadData(ref m_ubStage);
		message.ReadData(ref m_szRoleName,GlobalDef.MAX_ROLE_NAME);
		message.ReadData(ref m_ubRoleLevel);
		message.ReadData(ref m_unRoleExp);
		message.ReadData(ref m_unGold);
		message.ReadData(ref m_unCrystal);
		message.ReadData(ref m_unPlunderCD);
		message.ReadData(ref m_unGoldTime);
		message.ReadData(ref m_unNewMailCount);
		message.ReadData(ref m_unNewStageCount);
		message.ReadData(ref m_unNewSkillCount);
		message.ReadData(ref m_unNewSocialCount);
		message.ReadData(ref m_unNewActivityCount);
		message.ReadData(ref m_ubSkillOneLevel);
		message.ReadData(ref m_ubSkillTwoLevel);
		message.ReadData(ref m_ubSkillThreeLevel);
		message.ReadData(ref m_unRoleBlood);
		message.ReadData(ref m_unAttack);
		message.ReadData(ref m_unFreePlunderCount);
		message.ReadData(ref m_unWarTokenCount);
		message.ReadData(ref m_unChallengeNum);
		message.ReadData(ref m_unChallengeTokenCount);
		message.ReadData(ref m_unLeaderState);
		message.ReadData(ref m_unRankNum);
		message.ReadData(ref m_ubOpenCopyGroup);
		message.ReadData(ref m_ubOpenCopyNum);
		message.ReadData(ref m_uCopyState);
		message.ReadData(ref m_uPos);
		message.ReadData(ref m_uRaceSkill);
		message.ReadData(ref m_unChatTime);
		return true;
	}

	/// <summary>
	/// Writes the same thirty-three fields in the same order ReadData reads them.
	/// </summary>
	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unAccID);
		message.WriteData(m_unRoleID);
		message.WriteData(m_unTpltID);
		message.WriteData(m_ubStage);
		message.WriteData(m_szRoleName,GlobalDef.MAX_ROLE_NAME);
		message.WriteData(m_ubRoleLevel);
		message.WriteData(m_unRoleExp);
		message.WriteData(m_unGold);
		message.WriteData(m_unCrystal);
		message.WriteData(m_unPlunderCD);
		message.WriteData(m_unGoldTime);
		message.WriteData(m_unNewMailCount);
		message.WriteData(m_unNewStageCount);
		message.WriteData(m_unNewSkillCount);
		message.WriteData(m_unNewSocialCount);
		message.WriteData(m_unNewActivityCount);
		message.WriteData(m_ubSkillOneLevel);
		message.WriteData(m_ubSkillTwoLevel);
		message.WriteData(m_ubSkillThreeLevel);
		message.WriteData(m_unRoleBlood);
		message.WriteData(m_unAttack);
		message.WriteData(m_unFreePlunderCount);
		message.WriteData(m_unWarTokenCount);
		message.WriteData(m_unChallengeNum);
		message.WriteData(m_unChallengeTokenCount);
		message.WriteData(m_unLeaderState);
		message.WriteData(m_unRankNum);
		message.WriteData(m_ubOpenCopyGroup);
		message.WriteData(m_ubOpenCopyNum);
		message.WriteData(m_uCopyState);
		message.WriteData(m_uPos);
		message.WriteData(m_uRaceSkill);
		message.WriteData(m_unChatTime);
		return true;
	}
};

/// <summary>
/// One achievement and its claim state.
/// </summary>
public struct SSuccessInfo
{
	public uint m_unSucID;
	public uint m_unState;

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unSucID);
		message.ReadData(ref m_unState);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unSucID);
		message.WriteData(m_unState);
		return true;
	}
};

/// <summary>
/// One talent.
/// </summary>
public struct STalentInfo
{
	/// <summary>
	/// The id, level and bless value are all uint, read in that order.
	/// </summary>
	public uint m_unTalentID;
	public uint m_unTalentLevel;
	public uint m_unBlessValue;

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unTalentID);
		message.ReadData(ref m_unTalentLevel);
		message.ReadData(ref m_unBlessValue);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unTalentID);
		message.WriteData(m_unTalentLevel);
		message.WriteData(m_unBlessValue);
		return true;
	}
};

/// <summary>
/// One line of the trial ranking.
/// </summary>
public struct STryBattleRankInfo
{
	/// <summary>
	/// The name comes first and the damage after it, the reverse of SRankInfo, so neither struct's
	/// reader fits the other's entries.
	/// </summary>
	public string m_szPlayerName;
	public uint m_unAttackNum;		// damage

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_szPlayerName,GlobalDef.MAX_ROLE_NAME);
		message.ReadData(ref m_unAttackNum);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_szPlayerName,GlobalDef.MAX_ROLE_NAME);
		message.WriteData(m_unAttackNum);
		return true;
	}
};

/// <summary>
/// One pet gift slot.
/// </summary>
public struct sPetGift
{
	public byte m_uSate;		// state
	/// <summary>
	/// A uint read after the byte state.
	/// </summary>
	public uint m_unTimes;

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_uSate);
		message.ReadData(ref m_unTimes);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_uSate);
		message.WriteData(m_unTimes);
		return true;
	}
};

/// <summary>
/// One pet of the pet handbook.
/// </summary>
public struct sPetInfomation
{
	public uint m_unPetID;
	/// <summary>
	/// Casting to SPetState gives 0 ESPS_Empty, 1 ESPS_Valid and 2 ESPS_NA, following that enum's
	/// declaration order.
	/// </summary>
	public byte m_uState;

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unPetID);
		message.ReadData(ref m_uState);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unPetID);
		message.WriteData(m_uState);
		return true;
	}
};

/// <summary>
/// The pet's level after a fight.
/// </summary>
public struct sPetLevel
{
	/// <summary>
	/// The level, exp, attack and blood have the same names and types as in SPetInfo (byte, then
	/// three uints), so they copy onto a SPetInfo without casts.
	/// </summary>
	public byte m_uLevel;
	public uint m_unExp;
	public uint m_unAttack;
	public uint m_unBlood;

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_uLevel);
		message.ReadData(ref m_unExp);
		message.ReadData(ref m_unAttack);
		message.ReadData(ref m_unBlood);
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_uLevel);
		message.WriteData(m_unExp);
		message.WriteData(m_unAttack);
		message.WriteData(m_unBlood);
		return true;
	}
};

/// <summary>
/// A fighter's data for one battle, copied from a friend, plunder or arena entry; not sent on the wire.
/// </summary>
public struct SBoxingRoleMsg
{
	/// <summary>
	/// Has no ReadData or WriteData, so its field order only matters in code, not on the wire. Its
	/// first nineteen fields follow SFriendInfo by name, except fashionID. A struct made with new
	/// or default starts with 0 in every number and null in m_szName, so fields not filled from the
	/// source entry stay 0.
	/// </summary>
	public uint m_unUid;
	public uint m_unRoleID;
	public string m_szName;
	public int m_unRace;
	public uint m_ubLevel;
	public byte m_ubStage;
	public uint m_unAttack;
	public uint m_unBlood;
	/// <summary>
	/// An int. It takes SEnemyInfo's int directly and SColiseumPlayerInfo's byte by widening, but
	/// SFriendInfo's uint needs an explicit cast.
	/// </summary>
	public int fashionID;
	public byte m_ubRaceSkillID;
	public byte m_ubSkillOneLevel;
	public byte m_ubSkillTwoLevel;
	public byte m_ubSkillThreeLevel;
	public uint m_unRelationLevel;
	public uint m_unRelationValue;
	public byte m_ubGiftGived;
	public byte m_uSendState;
	public byte m_ubRemainRecruitTimes;
	public uint m_unMyRecruitTimes;
	/// <summary>
	/// The talent, seckill, sleep, rebirth and chaos fields are not carried by any wire struct
	/// shown here, so they keep the values set when the fighter is built, or 0.
	/// </summary>
	public int talentQishiTalentRate;
	public int talentKuangZhanTalentRate;
	public int talentGongJianTalentRate;
	public int talentFaShiTalentRate;
	public int talentCikeTalentRate;
	public int seckillRate;
	public int seckillNum;
	public int sleep;
	public int rebirthRate;
	public int rebirthNum;
	public int chaos;
	public float talentFightingRate_2;
	public float talentFightingRate_5;
};

/// <summary>
/// The opposing pet's data for one battle; not sent on the wire.
/// </summary>
public struct SEnemyPetInfo
{
	/// <summary>
	/// The names match the pet part of SColiseumPlayerInfo, where the pet's attack and blood are
	/// m_unAttack and m_unBlood. SPlunderPlayerInfo supplies m_unPetAttack and m_unPetBlood instead
	/// and has no quality field.
	/// </summary>
	public uint m_unPetID;
	public uint m_unTpltID;
	public string m_szPetName;
	public byte m_uLevel;
	public uint m_unQuality;
	public uint m_unAttack;
	public uint m_unBlood;
	public uint m_unStudySkill1;
	public uint m_unStudySkill2;
	public uint m_unStudySkill3;
	/// <summary>
	/// The same battle-only rate fields as SBoxingRoleMsg, minus the two float fighting rates.
	/// </summary>
	public int talentQishiTalentRate;
	public int talentKuangZhanTalentRate;
	public int talentGongJianTalentRate;
	public int talentFaShiTalentRate;
	public int talentCikeTalentRate;
	public int seckillRate;
	public int seckillNum;
	public int sleep;
	public int rebirthRate;
	public int rebirthNum;
	public int chaos;
};

/// <summary>
/// A pet-advance material in the package: state 1 a stack of items, 2 one equipment piece; not sent on the wire.
/// </summary>
public struct SOblation
{
	/// <summary>
	/// Not read from a message here; the package code fills it.
	/// </summary>
	public uint id;
	public int state;
	public int num;
	/// <summary>
	/// A struct field, so assigning a SOblation copies the whole equipment record. Changing
	/// equipInfo on a copy leaves the original entry unchanged.
	/// </summary>
	public SEquipItem equipInfo;		// set when state is 2
};
