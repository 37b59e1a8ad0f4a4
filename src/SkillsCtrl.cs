/*
 * Skill bar for the three battle skill buttons. Init prices the skills from the player's level
 * and, for jobs 1 to 5, places three skills through SkillGuiderStateHandler using indices
 * (job-1)*3, +1 and +2. Slots 2 and 3 stay locked until OpenCopyNum passes fixed thresholds, and a
 * guide effect is built when the current copy matches that threshold. Clicks pass the slot number
 * to the chooseSkill delegate and highlight that slot's frame. GameRuntime must be set before any
 * click, since the handlers read its sound controller.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillsCtrl : MonoBehaviour
{
	public GoldCtrl goldCtrl;
	public AngerCtrl angerCtrl;

	public UIButton btnSkill1;
	public UIButton btnSkill2;
	public UIButton btnSkill3;
	
	public List<GameObject> skills;
	public List<GameObject> skillBrounds;
	
	public Transform skill1;
	public Transform skill2;
	public Transform skill3;
	
	public TextMesh skill1Gold;
	public TextMesh skill2Gold;
	public TextMesh skill3Gold;
	
	public delegate void ChooseSkill(int num);
	public ChooseSkill chooseSkill;
	
	public GameObject sk1Lock;
	public GameObject sk2Lock;
	public GameObject sk3Lock;
	
	public GameObject sk1ActiContainer;
	public GameObject sk2ActiContainer;
	public GameObject sk3ActiContainer;

	#region guiderUI
	public Transform sk1GuideAnchor;
	public Transform sk2GuideAnchor;
	public Transform sk3GuideAnchor;
	
	public Transform sk1TargetAnchor;
	public Transform sk2TargetAnchor;
	public Transform sk3TargetAnchor;
	#endregion

	public int curChooseSkill=1;
	
	private NewGameRunTimeCtrl gameRuntime;
	
	/// <summary>
	/// The setter forwards to an effect only if one is already cached. An effect built by Init
	/// later gets RunTimeCtrl only if GameRuntime is assigned again.
	/// </summary>
	public NewGameRunTimeCtrl GameRuntime
	{
		get 
		{
			return gameRuntime;
		}
		set
		{
			gameRuntime=value;
			
			if(this.cacheSkillEffec!=null)
				this.cacheSkillEffec.RunTimeCtrl=gameRuntime;
		}
	}
	
	private MelreriaSkillEffec cacheSkillEffec;
	//--------------
	void Start()
	{
		btnSkill1.SetValueChangedDelegate(ClickSkill1);
		btnSkill2.SetValueChangedDelegate(ClickSkill2);
		btnSkill3.SetValueChangedDelegate(ClickSkill3);
		Init();
	}
	//--------------
	void Update()
	{
	}
	//--------------
	/// <summary>
	/// 显示技能和技能框
	/// </summary>
	public void ShowSkill()
	{
		btnSkill1.gameObject.SetActive(true);
		btnSkill2.gameObject.SetActive(true);
		btnSkill3.gameObject.SetActive(true);
	}
	
	//------------------
	/// <summary>
	/// 设置技能的状态显示
	/// </summary>
	private void SkillGuiderStateHandler(int skillIndex)
	{
		Debuger.Deb.Log("SkillIndex:"+skillIndex);
		GameObject object1=null, 
		object2=null, 
		object3=null,
		object4=null;
		
		// skillIndex modulo 3 picks the slot: 0, 3, 6, 9 and 12 go to slot 1, the next index of
		// each job to slot 2, and the last to slot 3.
		switch(skillIndex)
		{
		case 0:
		case 3:
		case 6:
		case 9:
		case 12:
			MelreriaTools.IR(this.skills[skillIndex],this.skill1,this.skill1.position+this.skills[skillIndex].transform.localPosition,Quaternion.identity);
		break;
		case 1:
		case 4:
		case 7:
		case 10:
		case 13:
		// Above difficulty state 1, slot 2 is placed normally and the lock checks below are
		// skipped.
		if(PlayerDataCtrl.Instance.copyDiffStateID>1)
		{
			MelreriaTools.IR(this.skills[skillIndex],this.skill2,this.skill2.position+this.skills[skillIndex].transform.localPosition,Quaternion.identity);
			return;
		}
		if(PlayerDataCtrl.Instance.OpenCopyNum==103)
		{
		// Only when the open copy count and the current copy are both 103 is the guide built. The
		// extra objects are attached under the returned object, scaled, and handed to its
		// MelreriaSkillEffec along with the lock and container they control.
		if(BoxingDataSeting.Instance.CopyID==103)
			{
				sk2ActiContainer.SetActive(false);
				sk2Lock.SetActive(true);
				
				object1=MelreriaTools.IR(this.skills[skillIndex],this.skill2,sk2GuideAnchor.position,Quaternion.identity);
				object2=MelreriaTools.IR(MelreriaTools_PathMgr.SkillGlitterRedPath,object1.transform,Vector2.zero,true);
				object3=MelreriaTools.IR(MelreriaTools_PathMgr.SkillStreamerPath,object1.transform,Vector2.zero,true);
				object4=MelreriaTools.IR(MelreriaTools_PathMgr.SkillGuiderCursorPath,object1.transform,new Vector3(78,-103,5),true);
				object4.GetComponent<MelreriaSkillCursor>().SetData(2);
					
				object1.transform.localScale=new Vector3(1.8f,1.8f,1.8f);
				
				object4.transform.localScale=new Vector3(0.56f,0.56f,0.56f);
					
				this.cacheSkillEffec=object1.GetComponent<MelreriaSkillEffec>();
				this.cacheSkillEffec.SetData(sk2TargetAnchor,object2,object3,sk2Lock,sk2ActiContainer,object4,2,this);
			}
		}
		
		// Runs even after the guide above, so at exactly 103 the button is still disabled and
		// locked here. Only values above 103 place slot 2 normally.
		if(PlayerDataCtrl.Instance.OpenCopyNum<=103)
		{
			this.btnSkill2.enabled=false;
			this.sk2ActiContainer.SetActive(false);
			this.sk2Lock.SetActive(true);
		}
		else if(PlayerDataCtrl.Instance.OpenCopyNum>103)
		{
			MelreriaTools.IR(this.skills[skillIndex],this.skill2,this.skill2.position+this.skills[skillIndex].transform.localPosition,Quaternion.identity);
		}
		break;
		case 2:
		case 5:
		case 8:
		case 11:
		case 14:
		// Same pattern as slot 2, with 105 as the threshold and the purple glitter path.
		if(PlayerDataCtrl.Instance.copyDiffStateID>1)
		{
			MelreriaTools.IR(this.skills[skillIndex],this.skill3,this.skill3.position+this.skills[skillIndex].transform.localPosition,Quaternion.identity);
			return;
		}
		if(PlayerDataCtrl.Instance.OpenCopyNum==105)
		{
			if(BoxingDataSeting.Instance.CopyID==105)
			{
				sk3ActiContainer.SetActive(false);
				sk3Lock.SetActive(true);
				
				object1=MelreriaTools.IR(this.skills[skillIndex],this.skill3,sk3GuideAnchor.position,Quaternion.identity);
				object2=MelreriaTools.IR(MelreriaTools_PathMgr.SkillGlitterPurplePath,object1.transform,Vector2.zero,true);
				object3=MelreriaTools.IR(MelreriaTools_PathMgr.SkillStreamerPath,object1.transform,Vector2.zero,true);
				object4=MelreriaTools.IR(MelreriaTools_PathMgr.SkillGuiderCursorPath,object1.transform,new Vector3(78,-103,5),true);
				object4.GetComponent<MelreriaSkillCursor>().SetData(3);
				object1.transform.localScale=new Vector3(1.8f,1.8f,1.8f);
				object4.transform.localScale=new Vector3(0.56f,0.56f,0.56f);
				this.cacheSkillEffec=object1.GetComponent<MelreriaSkillEffec>();
				this.cacheSkillEffec.SetData(sk3TargetAnchor,object2,object3,sk3Lock,sk3ActiContainer,object4,3,this);
			}
		}
		// At 105 or below slot 3 stays locked and its button disabled, even in the guided case
		// above.
		if(PlayerDataCtrl.Instance.OpenCopyNum<=105)
		{
			this.btnSkill3.enabled=false;
			this.sk3ActiContainer.SetActive(false);
			this.sk3Lock.SetActive(true);
		}
		else if(PlayerDataCtrl.Instance.OpenCopyNum>105)
		{
			MelreriaTools.IR(this.skills[skillIndex],this.skill3,this.skill3.position+this.skills[skillIndex].transform.localPosition,Quaternion.identity);
		}
		break;
		}
	}
	//------------------
	public void Init()
	{
		// 设置技能消耗金币
		goldCtrl.goldSkills[0] = (int)((0.001f * System.Math.Pow(PlayerDataCtrl.Instance.m_unLevel, 2.8f) + 1.5f * PlayerDataCtrl.Instance.m_unLevel + 8.5) * 1 + 0.5);
		goldCtrl.goldSkills[1] = (int)((0.001f * System.Math.Pow(PlayerDataCtrl.Instance.m_unLevel, 2.8f) + 1.5f * PlayerDataCtrl.Instance.m_unLevel + 8.5) * 2 + 0.5);
		goldCtrl.goldSkills[2] = (int)((0.001f * System.Math.Pow(PlayerDataCtrl.Instance.m_unLevel, 2.8f) + 1.5f * PlayerDataCtrl.Instance.m_unLevel + 8.5) * 3 + 0.5);
		
		skill1Gold.text = goldCtrl.goldSkills[0].ToString();
		skill2Gold.text = goldCtrl.goldSkills[1].ToString();
		skill3Gold.text = goldCtrl.goldSkills[2].ToString();

		// Jobs outside 1 to 5 place no skills, but the first frame is still highlighted.
		switch(PlayerDataCtrl.Instance.m_byJob)
		{
		case 1:
			this.SkillGuiderStateHandler(0);
			this.SkillGuiderStateHandler(1);
			this.SkillGuiderStateHandler(2);
		break;
		case 2:
			this.SkillGuiderStateHandler(3);
			this.SkillGuiderStateHandler(4);
			this.SkillGuiderStateHandler(5);
		break;
		case 3:
			this.SkillGuiderStateHandler(6);
			this.SkillGuiderStateHandler(7);
			this.SkillGuiderStateHandler(8);
		break;
		case 4:
			this.SkillGuiderStateHandler(9);
			this.SkillGuiderStateHandler(10);
			this.SkillGuiderStateHandler(11);
		break;
		case 5:
			this.SkillGuiderStateHandler(12);
			this.SkillGuiderStateHandler(13);
			this.SkillGuiderStateHandler(14);
		break;
		}
		ShowSkillBround(1);
	}
	//------------------
	public void ClickSkill1(IUIObject obj)
	{
		GameRuntime.soundsCtrl.PlayButtonSound();
		if(chooseSkill!=null)
		{
		    chooseSkill(1);
		}
		ShowSkillBround(1);
	}
	//-----------------
	public void ClickSkill2(IUIObject obj)
	{
		GameRuntime.soundsCtrl.PlayButtonSound();
		if(chooseSkill!=null)
		{
		    chooseSkill(2);
		}
		ShowSkillBround(2);
	}
	//-----------------
	public void ClickSkill3(IUIObject obj)
	{
		GameRuntime.soundsCtrl.PlayButtonSound();
		if(chooseSkill!=null)
		{
		    chooseSkill(3);
		}
		ShowSkillBround(3);
	}
	//-----------------
	public void GuiderClickSkill(int index)
	{
		GameRuntime.soundsCtrl.PlayButtonSound();
		if(chooseSkill!=null)
		{
		    chooseSkill(index);
		}
		ShowSkillBround(index);
	}
	//-----------------
	public void ShowSkillBround(int num)
	{
		// num is 1-based: frame num-1 is shown and all others hidden, so 0 or an out-of-range
		// number hides every frame.
		for(int i=0; i<skillBrounds.Count; i++)
		{
			if(i+1==num)
			{
				skillBrounds[i].SetActive(true);
			}
			else
			{
				skillBrounds[i].SetActive(false);
			}
		}
	}
}
