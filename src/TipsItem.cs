/*
 * Fills one entry of the tips list. SetData looks up a tip template by index, shows its headline
 * and body text from TextManager, and binds the Go button to the screen named by the template's
 * link id. The body goes through TextChangeLine, whose isChangeLine flag makes it rewrap on its
 * next Update. Each button handler plays the button sound, switches the game state machine and
 * then asks the owning TipsManager to close the tips box.
 */
using UnityEngine;

public class TipsItem : MonoBehaviour {

    public UIButton BtnGo;

    public TextMesh title;

    public TextChangeLine nr;
    
    AbilityEnhanceTemplate tips;

    TipsManager manager;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// The manager is stored before the button is bound because every handler calls
    /// manager.CloseTips.
    /// </summary>
    public void SetData(uint index, TipsManager manager)
    {
        this.manager = manager;
        tips = DataManager.GetTips(index);
        // Headline and Text are TextManager ids, which are 1-based; an id of 0 gives an empty
        // string.
        title.text = TextManager.Instance.GetString((int)tips.Headline);
        nr.originalWord = TextManager.Instance.GetString((int)tips.Text);
        nr.isChangeLine = true;
        SetLinkBtn(tips.Link);
    }

    /// <summary>
    /// Link ids 1 to 9 each bind one target; any other id binds nothing here, leaving the button's
    /// delegate as it was.
    /// </summary>
    void SetLinkBtn(uint linkId)
    {
        switch (linkId)
        {
            case 1:
                BtnGo.SetValueChangedDelegate((obj) =>
                {
                    MusicCtrl1.Instance.PlayButtonSound();
                    GameMaster.Instance.GetFSM().ChangeState(Game_AdvanceState.Instance());
                    manager.CloseTips();

                });
                break;
            case 2:
                BtnGo.SetValueChangedDelegate((obj) =>
                {
                    MusicCtrl1.Instance.PlayButtonSound();
                    GameMaster.Instance.GetFSM().ChangeState(Game_SkillState.Instance());
                    manager.CloseTips();

                });
                break;
            case 3:
                BtnGo.SetValueChangedDelegate((obj) =>
                {
                    MusicCtrl1.Instance.PlayButtonSound();
                    // The equipment screen's sub-mode is set before the state change, with link 3
                    // picking EquipEX and link 4 picking EquipCompose.
                    EquipExAndCompose.curState = EquipExAndCompose.State.EquipEX;
                    GameMaster.Instance.GetFSM().ChangeState(Game_EquipExAndComposeState.Instance());
                    manager.CloseTips();

                });
                break;
            case 4:
                BtnGo.SetValueChangedDelegate((obj) =>
                {
                    MusicCtrl1.Instance.PlayButtonSound();
                    EquipExAndCompose.curState = EquipExAndCompose.State.EquipCompose;
                    GameMaster.Instance.GetFSM().ChangeState(Game_EquipExAndComposeState.Instance());
                    manager.CloseTips();

                });
                break;
            case 5:
                BtnGo.SetValueChangedDelegate((obj) =>
                {
                    MusicCtrl1.Instance.PlayButtonSound();
                    GameMaster.Instance.GetFSM().ChangeState(Game_ActivityState.Instance());
                    // Read after ChangeState, so it uses whatever currentUIPrefab holds at that
                    // point and sets btnPetGiving as that screen's default button; link 7 does the
                    // same with btnTitle6.
                    UI_Activity activity= GameMaster.Instance.currentUIPrefab.GetComponent<UI_Activity>();
                    activity.ExternalSetDefaultBtn = activity.btnPetGiving;
                    manager.CloseTips();

                });
                break;
            case 6:
                BtnGo.SetValueChangedDelegate((obj) =>
                {
                    MusicCtrl1.Instance.PlayButtonSound();
                    GameMaster.Instance.GetFSM().ChangeState(Game_Pet.Instance());
                    manager.CloseTips();

                });
                break;
            case 7:
                BtnGo.SetValueChangedDelegate((obj) =>
                {
                    MusicCtrl1.Instance.PlayButtonSound();
                    GameMaster.Instance.GetFSM().ChangeState(Game_ActivityState.Instance());
                    UI_Activity activity = GameMaster.Instance.currentUIPrefab.GetComponent<UI_Activity>();
                    activity.ExternalSetDefaultBtn = activity.btnTitle6;
                    manager.CloseTips();

                });
                break;
            case 8:
                BtnGo.SetValueChangedDelegate((obj) =>
                {
                    MusicCtrl1.Instance.PlayButtonSound();
                    GameMaster.Instance.GetFSM().ChangeState(Game_PlunderState.Instance());
                    manager.CloseTips();

                });
                break;
            case 9:
                BtnGo.SetValueChangedDelegate((obj) =>
                {
                    MusicCtrl1.Instance.PlayButtonSound();
                    GameMaster.Instance.GetFSM().ChangeState(Game_Fashion.Instance());
                    manager.CloseTips();

                });
                break;

        }
    }
}
