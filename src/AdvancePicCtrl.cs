/*
 * Swaps the texture on pic to match a job and advance stage by loading "Advance/{job}_{advance}"
 * from Resources; for example, job 2 at stage 3 loads "Advance/2_3".
 */
using UnityEngine;

public class AdvancePicCtrl : MonoBehaviour 
{
	public GameObject pic;
	public bool isSelf=false;
	
	
	/// <summary>
	/// Starts at -1 so the first Update with isSelf set always loads a texture.
	/// </summary>
	int stage=-1;
	// Use this for initialization
	void Start () 
	{
	}
	// Update is called once per frame
	void Update () 
	{
		if(isSelf==true)
			if(stage!=PlayerDataCtrl.Instance.m_byStage)
			{
				ShowAdvanceEffect(PlayerDataCtrl.Instance.m_byJob,PlayerDataCtrl.Instance.m_byStage);
				stage=PlayerDataCtrl.Instance.m_byStage;
			}
	}
	public void ShowAdvanceEffect(int job,int advance)
	{
		Texture text=Resources.Load("Advance/"+job+"_"+advance) as Texture;
		pic.renderer.material.SetTexture(0,text);
	}
}
