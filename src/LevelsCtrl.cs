using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Root of the levels screen (prefab Levels) around the world map (MapsCtrl): chests and grade
/// awards, the trial tower and world boss buttons, and the way into a fight. Entering a copy first
/// offers to recruit a friend as helper (RecuriteReq); then the copy's six cards are asked for
/// (CopyVesselReq), whose reply also starts the trial tower's floors, and the fight begins.
/// </summary>
public class LevelsCtrl : MonoBehaviour
{
    public MapsCtrl maps;
    public UI_CopyGuider m_copyGuider;
    public GameObject mainMenuNewFunctionGuider;
    public GameObject newPicBoss;
    public GameObject newPicRefine;
    /// <summary>
    /// Trial tower panel the player left last: 1 or 2, set by RefineThreeCtrl and RefineTwoCtrl.
    /// </summary>
    public int QuitFrom;

    public UIButton btnRefine;
    public UIButton btnBoss;
    public GameObject refinePlane;
    public BoxAwardPlaneCtrl boxAwardPlane;
    public StartBoxPlaneCtrl startBoxPlane;

    public GameObject findFriendsPlane;
    public UIScrollList friendList;
    public GameObject friendItemPre;
    public UIButton btnRecruit;
    public UIButton btnAlone;

    private int curBoxID;
    private uint selFriendID;
    private List<SFriendInfo> friends = new List<SFriendInfo>();
    private List<listItem_FriendAtt> friendItems = new List<listItem_FriendAtt>();

    void Start()
    {
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_GetBoxAwardRelt>(CMsg_GTC_GetBoxAwardReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_GetGradeAwardRelt>(CMsg_GTC_GetGradeAwardReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_FriendListRelt>(CMsg_GTC_FriendListReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_RecuriteRelt>(CMsg_GTC_RecuriteReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_CopyVesselRelt>(CMsg_GTC_CopyVesselReltCallBack);

        btnRefine.SetValueChangedDelegate(RefineClick);
        btnBoss.SetValueChangedDelegate(BossClick);
        btnRecruit.SetValueChangedDelegate(RecruitClick);
        btnAlone.SetValueChangedDelegate(delegate(IUIObject obj)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            BoxingDataSeting.Instance.friendMessage = new SBoxingRoleMsg();
            StartCopy();
        });

        findFriendsPlane.SetActive(false);
        refinePlane.SetActive(false);
        newPicBoss.SetActive(false);
        newPicRefine.SetActive(false);
        mainMenuNewFunctionGuider.SetActive(false);
        MelreriaUIDisplayStateCtrl.Instance(this).CheckRefeshMapUIState();

        m_copyGuider.Init(PlayerDataCtrl.Instance.m_curGuiderState == 0 ? 1 : 0);

        // "Next" on a won copy comes back here to open the following copy.
        if (PlayerDataCtrl.Instance.isEnterNextCopy)
        {
            PlayerDataCtrl.Instance.isEnterNextCopy = false;
            maps.isShowPlane = true;
            maps.ShowCopyPlane((int)PlayerDataCtrl.Instance.nextCopyID, maps.curCopyGroup.ToString());
        }
    }

    void OnDestroy()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_GetBoxAwardRelt>(CMsg_GTC_GetBoxAwardReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_GetGradeAwardRelt>(CMsg_GTC_GetGradeAwardReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_FriendListRelt>(CMsg_GTC_FriendListReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_RecuriteRelt>(CMsg_GTC_RecuriteReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_CopyVesselRelt>(CMsg_GTC_CopyVesselReltCallBack);
        PlayerDataCtrl.Instance.addEquipFun = null;
    }

    #region 宝箱
    /// <summary>
    /// A chest gives one piece of equipment, which arrives as an EquipAdd push after the reply;
    /// it is shown in the chest award panel.
    /// </summary>
    public void BoxClick(int id)
    {
        curBoxID = id;
        maps.isShowPlane = true;
        PlayerDataCtrl.Instance.addEquipFun = ShowBoxAward;
        CMsg_CTG_GetBoxAwardReq req = new CMsg_CTG_GetBoxAwardReq();
        req.m_unBoxId = (uint)id;
        NetworkMaster.Instance.SendMsg(req);
    }

    void CMsg_GTC_GetBoxAwardReltCallBack(string peerID, CMsg_GTC_GetBoxAwardRelt message)
    {
        if (message.m_ubResult != 1)
        {
            PlayerDataCtrl.Instance.addEquipFun = null;
            maps.isShowPlane = false;
            MelreriaTools.ShowPw(579);
        }
    }

    void ShowBoxAward(SEquipItem equip)
    {
        PlayerDataCtrl.Instance.addEquipFun = null;
        boxAwardPlane.levelsCtrl = this;
        boxAwardPlane.gameObject.SetActive(true);
        boxAwardPlane.SetAward(equip);
    }

    /// <summary>
    /// Sets the state of the chest clicked last (2: opened).
    /// </summary>
    public void ChangeBoxState(int state)
    {
        maps.ChangeBoxState(curBoxID, state);
    }

    void CMsg_GTC_GetGradeAwardReltCallBack(string peerID, CMsg_GTC_GetGradeAwardRelt message)
    {
        maps.isShowPlane = true;
        startBoxPlane.gameObject.SetActive(true);
        startBoxPlane.SetData(message);
    }
    #endregion

    #region 试炼和世界Boss
    void RefineClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        if (PlayerDataCtrl.Instance.m_unLevel < 20)
        {
            MelreriaTools.ShowPw(911);
            return;
        }
        newPicRefine.SetActive(false);
        MelreriaUIDisplayStateCtrl.Instance(this).isRefineShowNew = false;
        maps.isShowPlane = true;
        refinePlane.SetActive(true);
    }

    /// <summary>
    /// The world boss (MonsterTemplate 20000) is the fight's only enemy; its cards come as the
    /// raids' (copy 9005), whose reply starts the fight, which sets itself up in the fight scene
    /// (NewGameRunTimeCtrl.InitBoss).
    /// </summary>
    void BossClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        if (PlayerDataCtrl.Instance.m_unLevel < 20)
        {
            MelreriaTools.ShowPw(911);
            return;
        }
        newPicBoss.SetActive(false);
        MelreriaUIDisplayStateCtrl.Instance(this).isBossShowNew = false;
        BoxingDataSeting.Instance.currentType = BoxingDataSeting.BoxingType.Boss;
        BoxingDataSeting.Instance.enemyMessageList.Clear();
        BoxingDataSeting.Instance.enemyMessageList.Add(DataManager.GetEnemyData(20000));
        CMsg_CTG_CopyVesselReq req = new CMsg_CTG_CopyVesselReq();
        req.m_unCurCopyId = 9005;
        NetworkMaster.Instance.SendMsg(req);
    }
    #endregion

    #region 招募好友进入副本
    /// <summary>
    /// Called by MapsCtrl.EnterCopy once the copy popup chose a copy (BoxingDataSeting.CopyID).
    /// </summary>
    public void ShowFindFriends()
    {
        maps.isShowPlane = true;
        selFriendID = 0;
        BoxingDataSeting.Instance.friendMessage = new SBoxingRoleMsg();
        friendList.ClearList(true);
        findFriendsPlane.SetActive(true);
        NetworkMaster.Instance.SendMsg(new CMsg_CTG_FriendListReq());
    }

    void CMsg_GTC_FriendListReltCallBack(string peerID, CMsg_GTC_FriendListRelt message)
    {
        if (!findFriendsPlane.activeSelf)
        {
            return;
        }
        friendList.ClearList(true);
        friends.Clear();
        friendItems.Clear();
        for (int i = 0; i < message.m_ubCount; i++)
        {
            SFriendInfo info = message.m_stFriendList[i];
            friends.Add(info);
            UIListItem item = friendList.CreateItem(friendItemPre, i) as UIListItem;
            listItem_FriendAtt row = item.gameObject.GetComponent<listItem_FriendAtt>();
            row.SetData(info);
            row.SetSelID = 0;
            friendItems.Add(row);
            uint roleID = info.m_unRoleID;
            item.AddValueChangedDelegate(delegate(IUIObject obj) { SelectFriend(roleID); });
        }
    }

    /// <summary>
    /// Tapping the chosen friend again clears the choice.
    /// </summary>
    void SelectFriend(uint roleID)
    {
        selFriendID = selFriendID == roleID ? 0 : roleID;
        foreach (listItem_FriendAtt row in friendItems)
        {
            row.SetSelID = (int)selFriendID;
        }
    }

    void RecruitClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        if (selFriendID == 0)
        {
            return;
        }
        CMsg_CTG_RecuriteReq req = new CMsg_CTG_RecuriteReq();
        req.m_unUid = selFriendID;
        NetworkMaster.Instance.SendMsg(req);
    }

    /// <summary>
    /// An accepted helper fights beside the player with his own values.
    /// </summary>
    void CMsg_GTC_RecuriteReltCallBack(string peerID, CMsg_GTC_RecuriteRelt message)
    {
        if (message.m_ubResult != 1)
        {
            MelreriaTools.ShowPw(579);
            return;
        }
        foreach (SFriendInfo f in friends)
        {
            if (f.m_unRoleID == selFriendID)
            {
                SBoxingRoleMsg msg = new SBoxingRoleMsg();
                msg.m_unUid = f.m_unUid;
                msg.m_unRoleID = f.m_unRoleID;
                msg.m_szName = f.m_szName;
                msg.m_unRace = f.m_unRace;
                msg.m_ubLevel = f.m_ubLevel;
                msg.m_ubStage = f.m_ubStage;
                msg.m_unAttack = f.m_unAttack;
                msg.m_unBlood = f.m_unBlood;
                msg.fashionID = (int)f.m_unFashionID;
                msg.m_ubRaceSkillID = f.m_ubRaceSkillID;
                msg.m_ubSkillOneLevel = f.m_ubSkillOneLevel;
                msg.m_ubSkillTwoLevel = f.m_ubSkillTwoLevel;
                msg.m_ubSkillThreeLevel = f.m_ubSkillThreeLevel;
                BoxingDataSeting.Instance.friendMessage = msg;
            }
        }
        StartCopy();
    }

    void StartCopy()
    {
        findFriendsPlane.SetActive(false);
        CMsg_CTG_CopyVesselReq req = new CMsg_CTG_CopyVesselReq();
        req.m_unCurCopyId = (uint)BoxingDataSeting.Instance.CopyID;
        NetworkMaster.Instance.SendMsg(req);
    }

    /// <summary>
    /// The six card kinds of the copy (or of the trial tower, copy 9001). With a helper or a pet
    /// the player first places the fighters (NetworkShowCtrl.rolePos), which starts the fight.
    /// </summary>
    void CMsg_GTC_CopyVesselReltCallBack(string peerID, CMsg_GTC_CopyVesselRelt message)
    {
        List<int> cards = BoxingDataSeting.Instance.cardsType;
        cards.Clear();
        cards.Add((int)message.m_unVessel1);
        cards.Add((int)message.m_unVessel2);
        cards.Add((int)message.m_unVessel3);
        cards.Add((int)message.m_unVessel4);
        cards.Add((int)message.m_unVessel5);
        cards.Add((int)message.m_unVessel6);

        if (BoxingDataSeting.Instance.friendMessage.m_unRoleID != 0 || PlayerDataCtrl.Instance.curPet.m_uID != 0)
        {
            NetworkShowCtrl.instance.rolePos.gameObject.SetActive(true);
            LockUICtrl.Instance.LockUI();
            NetworkShowCtrl.instance.rolePos.SetData(PlayerDataCtrl.Instance.pos);
        }
        else
        {
            GameMaster.Instance.GetFSM().ChangeState(Game_FightState.Instance());
        }
    }
    #endregion
}
