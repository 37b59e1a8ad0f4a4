/*
 * Drives a copy-selection screen of five maps with ids 677 to 681. On start it requests copy info
 * from the server. The reply handler resets buttons, boxes and masks, enables buttons up to the
 * current copy and places the green marker. It may then request grades; that reply adds a grade
 * item per graded button and leaves only the map matching PlayerDataCtrl's mapID active. MapMove
 * starts a slide, which Update advances each frame through a four-step state machine. Mask
 * visibility depends on the current copy id and the player's level.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Debuger;


public class MapsCtrl : MonoBehaviour {

	/// <summary>
	/// Steps of a slide: move the old map out, place the new one at the far edge, wait one frame,
	/// then move it in.
	/// </summary>
	enum Parts
	{
		part1,
		part2,
		part3,
		part4,
	}

    #region 公有字段声明

    public LevelsCtrl levelsCtrl;

    public GameObject arrows;

    public CopyPlaneCtrl copyPlaneCtrl;

    public int copyID = 0;

    public int curCopyGroup = 0;

    public GameObject greenPoint;

    /// <summary>
    /// Current copy id from the last copy-info reply; it decides which buttons are enabled, which
    /// masks open and where the marker goes.
    /// </summary>
    public int lastCopyID = 0;

    public UIButton lastButton;

    public Transform inPoint;

    public Transform rightPoint;

    public Transform leftPoint;

    /// <summary>
    /// MapMove ignores input while this is false, while isShowPlane is true, or while a slide is
    /// running.
    /// </summary>
    public bool canChangeMap = true;

    public bool isShowPlane = false;

    /// <summary>
    /// Index into maps of the map on screen. Slides change it by one, and CopyGradeReltHandler
    /// resets it from PlayerDataCtrl's mapID, so maps must be ordered by id.
    /// </summary>
    public int curMapIndex = 0;

    /// <summary>
    /// World units per second, scaled by Time.deltaTime in the slide steps.
    /// </summary>
    public int speed = 1000;

	#endregion

	#region 私有字段声明
	Parts curPart;
	/// <summary>
	/// Kept from the last ShowMap call; only their order picks the slide direction.
	/// </summary>
	int oldID = 0, newID = 0;

	bool leftMove = false;
	bool rightMove = false;
    /// <summary>
    /// True from ShowMap until the incoming map reaches inPoint; it blocks new slides in the
    /// meantime.
    /// </summary>
    bool isMoving = false;
    #endregion

    #region 列表声明和初始化

    /// <summary>
    /// Map ID to the level ID that opens that map, e.g. map 678 opens with level 200. RefreshMap
    /// looks up mapID + 1 here and skips the lookup when that key is absent.
    /// </summary>
    public Dictionary<int, int> dicFristBtns = new Dictionary<int, int>()
    {
        {677,100},
        {678,200},
        {679,300},
        {680,400},
        {681,500}
    };

	public List<GameObject> maps = new List<GameObject>();

	public List<UIButton> copyBtns = new List<UIButton>();

	public List<BoxCtrl> boxs = new List<BoxCtrl>();

	public List<BGCtrl> bgCtrl = new List<BGCtrl>();

	public List<MapBGCtrl> mapBgCtrls = new List<MapBGCtrl>();

    public CopyDifficultyModeMgr copyDiffMgr;

    public List<GameObject> copyLevelsList = new List<GameObject>();

    public GameObject DragTips;
    #endregion

	#region 系统函数
    /// <summary>
    /// Furthest map id the player may scroll forward to; SetShowMapBg recomputes it, and it starts
    /// at the first map.
    /// </summary>
    int curMapID = 677;

    void Awake()
    {
        // Handlers are registered in Awake, before Start sends the request, so the reply has a
        // receiver.
        Init();
    }

    void Start()
    {
        SendCMsg_CTG_CopyInfoReqMsg();

        // Only the first map shows until the reply handlers choose the map to show.
        InitMapsDisplayState();
    }

    /// <summary>
    /// 设置默认显示的地图（只显示第一个地图）
    /// </summary>
    void InitMapsDisplayState()
    {
        for (int i = 0; i < maps.Count; i++)
        {
            if (i == 0)
            {
                maps[i].SetActive(true);
            }
            else
            {
                maps[i].SetActive(false);
            }
        }
    }

    void Update()
    {

        if (leftMove == true)
        {
            LeftMoving();
        }
        else if (rightMove == true)
        {
            RightMoving();
        }

        // RefreshMap does not clear this flag; SetShowMapBg does, so RefreshMap runs every frame
        // until then.
        if (PlayerDataCtrl.Instance.isUpLevelRefeshLevels)
        {
            RefreshMap();
        }
    }

    void OnDestroy()
    {
        Uninit();
    }

    /// <summary>
    /// 左移地图过渡效果
    /// </summary>
    public void LeftMoving()
    {
        // Left slide: the current map leaves toward leftPoint and the next map in the list enters
        // from rightPoint. A map counts as arrived within 1 unit of its target.
        if(curPart == Parts.part1)
		{
			maps[curMapIndex].transform.position = Vector3.MoveTowards(maps[curMapIndex].transform.position, leftPoint.position, Time.deltaTime * speed);

            if (Vector3.Distance(maps[curMapIndex].transform.position, leftPoint.position) < 1f)
			{
                curPart = Parts.part2;
                maps[curMapIndex].SetActive(false);
                // The index moves before part2, so part2 shows the incoming map.
                curMapIndex++;
            }
		}
		else if(curPart == Parts.part2)
		{
            maps[curMapIndex].SetActive(true);
            maps[curMapIndex].transform.position = rightPoint.position;
            curPart = Parts.part3;
		}
		else if(curPart == Parts.part3)
		{
			// Spends one frame between placing the incoming map and moving it.
			curPart = Parts.part4;
		}
		else if(curPart == Parts.part4)
		{
			maps[curMapIndex].transform.position = Vector3.MoveTowards(maps[curMapIndex].transform.position, inPoint.position, Time.deltaTime * speed);
            if (Vector3.Distance(maps[curMapIndex].transform.position, inPoint.position) < 1f)
			{
                curPart = Parts.part1;
                // Snapping removes the gap of up to 1 unit that the distance check allows.
                maps[curMapIndex].transform.position = inPoint.position;
				leftMove = false;
                isMoving = false;
            }
		}
    }

    /// <summary>
    /// 右移地图过渡效果
    /// </summary>
    public void RightMoving()
    {
        // Mirror of LeftMoving: the current map leaves toward rightPoint and the previous map in
        // the list enters from leftPoint.
        if (curPart == Parts.part1)
        {
            maps[curMapIndex].transform.position = Vector3.MoveTowards(maps[curMapIndex].transform.position, rightPoint.position, Time.deltaTime * speed);

            if (Vector3.Distance(maps[curMapIndex].transform.position, rightPoint.position) < 1f)
            {
                curPart = Parts.part2;
                maps[curMapIndex].SetActive(false);
                curMapIndex--;
            }
        }
        else if (curPart == Parts.part2)
        {
            maps[curMapIndex].SetActive(true);
            maps[curMapIndex].transform.position = leftPoint.position;
            curPart = Parts.part3;
        }
        else if (curPart == Parts.part3)
        {
            curPart = Parts.part4;
        }
        else if (curPart == Parts.part4)
        {
            maps[curMapIndex].transform.position = Vector3.MoveTowards(maps[curMapIndex].transform.position, inPoint.position, Time.deltaTime * speed);
            if (Vector3.Distance(maps[curMapIndex].transform.position, inPoint.position) < 1f)
            {
                curPart = Parts.part1;
                maps[curMapIndex].transform.position = inPoint.position;
                rightMove = false;
                isMoving = false;
            }
        }
    }

    /// <summary>
    /// 地图显示调度
    /// </summary>
    /// <param name="oldMapID"></param>
    /// <param name="newMapID"></param>
	public void ShowMap(int oldMapID, int newMapID)
	{
        // Requests made during a slide are dropped. A higher new id slides left, so 678 to 679
        // sets leftMove; equal ids slide right.
        if (!isMoving)
        {
            isMoving = true;
            oldID = oldMapID;
            newID = newMapID;

            if (oldID < newID)
            {
                leftMove = true;
            }
            else
            {
                rightMove = true;
            }
        }
	}
    #endregion

    #region 界面功能函数

    /// <summary>
    /// 地图移动
    /// </summary>
    /// <param name="isLeft"></param>
    public void MapMove(bool isLeft)
    {
        if (!canChangeMap)
        {
            return;
        }
        
        if (isShowPlane)
        {
            return;
        }

        if (isMoving)
        {
            return;
        }

        if(isLeft)
        {
            // Forward moves stop at 681. The first test means mapID <= curMapID: with curMapID
            // 678, mapID 678 may go to 679, but 679 may not go to 680. From 677, forward is always
            // allowed.
            if (PlayerDataCtrl.Instance.mapID < 681)
            {
                Debug.Log(PlayerDataCtrl.Instance.mapID);
                if (PlayerDataCtrl.Instance.mapID + 1 <= curMapID + 1)
                {                     
                ShowMap(PlayerDataCtrl.Instance.mapID, PlayerDataCtrl.Instance.mapID + 1);
                // mapID changes at once while the slide takes several frames; isMoving holds
                // further moves until the slide ends.
                PlayerDataCtrl.Instance.mapID += 1;
                }else if (PlayerDataCtrl.Instance.mapID == 677)
                {
                    ShowMap(PlayerDataCtrl.Instance.mapID, PlayerDataCtrl.Instance.mapID + 1);
                    PlayerDataCtrl.Instance.mapID += 1;
                }
            }
        }
        else
        {
            // Backward moves stop at 677.
            if (PlayerDataCtrl.Instance.mapID > 677)
            {
                ShowMap(PlayerDataCtrl.Instance.mapID, PlayerDataCtrl.Instance.mapID - 1);
                PlayerDataCtrl.Instance.mapID--;
            }
        }
    }
    #endregion

    #region 消息发送函数

    /// <summary>
    /// 发送副本信息请求消息
    /// </summary>
    public void SendCMsg_CTG_CopyInfoReqMsg()
    {
        CMsg_CTG_CopyInfoReq cmsg = new CMsg_CTG_CopyInfoReq();

        NetworkMaster.Instance.SendMsg(cmsg);
    }

    /// <summary>
    /// 发送副本进度请求消息
    /// </summary>
    
    public void SendCMsg_CTG_CopyGradeReq()
    {
        CMsg_CTG_CopyGradeReq cmsg = new CMsg_CTG_CopyGradeReq();

        NetworkMaster.Instance.SendMsg(cmsg);
    }

    #endregion

    #region 初始化和反初始化函数
    public void Init()
    {
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_CopyInfoRelt>(CMsg_GTC_CopyInfoReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_CopyGradeRelt>(CMsg_GTC_CopyGradeReltCallback);

        // Also hides the copy panel and the arrows at start.
        copyPlaneCtrl.gameObject.SetActive(false);
        arrows.SetActive(false);
    }

    public void Uninit()
    {
        // Removes the same handlers Init added, so callbacks stop reaching this object once it is
        // destroyed.
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_CopyInfoRelt>(CMsg_GTC_CopyInfoReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_CopyGradeRelt>(CMsg_GTC_CopyGradeReltCallback);
    }

    #endregion


    #region 消息处理句柄和回调

    public void ScrollListMsg()
    {

    }

    public void ShowCopyPlane(int id, string strCopyGroup)
    {
        // Opens only when the panel is hidden, so a second click while it is up does nothing.
        if (!copyPlaneCtrl.gameObject.activeSelf)
        {
            copyPlaneCtrl.gameObject.SetActive(true);
            copyPlaneCtrl.ShowMsg(PlayerDataCtrl.Instance.copyDiffStateID, id, strCopyGroup);
        }
    }

    /// <summary>
    /// 副本进入按钮响应函数
    /// </summary>
    public void EnterCopy()
    {
        levelsCtrl.ShowFindFriends();
    }

    public void BoxClick(int id)
    {
        MusicCtrl1.Instance.PlayButtonSound();

        levelsCtrl.BoxClick(id);
    }

    /// <summary>
    /// 改变宝箱状态
    /// </summary>
    /// <param name="id"></param>
    /// <param name="state"></param>
    public void ChangeBoxState(int id,int state)
    {
        foreach(BoxCtrl box in boxs)
        {
            // Boxes are matched by GameObject name, so a box named "3" answers id 3; every match
            // is set.
            if(id.ToString() == box.gameObject.name)
            {
                box.SetBoxState(state);
            }
        }
    }

    /// <summary>
    /// 刷新地图
    /// </summary>
    public void RefreshMap()
    {
        if (PlayerDataCtrl.Instance.isAfterWarRefeshLevels)
        {
            // dicFristBtns[681] is 500, so this branch covers copies below 500; from 500 on, every
            // mask is hidden.
            if (lastCopyID < dicFristBtns[681])
            {
                // When mapID is 681 there is no following map, so no mask is opened.
                if (dicFristBtns.ContainsKey(PlayerDataCtrl.Instance.mapID + 1) && lastCopyID == dicFristBtns[PlayerDataCtrl.Instance.mapID + 1])
                {
                    // Example: with mapID 677 and lastCopyID 200, entry 678 matches, so masks for
                    // 678 whose level the player meets are hidden, each adding one to
                    // OpenCopyGroup.
                    foreach (MapBGCtrl mapBg in mapBgCtrls)
                    {
                        if ((PlayerDataCtrl.Instance.mapID + 1) == mapBg.name2ID && PlayerDataCtrl.Instance.m_unLevel >= mapBg.level)
                        {
                            mapBg.gameObject.SetActive(false);
                            PlayerDataCtrl.Instance.OpenCopyGroup++;
                        }
                    }
                }

                // The flag is cleared even when no mask opened, so this runs once per war result.
                PlayerDataCtrl.Instance.isAfterWarRefeshLevels = false;
            }
            else
            {
                foreach (MapBGCtrl mapBg in mapBgCtrls)
                {
                    mapBg.gameObject.SetActive(false);
                }
                PlayerDataCtrl.Instance.isAfterWarRefeshLevels = false;
            }
        }
    }

    /// <summary>
    /// 屏蔽地图
    /// </summary>
    public void SetShowMapBg()
    {
        bool isFind = false;
        // curMapID is reset before the search, so a copy id that matches no entry leaves the first
        // map as the limit.
        curMapID = 677;
        PlayerDataCtrl.Instance.isUpLevelRefeshLevels = false;

        foreach (MapBGCtrl mapBg in mapBgCtrls)
        {
            if (!isFind)
            {
                // The search stops at the first hit. Copies 100 to 199 take the key of the first
                // entry visited. Otherwise an entry matches when the hundreds of its level equal
                // those of the copy and its key is this mask's map. For example, copy 305 matches
                // 679 (300), giving 679 if the player meets the mask level and 678 otherwise.
                foreach(KeyValuePair<int, int> item in dicFristBtns)
                {
                    if (lastCopyID / 100 == 1)
                    {
                        curMapID = item.Key;
                        isFind = true;
                        break;
                    }
                    if (item.Value/ 100 == lastCopyID / 100 && mapBg.name2ID == item.Key)
                    {
                        if (PlayerDataCtrl.Instance.m_unLevel >= mapBg.level)
                        {
                            curMapID = item.Key;
                            isFind = true;
                            break;
                        }
                        else
                        {
                            curMapID = item.Key - 1;
                            isFind = true;
                            break;
                        }
                    }
                }
            }
        }
        
        // Every map is switched on here; CopyGradeReltHandler later leaves only the current one
        // active.
        foreach(GameObject map in maps)
        {
            map.SetActive(true);
        }
        
        // All masks go on, then those up to curMapID whose level the player meets go off again.
        foreach (MapBGCtrl mapBg in mapBgCtrls)
        {
            mapBg.gameObject.SetActive(true);
        }
        foreach (MapBGCtrl mapBg in mapBgCtrls)
        {
            if (mapBg.name2ID <= curMapID && PlayerDataCtrl.Instance.m_unLevel >= mapBg.level)
            {
                mapBg.gameObject.SetActive(false);
            }
        }
        
        // With no copy recorded yet, difficulty states 2 and 3 keep every mask on.
        if (curMapID == 677 && lastCopyID == 0)
        {
            if (PlayerDataCtrl.Instance.copyDiffStateID == 2 || PlayerDataCtrl.Instance.copyDiffStateID == 3)
            {
                foreach (MapBGCtrl bg in mapBgCtrls)
                {
                    bg.gameObject.SetActive(true);
                }
            }
        }

        // From copy 600 on, the limit is the last map and no mask remains.
        if (lastCopyID >= 600)
        {
            curMapID = 681;
            foreach (MapBGCtrl bg in mapBgCtrls)
            {
                bg.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 刷新阴影遮罩部分
    /// </summary>
    void RefreshShadowDescribe()
    {
        foreach (MapBGCtrl item in mapBgCtrls)
        {
            item.SetShadowDescribe();
        }
    }

    /// <summary>
    /// 宝箱界面复位
    /// </summary>
    public void BoxListReset()
    {
        foreach (BoxCtrl box in boxs)
        {
            box.Init();
        }
    }

    /// <summary>
    /// 将界面上所有的按钮设置为禁用状态
    /// </summary>
    public void BtnListReset()
    {
        for(int i = 0; i < copyBtns.Count; i++)
        {
            // Every button starts disabled; CopyInfoReltHandler then enables buttons up to the
            // current copy.
            copyBtns[i].SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
    }

    public void CopyLevelsListReset()
    {
        // Grade items are created per reply, so destroying them here keeps a new reply from
        // stacking duplicates.
        foreach (GameObject item in copyLevelsList)
        {
            Destroy(item);
        }
        copyLevelsList.Clear();
    }

    /// <summary>
    ///当前副本信息消息处理句柄
    /// </summary>
    /// <param name="message"></param>
    public void CopyInfoReltHandler(CMsg_GTC_CopyInfoRelt message)
    {
        PlayerDataCtrl.Instance.OpenCopyNum = (int)message.m_unCurCopyId;

		GameObject activeObj = null ;
		
        // Every map is switched on for the resets below. The last one found active is remembered,
        // and after the buttons are set, every map with a different name is switched off.
        foreach (GameObject map in maps)
        {
            if (map.activeSelf)
            {
				activeObj = map ;
            }
            else
            {
                map.SetActive(true);
            }
        }

        BtnListReset();

        BoxListReset();

        RefreshShadowDescribe();

        lastCopyID = (int)message.m_unCurCopyId;

        bool isEntered = false;

        //引导单独处理
        if (lastCopyID == 200)
        {
            GuiderManager.Instance.StartCopyType();
        }

        for (int i = 0; i < copyBtns.Count; i++)
        {
            // A copy id below 100 hides the marker and leaves every button disabled from
            // BtnListReset.
            if (message.m_unCurCopyId < 100)
            {
                greenPoint.SetActive(false);
                break;
            }
            // Buttons are enabled in list order up to and including the one named after the
            // current copy, and later ones stay disabled. For example, with a list of 101, 102,
            // 103 and copy 102, the first two are enabled.
            if (isEntered)
            {
                copyBtns[i].SetControlState(UIButton.CONTROL_STATE.DISABLED);
            }
            else
            {
                copyBtns[i].SetControlState(UIButton.CONTROL_STATE.NORMAL);
            }
            if(copyBtns[i].name == message.m_unCurCopyId.ToString())
            {
                isEntered = true;

                //设置绿点
                greenPoint.SetActive(true);
                // The marker is parented to the button, so it moves with that button's map.
                greenPoint.transform.parent = copyBtns[i].transform;
                greenPoint.transform.position = copyBtns[i].transform.position;
                lastButton = copyBtns[i];
            }
        }
        foreach (GameObject map in maps)
        {
            if (map.name != activeObj.name)
            {
                map.SetActive(false);
            }
        }
        // RefreshMap runs before SetShowMapBg, which then recomputes curMapID from the new
        // lastCopyID.
        RefreshMap();

		SetShowMapBg() ;

        curCopyGroup = (int)message.m_unCurCopyGroup;
        int index = message.m_ubCount;
        // Box states are applied by index, capped at the number of boxes; extra entries in the
        // message are ignored.
        for(int i =0;i< index; i++)
        {
            if(i < boxs.Count)
            {
                boxs[i].SetBoxState(message.m_unSBoxStates[i].m_unState);
            }
        }

        foreach(BGCtrl headCtrl in bgCtrl)
        {
            headCtrl.InitHeadPos();
        }
        // Grades are requested only when the guide state is nonzero.
        if (PlayerDataCtrl.Instance.m_curGuiderState != 0)
        {
            SendCMsg_CTG_CopyGradeReq();
        }
    }

    /// <summary>
    /// 地图进度消息处理句柄
    /// </summary>
    /// <param name="message"></param>
    public void CopyGradeReltHandler(CMsg_GTC_CopyGradeRelt message)
    {
		bool copyGradeEated = false ;

        //清空进度显示
        CopyLevelsListReset();

        for (int i = 0; i < message.m_ubCount; i++)
        {
            foreach (UIButton btn in copyBtns)
            {
            
                if (btn.name == message.m_SCopyGrades[i].m_unCopyID.ToString())
                {
					// If any grade is for the current copy, the marker is hidden after the loop.
					if(!copyGradeEated && lastCopyID.ToString() == btn.name)
					{
						copyGradeEated = true ;
					}

                    GameObject copyLevelItemObj = Resources.Load("Planes/Copylevels") as GameObject;

                    GameObject newItem = Instantiate(copyLevelItemObj, btn.transform.position, Quaternion.identity) as GameObject;

                    // Each item sits at its button's position under the button's parent and is
                    // tracked in copyLevelsList for the next reset.
                    newItem.transform.parent = btn.transform.parent;

                    newItem.GetComponent<CopyLevelsCtrl>().SetData((int)message.m_SCopyGrades[i].m_unCopyID, message.m_SCopyGrades[i].m_unStart, message.m_SCopyGrades[i].m_uState);

                    copyLevelsList.Add(newItem);

                    copyLevelItemObj = null;
                }
            }
        }

		// Otherwise the marker is still hidden when its parent is the object named Maps.
		if(copyGradeEated)
		{
			greenPoint.gameObject.SetActive(false) ;
		}
		else if ("Maps" == greenPoint.transform.parent.name)
		{
			greenPoint.gameObject.SetActive(false) ;
		}

        // Only the map named after PlayerDataCtrl's mapID stays active, placed at inPoint, and
        // curMapIndex follows it so later slides start from that map.
        for (int i = 0; i < maps.Count; i++)
        {
            if (maps[i].name == PlayerDataCtrl.Instance.mapID.ToString())
            {
                maps[i].SetActive(true);
                maps[i].transform.position = inPoint.position;
                curMapIndex = i;
            }
            else
            {
                maps[i].SetActive(false);
            }
        }	
    }


    /// <summary>
    /// The callbacks ignore the peer id and pass the message to the matching handler.
    /// </summary>
    public void CMsg_GTC_CopyInfoReltCallBack(string peerId, CMsg_GTC_CopyInfoRelt message)
    {
        CopyInfoReltHandler(message);
    }

    public void CMsg_GTC_CopyGradeReltCallback(string peerId, CMsg_GTC_CopyGradeRelt message)
    {
        CopyGradeReltHandler(message);
    }
    #endregion
}
