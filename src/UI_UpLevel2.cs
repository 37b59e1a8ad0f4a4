/*
 * Shows a level-up panel that draws the level with up to three cloned digit pictures under
 * m_levelH and fills the attack, life and unlock texts. SetData fills m_level before SetDes reads
 * it. Each SetLevel branch destroys the clones held in m_count1 to m_count3 before creating new
 * ones. The OK button closes the page.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UI_UpLevel2 : MWGUIPageMobile
{
	public UIButton m_btnOK;

	private UIPicture m_count1;
	private UIPicture m_count2;
	private UIPicture m_count3;
	public UIPicture[] m_digit = new UIPicture[10];

	public TextMesh m_att;
	public TextMesh m_life;
	public TextMesh m_text1;
	public TextChangeLine m_text2;
	public Transform m_levelH;
	
	/// <summary>
	/// Multiples of ten from 10 to 100, appended by SetData on each call.
	/// </summary>
	private List<int> m_level = new List<int>();

	protected override void Awake()
	{
		base.Awake();
		m_att.text = string.Empty;
		m_life.text = string.Empty;
		m_text1.text = string.Empty;
		m_text2.originalWord = string.Empty;
	}

	public void SetData(int level)
	{
		for(int i = 10; i <= 100; i += 10)
		{
			m_level.Add(i);
		}

		SetLevel(level);
		SetDes(level);
	}

	protected override void Start ()
	{
		base.Start ();
		
		m_btnOK.SetValueChangedDelegate((IUIObject io) =>{
			Close();
		});
	}

	void SetDestroy()
	{
		// Only the clone references are checked; the fields keep pointing at the destroyed objects
		// until they are reassigned.
		if (m_count1 != null)
			Destroy (m_count1.gameObject);
		if (m_count2 != null)
			Destroy (m_count2.gameObject);
		if (m_count3 != null)
			Destroy (m_count3.gameObject);
	}
	
	/// <summary>
	/// Sets the level.
	/// </summary>
	/// <param name="level">Level.</param>
	public void SetLevel(int level)
	{
		// Branches by digit count; e.g. 123 gives 1, 2 and 3 at x 5, 45 and 95, 42 gives 4 and 2
		// at x 25 and 75, and 7 gives one digit at x 55.
		if(level / 100 > 0)
		{
			SetDestroy ();
			m_count1 = Instantiate(m_digit[level / 100]) as UIPicture;
			m_count2 = Instantiate(m_digit[level % 100 / 10]) as UIPicture;
			m_count3 = Instantiate(m_digit[level % 100 % 10]) as UIPicture;
			if(m_count1 != null)
            {
				// localPosition is set before parenting, and assigning parent keeps the world
				// position, so these values act as world coordinates.
				m_count1.transform.localPosition = new Vector3(5, 25, -655);
				m_count1.transform.parent = m_levelH;
			}
			if(m_count2 != null)
            {
				m_count2.transform.localPosition = new Vector3(45, 25, -655);
				m_count2.transform.parent = m_levelH;
			}
			if(m_count3 != null)
            {
				m_count3.transform.localPosition = new Vector3(95, 25, -655);
				m_count3.transform.parent = m_levelH;
			}
			
			return;
		}
		else if(level / 10 > 0)
		{
			SetDestroy();
			// m_count1 is destroyed but not recreated here, so only two digits show.
			m_count2 = Instantiate(m_digit[level / 10]) as UIPicture;
			m_count3 = Instantiate(m_digit[level % 10]) as UIPicture;
			if(m_count2 != null)
            {
				m_count2.transform.localPosition = new Vector3(25, 25, -655);
				m_count2.transform.parent = m_levelH;
			}
			if(m_count3 != null)
            {
				m_count3.transform.localPosition = new Vector3(75, 25, -655);
				m_count3.transform.parent = m_levelH;
			}
			
			return;
		}
		else
		{
			SetDestroy();
			m_count3 = Instantiate(m_digit[level % 100 % 10]) as UIPicture;
			if(m_count3 != null)
            {
				m_count3.transform.localPosition = new Vector3(55, 25, -655);
				m_count3.transform.parent = m_levelH;
			}
			
			return;
		}
	}
	
	private void SetDes(int level)
	{
		m_att.text = PlayerDataCtrl.Instance.m_unAttack.ToString();
		m_life.text = PlayerDataCtrl.Instance.m_unBlood.ToString();
		
		// Listed levels show the template description; others name the next multiple of ten, e.g.
		// 57 gives 60.
		if(m_level.Contains(level))
		{
			m_text2.originalWord = string.Empty;
			m_text1.text = DataManager.GetLevelupOpenTplt((byte)level).Decribe.Replace("\\n", "\n");
		}
		else
		{
			int tempLevel = (level / 10 + 1) * 10;
			m_text1.text = string.Empty;
			m_text2.originalWord = TextManager.Instance.GetString(SectionName.UIPrompt_626, new string[]{tempLevel.ToString()}, 1);
		}
	}
	
	private void Update ()
	{	
	}
}
