/*
 * Drives a change-password panel with three text inputs for the old password, the new password and
 * the repeated new password; each input has its own message label and icon. Start wires the button
 * and touch delegates. A click on the confirm button validates the fields and posts a form through
 * HttpMaster, and Update later polls HttpMaster for the reply and passes it to TranslateResult.
 * Update also rejects, on every frame, any field value that contains a space or a multi-byte
 * character. On success the new password is written into the shared loginBaseCtrl and the login
 * panel is shown.
 */
using UnityEngine;

public class ModifyCtrl : MonoBehaviour {
	public LoginBaseCtrl loginBaseCtrl;

	public UIButton serversBtn;
	public UIButton trueModifyBtn;
	public UIButton backBtn;

	public TextShower					oldPassword;
	public TextShower					newPassword;
	public TextShower					secondPassword;

	public GameObject					oldPasswordPic;
	public GameObject					newPasswordPic;
	public GameObject					secondPasswordPic;

	public TextMesh						oldPasswordMsg;
	public TextMesh						newPasswordMsg;
	public TextMesh						secondPasswordMsg;
	
	/// <summary>
	/// When a demo string is non-empty, it is pushed into its field on every frame and overrides
	/// anything typed there.
	/// </summary>
	public string demoOldPassword		= string.Empty;
	public string demoNewPassword		= string.Empty;
	public string demoSecondPassword	= string.Empty;
	
	// Use this for initialization
	void Start () {
		serversBtn.SetValueChangedDelegate(ServerBtnClick);
		trueModifyBtn.SetValueChangedDelegate(TrueModifyBtnClick);
		backBtn.SetValueChangedDelegate(BackBtnClick);

		oldPassword.SetOnTouchDelegate(OnTouchOldPassword);
		newPassword.SetOnTouchDelegate(OnTouchNewPassword);
		secondPassword.SetOnTouchDelegate(OnTouchSecondPassword);
	}
	
	// Update is called once per frame
	void Update () {
		if (demoOldPassword != string.Empty){
			oldPassword.textMesh.text = demoOldPassword;
			oldPassword.realString = demoOldPassword;
		}
		
		if (demoNewPassword != string.Empty){
			newPassword.textMesh.text = demoNewPassword;
			newPassword.realString = demoNewPassword;
		}
		
		if (demoSecondPassword != string.Empty){
			secondPassword.textMesh.text = demoSecondPassword;
			secondPassword.realString = demoSecondPassword;
		}

		// Replies are not consumed while the server list is showing, so a result that arrives then
		// stays in HttpMaster until that list is closed.
		if (!loginBaseCtrl.isShowServers){
			if (true == HttpMaster.Instance.isNewResult){
				string result = HttpMaster.Instance.GetResult();

				TranslateResult(result);
			}
		}

		// A rejected value is cleared from realString so that the confirm checks treat the field
		// as empty, and message 784 is shown under the field.
		if (oldPassword.realString != string.Empty){
			if (WordsIScn(oldPassword.realString) || Space(oldPassword.realString)){
				oldPassword.realString = string.Empty;
				ShowOldPasswordMsg(TextManager.Instance.GetString(784));
			}
		}

		if (newPassword.realString != string.Empty){
			if (WordsIScn(newPassword.realString) || Space(newPassword.realString)){
				newPassword.realString = string.Empty;
				ShowNewPasswordMsg(TextManager.Instance.GetString(784));
			}
		}

		if (secondPassword.realString != string.Empty){
			if (WordsIScn(secondPassword.realString) || Space(secondPassword.realString)){
				secondPassword.realString = string.Empty;
				ShowSecondPasswordMsg(TextManager.Instance.GetString(784));
			}
		}
	}
	
	/// <summary>
	/// Resets the three fields and hides all messages; the isStartShowText flags are set only after
	/// each field's Init call.
	/// </summary>
	public void Init(){
		oldPassword.Init();
		newPassword.Init();
		secondPassword.Init();

		HideMsgs();

		oldPassword.isStartShowText = true;
		newPassword.isStartShowText = true;
		secondPassword.isStartShowText = true;
	}

	public void HideMsgs(){
		HideOldPasswordMsg();
		HideNewPasswordMsg();
		HideSecondPasswordMsg();
	}

	/// <summary>
	/// Maps the server's reply code. "1" is success, "2" shows text 505 under the old password, "3"
	/// shows text 506 under the repeat field, and "4" is only logged. Any other string is ignored.
	/// </summary>
	public void TranslateResult(string result){
		switch (result)
		{
		case "1":
			Debug.Log("修改成功");
			
			// The password is read from the field when the reply arrives, so the stored value is
			// whatever the new-password field holds at that moment.
			loginBaseCtrl.password = newPassword.realString;
			
			loginBaseCtrl.ShowLoginPlane();
			break;
		case "2":
			Debug.Log("老密码密码错误");
			
			HideMsgs();
			
			oldPasswordMsg.gameObject.SetActive(true);
			oldPasswordPic.SetActive(true);
			
			oldPasswordMsg.text = TextManager.Instance.GetString(505);
			break;
		case "3":
			Debug.Log("不存在该用户");
			
			HideMsgs();
			
			secondPasswordMsg.gameObject.SetActive(true);
			secondPasswordPic.SetActive(true);
			
			secondPasswordMsg.text = TextManager.Instance.GetString(506);
			break;
		case "4":
			Debug.Log("hash code error");
			break;
		}
	}
	
	/// <summary>
	/// Returns true at the first character that encodes to more than one byte under
	/// Encoding.Default, so the result depends on the platform's default encoding. An empty string
	/// returns false.
	/// </summary>
	public bool WordsIScn(string words){
		for (int i = 0; i < words.Length; ++i){
			string word = words.Substring(i,1);
			byte[] tmp = System.Text.Encoding.Default.GetBytes(word);
			if ( tmp.Length > 1 ){		
				return true;		
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Matches only the ASCII space, so tabs and other whitespace pass.
	/// </summary>
	public bool Space(string words){
		for (int i = 0; i < words.Length; ++i){
			string word = words.Substring(i,1);
			if ( word == " " ){		
				return true;		
			}
		}
		
		return false;
	}
	
	public void ShowOldPasswordMsg(string news){
		oldPasswordMsg.gameObject.SetActive(true);
		oldPasswordMsg.text = news;
		oldPasswordPic.SetActive(true);
	}
	
	public void HideOldPasswordMsg(){
		oldPasswordMsg.gameObject.SetActive(false);
		oldPasswordPic.SetActive(false);
	}
	
	public void ShowNewPasswordMsg(string news){
		newPasswordMsg.gameObject.SetActive(true);
		newPasswordMsg.text = news;
		newPasswordPic.SetActive(true);
	}
	
	public void HideNewPasswordMsg(){
		newPasswordMsg.gameObject.SetActive(false);
		newPasswordPic.SetActive(false);
	}
	
	public void ShowSecondPasswordMsg(string news){
		secondPasswordMsg.gameObject.SetActive(true);
		secondPasswordMsg.text = news;
		secondPasswordPic.SetActive(true);
	}
	
	public void HideSecondPasswordMsg(){
		secondPasswordMsg.gameObject.SetActive(false);
		secondPasswordPic.SetActive(false);
	}

	//服务器按钮
	public void ServerBtnClick(IUIObject obj){
		MusicCtrl1.Instance.PlayButtonSound();
		
		// While the server list is open, the reply polling in Update pauses until isShowServers is
		// false again.
		loginBaseCtrl.ShowServersPlane();
	}
	
	//修改按钮
	public void TrueModifyBtnClick(IUIObject obj){
		MusicCtrl1.Instance.PlayButtonSound();
		
		// The checks run in the order old, new, then match, and stop at the first failure; calling
		// HideMsgs first leaves only one message visible at a time.
		if (oldPassword.realString == string.Empty){
			HideMsgs();
			
			ShowOldPasswordMsg(TextManager.Instance.GetString(620));
			return;
		}
		
		if (newPassword.realString == string.Empty){
			HideMsgs();
			
			ShowNewPasswordMsg(TextManager.Instance.GetString(620));
			return;
		}
		
		if (newPassword.realString != secondPassword.realString){
			HideMsgs();
			
			ShowSecondPasswordMsg(TextManager.Instance.GetString(6));
			return;
		}

		WWWForm form = new WWWForm();
		form.AddField("hash", "HASH_KEY_PLACEHOLDER");
		// Masking with int.MaxValue clears the sign bit so the id is never negative; for example,
		// a hash of -5 becomes 2147483643.
		form.AddField("accid", (loginBaseCtrl.account.GetHashCode() & int.MaxValue).ToString());
		form.AddField("oldpass", oldPassword.realString);
		form.AddField("newpass", newPassword.realString);
	
		// The reply is not read here; Update picks it up once HttpMaster flags a new result.
		StartCoroutine(HttpMaster.Instance.POST(loginBaseCtrl.modifyURL, form));
	}
	
	//返回按钮
	public void BackBtnClick(IUIObject obj){
		MusicCtrl1.Instance.PlayButtonSound();
		
		loginBaseCtrl.ShowLoginPlane();
	}
	
	/// <summary>
	/// Touching a field hides only that field's own message.
	/// </summary>
	public void OnTouchOldPassword(){
		HideOldPasswordMsg();
	}
	
	public void OnTouchNewPassword(){
		HideNewPasswordMsg();
	}
	
	public void OnTouchSecondPassword(){
		HideSecondPasswordMsg();
	}
}
