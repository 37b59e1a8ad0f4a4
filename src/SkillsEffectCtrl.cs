/*
 * Loads each skill's three visual effect prefabs and three sounds from Resources, one asset per
 * frame, then spawns them on request. GetXMLData reads four skill rows for this hero from
 * DataManager and passes their asset names to SetMsg, which queues them and sets isGetData. Update
 * then calls LoadData every frame until all queued skills are loaded, and afterwards invokes the
 * NewRoleCtrl endInit callback once. ShowEffect uses the loaded lists by skill index to spawn an
 * effect and play its sound, turning it round for enemy pieces.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillsEffectCtrl : MonoBehaviour 
{
	public SoundsCtrl soundsCtrl;
	public int id;//英雄编号id

	/// <summary>
	/// Counts the skills whose names are queued; Update keeps loading while this exceeds
	/// curSkillNum.
	/// </summary>
	private int skillCount;//技能总数
	/// <summary>
	/// Each skill takes seven LoadData calls: six loads, then part7 only moves on to the next
	/// skill, so four skills need 28 frames.
	/// </summary>
	private enum Parts//分步加载资源部分
	{
		part1,
		part2,
		part3,
		part4,
		part5,
		part6,
		part7
	}
	private Parts curPart;

	private bool isGetData;
	private int curSkillNum;

	/// <summary>
	/// These lists are parallel and indexed by skill number minus one, in the order SetMsg queued
	/// them.
	/// </summary>
	public List<GameObject> pres = new List<GameObject>();
	public List<GameObject> atks = new List<GameObject>();
	public List<GameObject> hits = new List<GameObject>();

	public List<AudioClip> presSounds = new List<AudioClip>();
	public List<AudioClip> atksSounds = new List<AudioClip>();
	public List<AudioClip> hitsSounds = new List<AudioClip>();

	//是否读表
	public bool isChangeSkill = true;

	private List<string> presName = new List<string>();
	private List<string> atksName = new List<string>();
	private List<string> hitsName = new List<string>();
	
	private List<string> presSoundsName = new List<string>();
	private List<string> atksSoundsName = new List<string>();
	private List<string> hitsSoundsName = new List<string>();

	void Awake()
	{
		// When false, the lists set in the Inspector are kept and SetMsg ignores all input.
		if(isChangeSkill)
		{
			pres.Clear();
			atks.Clear();
			hits.Clear();
			
			presSounds.Clear();
			atksSounds.Clear();
			hitsSounds.Clear();
		}
	}

	// Use this for initialization
	void Start () {
	}
	
    // Update is called once per frame
	void Update () 
	{
		if(isGetData)
		{
			// After the last skill's part7 step, curSkillNum equals skillCount and loading stops
			// here.
			if(skillCount > curSkillNum)
			{
				LoadData();
			}else
			{
				isGetData = false;
				if(gameObject.GetComponent<NewRoleCtrl>().endInit != null)
				{
					gameObject.GetComponent<NewRoleCtrl>().endInit();
				}
			}
		}
	}

	
	public void LoadData()
	{
		if(curPart == Parts.part1)
		{
			// A missing resource adds null instead of being skipped, so later indices still line
			// up with skill numbers.
			GameObject pre = Resources.Load("Skills2.0/" + presName[curSkillNum]) as GameObject;
			pres.Add (pre);

			curPart = Parts.part2;
		}else if(curPart == Parts.part2)
		{
			GameObject atk = Resources.Load("Skills2.0/" + atksName[curSkillNum]) as GameObject;
			atks.Add (atk);

			curPart = Parts.part3;
		}else if(curPart == Parts.part3)
		{
			GameObject hit = Resources.Load("Skills2.0/" + hitsName[curSkillNum]) as GameObject;
			hits.Add (hit);
			
			curPart = Parts.part4;
		}else if(curPart == Parts.part4)
		{
			AudioClip preSound = Resources.Load("Sounds/" + presSoundsName[curSkillNum]) as AudioClip;
			presSounds.Add (preSound);
			
			curPart = Parts.part5;
		}else if(curPart == Parts.part5)
		{
			AudioClip atkSound = Resources.Load("Sounds/" + atksSoundsName[curSkillNum]) as AudioClip;
			atksSounds.Add (atkSound);
			
			curPart = Parts.part6;
		}else if(curPart == Parts.part6)
		{
			AudioClip hitSound = Resources.Load("Sounds/" + hitsSoundsName[curSkillNum]) as AudioClip;
            // Only the hit sound is checked; the other five loads add null without a log.
            if(hitSound == null)
            {
                Debuger.Deb.LogError("数据表未配置该目标的此音效：" + hitsSoundsName[curSkillNum]);
            }
			hitsSounds.Add (hitSound);
			
			curPart = Parts.part7;
		}else if(curPart == Parts.part7)
		{
			curPart = Parts.part1;
			curSkillNum ++;
		}
	}

	//播放特效
	public GameObject ShowEffect(int state,int index,Transform pos)
	{
		if(pos == null)
		{
			return null;
		}
		//技能等级1,2,3,4
		if(index > 4 || index < 1)
		{
			return null;
		}
		GameObject effect = null;
		// 1 is the pre effect, 2 the attack and 3 the hit; any other state returns null and plays
		// nothing.
		switch(state)
		{
		case 1:
			if(index - 1 < pres.Count)
			{
				// Spawned unparented at the target position with no rotation; the caller owns the
				// returned object.
				effect = Instantiate(pres[index - 1],pos.position,Quaternion.identity) as GameObject;
			}else
			{
				Debuger.Deb.LogError("error");
			}
			
			// The sound still plays when the effect prefab was missing.
			if(index - 1 < presSounds.Count)
			{
				soundsCtrl.PlaySound(presSounds[index - 1]);
			}else
			{
				Debuger.Deb.LogError("error");
			}
			break;
		case 2:
			if(index - 1 < atks.Count)
			{
				effect = Instantiate(atks[index - 1],pos.position,Quaternion.identity) as GameObject;
			}else
			{
				Debuger.Deb.LogError("error");
			}
			
			if(index - 1 < atksSounds.Count)
			{
				soundsCtrl.PlaySound(atksSounds[index - 1]);
			}else
			{
				Debuger.Deb.LogError("error");
			}
			break;
		case 3:
			if(pos != null)
			{
				if(index - 1 < hits.Count)
				{
					effect = Instantiate(hits[index - 1],pos.position,Quaternion.identity) as GameObject;
				}else
				{
					Debuger.Deb.LogError("error");
				}
				if(index - 1 < hitsSounds.Count)
				{
					soundsCtrl.PlaySound(hitsSounds[index - 1]);
				}else
				{
					Debuger.Deb.LogError("error");
				}
			}
			break;
		}
		//如果对象为敌方棋子 则效果反向
		if(effect != null)
		{
			if(gameObject.GetComponent<NewRoleCtrl>().role == NewRoleCtrl.Role.Enemy1 || gameObject.GetComponent<NewRoleCtrl>().role == NewRoleCtrl.Role.Enemy2)
			{
				// Adds 180 degrees of yaw, so an identity rotation becomes (0, 180, 0).
				effect.transform.rotation = Quaternion.Euler(effect.transform.rotation.eulerAngles.x,effect.transform.rotation.eulerAngles.y + 180,effect.transform.rotation.eulerAngles.z);
			}
		}

		return effect;
	}

	//设置数据
	public void SetMsg(int skillNum,string preName, string atkName, string hitName,string preSoundName,string atkSoundName, string hitSoundName)
	{
		if(isChangeSkill)
		{
			// Only a skill number above the current count is queued, so calls with 1, 2, 3 and 4
			// in that order each add one skill, while repeating a number already reached is
			// ignored.
			if(skillCount < skillNum)
			{
				isGetData = true;
				
				presName.Add(preName);
				atksName.Add(atkName);
				hitsName.Add(hitName);
				
				
				presSoundsName.Add(preSoundName);
				atksSoundsName.Add(atkSoundName);
				hitsSoundsName.Add(hitSoundName);
				skillCount ++;
				curSkillNum = 0;
			}
		}
	}

	//读取数据
	public void GetXMLData()
	{
		if(id < 6)
		{
			// Builds the skill table key from the hero id, the skill slot times 100, and 1; for id
			// 3 this gives 3101, 3201, 3301 and 3401.
			int s1L1 = id * 1000 + 100 + 1;
			SkillTemplate data1 = DataManager.GetSkillData((uint)s1L1);
			// Passing 1 to 4 in order matches the count check in SetMsg.
			SetMsg(1, 	data1.firstEffect,data1.courseEffect,
			       		data1.hitEffect,data1.firstSound,
			       		data1.courseSound,data1.hitSound);
			
			int s2L1 = id * 1000 + 200 + 1;
			SkillTemplate data2 = DataManager.GetSkillData((uint)s2L1);
			SetMsg(2, 	data2.firstEffect,data2.courseEffect,
			       		data2.hitEffect,data2.firstSound,
			      		data2.courseSound,data2.hitSound);
			
			int s3L1 = id * 1000 + 300 + 1;
			SkillTemplate data3 = DataManager.GetSkillData((uint)s3L1);
			SetMsg(3, 	data3.firstEffect,data3.courseEffect,
			       		data3.hitEffect,data3.firstSound,
			       		data3.courseSound,data3.hitSound);
			
			int s4L1 = id * 1000 + 400 + 1;
			SkillTemplate data4 = DataManager.GetSkillData((uint)s4L1);
			SetMsg(4, 	data4.firstEffect,data4.courseEffect,
			      		data4.hitEffect,data4.firstSound,
			      		data4.courseSound,data4.hitSound);
		}
		
	}
}
