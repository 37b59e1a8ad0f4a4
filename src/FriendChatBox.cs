/*
 * Shows one friend's chat message with its time and sender, and lets the player reply to it.
 * SetData fills the three texts and keeps the friend's name and id for the reply button. The reply
 * button opens a chat frame for that friend and then closes this box. Both close buttons only
 * close the box.
 */
using UnityEngine;

public class FriendChatBox : MWGUIPageMobile
{
    public UIButton m_btnClose;
    public UIButton m_btnReply;
    public UIButton m_btnClose2;

    public TextMesh m_text1;
    public TextMesh m_text2;
    public TextChangeLine m_text3;

    public ChatFrame m_chatMessagePre;
    ChatFrame m_chatMessage;

    int m_friID = 0;
    string m_friName;

    protected override void Awake()
    {
        base.Awake();

        m_text1.text = string.Empty;
        m_text2.text = string.Empty;
        m_text3.originalWord = string.Empty;
    }

    public void SetData(string des, string name, string time, int friID)
    {
        // The time string is wrapped in 【 】, so "12:30" is shown as 【12:30】.
        m_text1.text = "【" + time + "】";
        m_text2.text = name;
        m_text3.originalWord = des;
        m_text3.isChangeLine = true;
        m_friID = friID;
        // The name and id are kept so the reply button can hand them to the chat frame.
        m_friName = name;
    }

    // Use this for initialization
    protected override void Start()
    {
        base.Start();

        m_btnClose2.SetValueChangedDelegate(delegate(IUIObject io)
        {
     
            MusicCtrl1.Instance.PlayButtonSound();
            gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
        });

        m_btnReply.SetValueChangedDelegate(delegate(IUIObject io)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            m_chatMessage = Instantiate(m_chatMessagePre) as ChatFrame;
            // The frame goes under this box's parent, not under this box, so it is not a child of
            // the box closed two lines below.
            m_chatMessage.transform.parent = transform.parent;
            m_chatMessage.transform.localPosition = new Vector3(30f, 0f, -1040f);
            m_chatMessage.SetData(m_friName, m_friID);
            gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
        });

        m_btnClose.SetValueChangedDelegate(delegate(IUIObject io)
        {
           
            MusicCtrl1.Instance.PlayButtonSound();
            gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
        });
    }

    // Update is called once per frame
    protected override void Update()
    {
        base.Update();
    }
}
