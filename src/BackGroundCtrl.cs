/*
 * Loads the battle background prefab that Awake picks from the current BoxingDataSeting mode, then
 * toggles two of its children. The "Plane" child is a ground shown during skill 4. The "Danger"
 * child is an overlay shown for two seconds at a time.
 */
using UnityEngine;

public class BackGroundCtrl : MonoBehaviour 
{
	public GameObject bg;
	public UIManager uiManager;
	
	GameObject curBGSkill4;
	GameObject curDanger;
	// Use this for initialization
	void Awake () 
	{
		if( BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy ||
			BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider )
		{
			ShowBG( BoxingDataSeting.Instance.bgID.ToString() );
		}
		else if( BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
		{
			ShowBG("1000");
		}
		else if( BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
		{
			RandomBG();
		}
		else
		{
			ShowBG("1001");
		}
	}
	
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	//显示场景
	public void ShowBG(string name)
	{
		if(bg!=null)
		{
			Object.Destroy(bg);
		}
		// The prefab must contain children named Plane and Danger, since both are looked up
		// without a null check. The Plane starts hidden.
		GameObject pre=Resources.Load("BG/"+name) as GameObject;
		bg=Object.Instantiate(pre,pre.transform.localPosition,Quaternion.identity) as GameObject;
		curBGSkill4=bg.transform.FindChild("Plane").gameObject;
		curDanger=bg.transform.FindChild("Danger").gameObject;
		curBGSkill4.SetActive(false);
		
		pre=null;
	}
	//显示技能4下的地面
	public void ShowBGSkill4()
	{
		if(curBGSkill4==null)
		{
			curBGSkill4=bg.transform.FindChild("Plane").gameObject;
		}
		curBGSkill4.SetActive(true);
	}
	public void ShowDanger()
	{
		if(curDanger==null)
		{
			curDanger=bg.transform.FindChild("Danger").gameObject;
		}
		curDanger.SetActive(true);
		// Each call queues its own close, so a second call within two seconds is hidden again when
		// the first queued close fires.
		Invoke("CloseDanger",2.0f);
	}
	public void CloseDanger()
	{
		if(curDanger!=null)
			curDanger.SetActive(false);
	}
	//隐藏技能4下面的地面
	public void HideBGSkill4()
	{
		if(curBGSkill4!=null)
		{
			curBGSkill4.SetActive(false);
		}
	}
	
	//随机背景
	public void RandomBG()
	{
		// 限制背景随机范围
		int bgNum = PlayerDataCtrl.Instance.m_unLevel/10;
		
		if( bgNum == 0 )
		{
			bgNum = 1;
		}
		
		// Unity's integer Random.Range excludes its maximum. At level 35, bgNum is 3 and the pick
		// is 1001 or 1002. Below level 10, bgNum becomes 1, and Range(1001,1001) returns 1001.
		ShowBG(Random.Range(1001,1000 + bgNum).ToString());
	}
}
