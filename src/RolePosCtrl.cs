using UnityEngine;

/// <summary>
/// Before a fight with a friend or pet: the player picks side 1 or 2 (PlayerDataCtrl.pos) and
/// starts the fight. The screen that opens it has locked the UI; starting unlocks it.
/// </summary>
public class RolePosCtrl : MonoBehaviour
{
    public UIButton pos1Btn;
    public UIButton pos2Btn;
    public UIButton startBtn;

    private int pos = 1;

    void Start()
    {
        pos1Btn.SetValueChangedDelegate(delegate(IUIObject obj) { SetData(1); });
        pos2Btn.SetValueChangedDelegate(delegate(IUIObject obj) { SetData(2); });
        startBtn.SetValueChangedDelegate(StartClick);
    }

    /// <summary>
    /// Shows pos as chosen.
    /// </summary>
    public void SetData(int pos)
    {
        this.pos = pos;
        pos1Btn.SetControlState(pos == 1 ? UIButton.CONTROL_STATE.ACTIVE : UIButton.CONTROL_STATE.NORMAL);
        pos2Btn.SetControlState(pos == 2 ? UIButton.CONTROL_STATE.ACTIVE : UIButton.CONTROL_STATE.NORMAL);
    }

    private void StartClick(IUIObject obj)
    {
        PlayerDataCtrl.Instance.pos = pos;
        gameObject.SetActive(false);
        LockUICtrl.Instance.UnlockUI();
        GameMaster.Instance.GetFSM().ChangeState(Game_FightState.Instance());
    }
}
