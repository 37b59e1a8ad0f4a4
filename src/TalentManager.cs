/*
 * Requests the player's talent list from the server when the screen starts, and copies the reply
 * into the TalentTree's Talent components by index. The handler for the reply is registered in
 * Start and removed in OnDestroy. After filling the slots, the reply handler sets the dragon soul
 * count on both TalentTree and PlayerDataCtrl, then shows slot 0 in the upgrade panel.
 * CalcTalentRealID packs a talent type and a level into one number.
 */
using Debuger;
using UnityEngine;

public class TalentManager : MonoBehaviour
{
    public TalentTree talentTree;
    public TalentUplevel talentUplevel;
    public GameObject effectsPre;
    public Transform effectsAnchor;

	void Start ()
	{
	    PreInit();
	    NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_TalentListRelt>(CMsg_GTC_TalentListReltCallBack);
	}

    void OnDestroy()
    {
         NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_TalentListRelt>(CMsg_GTC_TalentListReltCallBack);
    }

	void Update ()
	{
	
	}

    private void CMsg_GTC_TalentListReltCallBack(string peerID, CMsg_GTC_TalentListRelt msg)
    {
      
        
       

        // Message entry i fills talentList[i], so talentList needs at least as many entries as the
        // message; slot 0 is filled after the loop with its own rule.
        for (int i = 1; i < msg.m_sTalentList.Length; i++)
        {
            TalentTemplate data = DataManager.GetTalent(msg.m_sTalentList[i].m_unTalentID);
            // The unique ID is stored even when the template lookup fails or its type does not
            // match this slot.
            talentTree.talentList[i].TalentRealID = (int)msg.m_sTalentList[i].m_unTalentID;
            // Level and bless value are applied only when the template's type equals the type the
            // slot already has. Reassigning TalentTypeID then runs its setter again, which
            // refreshes the job pictures.
            if (data != null && data.TalentType == talentTree.talentList[i].TalentTypeID)
            {
                talentTree.talentList[i].Level = (int)msg.m_sTalentList[i].m_unTalentLevel;
                talentTree.talentList[i].BlessValue = (int)msg.m_sTalentList[i].m_unBlessValue;
                talentTree.talentList[i].TalentTypeID = (int)data.TalentType;
            }

        }
        // Slot 0 is not checked against its current type; any template that is found is accepted,
        // and the slot takes its type from that template.
        TalentTemplate data1 = DataManager.GetTalent(msg.m_sTalentList[0].m_unTalentID);
        if (data1 != null)
        {
            talentTree.talentList[0].Level = (int)msg.m_sTalentList[0].m_unTalentLevel;
            talentTree.talentList[0].BlessValue = (int)msg.m_sTalentList[0].m_unBlessValue;
            talentTree.talentList[0].TalentRealID = (int)msg.m_sTalentList[0].m_unTalentID;
            talentTree.talentList[0].TalentTypeID = (int)data1.TalentType;
        }

        // The chained assignment goes through the DragonSoulCount setter, which updates the tree's
        // label, and then stores the same value in PlayerDataCtrl.
        PlayerDataCtrl.Instance.dragonSoulCount = (int)(talentTree.DragonSoulCount = (int)msg.m_uDrangonNum);
        talentUplevel.SetDisplayData(talentTree.talentList[0]);
    }
    /// <summary>
    /// 通过天赋种类与等级，计算得到天赋的唯一编号
    /// </summary>
    /// <param name="typeID">天赋种类编号</param>
    /// <param name="level">等级</param>
    /// <returns>天赋唯一编号</returns> 
    public int CalcTalentRealID(int typeID, int level)
    {
        // For example, type 3 at level 5 gives 3 * 100 + 5 = 305. This holds only while level
        // stays below 100; a larger level would run into the next type's range.
        return typeID * 100 + level;
    }

    void PreInit()
    {

        CMsg_CTG_TalentListReq tempMsg = new CMsg_CTG_TalentListReq();

        NetworkMaster.Instance.SendMsg(tempMsg);

    }
}
