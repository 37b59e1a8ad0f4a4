/*
 * Shows the player's character model in the bag along with attack and HP labels, and keeps those
 * labels current through callbacks it registers on PlayerDataCtrl while it exists.
 */
using UnityEngine;

public class BagRoleCtrl : MonoBehaviour {
	
	/// <summary>
	/// 角色的资源的路径
	/// </summary>
	public string rolesPath;
	
	/// <summary>
	/// 攻击力
	/// </summary>
	public TextMesh dps;
	/// <summary>
	/// 生命值
	/// </summary>
	public TextMesh hp;
	// Use this for initialization
	void Start () {
		Init();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	void OnDestroy(){
		Uninit();	
	}
	/// <summary>
	/// 初始化
	/// </summary>
	public void Init(){

		// A fashion id equal to 50001 + job × 1000 loads that fashion's model; for example, job 2
		// needs curFashion 52001. Any other value loads the plain model at rolesPath plus the job
		// number.
		if (PlayerDataCtrl.Instance.curFashion == 50001 + PlayerDataCtrl.Instance.m_byJob * 1000) {
			GameObject asset = Resources.Load("Role2.0/Fashions/"+PlayerDataCtrl.Instance.curFashion) as GameObject;
			GameObject role = Instantiate(asset,transform.position,Quaternion.identity) as GameObject;
			// The model is parented to this object with unit local scale.
			role.transform.parent = transform;
			role.transform.localScale = Vector3.one;
		} else {
			GameObject asset = Resources.Load(rolesPath + PlayerDataCtrl.Instance.m_byJob) as GameObject;
			GameObject role = Instantiate(asset,transform.position,Quaternion.identity) as GameObject;
			role.transform.parent = transform;
			role.transform.localScale = Vector3.one;
			asset = null;
		}
		
		dps.text = PlayerDataCtrl.Instance.m_unAttack.ToString();
		hp.text = PlayerDataCtrl.Instance.m_unBlood.ToString();
		// These are registered after the labels are set. Uninit clears both, so stat changes after
		// destruction are no longer sent here.
		PlayerDataCtrl.Instance.changeDPS = ChangeDPS;
		PlayerDataCtrl.Instance.changeHP = ChangeHP;
	}
	/// <summary>
	/// 注销
	/// </summary>
	public void Uninit(){
		PlayerDataCtrl.Instance.changeDPS = null;
		PlayerDataCtrl.Instance.changeHP = null;
	}
	
	public void ChangeDPS(int num){
		dps.text = num.ToString();
	}
	
	public void ChangeHP(int num){
		hp.text = num.ToString();
	}
}
