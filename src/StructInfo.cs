//一般情况下，结构体只包括数据（具体数值），而类可以完成一定的流程（比如给结构体的数据赋值）


/// <summary>
/// ServerInfo服务器列表信息
/// </summary>
public struct ServerInfo
{
	public uint m_unID;					//服务器ID

	public string m_strName;			//服务器名

	public uint m_unState;				//服务器状态

	public string m_url;				//书服务器地址

	public uint m_unPort;				//书服务器端口号


	/// <summary>
	/// Reads the five fields in declaration order: ID, name, state, address, port. That order is
	/// the message layout, and `WriteData` must keep it; otherwise every field after the first
	/// mismatch comes from the wrong position. The name width is `MAX_USER_NAME` and the address
	/// width a literal 128. The method returns true unconditionally, so its result says nothing
	/// about whether the data was valid.
	/// </summary>
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unID);

		message.ReadData(ref m_strName,GlobalDef.MAX_USER_NAME);

		message.ReadData(ref m_unState);

		message.ReadData(ref m_url,128);

		message.ReadData(ref m_unPort);

		return true;
	}

	/// <summary>
	/// Writes the same fields in the same order with the same widths as `ReadData`. Changing a
	/// width on only one side would break decoding of the state, address and port that follow.
	/// </summary>
	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unID);

		message.WriteData(m_strName,GlobalDef.MAX_USER_NAME);
		
		message.WriteData(m_unState);

		message.WriteData(m_url,128);

		message.WriteData(m_unPort);
		
		return true;
	}

};


// 活动信息
public struct SActivtyNum
{

  public uint		m_unOpenNum;	// 开服次数
    public uint		m_unDailyNum;	// 日常次数
    public uint		m_unLoginNum;	// 登陆次数
    public uint		m_unPayNum;		// 充值次数
    public uint		m_unLevelNum	;// 等级次数
    public uint		m_unSucNum;		// 成就次数
    public uint		m_unPVENum;		// PVE巅峰战
    public uint		m_unPVPNum;		// PVP巅峰战
    public uint		m_unFriendNum;	// 邀请有奖
    public uint		m_unGrowNum;		// 成长基金

	/// <summary>
	/// Reads the ten `uint` counters in field order with no tags or length prefixes. A counter
	/// added on one side only would shift every value read after it.
	/// </summary>
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unOpenNum);

		message.ReadData(ref m_unDailyNum);
		
		message.ReadData(ref m_unLoginNum);

		message.ReadData(ref m_unPayNum);

		message.ReadData(ref m_unLevelNum);

		message.ReadData(ref m_unSucNum);

		message.ReadData(ref m_unPVENum);

		message.ReadData(ref m_unPVPNum);

		message.ReadData(ref m_unFriendNum);

		message.ReadData(ref m_unGrowNum);

		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unOpenNum);
		
		message.WriteData(m_unDailyNum);
		
		message.WriteData(m_unLoginNum);
		
		message.WriteData(m_unPayNum);
		
		message.WriteData(m_unLevelNum);
		
		message.WriteData(m_unSucNum);
		
		message.WriteData(m_unPVENum);
		
		message.WriteData(m_unPVPNum);
		
		message.WriteData(m_unFriendNum);
		
		message.WriteData(m_unGrowNum);
		
		return true;
	}

};

/// <summary>
/// Holds a type code and two integer parameters behind plain get/set properties. Unlike the other
/// structs here, it has no `ReadData` or `WriteData` of its own.
/// </summary>
public struct SAttacker
{
    private int typeID;
    private int par_1;
    private int par_2;

    public int TypeID
    {
        get { return typeID; }
        set { typeID = value; }
    }

    public int Par_1
    {
        get { return par_1; }
        set { par_1 = value; }
    }


    public int Par_2
    {
        get { return par_2; }
        set { par_2 = value; }
    }

};


public struct SAwardInfo
{
	public uint 	m_unAwardID;				// 物品或者物品包ID
	public byte 	m_unType;					// 0表示物品1表示物品包
	public uint 	m_unAwardNum;				// 奖励数量
	public byte 	m_uQuality;					// 物品品质

	/// <summary>
	/// Widths are mixed here: the ID and count are `uint` while type and quality are `byte`. The
	/// `ReadData` overload called follows each field's declared type, so changing a field between
	/// `uint` and `byte` selects a different overload and can change the message layout.
	/// </summary>
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unAwardID);

		message.ReadData(ref (m_unType));

		message.ReadData(ref (m_unAwardNum));
		
		message.ReadData(ref (m_uQuality));

		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unAwardID);

		message.WriteData(m_unType);

		message.WriteData(m_unAwardNum);
		
		message.WriteData(m_uQuality);

		return true;
	}

};


public struct SBossRankInfo
{
	public uint m_unRankNum;						//排名
	public uint m_unAttackNum;						//	伤害
	public string m_szPlayerName;				//玩家名字

	/// <summary>
	/// Reads rank, damage and then the name, using `MAX_ROLE_NAME` as the name width, the same as
	/// `WriteData`.
	/// </summary>
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unRankNum);

		message.ReadData(ref m_unAttackNum);

		message.ReadData(ref m_szPlayerName,GlobalDef.MAX_ROLE_NAME);
		
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unRankNum);

		message.WriteData(m_unAttackNum);

		message.WriteData(m_szPlayerName,GlobalDef.MAX_ROLE_NAME);
		
		return true;
	}
};

public struct SBossSelfRankInfo
{
	public uint m_unRankNum;						//排名
	public uint m_unAttackNum;						//	伤害
	public uint m_unAttackCount;						//攻击次数
	public uint m_unGetGold;				        //伤害占比

	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unRankNum);
		
		message.ReadData(ref m_unAttackNum);
		
		message.ReadData(ref m_unAttackCount);

		message.ReadData(ref m_unGetGold);
		
		return true;
	}
	
	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unRankNum);
		
		message.WriteData(m_unAttackNum);

		message.WriteData(m_unAttackCount);		
		
		message.WriteData(m_unGetGold);
		
		return true;
	}
};

/// <summary>
/// Pairs a `uint` ID with a one-byte state, read and written in that order.
/// </summary>
public struct SBoxState
{
	public uint m_unID;
	public byte m_unState;
	
	
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unID);
		
		message.ReadData(ref m_unState);
		
		return true;
	}
	
	public bool WriteData(MessageBase message)
	{	
		message.WriteData(m_unID);
		
		message.WriteData(m_unState);
		
		return true;
	}
};

public struct SBriefInfoToAdd
{
	public uint m_unRoleID;					//角色ID		

	public string m_szName;

	public byte m_ubLevel;				//等级

	public byte m_unRace;					//种族

	public byte m_ubStage;					//阶级
		
	public uint m_unAttack;					//攻击
		
	public uint m_unBlood;					//血量

	/// <summary>
	/// Level, race and stage are bytes, so values above 255 cannot be carried. Every `GlobalDef`
	/// race code, 0 through 6, fits. The name sits second, so its `MAX_ROLE_NAME` width decides
	/// where the later fields start.
	/// </summary>
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unRoleID);

		message.ReadData(ref m_szName,GlobalDef.MAX_ROLE_NAME);

		message.ReadData(ref (m_ubLevel));
		
		message.ReadData(ref m_unRace);

		message.ReadData(ref (m_ubStage));
		
		message.ReadData(ref m_unAttack);
		
		message.ReadData(ref m_unBlood);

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
		
		return true;
	}
};


public struct SChatText
{
	public uint m_unFriendID;								//好友ID

	public string m_szContent;								//聊天内容


	/// <summary>
	/// Reads the friend ID and then the content, with `MAX_CHAT_LEN` (100) as the content width on
	/// both read and write.
	/// </summary>
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unFriendID);
		
		message.ReadData(ref m_szContent,GlobalDef.MAX_CHAT_LEN);
		
		return true;
	}
	
	public bool WriteData(MessageBase message)
	{
	    message.WriteData(m_unFriendID);
		
		message.WriteData(m_szContent,GlobalDef.MAX_CHAT_LEN);
		
		return true;
	}

};

public struct SColiseumItemInfo
{
	public uint m_unID;									//！物品ID
	public uint m_unState;								//!领取状态 0:不可领取 1:可领取1次 2:已领取

	/// <summary>
	/// The state goes over the message as a full `uint`, though its documented values are only 0, 1
	/// and 2.
	/// </summary>
	public bool ReadData(MessageBase message)
	{
		message.ReadData(ref m_unID);
		
		message.ReadData(ref m_unState);
		
		return true;
	}

	public bool WriteData(MessageBase message)
	{
		message.WriteData(m_unID);

		message.WriteData(m_unState);
		
		return true;
	}
};
