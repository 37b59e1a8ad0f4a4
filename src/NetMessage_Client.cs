/*
 * Defines client-to-server request messages (CTG_MessageBase subclasses) and server-to-client
 * result messages (GTC_MessageBase subclasses), each class bound to one packet type passed to its
 * base constructor. To send a request, the caller sets its public fields; GetBodyLength then
 * reports the body size in bytes, and WriteMessageBody emits the fields through WriteData in a
 * fixed order that the receiver must read in the same order. A result message works the other way:
 * ParseMessagBody reads the body in layout order, through ReadData or by handing itself to a
 * nested record's ReadData, and overwrites the public fields. MsgToString returns a fixed name per
 * class.
 */
using UnityEngine;

/// <summary>
/// Request carrying one message ID; its whole body is that single uint.
/// </summary>
public class CMsg_CTG_MsgDisposeReq : CTG_MessageBase
{
    public uint m_unMsgID;
    public CMsg_CTG_MsgDisposeReq() : base(EPacketType.PT_CTG_MSGDISPOSE_REQ)
    {
    }

    public override int GetBodyLength()
    {
        // 4 is the byte size of the one uint written below; if a field is added or removed, this
        // count must change with it.
        return 4;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_unMsgID);
    }
    public override string MsgToString()
    {
        // The name is a string literal, so renaming the class does not change what this returns.
        return "CMsg_CTG_MsgDisposeReq";
    }
};
/// <summary>
/// Request with no body: GetBodyLength is 0 and WriteMessageBody writes nothing, so the packet type
/// given to the base constructor is the only thing that tells the receiver what is asked.
/// </summary>
public class CMsg_CTG_MsgEventlistReq : CTG_MessageBase
{
    public CMsg_CTG_MsgEventlistReq() : base(EPacketType.PT_CTG_MSGEVENLISTS_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_MsgEventlistReq";
    }
};
public class CMsg_CTG_NoticeLeaderReq : CTG_MessageBase
{
    /// <summary>
    /// Sent as one raw byte, so only values 0 to 255 can be expressed.
    /// </summary>
    public byte m_uState;
    public CMsg_CTG_NoticeLeaderReq() : base(EPacketType.PT_CTG_NORIFYLEADER_REQ)
    {
    }

    public override int GetBodyLength()
    {
        // 1 matches the single byte field; in these layouts a byte adds one to the body length and
        // a uint adds four.
        return 1;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_uState);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_NoticeLeaderReq";
    }
};
public class CMsg_CTG_OpenTaskListReq : CTG_MessageBase
{
    public CMsg_CTG_OpenTaskListReq() : base(EPacketType.PT_CTG_OPENTASKLIST_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_OpenTaskListReq";
    }
};
public class CMsg_CTG_PayItemReq : CTG_MessageBase
{
    /// <summary>
    /// Written as a single byte that forms the entire body.
    /// </summary>
    public byte m_uType;
    public CMsg_CTG_PayItemReq() : base(EPacketType.PT_CTG_PAYITEM_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 1;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_uType);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PayItemReq";
    }
};
public class CMsg_CTG_PetAdvanceReq : CTG_MessageBase
{
    public uint m_unUID;
    public uint m_unUID1;
    /// <summary>
    /// Only the first six elements are sent. The array must be non-null and hold at least six
    /// entries or WriteMessageBody throws (NullReferenceException or IndexOutOfRangeException), and
    /// entries past the sixth are never written.
    /// </summary>
    public uint[] m_unItemID;
    public CMsg_CTG_PetAdvanceReq() : base(EPacketType.PT_CTG_PETADVANCE_REQ)
    {
    }

    public override int GetBodyLength()
    {
        // 32 = 4 (m_unUID) + 4 (m_unUID1) + 6 × 4 (item IDs); changing the loop bound below means
        // changing this total too.
        return 32;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_unUID);
        WriteData(m_unUID1);
        // The fixed count of six keeps the body the same size no matter how long the caller's
        // array is.
        for (uint i = 0; i < 6; ++i)
        {
            WriteData(m_unItemID[i]);
        }
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PetAdvanceReq";
    }
};
public class CMsg_CTG_PetComposeReq : CTG_MessageBase
{
    public uint m_unPetID;
    public uint m_unMaterial;
    public CMsg_CTG_PetComposeReq() : base(EPacketType.PT_CTG_PETCOMPOSE_REQ)
    {
    }

    public override int GetBodyLength()
    {
        // 8 = two uints, pet ID first and material second, matching the write order below.
        return 8;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_unPetID);
        WriteData(m_unMaterial);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PetComposeReq";
    }
};
public class CMsg_CTG_PetEquipReq : CTG_MessageBase
{
    public uint m_unUID;
    public byte m_uDoType;
    public CMsg_CTG_PetEquipReq() : base(EPacketType.PT_CTG_PETEQUIP_REQ)
    {
    }

    public override int GetBodyLength()
    {
        // 5 = the 4-byte m_unUID followed by the 1-byte m_uDoType, so the type byte sits at body
        // offset 4.
        return 5;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_unUID);
        WriteData(m_uDoType);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PetEquipReq";
    }
};
/// <summary>
/// Body-less request; only its packet type distinguishes it from the other empty requests in this
/// file.
/// </summary>
public class CMsg_CTG_PetFindItemReq : CTG_MessageBase
{
    public CMsg_CTG_PetFindItemReq() : base(EPacketType.PT_CTG_PETFINDITEM_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PetFindItemReq";
    }
};
public class CMsg_CTG_PetForgotSkillReq : CTG_MessageBase
{
    public uint m_unUID;
    public uint m_unSkillID;
    public CMsg_CTG_PetForgotSkillReq() : base(EPacketType.PT_CTG_PETFORGOTSKILL_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 8;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_unUID);
        WriteData(m_unSkillID);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PetForgotSkillReq";
    }
};
public class CMsg_CTG_PetGetGiftListReq : CTG_MessageBase
{
    public CMsg_CTG_PetGetGiftListReq() : base(EPacketType.PT_CTG_PETGIFTLIST_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PetGetGiftListReq";
    }
};
public class CMsg_CTG_PetGetGiftReq : CTG_MessageBase
{
    public byte m_uType;
    public byte m_uPos;
    public CMsg_CTG_PetGetGiftReq() : base(EPacketType.PT_CTG_PETGIFT_REQ)
    {
    }

    public override int GetBodyLength()
    {
        // 2 = type byte then position byte, both written raw in that order.
        return 2;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_uType);
        WriteData(m_uPos);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PetGetGiftReq";
    }
};
public class CMsg_CTG_PetGetReq : CTG_MessageBase
{
    public byte m_uType;
    public CMsg_CTG_PetGetReq() : base(EPacketType.PT_CTG_PETGET_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 1;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_uType);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PetGetReq";
    }
};
public class CMsg_CTG_PetInfomationReq : CTG_MessageBase
{
    public CMsg_CTG_PetInfomationReq() : base(EPacketType.PT_CTG_PETINFO_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PetInfomationReq";
    }
};
public class CMsg_CTG_PetListReq : CTG_MessageBase
{
    public CMsg_CTG_PetListReq() : base(EPacketType.PT_CTG_PETLIST_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PetListReq";
    }
};
public class CMsg_CTG_PetOpenGrilReq : CTG_MessageBase
{
    /// <summary>
    /// One byte, so the count that can be sent ranges from 0 to 255.
    /// </summary>
    public byte m_uGrilNum;
    public CMsg_CTG_PetOpenGrilReq() : base(EPacketType.PT_CTG_PETOPENGRIL_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 1;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_uGrilNum);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PetOpenGrilReq";
    }
};
public class CMsg_CTG_PetPosReq : CTG_MessageBase
{
    public byte m_uPos;
    public CMsg_CTG_PetPosReq() : base(EPacketType.PT_CTG_PETPOS_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 1;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_uPos);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PetPosReq";
    }
};
public class CMsg_CTG_PetTrainningReq : CTG_MessageBase
{
    public uint m_unUID;
    /// <summary>
    /// Exactly 30 IDs are sent. The array must be non-null with at least 30 entries, and slots the
    /// caller leaves unused still go out with whatever they hold, which is 0 in a freshly allocated
    /// uint array.
    /// </summary>
    public uint[] m_unUIDs;
    public CMsg_CTG_PetTrainningReq() : base(EPacketType.PT_CTG_PETTRAINNING_REQ)
    {
    }

    public override int GetBodyLength()
    {
        // 124 = 4 for m_unUID plus 30 × 4 for the ID array written by the loop below.
        return 124;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_unUID);
        // The bound of 30 must agree with the 124-byte length above; a larger array is truncated
        // to its first 30 entries.
        for (uint i = 0; i < 30; ++i)
        {
            WriteData(m_unUIDs[i]);
        }
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PetTrainningReq";
    }
};
public class CMsg_CTG_PingZanAwardReq : CTG_MessageBase
{
    public byte m_uType; // 1 - 经验领取，0 - 金币领取

    public CMsg_CTG_PingZanAwardReq() : base(EPacketType.PT_CTG_PZAWARD_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 1;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_uType);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PingZanAwardReq";
    }
};
public class CMsg_CTG_PingZanReq : CTG_MessageBase
{
    public byte m_uType;

    public CMsg_CTG_PingZanReq() : base(EPacketType.PT_CPG_PZ_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 1;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_uType);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PingZanReq";
    }
};
public class CMsg_CTG_PlayerAttackReq : CTG_MessageBase
{
    public uint m_unRoleID;
    public uint m_unAttackNum;
    public uint m_unAttackValue;
    /// <summary>
    /// Written into a fixed 32-byte field, so the body stays 44 bytes whatever the name's length.
    /// </summary>
    public string m_szRoleName;
    public CMsg_CTG_PlayerAttackReq() : base(EPacketType.PT_CTG_PLAYERATTACK_REQ)
    {
    }

    public override int GetBodyLength()
    {
        // 44 = three 4-byte uints (12 bytes) plus the 32-byte name field.
        return 44;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_unRoleID);
        WriteData(m_unAttackNum);
        WriteData(m_unAttackValue);
        // The name goes last, after the three numeric fields, so it starts at body offset 12.
        WriteData(m_szRoleName, 32);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PlayerAttackReq";
    }
};
public class CMsg_CTG_PlayerGMReq : CTG_MessageBase
{
    public string m_szGMText;
    public CMsg_CTG_PlayerGMReq() : base(EPacketType.PT_CTG_PLAYERGM_REQ)
    {
    }

    public override int GetBodyLength()
    {
        // The whole 100-byte body is one fixed-width text field.
        return 100;
    }

    public override void WriteMessageBody()
    {
        // The width passed here must equal the length returned above, since the text is the only
        // field.
        WriteData(m_szGMText, 100);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PlayerGMReq";
    }
};
public class CMsg_CTG_PlayerGoldReq : CTG_MessageBase
{
    public CMsg_CTG_PlayerGoldReq() : base(EPacketType.PT_CTG_PALYERGOLD_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PlayerGoldReq";
    }
};
public class CMsg_CTG_PlayerReviveReq : CTG_MessageBase
{
    /// <summary>
    /// Single-byte body; the byte is passed through unchanged for the receiver to interpret.
    /// </summary>
    public byte m_uType;
    public CMsg_CTG_PlayerReviveReq() : base(EPacketType.PT_CTG_PLAYERREVIVE_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 1;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_uType);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PlayerReviveReq";
    }
};
public class CMsg_CTG_PlunderInfoReq : CTG_MessageBase
{
    public CMsg_CTG_PlunderInfoReq() : base(EPacketType.PT_CTG_PLUNDERINFO_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PlunderInfoReq";
    }
};
public class CMsg_CTG_PlunderReq : CTG_MessageBase
{
    public uint m_unRoleID;
    public byte m_uType; // 掠夺类型( 1 - 可掠夺, 2 - 反抢)
    public CMsg_CTG_PlunderReq() : base(EPacketType.PT_CTG_PLUNDER_REQ)
    {
    }

    public override int GetBodyLength()
    {
        // 5 = the 4-byte role ID followed by the 1-byte plunder type, written in that order.
        return 5;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_unRoleID);
        WriteData(m_uType);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_PlunderReq";
    }
};
public class CMsg_CTG_QuickBuyReq : CTG_MessageBase
{
    public uint m_unItemId;             // ItemId
    public uint m_unItemNum;            // 物品数量
    public uint m_unGold;               // 支付金币
    public CMsg_CTG_QuickBuyReq() : base(EPacketType.PT_CTG_QUICKBUY_REQ)
    {
    }

    public override int GetBodyLength()
    {
        // 12 = item ID, item count and gold, each a 4-byte uint, written in declaration order.
        return 12;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_unItemId);
        WriteData(m_unItemNum);
        WriteData(m_unGold);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_QuickBuyReq";
    }
};
public class CMsg_CTG_ReBeginBattleReq : CTG_MessageBase
{
    /// <summary>
    /// Single byte forming the entire body.
    /// </summary>
    public byte m_uType;
    public CMsg_CTG_ReBeginBattleReq() : base(EPacketType.PT_CTG_REBEGIN_BATTLE_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 1;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_uType);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_ReBeginBattleReq";
    }
};
public class CMsg_CTG_RecommendServerReq : CTG_MessageBase
{
    public CMsg_CTG_RecommendServerReq() : base(EPacketType.PT_CTG_RECOMMEND_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_RecommendServerReq";
    }
};
public class CMsg_CTG_RecuriteReq : CTG_MessageBase
{
    /// <summary>
    /// One uint, the entire 4-byte body.
    /// </summary>
    public uint m_unUid;
    public CMsg_CTG_RecuriteReq() : base(EPacketType.PT_CTG_RECRUITE_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 4;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_unUid);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_RecuriteReq";
    }
};
public class CMsg_CTG_RefreshIntegralReq : CTG_MessageBase
{
    public CMsg_CTG_RefreshIntegralReq() : base(EPacketType.PT_CTG_INTEGRAL_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_RefreshIntegralReq";
    }
};
public class CMsg_CTG_RefreshListReq : CTG_MessageBase
{
    public CMsg_CTG_RefreshListReq() : base(EPacketType.PT_CTG_REFRESHLIST_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_RefreshListReq";
    }
};
public class CMsg_CTG_RegisterAccountReq : CTG_MessageBase
{
    public uint m_unAccID;
    public string m_strAccountName;
    public string m_strPassword;
    public CMsg_CTG_RegisterAccountReq() : base(EPacketType.PT_CTG_REGISTER_REQ)
    {
    }

    public override int GetBodyLength()
    {
        // 64 = 4-byte account ID plus two 30-byte text fields for the account name and the
        // password.
        return 64;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_unAccID);
        // Name before password; each string fills its own 30-byte slot, so the password begins at
        // body offset 34.
        WriteData(m_strAccountName, 30);
        WriteData(m_strPassword, 30);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_RegisterAccountReq";
    }
};
public class CMsg_CTG_RevengeReq : CTG_MessageBase
{
    public string m_szRoleName;
    public uint m_unMsgID;
    public CMsg_CTG_RevengeReq() : base(EPacketType.PT_CTG_REVENGE_REQ)
    {
    }

    public override int GetBodyLength()
    {
        // 36 = the 32-byte name field then the 4-byte message ID; here the string comes first, so
        // the ID sits at offset 32.
        return 36;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_szRoleName, 32);
        WriteData(m_unMsgID);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_RevengeReq";
    }
};
public class CMsg_CTG_RoleBriefInfoReq : CTG_MessageBase
{
    public CMsg_CTG_RoleBriefInfoReq() : base(EPacketType.PT_CTG_ROLEBRIEFINFO_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_RoleBriefInfoReq";
    }
};
public class CMsg_CTG_RoleCreate : CTG_MessageBase
{
    public uint m_unTpltID;
    public string m_szRoleName;
    public byte m_uChannelType;
    public CMsg_CTG_RoleCreate() : base(EPacketType.PT_CTG_CREATEROLE)
    {
    }

    public override int GetBodyLength()
    {
        // 37 = 4 (template ID) + 32 (name field) + 1 (channel byte).
        return 37;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_unTpltID);
        WriteData(m_szRoleName, 32);
        // The channel byte comes after the fixed name field, at body offset 36, and is the last
        // byte of the body.
        WriteData(m_uChannelType);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_RoleCreate";
    }
};
public class CMsg_CTG_RollAwardReq : CTG_MessageBase
{
    public byte m_byType;
    public uint m_unItemID;
    public CMsg_CTG_RollAwardReq() : base(EPacketType.PT_CTG_ROHLLAWARD_REQ)
    {
    }

    public override int GetBodyLength()
    {
        // 5 = the 1-byte type followed by the 4-byte item ID; the byte leads, so the uint starts
        // at offset 1.
        return 5;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_byType);
        WriteData(m_unItemID);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_RollAwardReq";
    }
};
public class CMsg_CTG_SendChatMsg : CTG_MessageBase
{
    public uint m_unUId;

    /// <summary>
    /// Chat text, written into a fixed 200-byte field after the 4-byte m_unUId.
    /// </summary>
    public string msg;
    public CMsg_CTG_SendChatMsg() : base(EPacketType.PT_CTG_NOTIFY_CHAT)
    {
    }

    public override int GetBodyLength()
    {
        // 204 = 4 (m_unUId) + 200 (text field).
        return 204;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_unUId);
        WriteData(msg, 200);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_SendChatMsg";
    }
};
public class CMsg_CTG_ServerListReq : CTG_MessageBase
{
    public CMsg_CTG_ServerListReq() : base(EPacketType.PT_CTG_SERVERLIST_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_ServerListReq";
    }
};
public class CMsg_CTG_ServersTimeReq : CTG_MessageBase
{
    public CMsg_CTG_ServersTimeReq() : base(EPacketType.PT_CTG_SERVERSTIME_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_ServersTimeReq";
    }
};
public class CMsg_CTG_SkillLevelUpReq : CTG_MessageBase
{
    public uint m_unSkillID;
    public CMsg_CTG_SkillLevelUpReq() : base(EPacketType.PT_CTG_SKILLLEVELUP_REQ)
    {
    }

    public override int GetBodyLength()
    {
        // Only the 4-byte skill ID is sent.
        return 4;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_unSkillID);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_SkillLevelUpReq";
    }
};
public class CMsg_CTG_StartGame : CTG_MessageBase
{
    public uint m_unRoleID;
    public byte m_uState;
    public CMsg_CTG_StartGame() : base(EPacketType.PT_CTG_STARTGAME)
    {
    }

    public override int GetBodyLength()
    {
        // 5 = the 4-byte role ID then the 1-byte state.
        return 5;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_unRoleID);
        WriteData(m_uState);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_StartGame";
    }
};
public class CMsg_CTG_TalentListReq : CTG_MessageBase
{
    public CMsg_CTG_TalentListReq() : base(EPacketType.PT_GTC_TALENTLIST_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_TalentListReq";
    }
};
public class CMsg_CTG_TrainTalentReq : CTG_MessageBase
{

    /// <summary>
    /// This byte is the entire one-byte body.
    /// </summary>
    public byte uTalentType;
    public CMsg_CTG_TrainTalentReq() : base(EPacketType.PT_CTG_TALENTTRAIN_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 1;
    }

    public override void WriteMessageBody()
    {
        WriteData(uTalentType);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_TrainTalentReq";
    }
};
public class CMsg_CTG_TryAwardDataReq : CTG_MessageBase
{
    public CMsg_CTG_TryAwardDataReq() : base(EPacketType.PT_CTG_AWARD_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_TryAwardDataReq";
    }
};
public class CMsg_CTG_TryBattleResultReq : CTG_MessageBase
{
    public uint m_unMonsterHP;  // 怪物剩余HP
    public uint m_unUsedGold;   // 掉落金币
    public uint m_unGetGold;    // 获取金币
    public byte m_uResult;      // 0-失败,1-成功
    public CMsg_CTG_TryBattleResultReq() : base(EPacketType.PT_CTG_TRYBATTLE_RESULT_REQ)
    {
    }

    public override int GetBodyLength()
    {
        // 13 = three 4-byte uints (monster HP, used gold, got gold) plus the 1-byte result flag.
        return 13;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_unMonsterHP);
        WriteData(m_unUsedGold);
        WriteData(m_unGetGold);
        // The result flag is written last, at body offset 12, after all three uints.
        WriteData(m_uResult);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_TryBattleResultReq";
    }
};
public class CMsg_CTG_TryDropItemReq : CTG_MessageBase
{
    public CMsg_CTG_TryDropItemReq() : base(EPacketType.PT_CTG_TRYDROPITEM_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_TryDropItemReq";
    }
};
public class CMsg_CTG_TryPlayerAwardReq : CTG_MessageBase
{
    public CMsg_CTG_TryPlayerAwardReq() : base(EPacketType.PT_CTG_PLAYERAWARD_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_TryPlayerAwardReq";
    }
};
public class CMsg_CTG_TryPlayerReq : CTG_MessageBase
{
    public CMsg_CTG_TryPlayerReq() : base(EPacketType.PT_CTG_TRYPLAYER_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_TryPlayerReq";
    }
};
public class CMsg_CTG_TryRankReq : CTG_MessageBase
{
    public CMsg_CTG_TryRankReq() : base(EPacketType.PT_CTG_TRYRANKINFO_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_TryRankReq";
    }
};
public class CMsg_CTG_TryReBginReq : CTG_MessageBase
{
    public CMsg_CTG_TryReBginReq() : base(EPacketType.PT_CTG_TRY_REBEGIN_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_TryReBginReq";
    }
};
/// <summary>
/// Body-less request; the packet type alone identifies it.
/// </summary>
public class CMsg_CTG_UseColiseumTokenReq : CTG_MessageBase
{
    public CMsg_CTG_UseColiseumTokenReq() : base(EPacketType.PT_CTG_USECOLLEUM_TOKEN_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_UseColiseumTokenReq";
    }
};
public class CMsg_CTG_UseItemReq : CTG_MessageBase
{
    /// <summary>
    /// The single uint item ID is the whole 4-byte body.
    /// </summary>
    public uint m_unItemID;
    public CMsg_CTG_UseItemReq() : base(EPacketType.PT_CTG_USEITEM_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 4;
    }

    public override void WriteMessageBody()
    {
        WriteData(m_unItemID);
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_UseItemReq";
    }
};
public class CMsg_CTG_UsePlunderTokenReq : CTG_MessageBase
{
    public CMsg_CTG_UsePlunderTokenReq() : base(EPacketType.PT_CTG_USETOKEN_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_UsePlunderTokenReq";
    }
};
/// <summary>
/// Body-less request; GetBodyLength and WriteMessageBody must both stay empty for the length to
/// remain correct.
/// </summary>
public class CMsg_CTG_XunBaoMapReq : CTG_MessageBase
{
    public CMsg_CTG_XunBaoMapReq() : base(EPacketType.PT_CTG_MAPLIST_REQ)
    {
    }

    public override int GetBodyLength()
    {
        return 0;
    }

    public override void WriteMessageBody()
    {
    }
    public override string MsgToString()
    {
        return "CMsg_CTG_XunBaoMapReq";
    }
};

/// <summary>
/// Result messages start here; these classes only read, with no length method, and each field is
/// filled from the body by ParseMessagBody.
/// </summary>
public class CMsg_GTC_ActivateInviteCodeRelt : GTC_MessageBase
{
    public byte m_uResult;
    public CMsg_GTC_ActivateInviteCodeRelt() : base(EPacketType.PT_GTC_ACTIVATEINVITECODE_RELT)
    {
    }

    /// <summary>
    /// The body is one byte, read straight into m_uResult.
    /// </summary>
    public override void ParseMessagBody()
    {
        ReadData(ref m_uResult);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_ActivateInviteCodeRelt";
    }
};
public class CMsg_GTC_ActivityNumRelt : GTC_MessageBase
{
    public SActivtyNum m_sActivtyNum;
    public CMsg_GTC_ActivityNumRelt() : base(EPacketType.PT_GTC_ACTIVITYNUM_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        // Handing this message to the record's ReadData lets the record pull its own fields from
        // the same body; nothing else is read.
        m_sActivtyNum.ReadData(this);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_ActivityNumRelt";
    }
};
public class CMsg_GTC_AddFriendRelt : GTC_MessageBase
{
    public byte m_byResult;
    public CMsg_GTC_AddFriendRelt() : base(EPacketType.PT_GTC_ADDFRIENDS_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        // Single byte result; no other field is parsed.
        ReadData(ref m_byResult);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_AddFriendRelt";
    }
};
public class CMsg_GTC_AgreeHelpRelt : GTC_MessageBase
{
    public SPlunderPlayerInfo m_sPlunder;
    public byte m_uResult;
    public CMsg_GTC_AgreeHelpRelt() : base(EPacketType.PT_GTC_AGREEHELP_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        // The plunder player record comes first and the result byte after it; swapping these two
        // reads would misparse both.
        m_sPlunder.ReadData(this);
        ReadData(ref m_uResult);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_AgreeHelpRelt";
    }
};
public class CMsg_GTC_AswerFriendRelt : GTC_MessageBase
{
    public byte m_uResult;
    public CMsg_GTC_AswerFriendRelt() : base(EPacketType.PT_GTC_AWSERFRIENDS_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        ReadData(ref m_uResult);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_AswerFriendRelt";
    }
};
public class CMsg_GTC_BattleResultRelt : GTC_MessageBase
{
    public uint m_unWinGold;
    public uint m_unLoseGold;
    public uint m_unRelation;
    public uint m_unStar;
    public uint m_unGradeNum;
    public uint m_unPetExp;
    public sPetLevel sPetData;
    public uint m_unDragonNum;
    public SAwardInfo[] m_unAwards;
    public CMsg_GTC_BattleResultRelt() : base(EPacketType.PT_GTC_BATTLERESULT_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        // Six uints are read before the pet record, in exactly the order the body lays them out;
        // reordering these lines shifts every later field.
        ReadData(ref m_unWinGold);
        ReadData(ref m_unLoseGold);
        ReadData(ref m_unRelation);
        ReadData(ref m_unStar);
        ReadData(ref m_unGradeNum);
        ReadData(ref m_unPetExp);
        // The pet level record sits between the pet experience and the dragon count, so it must be
        // read at exactly this point.
        sPetData.ReadData(this);
        ReadData(ref m_unDragonNum);
        // A new three-element array is allocated on each parse, replacing any earlier one; the
        // count is fixed, so the body must carry three award records after the dragon count.
        m_unAwards = new SAwardInfo[3];
        for (uint i = 0; i < 3; i++)
        {
            m_unAwards[i].ReadData(this);
        }
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_BattleResultRelt";
    }
};
public class CMsg_GTC_BeginBossBattleRelt : GTC_MessageBase
{
    public byte m_uResult;
    public CMsg_GTC_BeginBossBattleRelt() : base(EPacketType.PT_GTC_BEGINBOSSBATTLE_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        ReadData(ref m_uResult);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_BeginBossBattleRelt";
    }
};
public class CMsg_GTC_BossBloodRelt : GTC_MessageBase
{
    /// <summary>
    /// Boss HP as one uint, which is the entire body.
    /// </summary>
    public uint m_sBossHP;
    public CMsg_GTC_BossBloodRelt() : base(EPacketType.PT_GTC_BOSS_BLOOD_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        ReadData(ref m_sBossHP);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_BossBloodRelt";
    }
};
public class CMsg_GTC_BossEnternRelt : GTC_MessageBase
{
    public uint m_unBeginTime;
    public byte m_uResult;
    public CMsg_GTC_BossEnternRelt() : base(EPacketType.PT_GTC_BOSSENTERN_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        // Start time is read first and the result byte after it, matching the body layout.
        ReadData(ref m_unBeginTime);
        ReadData(ref m_uResult);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_BossEnternRelt";
    }
};
public class CMsg_GTC_BossPlayerReviveRelt : GTC_MessageBase
{
    public byte m_uResult;
    public CMsg_GTC_BossPlayerReviveRelt() : base(EPacketType.PT_GTC_BOSSPLAYERREVIVE_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        ReadData(ref m_uResult);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_BossPlayerReviveRelt";
    }
};
public class CMsg_GTC_BossRankRelt : GTC_MessageBase
{
    public SBossSelfRankInfo m_sPlayerSelf;
    public byte m_ubCount;
    public SBossRankInfo[] m_SBossRankInfos;
    public CMsg_GTC_BossRankRelt() : base(EPacketType.PT_GTC_BOSS_RANK_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        // The player's own rank record comes before the entry count and is read whether or not any
        // entries follow.
        m_sPlayerSelf.ReadData(this);
        // The entry count is a single byte, so at most 255 rank records follow.
        ReadData(ref m_ubCount);
        // The array is sized from the count just read; a count of 0 gives an empty array and the
        // loop reads nothing more.
        m_SBossRankInfos = new SBossRankInfo[m_ubCount];
        for (uint i = 0; i < m_ubCount; ++i)
        {
            m_SBossRankInfos[i].ReadData(this);
        }
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_BossRankRelt";
    }
};
public class CMsg_GTC_BringCrystalRelt : GTC_MessageBase
{
    public byte m_uResult;
    public CMsg_GTC_BringCrystalRelt() : base(EPacketType.PT_GTC_BRINGCRYSTAL_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        ReadData(ref m_uResult);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_BringCrystalRelt";
    }
};
public class CMsg_GTC_BringGoldRelt : GTC_MessageBase
{
    /// <summary>
    /// Gold amount as a single uint, the whole body.
    /// </summary>
    public uint m_unGoldNum;
    public CMsg_GTC_BringGoldRelt() : base(EPacketType.PT_GTC_BRINGGOLD_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        ReadData(ref m_unGoldNum);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_BringGoldRelt";
    }
};
public class CMsg_GTC_BuyDragonNumRelt : GTC_MessageBase
{
    public byte m_uResult;
    public CMsg_GTC_BuyDragonNumRelt() : base(EPacketType.PT_GTC_BUYRAGONNUM_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        ReadData(ref m_uResult);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_BuyDragonNumRelt";
    }
};
public class CMsg_GTC_BuyFashionRelt : GTC_MessageBase
{
    public byte m_uResult;
    public SFashionInfo m_sFashion;
    public CMsg_GTC_BuyFashionRelt() : base(EPacketType.PT_GTC_BUYFASHION_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        // Result byte first, then the fashion record; the record is read whatever value the result
        // byte holds.
        ReadData(ref m_uResult);
        m_sFashion.ReadData(this);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_BuyFashionRelt";
    }
};
public class CMsg_GTC_BuyItemRelt : GTC_MessageBase
{
    public byte m_uResult;
    public CMsg_GTC_BuyItemRelt() : base(EPacketType.PT_GTC_BUYITEM_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        ReadData(ref m_uResult);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_BuyItemRelt";
    }
};
public class CMsg_GTC_BuyLairTimesRelt : GTC_MessageBase
{
    public byte m_uResult;
    public CMsg_GTC_BuyLairTimesRelt() : base(EPacketType.PT_GTC_BUYLAIRTIMES_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        ReadData(ref m_uResult);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_BuyLairTimesRelt";
    }
};
public class CMsg_GTC_BuyWalkNumRelt : GTC_MessageBase
{
    /// <summary>
    /// Single state byte, the whole body.
    /// </summary>
    public byte m_uState;
    public CMsg_GTC_BuyWalkNumRelt() : base(EPacketType.PT_GTC_BUYWALKNUM_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        ReadData(ref m_uState);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_BuyWalkNumRelt";
    }
};
public class CMsg_GTC_ChallegenRelt : GTC_MessageBase
{
    public byte m_uResult;
    public CMsg_GTC_ChallegenRelt() : base(EPacketType.PT_GTC_CHALLEGEN_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        ReadData(ref m_uResult);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_ChallegenRelt";
    }
};
public class CMsg_GTC_ChangeCopyStateRelt : GTC_MessageBase
{
    public byte m_uCopyState;
    /// <summary>
    /// Both counts are uints, each read after the one-byte copy state.
    /// </summary>
    public uint m_ubOpenCopyNum;
    public uint m_ubOpenCopyGroup;
    public CMsg_GTC_ChangeCopyStateRelt() : base(EPacketType.PT_GTC_CHANGECOPYSTATE_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        // Read order is state byte, then open count, then open group, matching the server layout.
        ReadData(ref m_uCopyState);
        ReadData(ref m_ubOpenCopyNum);
        ReadData(ref m_ubOpenCopyGroup);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_ChangeCopyStateRelt";
    }
};
public class CMsg_GTC_ChangeLiveRelt : GTC_MessageBase
{
    public byte m_uRace;
    public byte m_uResult;
    public CMsg_GTC_ChangeLiveRelt() : base(EPacketType.PT_GTC_CHANGERACE_RELT)
    {
    }

    public override void ParseMessagBody()
    {
        // Race byte is read before the result byte.
        ReadData(ref m_uRace);
        ReadData(ref m_uResult);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_ChangeLiveRelt";
    }
};
/// <summary>
/// Carries one role value change, parsed whole into m_stRoleDataChange; CHANGE_TYPE gives names to
/// the codes that say which value changed.
/// </summary>
public class CMsg_GTC_ChangeRoleData : GTC_MessageBase
{
    /// <summary>
    /// Which role value SRoleDataChange.m_unValue replaces; the values are GlobalDef's RDCT_* codes.
    /// </summary>
    public enum CHANGE_TYPE
    {
        CHANGE_EXP = GlobalDef.RDCT_EXP,
        CHANGE_UNLEVEL = GlobalDef.RDCT_LEVEL,
        CHANGE_GOLD = GlobalDef.RDCT_GOLD,
        CHANGE_HEMOGLOBIN = GlobalDef.RDCT_CRYSTAL,
        CHANGE_ATTACK = GlobalDef.RDCT_ATTACK,
        CHANGE_BLOOD = GlobalDef.RDCT_BLOOD,
        CHANGE_UNNEWMAILCOUNT = GlobalDef.RDCT_MSG,
        CHANGE_BYSTAGE = GlobalDef.RDCT_STAGE,
        CHANGE_BYJOB = GlobalDef.RDCT_RACE,
        CHANGE_SKILLONELEVEL = GlobalDef.RDCT_SKILL1,
        CHANGE_SKILLTWOLEVEL = GlobalDef.RDCT_SKILL2,
        CHANGE_SKILLTHREELEVEL = GlobalDef.RDCT_SKILL3,
        CHANGE_UNPLUNDERCD = GlobalDef.RDCT_PROTECTCD,
        CHANGE_UNFREEPLUNDERCOUNT = GlobalDef.RDCT_PLUNDERNUM,
        CHANGE_BYWARTOKENCOUNT = GlobalDef.RDCT_BATTLENUM,
        CHANGE_UNCHALLENGETOKENCOUNT = GlobalDef.RDCT_COLISEUMNUM,
        CHANGE_UNRANK = GlobalDef.RDCT_RANKNUM,
        CHANGE_UNCHALLENGEMARKCOUNT = GlobalDef.RDCT_CHALLENGENUM,
        CHANGE_UNGOLDTIME = GlobalDef.RDCT_GETGOLDTIME,
        CHANGE_UNNEWACTIVITYCOUNT = GlobalDef.RDCT_ACTIVITYNUM,
        CHANGE_UNNEWSOCIALCOUNT = GlobalDef.RDCT_SOCIALNUM,
        CHANGE_UNNEWSTAGECOUNT = GlobalDef.RDCT_STAGENUM,
        CHANGE_TALK_COUNT = GlobalDef.RDCT_CHATTIME,
    }
    /// <summary>
    /// Replaced on each ParseMessagBody call; it is the only field parsed, so the whole body
    /// belongs to this record.
    /// </summary>
    public SRoleDataChange m_stRoleDataChange;
    public CMsg_GTC_ChangeRoleData() : base(EPacketType.PT_GTC_ROLEDATACHANGE)
    {
    }

    public override void ParseMessagBody()
    {
        // The record reads its own fields from this message; no bytes are read here before or
        // after it.
        m_stRoleDataChange.ReadData(this);
    }
    public override string MsgToString()
    {
        return "CMsg_GTC_ChangeRoleData";
    }
};
