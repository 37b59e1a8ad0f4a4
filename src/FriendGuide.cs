/*
 * Shows a small action menu for one friend entry. SetData stores the friend, and the buttons open
 * a detail page, open a chat dialog, open a delete confirmation box, or close the menu.
 */
using UnityEngine;

public class FriendGuide : MWGUIPageMobile
{
	
	public UIButton m_btnClose;
	public UIButton m_btnLook;
	public UIButton m_btnChat;
	public UIButton m_btnDele;
	
	public FriendInfo m_friendPre;
	private FriendInfo m_friendInfo;
	public ChatFrame m_chatPre;
	private ChatFrame m_chatInfo;
	private MyFriendInfo m_info;
	
	public commonBoxFri m_comBoxFriPre;
	private commonBoxFri m_comBoxFri;

	public Transform FriInfoAnchor;
	public Transform ChatFrameAnchor;

	protected override void Awake()
	{
		base.Awake();
	}
	
	/// <summary>
	/// Stores the friend that Look, Chat and Delete all read. It must be called before any of them
	/// is pressed.
	/// </summary>
	public void SetData(MyFriendInfo info)
	{
		m_info = info;
	}
	
	protected override void Start()
	{
		base.Start();
		
		m_btnLook.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			// The detail page is placed under the same parent at FriInfoAnchor. This menu then
			// closes through Close, not CloseBox.
			m_friendInfo = Instantiate(m_friendPre) as FriendInfo;
			m_friendInfo.transform.parent = transform.parent;
			m_friendInfo.transform.localPosition = FriInfoAnchor.localPosition;
			m_friendInfo.SetData(m_info);
			Close();
		});
		
		m_btnChat.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			// The chat dialog gets the friend's name and ID, then this menu closes.
			m_chatInfo = Instantiate(m_chatPre) as ChatFrame;
			m_chatInfo.transform.parent = transform.parent;
			m_chatInfo.transform.localPosition = ChatFrameAnchor.localPosition;
			m_chatInfo.SetData(m_info.m_nameSZ, m_info.m_uID);
			GetComponent<ShowBoxActions>().CloseBox(gameObject);
		});
		
		m_btnDele.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			m_comBoxFri = Instantiate(m_comBoxFriPre) as commonBoxFri;
			m_comBoxFri.transform.parent = transform;
			// The confirmation box is a child of this menu at the fixed local position (-300, 84,
			// 480).
			m_comBoxFri.transform.localPosition = new Vector3(-300, 84, 480);
			m_comBoxFri.SetData((uint)m_info.m_uID);
			// Gives the box a reference back to this menu.
			m_comBoxFri.m_FriendGuider = this;
		});
		
		m_btnClose.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			GetComponent<ShowBoxActions>().CloseBox(gameObject);
		});
	}
	
	protected override void Update()
	{
		base.Update();
	}
}
