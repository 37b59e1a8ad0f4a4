/*
 * Runs the talent tree screen. Start hooks the back button, and the UIButton on each Talent in
 * talentList, to handlers. A click on a talent shows it in the manager's upgrade panel and stores
 * it as currSelectedTalent. Assigning DragonSoulCount writes the value into tmDragonSoulCount as
 * well.
 */
using UnityEngine;
using System.Collections.Generic;

public class TalentTree : MonoBehaviour
{
	public TalentManager talentMgr;
	// 符文数量
	private int dragonSoulCount;
	public int DragonSoulCount {
		get {
			return dragonSoulCount;
		}
		set {
			tmDragonSoulCount.text = value.ToString();
			dragonSoulCount = value;
		}
	}


    public List<Talent> talentList;         // 天赋引用列表

    public UIButton btnBack;            // 返回按钮
    public TextMesh tmDragonSoulCount;       // 符文数量
    public Talent currSelectedTalent;       // 当前选择的天赋


    // Use this for initialization
    void Start()
    {
        btnBack.SetValueChangedDelegate(BackBtnClick);
        foreach (Talent talent in talentList)
        {
            // Each Talent in talentList must carry a UIButton component, or GetComponent returns
            // null and this call throws.
            talent.GetComponent<UIButton>().SetValueChangedDelegate(TalentBtnClick);
        }
    }

    void TalentBtnClick(IUIObject obj)
    {
        talentMgr.talentUplevel.SetDisplayData(obj.gameObject.GetComponent<Talent>());



        currSelectedTalent = obj.gameObject.GetComponent<Talent>();
    }

	void BackBtnClick(IUIObject obj)
	{
        // Going back swaps the game state machine to the skill state.
        GameMaster.Instance.GetFSM().ChangeState(Game_SkillState.Instance());

	}

    // Update is called once per frame
    void Update()
    {

    }

}
