using UnityEngine;

/// <summary>
/// Confirmation box for deleting an enemy, opened from EnemyGuide. OK sends the delete request;
/// on success the guide closes with it and the enemy list is asked for again.
/// </summary>
public class commonBoxEne : MWGUIPageMobile
{
    public UIButton m_btnOK;
    public UIButton m_btnCancel;

    public EnemyGuide m_EnemyGuider;

    /// <summary>
    /// The page this box is a child of, closed with it on success.
    /// </summary>
    protected virtual MonoBehaviour Owner { get { return m_EnemyGuider; } }

    uint m_uID;

    protected override void Awake()
    {
        base.Awake();
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_DeleteEnemyRelt>(CMsg_GTC_DeleteEnemyReltCallBack);
    }

    public void SetData(uint uID)
    {
        m_uID = uID;
    }

    private void CMsg_GTC_DeleteEnemyReltCallBack(string peerID, CMsg_GTC_DeleteEnemyRelt message)
    {
        if (message.m_byResult == 1)
        {
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(578), true);
            NetworkMaster.Instance.SendMsg(new CMsg_CTG_EnemyListReq());
            // This box is a child of its page, so closing the page removes both.
            if (Owner != null)
            {
                Owner.GetComponent<ShowBoxActions>().CloseBox(Owner.gameObject);
                return;
            }
        }
        else
        {
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(579), true);
        }
        GetComponent<ShowBoxActions>().CloseBox(gameObject);
    }

    protected override void Start()
    {
        base.Start();

        m_btnOK.SetValueChangedDelegate(delegate(IUIObject io)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            CMsg_CTG_DeleteEnemyReq msg = new CMsg_CTG_DeleteEnemyReq();
            msg.m_unUid = m_uID;
            NetworkMaster.Instance.SendMsg(msg);
        });

        m_btnCancel.SetValueChangedDelegate(delegate(IUIObject io)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            GetComponent<ShowBoxActions>().CloseBox(gameObject);
        });
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_DeleteEnemyRelt>(CMsg_GTC_DeleteEnemyReltCallBack);
    }
}
