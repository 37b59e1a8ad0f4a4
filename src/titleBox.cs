/*
 * A popup page showing a wrapped text message with OK and Quit buttons. Start sets zero scale and
 * wires both buttons. CloseAll uses isClose to choose how the box, and any attached ShopBuy panel,
 * get closed.
 */
using UnityEngine;

/// <summary>
/// Confirmation box; OK opens the buy-stone panel and closes the box (CloseAll), Quit closes the box and releases the UI lock.
/// </summary>
public class titleBox : MWGUIPageMobile
{
    public UIButton m_btnOK;
    public UIButton m_btnQuit;
    public TextChangeLine m_des;
    /// <summary>
    /// When true, CloseAll closes this box and m_shopBuyPanel if it is set. When false, it only
    /// calls CloseBox(null).
    /// </summary>
    public bool isClose = true;
    public ShopBuy m_shopBuyPanel;

    static EZValueChangedDelegate kt;

    public Transform buyStonePlanePos;

    protected override void Awake()
    {
        base.Awake();
        // Cleared so no prefab text shows before SetData is called.
        m_des.originalWord = string.Empty;
    }



    public void SetData(string des)
    {
        m_des.originalWord = des;
        m_des.isChangeLine = true;
    }

    // Use this for initialization
    protected override void Start()
    {
        // At zero scale the box is invisible until its scale is changed.
        transform.localScale = new Vector3(0, 0, 0);
        base.Start();
        m_btnOK.SetValueChangedDelegate((IUIObject io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            NetworkShowCtrl.instance.ShowBuyStonePlane();
            CloseAll();
        });

        m_btnQuit.SetValueChangedDelegate(QuitClick);
    }

    // Update is called once per frame
    protected override void Update()
    {
        base.Update();
    }

    public void CloseAll()
    {
        if (isClose)
        {
            gameObject.GetComponent<ShowBoxActions>().CloseBox(this.gameObject);
            if (m_shopBuyPanel != null)
            {
                m_shopBuyPanel.gameObject.GetComponent<ShowBoxActions>().CloseBox(m_shopBuyPanel.gameObject);
            }
        }
        else
        {
            gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
        }
    }

    /// <summary>
    /// Only this Quit path calls UnlockUI; the OK path closes without unlocking.
    /// </summary>
    public void QuitClick(IUIObject obj)
    {

        gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
        LockUICtrl.Instance.UnlockUI();
    }
}
