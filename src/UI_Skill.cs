/*
 * Runs the skill page: three skill slots for the player's job, with a panel for the selected
 * skill's stats, upgrade cost and upgrade button. Selecting a slot calls SetView, which builds the
 * skill id from job, slot and level and fills the labels through SetData, SetRightInfo and
 * SetBtnState. The upgrade button checks materials locally, then opens FastBuy or sends a level-up
 * request. The reply, whose handler is registered in Start and removed in OnDestroy, plays the
 * effects and refreshes the view. The cost fields, m_skillID and m_curEffWhich carry state between
 * these steps. Update reruns SetEffect every frame and recolours the cost labels when
 * PlayerDataCtrl raises its refresh flag.
 */
using UnityEngine;

public class UI_Skill : MWGUIPageMobile
{
    public UIRadioBtn m_btnSkill1;
    public UIRadioBtn m_btnSkill2;
    public UIRadioBtn m_btnSkill3;
    public UIButton m_btnSkillUp;
    public UnityEngine.TextMesh m_skillName;
    public TextChangeLine m_des;
    public UnityEngine.TextMesh m_currAtt;
    public UnityEngine.TextMesh m_nextAtt;
    public UnityEngine.TextMesh m_currAtt1;
    public UnityEngine.TextMesh m_nextAtt2;
    public UnityEngine.TextMesh m_roleLv;
    public UnityEngine.TextMesh m_nextLv;
    public UnityEngine.TextMesh m_needItem1;
    public UnityEngine.TextMesh m_needItem2;
    public UnityEngine.TextMesh m_warning;
    public FastBuy m_fastBuyP;
    public Transform planePos;

    /// <summary>
    /// Holds the FastBuy instance spawned under this page each time materials fall short.
    /// </summary>
    private FastBuy m_fastBuy = null;
    private int m_currJob = 0;//玩家当前职业 战术 生存 工程
    public GameObject m_info;
    //升级技能需要消耗的东西
    private int m_itemID1 = 0;//生命炉
    private int m_itemCnt1;//生命之灵个数
    private int m_itemPrice1 = 0;//生命炉的价格
    private int m_itemCnt2;//战力
    //升级技能需要消耗的东西

    private int m_skillID;

    public SkillIcon m_skill1;
    public SkillIcon m_skill2;
    public SkillIcon m_skill3;

    public UIPicture m_skill1Sel;//为什么不能用自身文本控制
    public UIPicture m_skill2Sel;
    public UIPicture m_skill3Sel;

    public GameObject m_eff1;
    public GameObject m_eff2;
    public GameObject m_eff3;

    public GameObject m_effUp;//升级传递的特效

    public GameObject m_effSel1;
    public GameObject m_effSel2;
    public GameObject m_effSel3;

    public GameObject m_upSucessPre = null;
    private GameObject m_upSucess = null;//技能升级成功后面文字特效

    public upSkillEff m_ski1Pre;
    private upSkillEff m_ski1 = null;//3级技能升级特效
    public upSkillEff m_ski2Pre;
    private upSkillEff m_ski2 = null;//3级技能升级特效
    public upSkillEff m_ski3Pre;
    private upSkillEff m_ski3 = null;//3级技能升级特效

    /// <summary>
    /// Stays 0 until a slot is selected, then holds 1 to 3. SetUpEffVis uses it to choose the slot
    /// to redisplay and the effect to spawn.
    /// </summary>
    private int m_curEffWhich = 0;//哪个技能要变成几级发送给服务器

    /// <summary>
    /// The last spawned level-up effect. It is destroyed before the next one, so at most one is
    /// kept.
    /// </summary>
    private GameObject m_upLevelObj = null;//改变技能等级的时候把原始的技能给删掉

    public UnityEngine.TextMesh m_roleLvR;
    public UnityEngine.TextMesh m_nextLvR;

    public GameObject m_uplevelPic;
    public GameObject m_uplevelPicGray;

    public UIButton btnTalent;
    public GameObject newPicTalent;

    /// <summary>
    /// Blanks the labels so no placeholder text shows before Start's first SetView fills them.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        m_skillName.text = string.Empty;
        m_des.originalWord = string.Empty;
        m_currAtt1.text = string.Empty;
        m_nextAtt2.text = string.Empty;
        m_currAtt.text = TextManager.Instance.GetString(20);
        InitLevelText();

        m_needItem1.text = string.Empty;
        m_needItem2.text = string.Empty;

        m_warning.text = string.Empty;      
    }

    //设置特效状态显示
    private void SetEffState(int which)
    {
        // Shows only the glow of slot 1, 2 or 3. Any other value leaves all three as they were.
        switch (which)
        {
            case 1:
                {
                    m_eff1.SetActive(true);
                    m_eff2.SetActive(false);
                    m_eff3.SetActive(false);
                    break;
                }
            case 2:
                {
                    m_eff1.SetActive(false);
                    m_eff2.SetActive(true);
                    m_eff3.SetActive(false);
                    break;
                }
            case 3:
                {
                    m_eff1.SetActive(false);
                    m_eff2.SetActive(false);
                    m_eff3.SetActive(true);
                    break;
                }
        }
    }

    private void SetEffect()
    {
        // Traced by levels (one, two, three): (3,2,2) gives glow 1, (2,2,1) gives glow 2, and
        // (2,2,2) gives glow 3. Orders such as (1,2,3) match no branch and keep the previous glow.
        if (PlayerDataCtrl.Instance.m_unSkillOneLevel > PlayerDataCtrl.Instance.m_unSkillTwoLevel)
        {
            SetEffState(1);
        }
        else if (PlayerDataCtrl.Instance.m_unSkillTwoLevel > PlayerDataCtrl.Instance.m_unSkillThreeLevel)
        {
            SetEffState(2);
        }
        else if (PlayerDataCtrl.Instance.m_unSkillThreeLevel == PlayerDataCtrl.Instance.m_unSkillOneLevel)
        {
            SetEffState(3);
        }
    }
    //所有特效关闭 显示选择框 显示选中框
    private void SetAllEffInit()
    {
        m_eff1.SetActive(false);
        m_eff2.SetActive(false);
        m_eff3.SetActive(false);
        m_effUp.SetActive(false);
        m_effSel1.SetActive(false);
        m_effSel2.SetActive(false);
        m_effSel3.SetActive(false);
    }

    private void InitIcon()
    {
        // Each icon gets the player's job as its index. The selection markers start hidden until a
        // radio button shows them.
        int index = (int)PlayerDataCtrl.Instance.m_byJob;
        m_skill1.SetSkillIcon(index);
        m_skill2.SetSkillIcon(index);
        m_skill3.SetSkillIcon(index);

        m_skill1Sel.Hide(true);
        m_skill2Sel.Hide(true);
        m_skill3Sel.Hide(true);
    }

	protected override void Start ()
    {
        //Execute the super class' onStart()
        // VERY NECESSARY!
        base.Start();

        // Resets icons and effects and disables the upgrade button before the first SetView.
        // SetBtnState may then enable the button for slot 1.
        InitIcon();
        SetAllEffInit();

        SetEffect();
        m_uplevelPic.SetActive(false);
        m_uplevelPicGray.SetActive(true);
        m_btnSkillUp.controlIsEnabled = false;

        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_SkillLevelUpRelt>(CMsg_GTC_SkillLevelUpReltCallBack);

        SetView(PlayerDataCtrl.Instance.m_unSkillOneLevel,1);

        // When a slot becomes selected, the delegate redisplays it at its current level and
        // records it in m_curEffWhich. When it is deselected, the delegate only hides its markers.
        m_btnSkill1.SetValueChangedDelegate(
            delegate(IUIObject io)
            {
                if (m_btnSkill1.Value == true)
                {
                    MusicCtrl1.Instance.PlayButtonSound();

                    SetView(PlayerDataCtrl.Instance.m_unSkillOneLevel, 1);
                    m_skill1Sel.Hide(false);
                    m_effSel1.SetActive(true);
                    m_curEffWhich = 1;
                }
                else
                {
                    m_skill1Sel.Hide(true);
                    m_effSel1.SetActive(false);
                }
            }
        );

        m_btnSkill2.SetValueChangedDelegate(
            delegate(IUIObject io)
            {
                if (m_btnSkill2.Value == true)
                {
                    MusicCtrl1.Instance.PlayButtonSound();

                    SetView(PlayerDataCtrl.Instance.m_unSkillTwoLevel, 2);
                    m_skill2Sel.Hide(false);
                    m_effSel2.SetActive(true);
                    m_curEffWhich = 2;
                }
                else
                {
                    m_skill2Sel.Hide(true);
                    m_effSel2.SetActive(false);
                }
            }
        );

        m_btnSkill3.SetValueChangedDelegate(
            delegate(IUIObject io)
            {
                if (m_btnSkill3.Value == true)
                {
                    MusicCtrl1.Instance.PlayButtonSound();

                    SetView(PlayerDataCtrl.Instance.m_unSkillThreeLevel, 3);
                    m_skill3Sel.Hide(false);
                    m_effSel3.SetActive(true);
                    m_curEffWhich = 3;
                }
                else
                {
                    m_skill3Sel.Hide(true);
                    m_effSel3.SetActive(false);
                }
            }
        );

        m_btnSkillUp.SetValueChangedDelegate
        (
            delegate(IUIObject io)
            {
                //客户端先判断材料是否足够
                MusicCtrl1.Instance.PlayButtonSound();

                // Shortfalls are clamped at 0. Needing 5 items with 3 owned and 100 gold with 150
                // owned gives needCnt1 2 and needcnt2 0, and FastBuy receives (m_itemID1, price,
                // 2, 0).
                if (PlayerDataCtrl.Instance.GetItemCountByID(2001) < m_itemCnt1 ||
                    PlayerDataCtrl.Instance.m_unGold < m_itemCnt2)
                {
                    m_fastBuy = Instantiate(m_fastBuyP, planePos.position, Quaternion.identity) as FastBuy;
                    m_fastBuy.transform.parent = transform;

                    int needCnt1 = m_itemCnt1 - PlayerDataCtrl.Instance.GetItemCountByID(2001);
                    int needcnt2 = m_itemCnt2 - PlayerDataCtrl.Instance.m_unGold;

                    if (needCnt1 <= 0)
                        needCnt1 = 0;

                    if (needcnt2 <= 0)
                        needcnt2 = 0;

                    m_fastBuy.SetData(m_itemID1, m_itemPrice1, needCnt1, needcnt2);
                }
                else
                {
                    // Sends the id of the skill being viewed. m_effUp stays hidden until the
                    // success reply turns it back on.
                    CMsg_CTG_SkillLevelUpReq msg = new CMsg_CTG_SkillLevelUpReq() ;
                    msg.m_unSkillID = (uint)m_skillID;
                    NetworkMaster.Instance.SendMsg(msg);

                    m_effUp.SetActive(false);                  
                }              
            }
        );

        btnTalent.SetValueChangedDelegate(TalentBtnClick);
        // Slot 1 is selected only after every delegate is attached.
        m_btnSkill1.Value = true;
        MelreriaUIDisplayStateCtrl.Instance(this).CheckRefeshTalentUIState();
	}

    private void TalentBtnClick(IUIObject obj)
    {
        // Clears the talent "new" marker before the game FSM moves to the talent state.
        MelreriaUIDisplayStateCtrl.Instance().isTalentShowNew = false;
        GameMaster.Instance.GetFSM().ChangeState(Game_Talent.Instance());
    }

    private void SetUpEffVis()
    {
        // Destroys the previous level-up effect even when m_curEffWhich is 0 and nothing replaces
        // it.
        if (m_upLevelObj != null)
        {
            Destroy(m_upLevelObj);
        }

        switch (m_curEffWhich)
        {
            case 1:
                {
                    // Reruns SetView with the level now held in PlayerDataCtrl. The effect is
                    // parented under m_effUp, and its world position is then set to (0, 0, -3).
                    SetView(PlayerDataCtrl.Instance.m_unSkillOneLevel, 1);
                    m_ski1 = Instantiate(m_ski1Pre, m_effUp.transform.position, Quaternion.identity) as upSkillEff;
                    m_ski1.transform.parent = m_effUp.transform;
                    m_ski1.transform.position = new Vector3(0, 0, -3);
                    m_upLevelObj = m_ski1.gameObject;
                    break;
                }
            case 2:
                {
                    SetView(PlayerDataCtrl.Instance.m_unSkillTwoLevel, 2);
                    m_ski2 = Instantiate(m_ski2Pre, m_effUp.transform.position, Quaternion.identity) as upSkillEff;
                    m_ski2.transform.parent = m_effUp.transform;
                    m_ski2.transform.position = new Vector3(0, 0, -3);
                    m_upLevelObj = m_ski2.gameObject;
                    break;
                }
            case 3:
                {
                    SetView(PlayerDataCtrl.Instance.m_unSkillThreeLevel, 3);
                    m_ski3 = Instantiate(m_ski3Pre, m_effUp.transform.position, Quaternion.identity) as upSkillEff;
                    m_ski3.transform.parent = m_effUp.transform;
                    m_ski3.transform.position = new Vector3(0, 0, -3);
                    m_upLevelObj = m_ski3.gameObject;
                    break;
                }
        }
    }

    //CMsg_GTC_SkillLevelUpRelt回调
    private void CMsg_GTC_SkillLevelUpReltCallBack(string peerId, CMsg_GTC_SkillLevelUpRelt message)
    {
        // On result 1, another success text effect is spawned under m_effUp each time, and this
        // method does not destroy it. Result 0 hides m_effUp. Any other value changes nothing.
        if (message.m_uResult == 1)
        {
            m_effUp.SetActive(true);
            m_upSucess = Instantiate(m_upSucessPre, m_effUp.transform.position, Quaternion.identity) as GameObject;
            m_upSucess.transform.parent = m_effUp.transform;
            
            //根据等级变化显示升级图标
            SetUpEffVis();
            //升级成功后刷新右侧数据
            ReflushRightInfo();
        }
        else if (message.m_uResult == 0)
        {
            m_effUp.SetActive(false);
        }
    }

    private void SetView(int currWhichLevel,int which)
    {
        // Example: job 2, slot 3, level 4 gives 2*1000 + 3*100 + 4 = 2304.
        m_skillID = PlayerDataCtrl.Instance.m_byJob * 1000 + which * 100 + currWhichLevel;

        #region 设置lable的数据
        SkillTemplate tplt = DataManager.GetSkillData((uint)m_skillID);

        m_skillName.text = tplt.skillName;
        m_des.originalWord = tplt.Decribe;
        m_des.isChangeLine = true;
        #endregion

        SetData(currWhichLevel, tplt,which );
    }

    private void SetData(int currWhichLevel,SkillTemplate data,int which)
    {      
        // Levels below 10 show next-level data and costs. Level 10 or more takes the maxed branch,
        // which hides m_info and shows warning text 23.
        if (currWhichLevel < 10)
        {
            m_nextAtt.text = TextManager.Instance.GetString(21);

            int unAttack = PlayerDataCtrl.Instance.m_unAttack;

            #region 技能升级的下一级别的属性
            int pfLast = 0;
            int levelLast = 0;
            // Finds the skill that gates this upgrade. Slot 1 at level L points to slot 3 at level
            // L, and slots 2 and 3 point to the previous slot at L+1, after the +1 below. Example:
            // job 1, slot 2, level 3 gives 1103, then 1104.
            if (which == 1)
            {
                pfLast = 3;
                levelLast = currWhichLevel - 1;
            }
            else
            {
                pfLast = which - 1;
                levelLast = currWhichLevel;
            }
            
    

            int skillId = PlayerDataCtrl.Instance.m_byJob * 1000 + pfLast * 100 + levelLast;

            SkillTemplate tpltLast = DataManager.GetSkillData((uint)(skillId+1));


            // Example: rate 150, attack 200, value 10 gives 150*200/100 + 10 = 310.
            m_currAtt1.text = TextManager.Instance.GetString(22) + " " + (data.rate * unAttack / 100 + data.value);

         

            // The next level of this slot. Job 1, slot 2, level 3 gives 1204.
            int skillIdNext = PlayerDataCtrl.Instance.m_byJob * 1000 + which * 100 + (currWhichLevel + 1);

            #endregion

            SkillTemplate tpltNext = DataManager.GetSkillData((uint)skillIdNext);

            string str = string.Empty;
            // A flat value of 0 is left out, so only the rate percentage shows.
            if (tpltNext.value != 0)
            {
                str = " + " + tpltNext.value;
            }

            m_nextAtt2.text = TextManager.Instance.GetString(22) + "  " + tpltNext.rate + "%"  + str ;

            m_info.SetActive(true);
            m_warning.text = string.Empty;

            SetRightInfo(data,tpltLast,which,currWhichLevel,tpltNext);
        }
        else
        {
            #region 技能满级了
            m_currAtt1.text = TextManager.Instance.GetString(22) + " " + (data.rate * PlayerDataCtrl.Instance.m_unAttack / 100 + data.value);

            m_nextAtt.text = string.Empty;
            m_nextAtt2.text = string.Empty;
            m_info.SetActive(false);

            m_warning.text = TextManager.Instance.GetString(23);
            #endregion
        }         
    }

    private void SetRightInfo(SkillTemplate data,SkillTemplate next,int which,int currWhichLevel,SkillTemplate nextLv)
    {
        // The second cost is labelled with item 8001's name and paid in m_unGold. Both costs come
        // from the current level's template.
        m_needItem1.text = TextManager.Instance.GetString((int)DataManager.GetItemTplt(data.itemID).ItemName)+ " x" + data.itemNum;
        m_needItem2.text = TextManager.Instance.GetString((int)DataManager.GetItemTplt(8001u).ItemName) + " x" + data.gold;

        ReflushRightInfo((int)data.itemNum, (int)data.gold);

        m_itemID1 = (int)data.itemID;
        m_itemCnt1 = (int)data.itemNum;
        m_itemPrice1 = (int)DataManager.GetItemTplt(data.itemID).Price;
        m_itemCnt2 = (int)data.gold;

        // Chooses the gating slot and threshold. Slot 1 at level L needs slot 3 at L or more. Slot
        // 2 at level 3 needs slot 1 at 4 or more, and slot 3 needs slot 2 above its own level.
        if (which == 1)
        {
            SetBtnState(PlayerDataCtrl.Instance.m_unSkillThreeLevel, currWhichLevel,next,nextLv);
        }
        else if (which == 2)
        {
            SetBtnState(PlayerDataCtrl.Instance.m_unSkillOneLevel, currWhichLevel + 1, next, nextLv);
        }
        else if (which == 3)
        {
            SetBtnState(PlayerDataCtrl.Instance.m_unSkillTwoLevel, currWhichLevel + 1, next, nextLv);
        }
    }

    private void ReflushRightInfo()
    {
        // Labels turn red while the player holds less than the stored cost and white otherwise.
        // The overload below does the same with costs passed in.
        if (PlayerDataCtrl.Instance.GetItemCountByID(2001) < m_itemCnt1)
        {
            m_needItem1.color = new Color(255, 0, 0);
        }
        else
        {
            m_needItem1.color = new Color(255, 255, 255);
        }

        //战力
        if (PlayerDataCtrl.Instance.m_unGold < m_itemCnt2)
        {
            m_needItem2.color = new Color(255, 0, 0);
        }
        else
        {
            m_needItem2.color = new Color(255, 255, 255);
        }
    }

    private void ReflushRightInfo(int itemNum,int goldNum)
    {
        //生命炉
        if (PlayerDataCtrl.Instance.GetItemCountByID(2001) < itemNum)
        {
            m_needItem1.color = new Color(255, 0, 0);
        }
        else
        {
            m_needItem1.color = new Color(255, 255, 255);
        }

        //战力
        if (PlayerDataCtrl.Instance.m_unGold < goldNum)
        {
            m_needItem2.color = new Color(255, 0, 0);
        }
        else
        {
            m_needItem2.color = new Color(255, 255, 255);
        }
    }

    private void InitLevelText()
    {
        m_roleLv.text = string.Empty;
        m_nextLv.text = string.Empty;
        m_roleLvR.text = string.Empty;
        m_nextLvR.text = string.Empty;
    }

    private void SetBtnState(int skillLevel, int curWhichLevel, SkillTemplate next,SkillTemplate nextLv)
    {
        #region 设置按钮的状态
        // The button is enabled only when the gating slot reaches curWhichLevel and the player
        // level reaches nextLv.studylevel.
        if (skillLevel < curWhichLevel ||
            PlayerDataCtrl.Instance.m_unLevel < nextLv.studylevel)
        {
            m_uplevelPic.SetActive(false);
            m_uplevelPicGray.SetActive(true);
            m_btnSkillUp.controlIsEnabled = false;
        }
        else
        {
            m_uplevelPic.SetActive(true);
            m_uplevelPicGray.SetActive(false);
            m_btnSkillUp.controlIsEnabled = true;
        }
        #endregion

        // Clears all four level labels first. Each requirement then writes to its R label when
        // unmet and to its plain label when met, so only one label of each pair shows text.
        InitLevelText();

        if (skillLevel < curWhichLevel)
        {
            m_nextLvR.text = next.skillName;
        }
        else
        {
            m_nextLv.text = next.skillName;
        }

        if (PlayerDataCtrl.Instance.m_unLevel < nextLv.studylevel)
        {
            m_roleLvR.text = TextManager.Instance.GetString(24) + " " + "Lv." + nextLv.studylevel;
        }
        else
        {
            m_roleLv.text = TextManager.Instance.GetString(24) + " " + "Lv." + nextLv.studylevel;
        }
    }

	void Update ()
    {
        // SetEffect runs every frame, so the glow follows level changes without an explicit
        // refresh.
        SetEffect();

        // Clears PlayerDataCtrl's flag after one recolour, so each raise recolours once.
        if (PlayerDataCtrl.Instance.isNeedReflushRightInfo == true)
        {
            ReflushRightInfo();
            PlayerDataCtrl.Instance.isNeedReflushRightInfo = false;
        }
	}

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Unregisters the same callback that Start registered.
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_SkillLevelUpRelt>(CMsg_GTC_SkillLevelUpReltCallBack);
    }
}
