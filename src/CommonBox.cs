/*
 * Generic message popup with a single OK button that marks a message as handled on the server.
 * SetData supplies the text, message id, done flag and a type number. When the server reports
 * success, that type number picks which of the panel's three done lists also gets the id. The
 * dispose-reply handler is registered in Awake and removed in OnDestroy, and it closes the box for
 * every reply result.
 */
using UnityEngine;

public class commonBox : MWGUIPageMobile
{
    public UIButton m_btnOK;
    public TextChangeLine m_des;
    int m_msgID;
    public listItem_Message m_lstItemMessagePanel;

    bool m_bDone = false;

    /// <summary>
    /// Set by SetData: 1, 2 or 3 selects the attack, friend or system done list on the panel; any
    /// other value, including the default 0, records the id only on the list item.
    /// </summary>
    int whichType = 0;

    protected override void Awake()
    {
        base.Awake();

        m_des.originalWord = string.Empty;

        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_MsgDisposeRelt>(CMsg_GTC_MsgDisposeReltCallBack);
    }

    private void CMsg_GTC_MsgDisposeReltCallBack(string peerID, CMsg_GTC_MsgDisposeRelt message)
    {
        if(message.m_uResult == 0)
        {

        }
        else if(message.m_uResult == 1)
        {
            m_lstItemMessagePanel.m_doMsgIDLst.Add(m_msgID);
            // Example: with whichType 2 and result 1, the id goes into m_doMsgIDLst and, when the
            // panel is set, into m_friIDDone.
            switch (whichType)
            {
                case 1:
                    {
                        if (m_lstItemMessagePanel.m_messagePanel != null)
                        {
                            m_lstItemMessagePanel.m_messagePanel.m_attIDDone.Add(m_msgID);
                        }
                    } break;
                case 2:
                    {
                        if (m_lstItemMessagePanel.m_messagePanel != null)
                        {
                            m_lstItemMessagePanel.m_messagePanel.m_friIDDone.Add(m_msgID);
                        }
                    } break;
                case 3:
                    {
                        if (m_lstItemMessagePanel.m_messagePanel != null)
                        {
                            m_lstItemMessagePanel.m_messagePanel.m_sysIDDone.Add(m_msgID);
                        }
                    } break;
            }
        }
        // The box closes for every result, including 0 and values not handled above.
        gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
    }

    public void SetData(string des, int msgID, bool done, int whiType)
    {
        m_msgID = msgID;
        m_bDone = done;
        m_des.originalWord = des;
        m_des.isChangeLine = true;
        whichType = whiType;
    }

    protected override void Start()
    {
        base.Start();

        m_btnOK.SetValueChangedDelegate(delegate(IUIObject io)
        {

            MusicCtrl1.Instance.PlayButtonSound();
            // An unhandled message waits for the dispose reply to close the box; an already
            // handled one closes it here.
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
