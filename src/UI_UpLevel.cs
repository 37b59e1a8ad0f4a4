/*
 * Shows the level-up panel. SetData plays the level-up sound and, at level 10 or at 20 and above,
 * sends the guide state to the server. It then draws the level as cloned digit pictures and fills
 * the attack, life and unlock texts. The digit clones are kept in m_digitPics so each new level
 * removes the earlier ones first. SetDes reads m_level, which SetData fills just before calling
 * it, so SetData is the entry point. Start wires the OK button to close the box.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UI_UpLevel : MWGUIPageMobile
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

	public Transform anchors;
	public Transform d1;
	public Transform s1;
	public Transform s2;
	public Transform t1;
	public Transform t2;
	public Transform t3;

	/// <summary>
	/// Multiples of ten from 10 to 100 whose unlock description SetDes shows; SetData appends them
	/// again on each call.
	/// </summary>
	private List<int> m_level = new List<int>();
	private UIPicture tempPic;
	/// <summary>
	/// Clones made by RunSetLevel, kept so SetDestroy can remove them before the next level is
	/// drawn.
	/// </summary>
	private List<UIPicture> m_digitPics = new List<UIPicture>();

	protected override void Awake()
	{
		base.Awake();
		// Texts start empty so nothing stale shows before SetData fills them.
		m_att.text = string.Empty;
		m_life.text = string.Empty;
		m_text1.text = string.Empty;
		m_text2.originalWord = string.Empty;
	}

	public void SetData(int level)
	{
		// 播放等级变化音效
		if(GameMaster.Instance.currentState == GameMaster.CurState.Fight)
		{
			SoundsCtrl.Instance.PlayUpLevelSound();
		}
		else
		{
			MusicCtrl1.Instance.PlayUpLevelSound();
		}

        // 当玩家等级升到10级把引导设置成3
        if (level == 10 && PlayerDataCtrl.Instance.m_curGuiderState < 3)
        {
            // The check against m_curGuiderState keeps a lower guide state from being sent over a
            // higher one.
            CMsg_CTG_NoticeLeaderReq guider = new CMsg_CTG_NoticeLeaderReq();
            guider.m_uState = 3;
            NetworkMaster.Instance.SendMsg(guider);
            GuiderManager.Instance.guiderStatus =GuiderManager.GuiderStatus.none;
        }
        // 当玩家等级升到20级及以上把引导设置成7
        if (level >= 20 && PlayerDataCtrl.Instance.m_curGuiderState < 7)
        {
            CMsg_CTG_NoticeLeaderReq guider = new CMsg_CTG_NoticeLeaderReq();
            guider.m_uState = 7;
            NetworkMaster.Instance.SendMsg(guider);

            GuiderManager.Instance.guiderStatus = GuiderManager.GuiderStatus.none;
        } 
		// Filled here because SetDes reads the list right after.
		for(int i = 10; i <= 100; i += 10)
		{
			m_level.Add(i);
		}
        SetLevel(level);
		SetDes(level);

		// Every tenth level only logs a message here.
		if(level % 10 == 0)
		{
			Debuger.Deb.Log("====>> 向用户邀请 评价");
		}

		MelreriaUIDisplayStateCtrl.Instance().isNewUpLevel = true;
        // 升级界面弹出后，刷新引导星星
		MelreriaUIDisplayStateCtrl.Instance().isShowMapGuider = true;
	}

	protected override void Start ()
	{
		base.Start ();
		
		// Closing clears isShowUpLevel and passes this object to ShowBoxActions.CloseBox, so the
		// object needs that component.
		m_btnOK.SetValueChangedDelegate((IUIObject io) =>{
            GuiderManager.Instance.isShowUpLevel = false;
            gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
        });
	}

	void SetDestroy()
	{
        // The null check skips clones that are already destroyed.
        foreach (UIPicture pic in m_digitPics)
        {
            if(pic != null)
            {
                Destroy(pic.gameObject);
            }
        }
        m_digitPics.Clear();
	}
	
	/// <summary>
	/// Runs the set level.
	/// </summary>
	/// <param name="level">Level.</param>
    public void RunSetLevel(int level)
    {
        // Every cloned digit from an earlier level is destroyed before the new digits are made.
        SetDestroy();
        // 升级的时候刷新关卡界面
        PlayerDataCtrl.Instance.isUpLevelRefeshLevels = true;
        // The digits come from the decimal text of level; e.g. 25 gives "25", so m_digit[2] goes
        // under s1 and m_digit[5] under s2.
        int levelCount = level.ToString().Length;
        for (int i = 0; i < levelCount; ++i)
        {
            int num = int.Parse(level.ToString()[i].ToString());
            tempPic = Instantiate(m_digit[num]) as UIPicture;
            m_digitPics.Add(tempPic);
            // The parent starts as anchors; with four or more digits no case matches, so the clone
            // stays there.
            tempPic.transform.parent = anchors;
            switch (levelCount)
            {
                case 1:
                    tempPic.transform.parent = d1;
                    break;
                case 2:
                    if (i == 0)
                        tempPic.transform.parent = s1;
                    else
                        tempPic.transform.parent = s2;
                    break;
                case 3:
                    if (i == 0)
                        tempPic.transform.parent = t1;
                    else if (i == 1)
                        tempPic.transform.parent = t2;
                    else if (i == 2)
                        tempPic.transform.parent = t3;
                    break;
            }
            // Scale and position are reset after reparenting so each digit sits at its slot's
            // origin.
            tempPic.transform.localScale = Vector3.one;
            tempPic.transform.localPosition = Vector3.zero;
        }
    }

	public void SetLevel(int level)
	{
        RunSetLevel(level);
	}

	private void SetDes(int level)
	{
		m_att.text = PlayerDataCtrl.Instance.m_unAttack.ToString();
		m_life.text = PlayerDataCtrl.Instance.m_unBlood.ToString();

		// For a level in m_level, such as 20, the template description is shown with literal \n
		// turned into line breaks; otherwise the prompt names the next multiple of ten.
		if(m_level.Contains(level))
		{
			m_text2.originalWord = string.Empty;
			m_text1.text = DataManager.GetLevelupOpenTplt((byte)level).Decribe.Replace("\\n", "\n");
		}
		else
		{
			// e.g. level 23: 23 / 10 = 2, so tempLevel = 30.
			int tempLevel = (level / 10 + 1) * 10;
			m_text1.text = string.Empty;
			m_text2.originalWord = TextManager.Instance.GetString(SectionName.UIPrompt_626, new string[]{tempLevel.ToString()}, 1);
		}
	}
	
	private void Update ()
	{
	
	}
}
