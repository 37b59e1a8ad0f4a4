/*
 * Keeps one persistent component that holds per-feature "new" flags and static references to the
 * frame, main menu, level map and skill screen controllers, and uses the player's level to switch
 * on feature buttons, labels and "new" markers. Scene controllers register themselves through the
 * Instance overloads, which create or find the component on first use. While isShowMapGuider is
 * set, Update calls UplevelCheckUIState every frame. That method first raises the flags for the
 * exact current level and then refreshes only the screen that GameMaster reports as current. Only
 * the main menu refresh clears isShowMapGuider and so ends the per-frame checks.
 */
using UnityEngine;

public class MelreriaUIDisplayStateCtrl : MonoBehaviour 
{
    static MelreriaUIDisplayStateCtrl instance;
    //保存场景中的控制类
    public static FrameCtrl FrameCtrl { get; set; }
    public static MainMenuCtrl MainmenuCtrl { get; set; }
    public static LevelsCtrl LevelsCtrl { get; set; }
    public static UI_Skill SkillCtrl { get; set; }
    static FrameCtrl frameCtrl;
    static MainMenuCtrl mainmenuCtrl;
    static LevelsCtrl levelsCtrl;
    static UI_Skill skillCtrl;

    /// <summary>
    /// 玩家到达指定级别之后，提示
    /// </summary>
    public bool isNewUpLevel = false;
    //Switch***************
    public bool isShowMapGuider = false;                       // 是否显示功能提示前导箭头
    public bool isMianZhanShowNew = false;                    // 是否显示免战（new）按钮
    public bool isTipsShowNew = false;                       // 是否显示每日必做（new）按钮      
    public bool isPetShowNew = false;                       // 是否显示宠物（new）按钮
    public bool isXunBaoShowNew = false;                    // 是否显示寻宝（new）按钮
    public bool isFashionShowNew = false;                   // 是否显示时装（new）按钮
    public bool isDragonLairShowNew = false;                // 是否显示妖龙神窟（new）按钮
    public bool isSkillShowNew = false;                     // 是否显示技能 (new) 按钮
    public bool isAdvanceShowNew = false;                   // 是否显示阵位（new）按钮
    public bool isActivityShowNew = false;                  // 是否显示活动（new）按钮
    public bool isTalentShowNew = false;                    // 是否显示天赋（new）按钮
    public bool isBossShowNew = false;                      // 是否显示Boss（new）按钮
    public bool isRefineShowNew = false;                    // 是否显示炼体（new）按钮
    public bool isPlunderShowNew = false;                   // 是否显示掠夺（new）按钮
    public bool isChallengeShowNew = false;                 // 是否显示挑战（new）按钮
    public bool isStoreShowNew = false;                     // 是否显示商店（new）按钮
    public bool isEquipShowNew = true;                      // 是否显示等级（new）按钮

    //取得实例
    public static MelreriaUIDisplayStateCtrl Instance()
    {
        // Lazily resolves the single instance by first looking for an existing component in the
        // loaded scenes and otherwise creating a new GameObject for it. Only a newly created
        // object is marked to survive scene loads; an instance found in the scene keeps its own
        // lifetime.
        if (instance == null)
        {
            instance = FindObjectOfType(typeof(MelreriaUIDisplayStateCtrl)) as MelreriaUIDisplayStateCtrl;

            if (instance == null)
            {
                instance = new GameObject("MelreriaMainMenuStateCtrl").AddComponent<MelreriaUIDisplayStateCtrl>();
                DontDestroyOnLoad(instance.gameObject);
            }
        }
        return instance;
    }

    //单例游戏对象
    public static MelreriaUIDisplayStateCtrl Instance(FrameCtrl frame, MainMenuCtrl mainMenuCtrl)
    {
        if (instance == null)
        {
            instance = FindObjectOfType(typeof(MelreriaUIDisplayStateCtrl)) as MelreriaUIDisplayStateCtrl;

            if (instance == null)
            {
                instance = new GameObject("MelreriaMainMenuStateCtrl").AddComponent<MelreriaUIDisplayStateCtrl>();
                DontDestroyOnLoad(instance.gameObject);
            }
        }
        // Registration runs on every call, not only on first creation, so each call replaces the
        // previously stored frame and main menu controllers.
        FrameCtrl = frame;//初始化控制类
        MainmenuCtrl = mainMenuCtrl;
        return instance;
    }
    //单例游戏对象
    public static MelreriaUIDisplayStateCtrl Instance(FrameCtrl frame)
    {
        if (instance == null)
        {
            instance = FindObjectOfType(typeof(MelreriaUIDisplayStateCtrl)) as MelreriaUIDisplayStateCtrl;

            if (instance == null)
            {
                instance = new GameObject("MelreriaMainMenuStateCtrl").AddComponent<MelreriaUIDisplayStateCtrl>();
                DontDestroyOnLoad(instance.gameObject);
            }
        }
        // Sets only the frame controller; the stored main menu controller is left as it was.
        FrameCtrl = frame;//初始化控制类
        return instance;
    }

    //单例游戏对象
    public static MelreriaUIDisplayStateCtrl Instance(LevelsCtrl levelsCtrl)
    {
        if (instance == null)
        {
            instance = FindObjectOfType(typeof(MelreriaUIDisplayStateCtrl)) as MelreriaUIDisplayStateCtrl;

            if (instance == null)
            {
                instance = new GameObject("MelreriaMainMenuStateCtrl").AddComponent<MelreriaUIDisplayStateCtrl>();
                DontDestroyOnLoad(instance.gameObject);
            }
        }
        // The map refresh checks this reference for null before using it, so the map screen must
        // register here for its markers and guide arrow to appear.
        LevelsCtrl = levelsCtrl;
        return instance;
    }

    //单例游戏对象
    public static MelreriaUIDisplayStateCtrl Instance(UI_Skill skillCtrl)
    {
        if (instance == null)
        {
            instance = FindObjectOfType(typeof(MelreriaUIDisplayStateCtrl)) as MelreriaUIDisplayStateCtrl;

            if (instance == null)
            {
                instance = new GameObject("MelreriaMainMenuStateCtrl").AddComponent<MelreriaUIDisplayStateCtrl>();
                DontDestroyOnLoad(instance.gameObject);
            }
        }
        // Skill scene registration; the talent refresh skips its marker while this is null.
        SkillCtrl = skillCtrl;
        return instance;
    }
	// Use this for initialization
	void Start ()
    {
            
	}
	
	// Update is called once per frame
	void Update ()
    {
        //升级后提示，直到下次点击界面为止
        if(isShowMapGuider)
        {
            // Runs every frame while the flag is set, because only CheckRefeshMainMenu resets it.
            // On the skill or map screen the same checks therefore repeat each frame until the
            // main menu is refreshed.
            UplevelCheckUIState();
        }
	}


    //升级后检查ShowUI对应状态
    public void UplevelCheckUIState()
    {
        //升级后修改相应UI显示状态
        UplevelRefeshUIDisplaySwitch();
        // The flags are raised before the screen-specific refresh because each refresh reads them.
        // States other than Skill, Levels and MainMenu only update the flags.
        if (GameMaster.Instance.currentState == GameMaster.CurState.Skill)
        {
            CheckRefeshTalentUIState();
        }
        else if (GameMaster.Instance.currentState == GameMaster.CurState.Levels)
        {
            CheckRefeshMapUIState();
        }
        else if (GameMaster.Instance.currentState == GameMaster.CurState.MainMenu)
        {
            CheckRefeshMainMenu();
        }
    }
    //刷新界面UI状态
    private void UplevelRefeshUIDisplaySwitch()
    {  
        // Each block matches one exact level, so a flag is raised only when the check runs at that
        // level, and nothing here ever clears a flag. For example, at level 10 the plunder,
        // challenge, advance and mianzhan flags become true, and they stay true at level 11.
        if (PlayerDataCtrl.Instance.m_unLevel == 2)//判断是否开启等级提升升级特效
        {
            isPetShowNew = true;
            isActivityShowNew = true;
            isEquipShowNew = true;
        }
        if (PlayerDataCtrl.Instance.m_unLevel == 5)//判断是否开启等级提升升级特效
        {
            isFashionShowNew = true;
            isStoreShowNew = true;
        }
        if (PlayerDataCtrl.Instance.m_unLevel == 10)//判断是否开启等级提升升级特效
        {
            isPlunderShowNew = true;
            isChallengeShowNew = true;
            isAdvanceShowNew = true;
            isMianZhanShowNew = true;


        }
        if (PlayerDataCtrl.Instance.m_unLevel == 12)//判断是否开启等级提升升级特效
        { 
            isTipsShowNew = true;
        }
        if (PlayerDataCtrl.Instance.m_unLevel == 15)//判断是否开启等级提升升级特效
        {
            isXunBaoShowNew = true;
        }
        if (PlayerDataCtrl.Instance.m_unLevel == 20)//判断是否开启等级提升升级特效
        {
            isSkillShowNew = true;
            isBossShowNew = true;
            isRefineShowNew = true;
        }
        if (PlayerDataCtrl.Instance.m_unLevel == 25)//判断是否开启等级提升升级特效
        {
            isDragonLairShowNew = true;
        }
        if (PlayerDataCtrl.Instance.m_unLevel == 30)//判断是否开启等级提升升级特效
        {
            isTalentShowNew = true;
            // isSkillShowNew is also raised at level 20, so it is set by either level.
            isSkillShowNew = true;
        }
    }
    /// <summary>
    /// 刷新天赋界面UI
    /// </summary>
    public void CheckRefeshTalentUIState()
    {
        if (GameMaster.Instance.currentState != GameMaster.CurState.Skill)
           return;
        // The talent marker needs the level to be exactly 30, so it is not shown when the check
        // first runs at a later level.
        if (SkillCtrl != null && PlayerDataCtrl.Instance.m_unLevel == 30 && this.isNewUpLevel && this.isTalentShowNew)
        {
            SkillCtrl.newPicTalent.SetActive(true);
        }
       
    }
  
    /// <summary>
    /// 刷新公用界面UI
    /// </summary>
    public void CheckRefeshFrame()
    {
        // FrameCtrl must already be registered because it is used here without a null check. This
        // repeats the frame parts of the level 5 and level 10 main menu states.
        if (PlayerDataCtrl.Instance.m_unLevel >= 10)
        {
            FrameCtrl.fontChallenge.SetActive(true);//挑战字体
            // A marker shows only at the exact unlock level, and otherwise it is hidden explicitly
            // so an earlier marker goes away. At level 11 the challenge label is on and its marker
            // is off.
            if (this.isNewUpLevel && this.isChallengeShowNew && PlayerDataCtrl.Instance.m_unLevel == 10)//挑战New
            {
                FrameCtrl.newPicChallenge.SetActive(true);
            }
            else
            {
                FrameCtrl.newPicChallenge.SetActive(false);
            }
            FrameCtrl.fontPlunder.SetActive(true);//掠夺字体
            if (this.isNewUpLevel && this.isPlunderShowNew && PlayerDataCtrl.Instance.m_unLevel == 10)//掠夺New
            {
                FrameCtrl.newPicPlunder.SetActive(true);
            }
            else
            {
                FrameCtrl.newPicPlunder.SetActive(false);
            }

        }
        //刷新商店
        if (PlayerDataCtrl.Instance.m_unLevel >= 5)//商店
        {
            FrameCtrl.fontStore.SetActive(true);
            if (this.isNewUpLevel && this.isStoreShowNew && PlayerDataCtrl.Instance.m_unLevel == 5)//商店New
            {
                FrameCtrl.newPicStore.SetActive(true);
            }
            else
            {
                FrameCtrl.newPicStore.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 刷新地图界面UI
    /// </summary>
    public void CheckRefeshMapUIState()
    {
        if (GameMaster.Instance.currentState != GameMaster.CurState.Levels)
            return;
        // The boss and refine markers depend on reaching exactly level 20 with isNewUpLevel set,
        // and each one is skipped if its object is not assigned.
        if (LevelsCtrl != null && PlayerDataCtrl.Instance.m_unLevel == 20 && this.isNewUpLevel )//地图界面的New
        {
            if (LevelsCtrl.newPicBoss != null && this.isBossShowNew == true)//Boss的New
            {
                LevelsCtrl.newPicBoss.SetActive(true);
            }
            if (LevelsCtrl.newPicRefine != null && this.isRefineShowNew == true)//炼体的New
            {
                LevelsCtrl.newPicRefine.SetActive(true);
            }
        }

        //显示界面升级提示
        if (PlayerDataCtrl.Instance.m_unLevel == 5 || PlayerDataCtrl.Instance.m_unLevel == 12 || PlayerDataCtrl.Instance.m_unLevel == 15 || PlayerDataCtrl.Instance.m_unLevel == 20 || PlayerDataCtrl.Instance.m_unLevel == 25 || PlayerDataCtrl.Instance.m_unLevel == 30)
        {
            if (isShowMapGuider == true && LevelsCtrl != null)
            {
                LevelsCtrl.mainMenuNewFunctionGuider.SetActive(true);//显示箭头
            }
        }
    }

     /// <summary>
     /// 刷新MainMenu界面UI
     /// </summary>
    public void CheckRefeshMainMenu()
    {
        // Returning early here leaves isShowMapGuider unchanged, so Update keeps calling this
        // refresh until a main menu controller is registered.
        if (MainmenuCtrl == null)
            return;
        // The thresholds add up: every state whose level is at or below the current one runs, in
        // ascending order. Level 12 runs the level 2, 5, 10 and 12 states, while level 1 runs only
        // the level 1 state.
        if (PlayerDataCtrl.Instance.m_unLevel == 1)
        {
            ExcuteLevel_1_State();
        }
        if (PlayerDataCtrl.Instance.m_unLevel >= 2)
        {
            ExcuteLevel_2_State();
        }
        if (PlayerDataCtrl.Instance.m_unLevel >= 5)
        {
            ExcuteLevel_5_State();
        }
        if (PlayerDataCtrl.Instance.m_unLevel >= 10)
        {
            ExcuteLevel_10_State();

        }
        if (PlayerDataCtrl.Instance.m_unLevel >= 12)
        {
            ExcuteLevel_12_State();

        }
        if (PlayerDataCtrl.Instance.m_unLevel >= 15)
        {
            ExcuteLevel_15_State();
        }
        if (PlayerDataCtrl.Instance.m_unLevel >= 20)
        {
            ExcuteLevel_20_State();

        }
        if (PlayerDataCtrl.Instance.m_unLevel >= 25)
        {
            ExcuteLevel_25_State();

        }
        if (PlayerDataCtrl.Instance.m_unLevel >= 30)
        {
            ExcuteLevel_30_State();
        }

        // Clearing the flag here stops the per-frame checks in Update after one full main menu
        // pass.
        isShowMapGuider = false;

    }

    private void ExcuteLevel_1_State()
    {
        // Unlike the other markers, this one does not require isNewUpLevel. isEquipShowNew starts
        // true.
        if (this.isEquipShowNew && PlayerDataCtrl.Instance.m_unLevel == 1)//等级
        {
            MainmenuCtrl.newPicEquip.SetActive(true);
        }
    }
    private void ExcuteLevel_2_State()
    {
        if (MainmenuCtrl != null)
        {
            MainmenuCtrl.btnPetEnter.gameObject.SetActive(true);
        }
        // The pet button is shown at level 2 and above, but its marker only at exactly level 2.
        if (this.isNewUpLevel && PlayerDataCtrl.Instance.m_unLevel == 2 && this.isPetShowNew)//宠物New
        {
            MainmenuCtrl.newPicPet.SetActive(true);
        }
        // The activity badge is turned on only when the count text is non-empty and parses to a
        // number above zero. "3" shows it, while "0" leaves it in its current state, because this
        // code never hides it.
        if (!string.IsNullOrEmpty(MainmenuCtrl.huoDongNum.text) && System.Int32.Parse(MainmenuCtrl.huoDongNum.text) > 0)//活动
        {
            MainmenuCtrl.huoDongPic.SetActive(true);
        }
        MainmenuCtrl.fontActivity.SetActive(true);
        if (this.isNewUpLevel && this.isActivityShowNew && PlayerDataCtrl.Instance.m_unLevel == 2)//活动New
        {
            MainmenuCtrl.newPicActivity.SetActive(true);
        }
    }
    private void ExcuteLevel_5_State()
    {
        MainmenuCtrl.btnFashion.gameObject.SetActive(true);//时装
        if (this.isNewUpLevel && this.isFashionShowNew && PlayerDataCtrl.Instance.m_unLevel == 5)//时装New
        {
            MainmenuCtrl.newPicFashion.SetActive(true);
        }
        if (PlayerDataCtrl.Instance.m_unLevel >= 5)//商店
        {
            // This state also uses FrameCtrl, so the main menu refresh expects the frame
            // controller to be registered as well, for example through Instance(frame,
            // mainMenuCtrl).
            FrameCtrl.fontStore.SetActive(true);
            if (this.isNewUpLevel && this.isStoreShowNew && PlayerDataCtrl.Instance.m_unLevel == 5)//商店New
            {
                FrameCtrl.newPicStore.SetActive(true);
            }
            else
            {
                FrameCtrl.newPicStore.SetActive(false);
            }
        }

    }
    private void ExcuteLevel_10_State()
    {
        MainmenuCtrl.fontAdvanced.SetActive(true);//阵容字体
        // The other unlock checks in this method are always true here, because the caller runs it
        // only at level 10 or above. Each marker still needs the level to be exactly 10.
        if (this.isNewUpLevel && this.isAdvanceShowNew && PlayerDataCtrl.Instance.m_unLevel == 10)//阵容New
        {
            MainmenuCtrl.newPicAdvanced.SetActive(true);
        }
        if (PlayerDataCtrl.Instance.m_unLevel >= 10)//挑战
        {
            FrameCtrl.fontChallenge.SetActive(true);
            if (this.isNewUpLevel && this.isChallengeShowNew && PlayerDataCtrl.Instance.m_unLevel == 10)//挑战New
            {
                FrameCtrl.newPicChallenge.SetActive(true);
            }
            else
            {
                FrameCtrl.newPicChallenge.SetActive(false);
            }
        }
        if (PlayerDataCtrl.Instance.m_unLevel >= 10)//掠夺
        {
            FrameCtrl.fontPlunder.SetActive(true);
            if (this.isNewUpLevel && this.isPlunderShowNew && PlayerDataCtrl.Instance.m_unLevel == 10)//掠夺New
            {
                FrameCtrl.newPicPlunder.SetActive(true);
            }
            else
            {
                FrameCtrl.newPicPlunder.SetActive(false);
            }
        }

        // The mianzhan button stays visible from level 10 onward. Its marker is never turned off
        // by this class.
        MainmenuCtrl.btnMianzhan.gameObject.SetActive(true);//免战
        if (this.isNewUpLevel && this.isMianZhanShowNew && PlayerDataCtrl.Instance.m_unLevel == 10)//免战New
        {
            MainmenuCtrl.newPicMianZhan.SetActive(true);
        }
    }
    private void ExcuteLevel_12_State()
    {
        MainmenuCtrl.btnTips.gameObject.SetActive(true);//每日必做
        if (this.isNewUpLevel && this.isTipsShowNew && PlayerDataCtrl.Instance.m_unLevel == 12)//每日必做New
        {
            MainmenuCtrl.newPicTips.SetActive(true);
        }
    }
    private void ExcuteLevel_15_State()
    {
        MainmenuCtrl.btnPleasureHunt.gameObject.SetActive(true);
        if (this.isNewUpLevel && this.isXunBaoShowNew && PlayerDataCtrl.Instance.m_unLevel == 15)//寻宝New
        {
            MainmenuCtrl.newPicXunBao.SetActive(true);
        }
    }
    private void ExcuteLevel_20_State()
    {
        MainmenuCtrl.fontSkill.SetActive(true);//技能字体
        // At level 30 this state still runs, but its marker condition needs exactly level 20. At
        // that level the skill marker can only come from the level 30 state.
        if (this.isNewUpLevel && this.isSkillShowNew && PlayerDataCtrl.Instance.m_unLevel == 20)//技能New
        {
            MainmenuCtrl.newPicSkill.SetActive(true);
        }
    }
    private void ExcuteLevel_25_State()
    {
        MainmenuCtrl.btnDragonLair.gameObject.SetActive(true);
        if (this.isNewUpLevel && this.isDragonLairShowNew && PlayerDataCtrl.Instance.m_unLevel == 25)//妖龙神窟New
        {
            MainmenuCtrl.newPicDragonLair.SetActive(true);
        }
    }
    private void ExcuteLevel_30_State()
    {
        // This shares newPicSkill with the level 20 state, so a second skill marker can appear at
        // level 30 if isSkillShowNew and isNewUpLevel are set.
        if (this.isNewUpLevel && this.isSkillShowNew  && PlayerDataCtrl.Instance.m_unLevel == 30)//技能New
        {
            MainmenuCtrl.newPicSkill.SetActive(true);
        }
    }

}
