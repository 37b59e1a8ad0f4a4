using UnityEngine;

/// <summary>
/// One skill slot of a pet in the training and rank-up panels: the skill's name and level, an
/// effect for a skill about to be learned, and marks for whether a fed pet's skill can pass on
/// (enable), needs a higher level (warning) or cannot (prohibit). Tapping a filled slot opens the
/// skill message box of PetAttribute.
/// </summary>
public class PetSkillItem : MonoBehaviour
{
    public UIButton btnSkill;
    public TextMesh skillName;
    public TextMesh skillLevel;
    public GameObject emptyObj;
    public GameObject fx;
    public GameObject objEnable;
    public GameObject objWarning;
    public GameObject objProhibit;

    private uint skillID;
    /// <summary>
    /// True for a learned skill, which can be forgotten; false for an empty slot or a skill only
    /// about to be learned.
    /// </summary>
    private bool isCanForget;
    private PetAttribute petAttribute;

    void Start()
    {
        btnSkill.SetValueChangedDelegate(OnSkillClick);
    }

    /// <summary>
    /// The slot belongs to the current pet when its skill is one of that pet's learned skills;
    /// otherwise it is the second pet's. The forget request reads the matching statics.
    /// </summary>
    void OnSkillClick(IUIObject obj)
    {
        if (skillID == 0)
        {
            return;
        }
        MusicCtrl1.Instance.PlayButtonSound();
        SPetInfo cur = PetAttribute.curPetInfo;
        PetAttribute.isCurPet = cur.m_uID != 0 && (cur.m_unStudySkill1 == skillID || cur.m_unStudySkill2 == skillID || cur.m_unStudySkill3 == skillID);
        if (PetAttribute.isCurPet)
        {
            PetAttribute.curSkillID = skillID;
        }
        else
        {
            PetAttribute.curSecondarySkillID = skillID;
        }
        petAttribute.ShowSkillMessage(isCanForget);
    }

    void ShowSkill(uint skillID, PetAttribute petAttribute)
    {
        this.skillID = skillID;
        this.petAttribute = petAttribute;
        PassiveSkillTemplate pst = skillID == 0 ? null : DataManager.GetPassiveSkill(skillID);
        emptyObj.SetActive(pst == null);
        skillName.text = pst == null ? string.Empty : pst.PassiveSkillName;
        skillLevel.text = pst == null ? string.Empty : pst.level.ToString();
    }

    /// <summary>
    /// A skill the current pet would learn by training; shown with the effect by the caller.
    /// </summary>
    public void SetFindSkillData(uint skillID, PetAttribute petAttribute)
    {
        ShowSkill(skillID, petAttribute);
        isCanForget = false;
    }

    /// <summary>
    /// A learned skill (flag true) or an empty slot (skillID 0, flag false).
    /// </summary>
    public void SetOhterSkillData(uint skillID, bool flag, PetAttribute petAttribute)
    {
        ShowSkill(skillID, petAttribute);
        isCanForget = flag && skillID != 0;
    }

    public void ShowFX()
    {
        fx.SetActive(true);
    }

    public void HideFX()
    {
        fx.SetActive(false);
    }

    public void HideAllObj()
    {
        objEnable.SetActive(false);
        objWarning.SetActive(false);
        objProhibit.SetActive(false);
    }

    public void ShowObjEnable()
    {
        HideAllObj();
        objEnable.SetActive(true);
    }

    public void ShowObjWarning()
    {
        HideAllObj();
        objWarning.SetActive(true);
    }

    public void ShowObjProhibit()
    {
        HideAllObj();
        objProhibit.SetActive(true);
    }
}
