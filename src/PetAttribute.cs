/*
 * Top-level pet attribute screen. It switches among the main, quality-develop and advance panels
 * and holds the static state the advance flow shares: current and secondary pet, chosen skill ids,
 * packageType and six offering slots. Opening advance and destroying the screen both run
 * ClearOblations, which returns filled slots to PlayerDataCtrl first. The screen also opens the
 * skill-message and forget-skill boxes and sends the stone-paid forget request.
 */
using UnityEngine;

public class PetAttribute : MonoBehaviour {

    public UIButton btnDevelop;
    public UIButton btnAdvance;
    public UIButton btnQuitDevelop;
    public UIButton btnQuitAdvance;
    public UIButton btnQuitProp;
    public GameObject mainPlane;
    public GameObject developPlane;
    public GameObject advancePlane;
    public static SPetInfo curPetInfo;
    public static uint curSkillID;
    public static SPetInfo curSecondaryPetInfo;
    public static uint curSecondarySkillID;
    //提供给培养升级学习技能用，标识进界面的时候是进的当前出战宠物还是休息区宠物，用以处理忘却技能
    public static bool isCurPet;
    public static bool isShowPetInAdvance;


    public static bool isCanAdvance;
    /// <summary>
    /// Set to 0 when develop opens, and to 1 by PetAdvance.ChoosePet and 2 by
    /// PetAdvance.ChooseProps.
    /// </summary>
    public static int packageType = 0;
    /// <summary>
    /// Six offering slots, matching PetAdvance's six buttons. A default entry with id 0 is empty.
    /// </summary>
    public static SOblation[] oblations = new SOblation[6];
    public static int oblationIndex;

    public PetShowSkillMessage titleBox_ShowSkillMessage;
    public PetForgetSkill titleBox_ForgetSkill;
    public GameObject showNoAdvance;
    public UIButton showNoAdvanceBtn;
    void Start()
    {
        btnDevelop.SetValueChangedDelegate(OpenQualityDevelop);
        btnQuitDevelop.SetValueChangedDelegate(CloseQualityDevelop);
        btnAdvance.SetValueChangedDelegate(OpenAdvance);
        btnQuitAdvance.SetValueChangedDelegate(CloseAdvance);
        btnQuitProp.SetValueChangedDelegate(BackToAdvance);
        // Falls back to the player's current pet only when no pet is set. OnDestroy resets
        // curPetInfo, so the next screen starts here again.
        if (curPetInfo.m_uID == 0)
        {
            curPetInfo = PlayerDataCtrl.Instance.curPet;
        }
    }

    public void OpenQualityDevelop(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        PlayerDataCtrl.Instance.isReflushPetPackage = false;
        packageType = 0;
        mainPlane.SetActive(false);
        developPlane.SetActive(true);
    }

    /// <summary>
    /// A non-zero packageType was set from the advance panel, so closing returns there instead of
    /// to the main panel.
    /// </summary>
    public void CloseQualityDevelop(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        if (packageType == 0)
        {
            mainPlane.SetActive(true);
            developPlane.SetActive(false);
        }
        else
        {
            developPlane.SetActive(false);
            advancePlane.SetActive(true);
        }

    }

    public void OpenAdvance(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        // Opening advance starts clean: the secondary pet is reset and any offerings are handed
        // back to inventory.
        if (isCanAdvance)
        {
            curSecondaryPetInfo = new SPetInfo();
            ClearOblations();
            curSecondarySkillID = 0;
            mainPlane.SetActive(false);
            advancePlane.SetActive(true);
        }
        else
        {
            showNoAdvance.SetActive(true);
            showNoAdvanceBtn.SetValueChangedDelegate(CloseShowNoAdvance);
        }
    }

    void CloseShowNoAdvance(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        showNoAdvance.GetComponent<ShowBoxActions>().CloseBox(null);
    }

    /// <summary>
    /// State 1 slots give one item count back and state 2 slots re-add their equipment. Entries in
    /// other states are just dropped. Nothing happens when no slot is filled.
    /// </summary>
    void ClearOblations()
    {
        if (IsHaveOblations())
        {
            for (int i = 0; i < oblations.Length; i++)
            {
                if (oblations[i].state == 1)
                {
                    PlayerDataCtrl.Instance.AddItemCountByID((int)oblations[i].id, 1);
                }
                else if (oblations[i].state == 2)
                {
                    PlayerDataCtrl.Instance.allEquips.Add(oblations[i].equipInfo);
                }
            }
            oblations = new SOblation[6];
        }
    }

    void OnDestroy()
    {
        curPetInfo = new SPetInfo();
        ClearOblations();
    }

    public void CloseAdvance(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        mainPlane.SetActive(true);
        advancePlane.SetActive(false);
    }
    public void BackToAdvance(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        developPlane.SetActive(false);
        advancePlane.SetActive(true);
    }

    public void BackToAdvance()
    {
        developPlane.SetActive(false);
        advancePlane.SetActive(true);
    }
    public void BackToAttribute()
    {
        advancePlane.SetActive(false);
        developPlane.SetActive(false);
        mainPlane.SetActive(true);
    }

    public void ShowSkillMessage(bool isCanForget)
    {
        titleBox_ShowSkillMessage.gameObject.SetActive(true);

        if (isCanForget)
        {
            titleBox_ShowSkillMessage.SetOhterSkillData(this);
        }
        else
        {
            titleBox_ShowSkillMessage.SetFindSkillData(this);
        }
    }
    public void CloseSkillMessage()
    {
        titleBox_ShowSkillMessage.GetComponent<ShowBoxActions>().CloseBox(null);
    }

    public void ShowForgetSkill()
    {
        ParameterTemplate pm = DataManager.GetParameter(1);
        titleBox_ForgetSkill.gameObject.SetActive(true);
        titleBox_ForgetSkill.SetData((int)pm.Parameter67, this);
    }
    /// <summary>
    /// The cost is Parameter67 of parameter row 1. With fewer stones the buy-stone panel opens
    /// instead. isCurPet picks whether the current or the secondary pet and skill id are sent.
    /// </summary>
    public void ForgetSkill()
    {
        ParameterTemplate pm = DataManager.GetParameter(1);
        if (PlayerDataCtrl.Instance.m_unStone < (int)pm.Parameter67)
        {
                NetworkShowCtrl.instance.ShowBuyStonePlane();
        }
        else
        {
            CMsg_CTG_PetForgotSkillReq msg = new CMsg_CTG_PetForgotSkillReq();
            if (isCurPet)
            {
                msg.m_unUID = curPetInfo.m_uID;
                msg.m_unSkillID = PetAttribute.curSkillID;
            }
            else
            {
                msg.m_unUID = curSecondaryPetInfo.m_uID;
                msg.m_unSkillID = PetAttribute.curSecondarySkillID;
            }

            NetworkMaster.Instance.SendMsg(msg);
        }


    }

    public void CloseForgetSkill()
    {
        titleBox_ForgetSkill.GetComponent<ShowBoxActions>().CloseBox(null);
    }

    void Update()
    {
    }

    /// <summary>
    /// True as soon as any slot has a non-zero id.
    /// </summary>
    public static bool IsHaveOblations()
    {
        for (int i = 0; i < oblations.Length; i++)
        {
            if (oblations[i].id != 0)
            {
                return true;
            }
        }
        return false;
    }
    public static int NumOfOblations()
    {
        int index=0;
        for (int i = 0; i < oblations.Length; i++)
        {
            if (oblations[i].id != 0)
            {
                index++;
            }
        }
        return index;
    }

    /// <summary>
    /// Leaving the screen resets it to the main panel, so it reopens there.
    /// </summary>
    void OnDisable()
    {
        mainPlane.SetActive(true);
        developPlane.SetActive(false);
        advancePlane.SetActive(false);
    }
}
