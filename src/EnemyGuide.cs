/*
 * Shows a small action menu for one enemy entry. SetData stores the entry, and the buttons either
 * open a detail page, open a delete confirmation box, or close the menu.
 */
using UnityEngine;

public class EnemyGuide : MWGUIPageMobile
{
	
	public UIButton m_btnClose;
	public UIButton m_btnLook;
	public UIButton m_btnDele;
	public UIButton m_btnCancle;
	
	public EnemyInfo m_enemyPre;
	private EnemyInfo m_enemyInfo;
	private MyEnemyInfo m_info;
	
	public commonBoxEne m_comBoxFriEne;
	private commonBoxEne m_comBoxEne;

	public Transform EneymInfoAnchor;
	public Transform DelEnemyAnchor;

	protected override void Awake()
	{
		base.Awake();
	}
	
	/// <summary>
	/// Stores the entry that Look and Delete use later. It must be called before either button is
	/// pressed.
	/// </summary>
	public void SetData(MyEnemyInfo info)
	{
		m_info = info;
	}
	
	protected override void Start()
	{
		base.Start();
		
		m_btnLook.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();

			// The detail page is placed next to this menu, under the same parent, at
			// EneymInfoAnchor's local position. The menu then closes itself.
			m_enemyInfo = Instantiate(m_enemyPre) as EnemyInfo;
			m_enemyInfo.transform.parent = transform.parent;
			m_enemyInfo.transform.localPosition = EneymInfoAnchor.localPosition;
			m_enemyInfo.SetData(m_info);

			//close self
			GetComponent<ShowBoxActions>().CloseBox(gameObject);
		});

		m_btnDele.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			// The confirmation box is a child of this menu, so it is destroyed along with the
			// menu.
			m_comBoxEne = Instantiate(m_comBoxFriEne) as commonBoxEne;
			m_comBoxEne.transform.parent = transform;
			m_comBoxEne.transform.localPosition = DelEnemyAnchor.localPosition;
			m_comBoxEne.SetData((uint)m_info.m_uID);
			// Gives the box a reference back to this menu.
			m_comBoxEne.m_EnemyGuider = this;
		});
		
		m_btnCancle.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			GetComponent<ShowBoxActions>().CloseBox(gameObject);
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
