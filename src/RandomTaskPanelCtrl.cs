using UnityEngine;

/// <summary>
/// Random task panel of a copy fight (Planes/RandomTaskPanel). When a task starts the intro shows
/// its description and the three rewards for countDownTime seconds while the balls wait; then the
/// intro hides, the balls resume and only the banner stays. At the end of the fight the panel
/// shows either the success picture with the rewards or nothing.
/// </summary>
public class RandomTaskPanelCtrl : MonoBehaviour
{
    public GameObject intro;
    public TextMesh taskDes;
    public TextMesh countDownText;
    public GameObject[] awardBgs = new GameObject[3];
    public ActiRewardItemIcon[] awardIcons = new ActiRewardItemIcon[3];
    public int countDownTime = 3;
    public GameObject completePic;
    public RandomTaskBannerCtrl bannerCtrl;

    public NewGameRunTimeCtrl gameRunTimeCtrl;
    public RandomTaskManager randomTaskManager;

    private int countDown;

    /// <summary>
    /// A "[" in the description marks where the task's target value goes, as in the text table.
    /// </summary>
    public void SetData(CopyRandomTaskData info, SAwardInfo[] awards)
    {
        string des = info.discrip;
        int pos = des.IndexOf("[");
        if (pos >= 0)
        {
            des = des.Insert(pos + 1, randomTaskManager.finalValue.ToString());
        }
        taskDes.text = des;

        for (int i = 0; i < awardBgs.Length; i++)
        {
            bool show = awards != null && i < awards.Length && awards[i].m_unAwardID != 0;
            awardBgs[i].SetActive(show);
            if (show)
            {
                awardIcons[i].SetItemIcon((int)awards[i].m_unAwardID, (int)awards[i].m_unAwardNum);
            }
        }

        completePic.SetActive(false);
        bannerCtrl.ResetState();
        intro.SetActive(true);
        countDown = countDownTime;
        countDownText.text = countDown.ToString();
        CancelInvoke("CountDownTime");
        InvokeRepeating("CountDownTime", 1f, 1f);
    }

    void CountDownTime()
    {
        countDown--;
        countDownText.text = countDown.ToString();
        if (countDown <= 0)
        {
            CancelCountDwonTime();
            gameRunTimeCtrl.ballManager.ReStartBall();
            gameRunTimeCtrl.ballManager.bigButton.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Stops the intro countdown and hides the intro; the banner stays.
    /// </summary>
    public void CancelCountDwonTime()
    {
        CancelInvoke("CountDownTime");
        intro.SetActive(false);
    }

    /// <summary>
    /// The task was done: the panel shows the success picture and the rewards it earned.
    /// </summary>
    public void DisplaySuccessflly()
    {
        gameObject.SetActive(true);
        CancelCountDwonTime();
        intro.SetActive(true);
        countDownText.text = string.Empty;
        completePic.SetActive(true);
    }

    /// <summary>
    /// The task was not done: everything of the panel hides.
    /// </summary>
    public void ResetAndInitUI()
    {
        CancelCountDwonTime();
        completePic.SetActive(false);
        bannerCtrl.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }
}
