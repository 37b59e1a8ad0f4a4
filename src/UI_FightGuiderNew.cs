using UnityEngine;

/// <summary>
/// Tutorial overlay of the first fight (NewGameRunTimeCtrl, BoxingType.Guider). Step n (1 to 7)
/// shows bgs[n - 1], a hint of what to do. When the player has done it (a ball drop for steps 1,
/// 3 and 4, the next button for text-only steps, the rage potion for step 5) the hint hides and
/// isReadyForNext lets the fight move the guide on at the end of the exchange. After step 6 the
/// mask blocks input until the board is idle; step 7's next button ends the guide.
/// </summary>
public class UI_FightGuiderNew : MonoBehaviour
{
    private const int LASTSTEP = 7;

    public GameObject[] bgs = new GameObject[LASTSTEP];
    /// <summary>
    /// Arrow at the drop button during step 1; BallManager hides it on the first tap.
    /// </summary>
    public GameObject part1Arrow;
    /// <summary>
    /// Hint at the rage potion, shown after the drop of step 5.
    /// </summary>
    public GameObject bg6;
    /// <summary>
    /// Covers the rage potion once it was used.
    /// </summary>
    public GameObject AngerMask;
    public GameObject mask;
    public UIButton btnNext;

    public NewGameRunTimeCtrl gameRunTimeCtrl;
    public int m_iCurSel;
    public bool isReadyForNext;

    void Start()
    {
        btnNext.SetValueChangedDelegate(NextClick);
    }

    void NextClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        if (m_iCurSel >= LASTSTEP)
        {
            // The guide is over: everything hides and no later step can start.
            SetBgHide(m_iCurSel);
            AngerMask.SetActive(false);
            mask.SetActive(false);
            btnNext.gameObject.SetActive(false);
            m_iCurSel = LASTSTEP + 1;
            isReadyForNext = false;
            return;
        }
        SetBgVisSelHide(m_iCurSel);
    }

    public void Init(int step)
    {
        m_iCurSel = step;
        isReadyForNext = false;
        for (int i = 0; i < bgs.Length; i++)
        {
            bgs[i].SetActive(i == step - 1);
        }
        part1Arrow.SetActive(step == 1);
        bg6.SetActive(false);
        mask.SetActive(false);
    }

    /// <summary>
    /// The player did what step sel asked: its hint hides and the next step may follow.
    /// </summary>
    public void SetBgVisSelHide(int sel)
    {
        SetBgHide(sel);
        isReadyForNext = true;
    }

    public void SetBgHide(int step)
    {
        if (step >= 1 && step <= bgs.Length)
        {
            bgs[step - 1].SetActive(false);
        }
    }

    public void SetBg6Vis(bool vis)
    {
        bg6.SetActive(vis);
    }

    /// <summary>
    /// The rage potion was used in step 5.
    /// </summary>
    public void HideUseAnger()
    {
        bg6.SetActive(false);
        SetBgVisSelHide(m_iCurSel);
    }

    public void ShowMask()
    {
        mask.SetActive(true);
    }
}
