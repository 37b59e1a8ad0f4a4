/*
 * Shows the advancement effect that matches a stage number, either on request or, for the player's
 * own object, by polling the stage value on PlayerDataCtrl every frame. ShowAdvanceEffect swaps
 * out the previous effect, loads the prefab for the new stage from Resources, tints some variants
 * and moves the instance under advancePos. The shadow object stands in as the current effect at
 * stage 0, so HideAdvance and ShowAdvance toggle whichever of the two is active.
 */
using UnityEngine;

public class AdvanceEffectCtrl : MonoBehaviour 
{
	public Transform advancePos;
	
	public string effectName1="advance_lv1_fx";
	public string effectName2="advance_lv2_fx";
	public string effectName3="advance_lv3_fx";
	public string effectName4="advance_lv4_fx";
	
	public GameObject curAdvanceEffect=null;
	public GameObject shadow=null;
	
	private Color one=new Color(0,64.0f/255,1,1);
	private Color two=new Color(62.0f/255,0,1,1);
	private Color three=new Color(200.0f/255,240.0f/255,0,1);
	public bool isSelf=false;
	/// <summary>
	/// Last stage shown; Update compares the live stage against it so the effect is rebuilt only
	/// when the stage changes, not every frame.
	/// </summary>
	public int saveAdvanceNum;
	// Use this for initialization
	void Start () 
	{
		advancePos.localScale=new Vector3(1,1,1);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Only the object flagged as self follows the shared stage; other instances change only
		// when ShowAdvanceEffect is called directly.
		if(isSelf==true)
			if(saveAdvanceNum!=PlayerDataCtrl.Instance.m_byStage)
				ShowAdvanceEffect(PlayerDataCtrl.Instance.m_byStage);
	}
	
	public void ShowAdvanceEffect(int num)
	{
		if(num!=0)
		{
			shadow.SetActive(false);
		}
		else
		{
			shadow.SetActive(true);
			shadow.transform.localScale= new Vector3(357,0,75);
		}
		
		
		saveAdvanceNum=num;
		// The shadow is excluded because it is reused as the stage-0 effect; destroying it would
		// leave later calls to SetActive on shadow with nothing to act on.
		if(curAdvanceEffect!=null && curAdvanceEffect!=shadow)
			Destroy(curAdvanceEffect);
		// Stages 1–10 map onto four prefabs in groups of three: 1–3 use effectName1, 4–6
		// effectName2, 7–9 effectName3, 10 effectName4. Within a group the first stage keeps the
		// prefab's own colour, the second is tinted with two and the third with three; for example
		// 5 loads effectName2 tinted with two.
		switch(num)
		{
		case 0:
			curAdvanceEffect=shadow;
			break;
		case 1:
			GameObject pre=Resources.Load("Advance2.0/"+effectName1) as GameObject;
			curAdvanceEffect=Object.Instantiate(pre,advancePos.position,Quaternion.identity) as GameObject;
			curAdvanceEffect.GetComponent<ParticleScaler>().particleScale=1;
			curAdvanceEffect.transform.parent=gameObject.transform;
			pre=null;
			break;
		case 2:
			pre=Resources.Load("Advance2.0/"+effectName1) as GameObject;
			curAdvanceEffect=Object.Instantiate(pre,advancePos.position,Quaternion.identity) as GameObject;
			curAdvanceEffect.GetComponent<MaterialColorCtrl>().SetColor(two);
			curAdvanceEffect.GetComponent<ParticleScaler>().particleScale=1;
			curAdvanceEffect.transform.parent=gameObject.transform;
			pre=null;
			break;
		case 3:
			pre=Resources.Load("Advance2.0/"+effectName1) as GameObject;
			curAdvanceEffect=Object.Instantiate(pre,advancePos.position,Quaternion.identity) as GameObject;
			curAdvanceEffect.GetComponent<MaterialColorCtrl>().SetColor(three);
			curAdvanceEffect.GetComponent<ParticleScaler>().particleScale=1;
			curAdvanceEffect.transform.parent=gameObject.transform;
			pre=null;
			break;
		case 4:
			pre=Resources.Load("Advance2.0/"+effectName2) as GameObject;
			curAdvanceEffect=Object.Instantiate(pre,advancePos.position,Quaternion.identity) as GameObject;
			curAdvanceEffect.GetComponent<ParticleScaler>().particleScale=1;
			curAdvanceEffect.transform.parent=gameObject.transform;
			pre=null;
			break;
		case 5:
			pre=Resources.Load("Advance2.0/"+effectName2) as GameObject;
			curAdvanceEffect=Object.Instantiate(pre,advancePos.position,Quaternion.identity) as GameObject;
			curAdvanceEffect.GetComponent<MaterialColorCtrl>().SetColor(two);
			curAdvanceEffect.GetComponent<ParticleScaler>().particleScale=1;
			curAdvanceEffect.transform.parent=gameObject.transform;
			pre=null;
			break;
		case 6:
			pre=Resources.Load("Advance2.0/"+effectName2) as GameObject;
			curAdvanceEffect=Object.Instantiate(pre,advancePos.position,Quaternion.identity) as GameObject;
			curAdvanceEffect.GetComponent<MaterialColorCtrl>().SetColor(three);
			curAdvanceEffect.GetComponent<ParticleScaler>().particleScale=1;
			curAdvanceEffect.transform.parent=gameObject.transform;
			pre=null;
			break;
		case 7:
			pre=Resources.Load("Advance2.0/"+effectName3) as GameObject;
			curAdvanceEffect=Object.Instantiate(pre,advancePos.position,Quaternion.identity) as GameObject;
			curAdvanceEffect.GetComponent<ParticleScaler>().particleScale=1;
			curAdvanceEffect.transform.parent=gameObject.transform;
			pre=null;
			break;
		case 8:
			pre=Resources.Load("Advance2.0/"+effectName3) as GameObject;
			curAdvanceEffect=Object.Instantiate(pre,advancePos.position,Quaternion.identity) as GameObject;
			curAdvanceEffect.GetComponent<MaterialColorCtrl>().SetColor(two);
			curAdvanceEffect.GetComponent<ParticleScaler>().particleScale=1;
			curAdvanceEffect.transform.parent=gameObject.transform;
			pre=null;
			break;
		case 9:
			pre=Resources.Load("Advance2.0/"+effectName3) as GameObject;
			curAdvanceEffect=Object.Instantiate(pre,advancePos.position,Quaternion.identity) as GameObject;
			curAdvanceEffect.GetComponent<MaterialColorCtrl>().SetColor(three);
			curAdvanceEffect.GetComponent<ParticleScaler>().particleScale=1;
			curAdvanceEffect.transform.parent=gameObject.transform;
			pre=null;
			break;
		case 10:
			pre=Resources.Load("Advance2.0/"+effectName4) as GameObject;
			curAdvanceEffect=Object.Instantiate(pre,advancePos.position,Quaternion.identity) as GameObject;
			curAdvanceEffect.GetComponent<ParticleScaler>().particleScale=1;
			curAdvanceEffect.transform.parent=gameObject.transform;
			pre=null;
			break;
		}
		
		// The new instance is re-parented under advancePos with a zero local position, so it sits
		// on that anchor and follows it rather than staying where it was spawned.
		if(num!=0)
		{
			curAdvanceEffect.transform.parent=advancePos.transform;
			curAdvanceEffect.transform.localPosition= new Vector3(0,0,0);
		}
	}
	
	
	//隐藏进阶阵
	public void HideAdvance()
	{
		if(curAdvanceEffect!=null)
			curAdvanceEffect.SetActive(false);
	}
	public void ShowAdvance()
	{
		if(curAdvanceEffect!=null)
			curAdvanceEffect.SetActive(true);
	}
}
