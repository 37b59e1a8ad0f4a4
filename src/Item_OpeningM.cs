/*
 * Drives one entry of the server-opening activity list: SetData, called with a task record and the
 * owning UI_Activity, resets the widgets and looks up the task template. If no template exists it
 * hides the entry; otherwise it fills the title, subtitle, logo, up to three prizes and the action
 * buttons. Type 42 entries become a redeem-code panel whose button sends the typed code and waits
 * for CMsg_GTC_ConvertGiftRelt, while other types get a claim button that sends the task ID. A
 * repeating one-second invoke counts serEndTime down against a fixed serverTime snapshot, and
 * reaching zero sets IsOpeningEnd, which stops the countdown and locks the button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 开服类活动
/// </summary>
public class Item_OpeningM : MonoBehaviour
{
    /// <summary>
    /// Cleared when a redeem request is sent and set again only by the redeem reply, so at most one
    /// request is outstanding at a time.
    /// </summary>
    bool canClickCDKbtn = true;
    /// <summary>
    /// Indexed by task ID minus one in SetTaskLogo, so task IDs 1 to 7 each map to one logo slot.
    /// </summary>
    public UIPicture[] taskLogos = new UIPicture[7];
    public List<GameObject> bgs = new List<GameObject>();
    public GameObject part1;
    public GameObject part2;
    public GameObject prize1;
    public GameObject prize2;
    public GameObject prize3;
    public UIButton getBtn;
    public GameObject getBtnObj;
    public TextMesh cdkText;
    public TextShower cdkShower;
    public GameObject getedPic; 
    public TextMesh mainTitle;
    public ActiRewardItemIcon prize1Icon;
    public ActiRewardItemIcon prize2Icon;
    public ActiRewardItemIcon prize3Icon;
    public TextMesh subTitle;
    public GameObject getBtnEnablePic;
    public GameObject getBtnDisablePic;
    public GameObject convertBtnEnablePic;
    public GameObject convertBtnDisablePic;


    /// <summary>
    /// Copied from the activity manager once in SetData and never advanced; the countdown moves
    /// serEndTime instead.
    /// </summary>
    public uint serverTime;
    /// <summary>
    /// Task end time in the same unit as serverTime, decremented by one after each one-second
    /// display tick.
    /// </summary>
    private uint serEndTime;
    public UIButton JoinLinkBtn;
    byte link;  
    public GameObject theEndPic;
    public TextMesh openingTimeTextMesh;
    private uint curTaskState;
    private uint id;
    private uint typeID;
    private bool isOpeningEnd;

    public UI_Activity myMgrActivity;
    public GameObject InputMask;

    public bool IsOpeningEnd
    {

        get
        {
            return isOpeningEnd;
        }

        // Setting true cancels the countdown invoke, locks the action button, shows the end
        // picture and, for redeem entries, covers the input with InputMask; false only removes the
        // mask and the end picture. ConvertTime calls this on every tick, so the false branch runs
        // each second while time remains.
        set
        {
            isOpeningEnd = value;
            if (isOpeningEnd)
            {
                if (IsInvoking("ShowOpeningTime"))
                {
                    CancelInvoke("ShowOpeningTime");
                }
                // For type 42 these picture fields already point at the convert pictures, because
                // SetGetBtnEventAndCallBack swapped them.
                getBtn.controlIsEnabled = false;
                getBtnDisablePic.SetActive(true);
                getBtnEnablePic.SetActive(false);

                theEndPic.SetActive(true);

                if (typeID == 42)//兑换界面隐藏兑换按钮
                {
                    InputMask.SetActive(true);
                }
                cdkShower.startText.text = string.Empty;
            }
            else
            {
                if (typeID == 42)//打开兑换界面
                {
                    InputMask.SetActive(false);
                }
                theEndPic.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 兑换回调
    /// </summary>
    private void CMsg_GTC_ConvertGiftReltCallBack(string peerID, CMsg_GTC_ConvertGiftRelt message)
    {
        // Registered only for type 42 entries. States 0, 1 and 2 each show one message; any other
        // state shows nothing but still allows sending again below.
        if(message.m_uState == 0)
        {
            //兑换码不存在
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(914), true);
        }
        else if(message.m_uState == 1)
        {
            //兑换码已被使用
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(913), true);
        }
        else if(message.m_uState == 2)
        {
             // 兑换成功
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(909), true);
        }
         canClickCDKbtn = true;//兑换回调才改为可兑换,发送了兑换请求不能接着发送

    }

	/// <summary>
	/// Records this item as the manager's triggerCallBackOm, sends the claim request for this task
	/// ID, then swaps the button for the claimed picture at once without waiting for a reply.
	/// </summary>
	void GetBtnClick(IUIObject obj)
	{
        myMgrActivity.triggerCallBackOm = this;
        var data = new CMsg_CTG_GetOpenAwardReq();
        data.m_uTaskID = id;
        NetworkMaster.Instance.SendMsg(data);
        getBtnObj.SetActive(false);
        getedPic.SetActive(true);
	}

    #region 本服
    void ConvertGiftClick(IUIObject obj)
    {

        // The two-second lock starts before the empty check, so even an empty submission disables
        // the button briefly.
        StartCoroutine(GetBtnClickCtrl());
        if (string.IsNullOrEmpty(cdkText.text))//没有兑换码
        {
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(914), true);
            return;
        }
        var data = new CMsg_CTG_ConvertGiftReq();
        data.m_uTaskID = id;
        data.m_uCDKey = cdkText.text;


        // A request built while an earlier one is still pending is dropped rather than queued.
        if (canClickCDKbtn)
        {
            canClickCDKbtn = false;
            NetworkMaster.Instance.SendMsg(data);
        }
    }
    /// <summary>
    /// 防止连续兑换两次
    /// </summary>
    /// <returns></returns>
    IEnumerator GetBtnClickCtrl()
    {
        getBtn.controlIsEnabled = false;
        getBtnEnablePic.SetActive(false);
        getBtnDisablePic.SetActive(true);
        // After the two-second wait the button is enabled again regardless of IsOpeningEnd.
        yield return new WaitForSeconds(2.0f);
        getBtn.controlIsEnabled = true;
        getBtnEnablePic.SetActive(true);
        getBtnDisablePic.SetActive(false);
    }
    #endregion

	/// <summary>
	/// Replaces the join button's handler according to the template's link value; a linkId outside
	/// 1 to 5 leaves any earlier handler in place.
	/// </summary>
	void SetLinkBtn(byte linkId)
	{
		switch(linkId)
		{
			case 1:
			(JoinLinkBtn as AutoSpriteControlBase).SetValueChangedDelegate((obj)=>
			{
				// The level-20 gate applies only to task ID 5; other tasks with link 1 go straight
				// to the levels state.
				if(PlayerDataCtrl.Instance.m_unLevel < 20 && id == 5)
				{
					GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(912), true);
                
				}
				else
				{
					GameMaster.Instance.GetFSM().ChangeState((State<GameMaster>)Game_LevelsState.Instance());
				}
			});
				break;
			case 2:
			(JoinLinkBtn as AutoSpriteControlBase).SetValueChangedDelegate((obj)=>
			{
				EquipExAndCompose.curState = EquipExAndCompose.State.EquipEX;
				GameMaster.Instance.GetFSM().ChangeState((State<GameMaster>)Game_EquipExAndComposeState.Instance());
			});
				break;

			case 3:
			(JoinLinkBtn as AutoSpriteControlBase).SetValueChangedDelegate((obj)=>
			{
				if(PlayerDataCtrl.Instance.m_unLevel < 20)
				{
					GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(911), true);
				}
				else
				{
					GameMaster.Instance.GetFSM().ChangeState((State<GameMaster>)Game_LevelsState.Instance());
				}
			});
				break;

			case 4:
			(JoinLinkBtn as AutoSpriteControlBase).SetValueChangedDelegate((obj)=>
			{
                if (PlayerDataCtrl.Instance.m_unLevel < 10)
				{
					GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(910), true);
				}
				else
				{
					GameMaster.Instance.GetFSM().ChangeState((State<GameMaster>)Game_ChallengeState.Instance());
				}
			});
				break;

			case 5:
			(JoinLinkBtn as AutoSpriteControlBase).SetValueChangedDelegate((obj)=>
			{

				NetworkShowCtrl.instance.ShowBuyStonePlane();

			});
				break;
		}  
	}

	void Init()
	{
		// Hides every action widget so the later steps only turn on what the task state asks for.
		mainTitle.text = string.Empty;
		getBtnObj.SetActive(false);
		getedPic.SetActive(false);
		getBtnEnablePic.SetActive(false);
		getBtnDisablePic.SetActive(false);
		getBtn.controlIsEnabled = false;
        InputMask.SetActive(false);
	}

    private void InitSetDisplayState()
    {
        // Type 42 shows part2 in place of part1, moves the subtitle and enables the button; other
        // types show part1 and leave part2 untouched.
        if (typeID == 42)
        {
            subTitle.transform.localPosition = new Vector3(3.0f, 45.0f, -10.0f);
            part2.SetActive(true);
            part1.SetActive(false);
            getBtn.gameObject.SetActive(true);
            getBtn.controlIsEnabled = true;
            getBtnEnablePic.SetActive(true);
            getBtnDisablePic.SetActive(false);
        }
        else
        {
            part1.SetActive(true);
        }
    }
	
	void SetGetBtnState(byte taskState)
	{
		// State 0 shows a disabled button, 1 an enabled one and 2 the claimed picture; any other
		// value keeps the hidden state from Init.
		if(taskState == 0)
		{
			ControlInfo(false, false);
		}
		
		else if(taskState == 1)
		{
			ControlInfo(false, true);
		}
		
		else if(taskState == 2)
		{
			ControlInfo(true, false);
		}
	}
#region 兑换码
    void SetGetBtnEventAndCallBack()
    {
        // Redirecting getBtnEnablePic and getBtnDisablePic to the convert pictures here is why
        // SetData calls this before SetGetBtnState and InitSetDisplayState, which toggle the
        // button through those fields.
        if (typeID == 42)//兑换界面才给兑换码那一层赋上响应函数
        {
            convertBtnEnablePic.SetActive(true);
            convertBtnDisablePic.SetActive(true);
            getBtnEnablePic = convertBtnEnablePic;
            getBtnDisablePic = convertBtnDisablePic;
            (getBtn as AutoSpriteControlBase).SetValueChangedDelegate(ConvertGiftClick);
            NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_ConvertGiftRelt>(CMsg_GTC_ConvertGiftReltCallBack);
        }
        else//非兑换界面
        {
            //给领取奖励按钮添加响应函数
            (getBtn as AutoSpriteControlBase).SetValueChangedDelegate(GetBtnClick);
        }
    }
#endregion
	
	void ControlInfo(bool Geted, bool BtnEnable)
	{
		// When Geted is true only the claimed picture is turned on; the button object keeps its
		// current state, which after Init is hidden.
		if(Geted)
		{
			getedPic.SetActive(true);
		}
		else
		{
			getBtnObj.SetActive(true);
			getedPic.SetActive(false);
			if(BtnEnable)
			{
				getBtn.controlIsEnabled = true;
				getBtnEnablePic.SetActive(true);
				getBtnDisablePic.SetActive(false);
			}
			else
			{
				getBtn.controlIsEnabled = false;
				getBtnEnablePic.SetActive(false);
				getBtnDisablePic.SetActive(true);
			}
		}
	}

    public void ShowOpeningTime()
    {
        // Formats the remaining time first and decrements afterwards, so the first tick shows the
        // full value.
        openingTimeTextMesh.text = SetTime(serEndTime);
        serEndTime--;
    }

    public string SetTime(uint endTime)
    {
        return ConvertTime(endTime, serverTime);
    }

    public void SetData(SOpenTaskInfo info,UI_Activity activity)
    {
        myMgrActivity = activity;
        // Init must run before any state is applied, and the countdown starts only once a template
        // has been found.
        Init();
        id = info.m_unTaskID;
        curTaskState = info.m_uState;
        serEndTime = info.m_unOpenTime;
        serverTime = myMgrActivity.ServerTime;
        OpenTaskTemplate ot = DataManager.GetOpenTaskTemplate(id);
        if(ot == null)
        {
            gameObject.SetActive(false);
            return;
        }
        mainTitle.text = TextManager.Instance.GetString((int) ot.title);
        typeID = ot.type;

        SetGetBtnEventAndCallBack();
        SetGetBtnState(info.m_uState);
        InitSetDisplayState();
        // Starts immediately and repeats every second until IsOpeningEnd becomes true.
        InvokeRepeating("ShowOpeningTime", 0f, 1f);

        SetTaskLogo();
        SetOpeningGift(ot);

        // Overrides SetGetBtnState for redeem entries so the button is usable and the claimed
        // picture hidden whatever the stored state.
        if (typeID == 42)
        {
            getBtn.gameObject.SetActive(true);
            getBtn.controlIsEnabled = true;
            getedPic.SetActive(false);
        }

        if (ot.needValue != 0)
        {
			if(id == 5)
			{
				var text = TextManager.Instance.GetString((int)ot.discribe);
				CopyTemplate current = DataManager.GetLevelsData(ot.needValue);
				// Inserts the level name right after the last '['; with no '[' LastIndexOf gives
				// -1, so the name goes at the start.
				subTitle.text = text.Insert(text.LastIndexOf("[") + 1,
				                                  TextManager.Instance.GetString((int)current.NameID));
			}
			else
			{
                // Every '[' gets needValue appended, for example needValue 30 turns each '[' into
                // '[30'.
                subTitle.text = TextManager.Instance.GetString((int)ot.discribe).Replace("[", "[" + ot.needValue);
			}
        }
        else
        {
            subTitle.text = TextManager.Instance.GetString((int)ot.discribe);
        }

        // The join button appears only for templates with join equal to 1 while the task state is
        // still 0.
        if (ot.join == 1 && info.m_uState == 0)
        {
            JoinLinkBtn.gameObject.SetActive(true);
            SetLinkBtn(ot.link);
        }
        else
        {
            JoinLinkBtn.gameObject.SetActive(false);
        }
    }
	void SetTaskLogo()
	{
		// For example, id 3 shows only taskLogos[2]; an id with no matching index hides every
		// logo.
		for (int i = 0; i < taskLogos.Length; i++) {
			if(i+1 == id)
			{
				taskLogos[i].gameObject.SetActive(true);
			}
			else
			{
				taskLogos[i].gameObject.SetActive(false);
			}
		}
	}
    void SetOpeningGift(OpenTaskTemplate ot)
    {
        // Each of the three prize slots is shown only when its award ID is above zero; the quality
        // background is set only for quality above zero, with the level narrowed to byte.
        if(ot.AwardID1 > 0)
        {
            prize1.SetActive(true);
			prize1Icon.SetItemIcon((int)ot.AwardID1, (int)ot.AwardNum1);
            if (ot.AwardQuality1 > 0)
            {
                prize1.GetComponent<SetEquipBg>().SetQualityLevel(ot.AwardQuality1, (byte)ot.AwardLevel1);
            }
        }
        else
        {
            prize1.SetActive(false);
        }

        if (ot.AwardID2 > 0)
        {
            prize2.SetActive(true);
			prize2Icon.SetItemIcon((int)ot.AwardID2, (int)ot.AwardNum2);
            if (ot.AwardQuality2 > 0)
            {
                prize2.GetComponent<SetEquipBg>().SetQualityLevel(ot.AwardQuality2, (byte)ot.AwardLevel2);
            }

        }
        else
        {
            prize2.SetActive(false);
        }

        if (ot.AwardID3 > 0)
        {
            prize3.SetActive(true);
			prize3Icon.SetItemIcon((int)ot.AwardID3, (int)ot.AwardNum3);
            if (ot.AwardQuality3 > 0)
            {
                prize3.GetComponent<SetEquipBg>().SetQualityLevel(ot.AwardQuality3, (byte)ot.AwardLevel3);
            }
        }
        else
        {
            prize3.SetActive(false);
        }
    }

    string ConvertTime(uint num, uint serTime)
    {
        // Unsigned subtraction wraps when num is below serTime; the int cast then yields a
        // negative value for gaps under 2^31, which is clamped to zero.
        int endTime = (int)(num - serTime);
        if(endTime < 0)
        {
            endTime = 0;
        }
        // Example: 90061 seconds gives sec 1, minute 1, hour 1 and day 1, shown as the day count,
        // text 1731, then 01:01:01.
        int sec = endTime%86400 % 60;
       int minute = endTime % 3600 / 60;
       int hour = endTime % 86400 / 3600;
       int day = endTime / 86400;
       // All four parts are zero only when endTime is zero, which marks the activity as ended.
       if(day <= 0 && hour <= 0 && minute <= 0 && sec <= 0)
       {
           IsOpeningEnd = true;
       }
       else
       {
           IsOpeningEnd = false;
       }
       return day.ToString() + " " + TextManager.Instance.GetString(1731) + " " + hour.ToString("D2") + ":" + minute.ToString("D2") + ":" + sec.ToString("D2");
    }

    void Update()
    {
        
    }

    void OnDestroy()
    {
        // Pairs with the registration in SetGetBtnEventAndCallBack so a destroyed entry no longer
        // receives redeem replies.
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_ConvertGiftRelt>(CMsg_GTC_ConvertGiftReltCallBack);
    }
}
