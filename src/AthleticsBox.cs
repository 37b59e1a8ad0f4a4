/*
 * Shows a message popup with close, OK and athletics buttons, and tells the server when the player
 * has handled that message. SetData must run before any button is pressed, because it supplies the
 * text, the message id and whether the message was already handled. An unhandled message makes the
 * OK and athletics buttons send a dispose request. The reply handler is registered in Awake and
 * removed in OnDestroy; it records the id on the owning list item and its panel, then closes the
 * box.
 */
using UnityEngine;

public class athleticsBox : MWGUIPageMobile
{
    public UIButton m_btnClose;
    public UIButton m_btnOK;
    public UIButton m_btnAthletics;
    public TextChangeLine m_des;
    bool m_bDone = false;

    public listItem_Message m_lstItemMessagePanel;

    int m_msgID;

    protected override void Awake()
    {
        base.Awake();

        m_des.originalWord = string.Empty;

        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_MsgDisposeRelt>(CMsg_GTC_MsgDisposeReltCallBack);
    }

    private void CMsg_GTC_MsgDisposeReltCallBack(string peerID, CMsg_GTC_MsgDisposeRelt message)
    {
        // Only a result of 1 records the id; a result of 0 or any other value still reaches the
        // Close call below.
        if (message.m_uResult == 0)
        {

        }
        else if (message.m_uResult == 1)
        {
            m_lstItemMessagePanel.m_doMsgIDLst.Add(m_msgID);
            // The panel link can be null, so the list item's own done list is the only one sure to
            // get the id.
            if (m_lstItemMessagePanel.m_messagePanel != null)
            {
                m_lstItemMessagePanel.m_messagePanel.m_attIDDone.Add(m_msgID);
            }
        }
        Close();
    }

    public void SetData(string des, int msgID, bool done)
    {
        m_des.originalWord = des;
        m_des.isChangeLine = true;
        m_bDone = done;

        m_msgID = msgID;
    }

    protected override void Start()
    {
        base.Start();

        // The state change at the end of this delegate does not wait for the dispose reply; it
        // runs whether or not a request was sent.
        m_btnAthletics.SetValueChangedDelegate(delegate(IUIObject io)
        {

            MusicCtrl1.Instance.PlayButtonSound();
            if (!m_bDone)
            {
                CMsg_CTG_MsgDisposeReq msg = new CMsg_CTG_MsgDisposeReq();
                msg.m_unMsgID = (uint)m_msgID;
                NetworkMaster.Instance.SendMsg(msg);
            }

            GameMaster.Instance.GetFSM().ChangeState(Game_ChallengeState.Instance());
        });

        m_btnOK.SetValueChangedDelegate(delegate(IUIObject io)
        {

            MusicCtrl1.Instance.PlayButtonSound();
            // An unhandled message keeps the box open until the dispose reply closes it; a handled
            // one closes the box at once.
            if (!m_bDone)
            {
                CMsg_CTG_MsgDisposeReq msg = new CMsg_CTG_MsgDisposeReq();
                msg.m_unMsgID = (uint)m_msgID;
                NetworkMaster.Instance.SendMsg(msg);
            }
            else
            {
                gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
            }
           
        });

        m_btnClose.SetValueChangedDelegate(delegate(IUIObject io)
        {
   
            MusicCtrl1.Instance.PlayButtonSound();
            gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
        });
    }

    protected override void Update()
    {
        base.Update();
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();

        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_MsgDisposeRelt>(CMsg_GTC_MsgDisposeReltCallBack);
    }
}
