using UnityEngine;

/// <summary>
/// Daily task row of the activity page: the task, its progress and the integral it is worth. A
/// finished task adds its integral to UI_Activity.myRecordCurIntegral, which the award row after
/// the last task reads.
/// </summary>
public class Item_Daily : MonoBehaviour
{
    public TextMesh m_title;
    public TextMesh m_progress;
    public TextMesh m_integral;
    public GameObject m_finishedPic;
    public UIButton m_goBtn;

    UI_Activity m_activity;
    byte m_link;

    void Start()
    {
        m_goBtn.SetValueChangedDelegate(GoClick);
    }

    /// <summary>
    /// Link 1 goes to the levels, 2 to equipment exchange, 4 to the arena (level 10 and up) and 5
    /// to the crystal shop, as the opening-task rows do. Other values do nothing.
    /// </summary>
    void GoClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        switch (m_link)
        {
            case 1:
                GameMaster.Instance.GetFSM().ChangeState((State<GameMaster>)Game_LevelsState.Instance());
                break;
            case 2:
                EquipExAndCompose.curState = EquipExAndCompose.State.EquipEX;
                GameMaster.Instance.GetFSM().ChangeState((State<GameMaster>)Game_EquipExAndComposeState.Instance());
                break;
            case 4:
                if (PlayerDataCtrl.Instance.m_unLevel < 10)
                {
                    GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(910), true);
                }
                else
                {
                    GameMaster.Instance.GetFSM().ChangeState((State<GameMaster>)Game_ChallengeState.Instance());
                }
                break;
            case 5:
                NetworkShowCtrl.instance.ShowBuyStonePlane();
                break;
        }
    }

    public void SetData(SDailyInfo info, UI_Activity activity)
    {
        m_activity = activity;
        DailyTemplate tplt = DataManager.GetDailyData(info.m_unDailyID);
        if (tplt == null)
        {
            gameObject.SetActive(false);
            return;
        }
        // State 0: still open; any other state: finished today.
        bool finished = info.m_unState != 0;
        m_title.text = tplt.title;
        m_progress.text = (finished ? tplt.needNum : 0) + "/" + tplt.needNum;
        m_integral.text = tplt.integral.ToString();
        m_finishedPic.SetActive(finished);
        m_link = tplt.link;
        m_goBtn.gameObject.SetActive(!finished && m_link != 0);

        if (finished)
        {
            m_activity.myRecordCurIntegral += tplt.integral;
        }
    }
}
