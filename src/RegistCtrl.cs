/*
 * Drives the registration panel with account, password and repeated password fields, each with a
 * message label and icon. The register click first checks that the client version is current, then
 * validates the fields and posts a form through HttpMaster. Update polls HttpMaster for the reply
 * and passes it to TranslateResult, and on every frame it also clears any field containing a space
 * or a multi-byte character. On success the new account and password are written to loginBaseCtrl
 * and the login panel is shown.
 */
using UnityEngine;

public class RegistCtrl : MonoBehaviour {
	public LoginBaseCtrl loginBaseCtrl;
	
	public UIButton serversBtn;
	public UIButton trueRegistBtn;
	public UIButton backBtn;
	
	public TextShower Account;
	public TextShower firstPassword;
	public TextShower secondPassword;

	public TextMesh accountMsg;
	public TextMesh firstPasswordMsg;
	public TextMesh secondPasswordMsg;

	public GameObject accountPic;
	public GameObject firstPasswordPic;
	public GameObject secondPasswordPic;
	
	/// <summary>
	/// Non-empty demo values overwrite the matching field on every frame.
	/// </summary>
	public string demoAccount			= string.Empty;
	public string demoFirstPassword		= string.Empty;
	public string demoSecondPassword	= string.Empty;
	/// <summary>
	/// Compared with the typed account to decide the request's autoreg flag.
	/// </summary>
	public string randomAccount			= string.Empty;
	
	// Use this for initialization
	void Start () {
		Account.SetOnTouchDelegate(OnTouchAccount);
		firstPassword.SetOnTouchDelegate(OnTouchFirstPassword);
		secondPassword.SetOnTouchDelegate(OnTouchSecondPassword);


		serversBtn.SetValueChangedDelegate(ServerBtnClick);
		trueRegistBtn.SetValueChangedDelegate(TrueRegistBtnClick);
		backBtn.SetValueChangedDelegate(BackBtnClick);
	}

	// Update is called once per frame
	void Update () {
		if (demoAccount != string.Empty){
			Account.textMesh.text = demoAccount;
			Account.realString = demoAccount;
		}

		if (demoFirstPassword != string.Empty){
			firstPassword.textMesh.text = demoFirstPassword;
			firstPassword.realString = demoFirstPassword;
		}
		
		if (demoSecondPassword != string.Empty){
			secondPassword.textMesh.text = demoSecondPassword;
			secondPassword.realString = demoSecondPassword;
		}

		// Replies stay unread in HttpMaster while the server list is showing.
		if (!loginBaseCtrl.isShowServers){
			if (true == HttpMaster.Instance.isNewResult){
				string result = HttpMaster.Instance.GetResult();
				
				TranslateResult(result);
			}
		}

		// Clearing realString makes the register checks report the field as empty, and message 784
		// is shown under it.
		if (Account.realString != string.Empty){
			if (WordsIScn(Account.realString) || Space(Account.realString)){
				Account.realString = string.Empty;
				ShowAccountMsg(TextManager.Instance.GetString(784));
			}
		}

		if (firstPassword.realString != string.Empty){
			if (WordsIScn(firstPassword.realString) || Space(firstPassword.realString)){
				firstPassword.realString = string.Empty;
				ShowFirstPasswordMsg(TextManager.Instance.GetString(784));
			}
		}

		if (secondPassword.realString != string.Empty){
			if (WordsIScn(secondPassword.realString) || Space(secondPassword.realString)){
				secondPassword.realString = string.Empty;
				ShowSecondPasswordMsg(TextManager.Instance.GetString(784));
			}
		}
	}

	public void Init(){
		Account.Init();
		firstPassword.Init();
		secondPassword.Init();

		HideMsgs();

		Account.isStartShowText = true;
		firstPassword.isStartShowText = true;
		secondPassword.isStartShowText = true;
	}
	
	public void HideMsgs(){
		HideAccountMsg();
		HideFirstPasswordMsg();
		HideSecondPasswordMsg();
	}

	//处理注册结果
	public void TranslateResult(string result){
		// "1" is success, "2" shows text 2 under the account field, and "3" through "6" are only
		// logged. Any other value is ignored.
		switch (result)
		{
		case "1":
			Debuger.Deb.Log("注册成功");

			// Both values are read from the fields when the reply arrives, not from the request
			// that was sent.
			loginBaseCtrl.account = Account.realString;
			loginBaseCtrl.password = firstPassword.realString;
			
			loginBaseCtrl.ShowLoginPlane();
			break;
		case "2":
			Debuger.Deb.Log("已经存在该用户");
			
			HideMsgs();
			
			ShowAccountMsg(TextManager.Instance.GetString(2));
			break;
		case "3":
			Debuger.Deb.Log("hash code error");
			break;
		case "4":
			Debuger.Deb.Log("用户名长度不能超过30");
			break;
		case "5":
			Debuger.Deb.Log("密码长度不能超过30");
			break;
		case "6":
			Debuger.Deb.Log("gethashcode 返回负数错误了");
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
	/// Matches only the ASCII space character.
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

	public void ShowAccountMsg(string news){
		accountMsg.gameObject.SetActive(true);
		accountMsg.text = news;
		accountPic.SetActive(true);
	}
	
	public void HideAccountMsg(){
		accountMsg.gameObject.SetActive(false);
		accountPic.SetActive(false);
	}
	
	public void ShowFirstPasswordMsg(string news){
		firstPasswordMsg.gameObject.SetActive(true);
		firstPasswordMsg.text = news;
		firstPasswordPic.SetActive(true);
	}
	
	public void HideFirstPasswordMsg(){
		firstPasswordMsg.gameObject.SetActive(false);
		firstPasswordPic.SetActive(false);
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
		// cleared.
		loginBaseCtrl.ShowServersPlane();
	}
	
	//注册按钮
	public void TrueRegistBtnClick(IUIObject obj){
		MusicCtrl1.Instance.PlayButtonSound();
		
		//未升级判读
	   	if(!loginBaseCtrl.isNewestVerson)		
		{
			// An outdated client gets a version prompt window placed at versionWinAnchor, and no
			// request is sent.
			MelreriaTools.IR(MelreriaTools_PathMgr.VersionPromptWin, loginBaseCtrl.versionWinAnchor.parent, 
			                                 loginBaseCtrl.versionWinAnchor.position,false);
			return;
		}		
	
		// The checks run in the order account, password, then match, and stop at the first
		// failure; calling HideMsgs first leaves only one message visible.
		if (Account.realString == string.Empty){
			HideMsgs();
			
			ShowAccountMsg(TextManager.Instance.GetString(619));
			return;
		}
		
		if (firstPassword.realString == string.Empty){
			HideMsgs();
			
			ShowFirstPasswordMsg(TextManager.Instance.GetString(620));
			return;
		}
		
		if (firstPassword.realString != secondPassword.realString){
			HideMsgs();
			
			ShowSecondPasswordMsg(TextManager.Instance.GetString(6));
			return;
		}

		WWWForm form = new WWWForm();
		form.AddField("hash", "HASH_KEY_PLACEHOLDER");
		// The mask with int.MaxValue clears the sign bit so accid is never negative; for example,
		// a hash of -1 becomes 2147483647.
		form.AddField("accid", (Account.realString.GetHashCode() & int.MaxValue).ToString());
		form.AddField("username", Account.realString);
		form.AddField("password", firstPassword.realString);

		Debuger.Deb.Log(randomAccount + "====" + Account.realString);
		// autoreg is 1 only when the typed account exactly equals randomAccount, and 0 otherwise.
		if (randomAccount == Account.realString){
			Debuger.Deb.Log("相同");

			form.AddField("autoreg", 1);
		}else{
			form.AddField("autoreg", 0);
		}
	
		// The reply is handled later in Update, not here.
		StartCoroutine(HttpMaster.Instance.POST(loginBaseCtrl.registURL, form));

		Debuger.Deb.Log(Account.realString.GetHashCode());
		Debuger.Deb.Log(Account.realString.GetHashCode() & int.MaxValue);
	}
	
	//返回按钮
	public void BackBtnClick(IUIObject obj){
		MusicCtrl1.Instance.PlayButtonSound();
		
		loginBaseCtrl.ShowLoginPlane();
	}

	/// <summary>
	/// Touching a field hides only that field's own message.
	/// </summary>
	public void OnTouchAccount(){
		HideAccountMsg();
	}
	
	public void OnTouchFirstPassword(){
		HideFirstPasswordMsg();
	}
	
	public void OnTouchSecondPassword(){
		HideSecondPasswordMsg();
	}
}
