using UnityEngine;

/// <summary>
/// Message box for the skill chosen in a PetSkillItem: name, level and description. A learned
/// skill offers the forget box; a skill about to be learned only shows its text.
/// </summary>
public class PetShowSkillMessage : MonoBehaviour
{
    public TextMesh skillName;
    public TextMesh skillLevel;
    public TextChangeLine skillDescribe;
    public UIButton btnForget;
    public UIButton btnClose;

    private PetAttribute manager;

    void Start()
    {
        btnForget.SetValueChangedDelegate(delegate(IUIObject io)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            manager.ShowForgetSkill();
        });
        btnClose.SetValueChangedDelegate(delegate(IUIObject io)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            manager.CloseSkillMessage();
        });
    }

    void ShowSkill(PetAttribute manager)
    {
        this.manager = manager;
        uint skillID = PetAttribute.isCurPet ? PetAttribute.curSkillID : PetAttribute.curSecondarySkillID;
        PassiveSkillTemplate pst = DataManager.GetPassiveSkill(skillID);
        if (pst == null)
        {
            return;
        }
        skillName.text = pst.PassiveSkillName;
        skillLevel.text = pst.level.ToString();
        skillDescribe.originalWord = pst.Decribe;
        skillDescribe.isChangeLine = true;
    }

    /// <summary>
    /// A skill about to be learned: it cannot be forgotten.
    /// </summary>
    public void SetFindSkillData(PetAttribute manager)
    {
        ShowSkill(manager);
        btnForget.gameObject.SetActive(false);
    }

    /// <summary>
    /// A learned skill: the forget button opens PetAttribute's forget box.
    /// </summary>
    public void SetOhterSkillData(PetAttribute manager)
    {
        ShowSkill(manager);
        btnForget.gameObject.SetActive(true);
    }
}
