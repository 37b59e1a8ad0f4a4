using UnityEngine;

public class PetForgetSkill : MonoBehaviour 
{

//	主界面动态数据：
//	遗忘所需材料数量；

	public UIButton btnEnsure;
	public UIButton btnCancel;
	public TextMesh stoneNum;

	private PetAttribute manager;


	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	///设置材料数量，manager是PetAttribute对象，通过某一个对象让这个遗忘技能的小窗口来调用。
	/// </summary>
	/// <param name="stoneNum">所需材料数量</param>
	/// <param name="manager">PetAttribute对象</param>
	public void SetData(int stoneNum ,PetAttribute manager)
	{
		// The cost is inserted into text entry 1057 and the square brackets that come back are
		// stripped, so only the number shows.
		this.stoneNum.text = TextManager.Instance.GetString(1057, new string[] { stoneNum.ToString() }, 1).Replace("[", "").Replace("]", "");

		this.manager = manager;

		// SetData must run before either button is pressed, since both handlers call into manager
		// and it is only assigned here.
		btnEnsure.SetValueChangedDelegate(OnEnsureClick);
		btnCancel.SetValueChangedDelegate(OnCancelClick);

	
	}

	/// <summary>
	/// 确定按钮点击
	/// </summary>
	/// <param name="obj"></param>
	private void OnEnsureClick(IUIObject obj)
	{
		MusicCtrl1.Instance.PlayButtonSound();
		// The window does not close itself; closing on confirm is left to
		// PetAttribute.ForgetSkill.
		manager.ForgetSkill();
	}

	/// <summary>
	///取消按钮点击
	/// </summary>
	/// <param name="obj"></param>
	private void OnCancelClick(IUIObject obj)
	{
		MusicCtrl1.Instance.PlayButtonSound();
		manager.CloseForgetSkill();
	}


}
