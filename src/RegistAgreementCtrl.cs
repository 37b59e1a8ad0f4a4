/*
 * An agreement panel with two check toggles, where the confirm button stays disabled until both
 * are checked and then hides the panel when clicked. Each toggle flips its flag, swaps its yes and
 * no icons, and recomputes the confirm button's state.
 */
using UnityEngine;

public class RegistAgreementCtrl : MonoBehaviour {
	public UIButton btn_Agree1;
	public UIButton btn_Agree2;
	public UIButton	btn_Ensure;

	public GameObject agree1_yes;
	public GameObject agree1_no;

	public GameObject agree2_yes;
	public GameObject agree2_no;

	private bool isAgreeFirst;
	private bool isAgreeSecond;

	// Use this for initialization
	void Start () {
		isAgreeFirst = false;
		isAgreeSecond = false;
		btn_Agree1.SetValueChangedDelegate(OnClickAgreeFirst);
		btn_Agree2.SetValueChangedDelegate(OnClickAgreeSecond);
		btn_Ensure.SetValueChangedDelegate(OnClickEnsure);
		// Starts disabled because both agreement flags start false.
		btn_Ensure.controlIsEnabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void OnClickAgreeFirst(IUIObject obj)
	{
		isAgreeFirst = !isAgreeFirst;
		agree1_yes.SetActive(isAgreeFirst);
		agree1_no.SetActive(!isAgreeFirst);

		ReflashEnsureButtonState();
	}
	
	public void OnClickAgreeSecond(IUIObject obj)
	{
		isAgreeSecond = !isAgreeSecond;
		agree2_yes.SetActive(isAgreeSecond);
		agree2_no.SetActive(!isAgreeSecond);

		ReflashEnsureButtonState();
	}

	public void OnClickEnsure(IUIObject obj)
	{
		this.gameObject.SetActive(false);
	}


	private void ReflashEnsureButtonState()
	{
		// Enabled only when both flags are true, so unchecking either one disables it again.
		if(isAgreeFirst && isAgreeSecond)
		{
			btn_Ensure.controlIsEnabled = true;
		}else
		{
			btn_Ensure.controlIsEnabled = false;
		}
	}
}
