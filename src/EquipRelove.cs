/*
 * Popup that shows a fixed text and a count such as "X 3". Both the OK button and the background
 * close it through ShowBoxActions.
 */
using UnityEngine;

public class EquipRelove : MonoBehaviour {
	
	public TextMesh m_des;
	public TextMesh m_count;
	public UIButton m_btnOK;
	public UIButton bgCollider;
	// Use this for initialization
	void Start () {
		m_btnOK.SetValueChangedDelegate(BtnClick);
		bgCollider.SetValueChangedDelegate(BtnClick);
	}
	
	void BtnClick(IUIObject io)
	{
		gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
	}
	
	public void  SetData (int count){
		
		m_des.text = TextManager.Instance.GetString(635);
		m_count.text = "X "+count;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
