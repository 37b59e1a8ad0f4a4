/*
 * Drives the login screen: it loads saved credentials, checks the client version, and runs a
 * staged login when the start button is pressed. Pressing start asks a server-state URL first,
 * then posts credentials over HTTP (directly, through platform SDK data, or after a verification
 * request). Update later polls HttpMaster for the HTTP answer, which TranslateResult turns into a
 * socket connection and a login message. The socket replies arrive in the two registered
 * callbacks, which save the credentials and move the game state machine to the story, fight or
 * main menu state. loginBaseCtrl holds the shared state: chosen server, URLs, version flags and
 * credentials handed over from other panels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;
public class LoginCtrl : MonoBehaviour
{
	public LoginBaseCtrl loginBaseCtrl;

	public UIButton serverBtn;

	public UIButton startGame;

	public UIButton registBtn;

	public UIButton changePassword;

	/// <summary>
	/// Loaded from PlayerPrefs in Init; an empty string means nothing was saved.
	/// </summary>
	[NonSerialized]
	private string defaultAccount = string.Empty;

	[NonSerialized]
	private string defaultPassword = string.Empty;

	public TextShower account;

	public TextShower password;

	public TextMesh accountNoneMsg;

	public TextMesh passwordWrongMsg;

	[NonSerialized]
	private string defaultServerName;

	/// <summary>
	/// Last account value that was validated, so Update checks the input only on the frame it
	/// changes.
	/// </summary>
	[NonSerialized]
	private string flagAccount = string.Empty;

	[NonSerialized]
	private string flagPassword = string.Empty;

	/// <summary>
	/// Set by TranslateResult after the HTTP login succeeds; Update sends the socket login request
	/// once the connection is up, then clears it.
	/// </summary>
	[NonSerialized]
	private bool isLogin;

	public GameObject effectLogin;

	public TextMesh tmPlatformVIPID;

	public TextMesh tmPlatformName;

	public bool isJoinPlatformSDK;

	/// <summary>
	/// Starts true; set false only when the login reply reports an existing role, which lets the
	/// next role-info reply pick the next game state.
	/// </summary>
	[NonSerialized]
	private bool m_bCreateRole = true;

	/// <summary>
	/// Running trace of HTTP answers; every request and reply appends to it.
	/// </summary>
	private string str = "Msg:";
	public GameObject loginPlatformPic;
	public GameObject enterGamePic;
	public GameObject btnEnterGameCollider;

	private void Start()
	{
		// Turned on in StartGameClick when a platform UID exists, and turned off again on each
		// path that ends a login attempt.
		if (btnEnterGameCollider != null)
			btnEnterGameCollider.SetActive(false);
		GlobalInit();
	}

	private void Update()
	{
		// While loginBaseCtrl holds both an account and a password, they overwrite the input
		// fields on every frame.
		if (loginBaseCtrl.account != string.Empty && loginBaseCtrl.password != string.Empty)
		{
			account.textMesh.text = loginBaseCtrl.account;
			account.realString = loginBaseCtrl.account;
			account.isStartShowText = false;
			password.realString = loginBaseCtrl.password;
			password.isStartShowText = false;
			password.SetIfIsPassword();
		}
		// The HTTP result is only used while the server list is hidden; otherwise it stays pending
		// in HttpMaster until the list closes.
		if (!loginBaseCtrl.isShowServers)
		{
			if (HttpMaster.Instance.isNewResult)
			{
				string result = HttpMaster.Instance.GetResult();
				TranslateResult(result);
			}
		}
		if (isLogin)
		{
			if (NetworkMaster.Instance.isConnect)
			{
				CMsg_CTG_LoginReq cMsg_CTG_LoginReq = new CMsg_CTG_LoginReq();
				cMsg_CTG_LoginReq.m_serverId = loginBaseCtrl.chooseServer.m_unID;
				// Masking with 2147483647 clears the sign bit of the hash, so the ID is never
				// negative: a hash of -5 becomes 2147483643.
				cMsg_CTG_LoginReq.m_unAccID = (uint)(account.realString.GetHashCode() & 2147483647);
				cMsg_CTG_LoginReq.m_strAccountName = account.realString;
				cMsg_CTG_LoginReq.m_strPassword = password.realString;
				NetworkMaster.Instance.SendMsg(cMsg_CTG_LoginReq);
				isLogin = false;
			}
		}
		// When a rejected value is cleared, flagAccount still holds it, so the next frame sees the
		// empty string as a change, stores it and finds nothing to reject.
		if (account.realString != flagAccount)
		{
			flagAccount = account.realString;
			if (WordsIScn(account.realString) || Space(account.realString))
			{
				account.realString = string.Empty;
				ShowAccountMsg(TextManager.Instance.GetString(784));
			}
		}
		if (password.realString != flagPassword)
		{
			flagPassword = password.realString;
			if (WordsIScn(password.realString) || Space(password.realString))
			{
				password.realString = string.Empty;
				ShowPasswordMsg(TextManager.Instance.GetString(784));
			}
		}
	}

	/// <summary>
	/// Init runs first and fills the fields from PlayerPrefs; when the SDK is enabled, PlatformInit
	/// then clears them again.
	/// </summary>
	private void GlobalInit()
	{
		Init();
		StartCoroutine(CheckVerson());
		if (SdkExternalFacade.IR.IsEnableSDK)
		{
			PlatformInit();
		}
	}

	/// <summary>
	/// Sets isNewestVerson only for the answers "1" and "4"; any other answer, including a failed
	/// request, leaves it unchanged but still marks the version as checked.
	/// </summary>
	private IEnumerator CheckVerson()
	{
		WWWForm form1 = new WWWForm();
		form1.AddField("serverID", PlayerPrefs.GetInt("DServerID").ToString());
		form1.AddField("version", TextManager.Instance.GetString(1929));
		Debuger.Deb.Log("VersionID:" + TextManager.Instance.GetString(1929));
		Debuger.Deb.Log("URL:" + loginBaseCtrl.serversState);
		WWW www = new WWW(loginBaseCtrl.serversState, form1);
		yield return www;
		LoginCtrl loginCtrl = this;
		loginCtrl.str = loginCtrl.str + " CheckVersion:" + www.text;
		if (www.text == "1")
		{
			loginBaseCtrl.isNewestVerson = true;
		}
		else if (www.text == "4")
		{
			loginBaseCtrl.isNewestVerson = false;
			MelreriaTools.IR(MelreriaTools_PathMgr.VersionPromptWin, loginBaseCtrl.versionWinAnchor.parent, loginBaseCtrl.versionWinAnchor.position, false);
		}
		loginBaseCtrl.isCheckedVerson = true;
	}

	/// <summary>
	/// Hooks ExcuteRefreshPlatformInfo to SDK user-data refreshes before starting the SDK, so
	/// updates raised during SdkInit already reach this screen.
	/// </summary>
	private void PlatformInit()
	{
		tmPlatformName.text = SdkExternalFacade.IR.CurSdk.PlatformName;
		tmPlatformVIPID.text = TextManager.Instance.GetString(1885);
		password.realString = string.Empty;
		account.realString = string.Empty;
		Debuger.Deb.Log(" PlatformInit!!");
		SdkTpUserDataHandler.IR.DelRefreshPlatformInfo = this.ExcuteRefreshPlatformInfo;
		SdkExternalFacade.IR.CurSdk.SdkInit();
		RefreshStartButtonText();
	}

	private void ExcuteRefreshPlatformInfo()
	{
		tmPlatformVIPID.text = SdkTpUserDataHandler.IR.TpPlatformDisplayName;
		RefreshStartButtonText();
	}

	/// <summary>
	/// Shows the platform-login picture while there is no platform UID, and the enter-game picture
	/// once one exists.
	/// </summary>
	private void RefreshStartButtonText()
	{
		if (String.IsNullOrEmpty(SdkTpUserDataHandler.IR.TpPlatformUID))
		{
			loginPlatformPic.SetActive(true);
			enterGamePic.SetActive(false);
		}
		else
		{
			loginPlatformPic.SetActive(false);
			enterGamePic.SetActive(true);
		}
	}

	private void OnDestroy()
	{
		Uninit();
	}

	/// <summary>
	/// Wires the buttons and socket reply handlers, then restores any saved account and password
	/// into the input fields.
	/// </summary>
	public void Init()
	{
		serverBtn.SetValueChangedDelegate(ServerBtnClick);
		startGame.SetValueChangedDelegate(StartGameClick);
		registBtn.SetValueChangedDelegate(RegistBtnClick);
		changePassword.SetValueChangedDelegate(ChangePasswordClick);
		NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_LoginRelt>(CMsg_GTC_LoginReltCallBack));
		NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_RoleBriefInfoRelt>(CMsg_GTC_RoleBriefInfoCallBack));
		accountNoneMsg.gameObject.SetActive(value: false);
		passwordWrongMsg.gameObject.SetActive(value: false);
		account.SetOnTouchDelegate(OnTouchAccountCallBack);
		password.SetOnTouchDelegate(OnTouchPasswordCallBack);
		defaultServerName = PlayerPrefs.GetString("DefaultServerName");
		defaultAccount = PlayerPrefs.GetString("Account");
		if (defaultAccount != string.Empty)
		{
			account.textMesh.text = defaultAccount;
			account.realString = defaultAccount;
			account.isStartShowText = false;
		}
		defaultPassword = PlayerPrefs.GetString("Password");
		if (defaultPassword != string.Empty)
		{
			password.textMesh.text = defaultPassword;
			password.realString = defaultPassword;
			password.isStartShowText = false;
		}
	}

	/// <summary>
	/// Passes the unregister calls handlers built from the same two callbacks that Init registered.
	/// </summary>
	public void Uninit()
	{
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_LoginRelt>(CMsg_GTC_LoginReltCallBack));
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_RoleBriefInfoRelt>(CMsg_GTC_RoleBriefInfoCallBack));
	}

	public void ResetInit()
	{
		HideAccountMsg();
		HidePasswordMsg();
	}

	/// <summary>
	/// Handles the HTTP login answer. "1", and "3" when the SDK is enabled, configure and start the
	/// socket connection and set isLogin. "2" and "3" without the SDK show an error message. "4"
	/// and unknown answers are only logged or ignored.
	/// </summary>
	public void TranslateResult(string result)
	{
		str = str + " TranslateResult:" + result;
		switch (result)
		{
			case "1":
				NetworkMaster.Instance.realPath = NetworkNomarl.InitPath;
				NetworkMaster.Instance.realPort = NetworkNomarl.InitPort;
				NetworkMaster.Instance.Init();
				isLogin = true;
				loginBaseCtrl.SaveChooseServerMsg();
				break;
			case "4":
				Debuger.Deb.Log("hash code error");
				break;
			case "2":
				Debuger.Deb.Log("TranslateResult 2");
				passwordWrongMsg.gameObject.SetActive(value: true);
				passwordWrongMsg.text = TextManager.Instance.GetString(505);
				break;
			case "3":
				if (SdkExternalFacade.IR.IsEnableSDK)
				{
					NetworkMaster.Instance.realPath = NetworkNomarl.InitPath;
					NetworkMaster.Instance.realPort = NetworkNomarl.InitPort;
					NetworkMaster.Instance.Init();
					isLogin = true;
					loginBaseCtrl.SaveChooseServerMsg();
				}
				else
				{
					Debuger.Deb.Log("TranslateResult 3");
					accountNoneMsg.gameObject.SetActive(value: true);
					accountNoneMsg.text = TextManager.Instance.GetString(506);
				}
				break;
		}

		// Runs after every answer, success or not, so the enter-game collider is always off once
		// the HTTP step ends.
		if (btnEnterGameCollider != null)
			btnEnterGameCollider.SetActive(false);
	}

	/// <summary>
	/// Returns true when any single UTF-16 unit needs more than one byte under Encoding.Default;
	/// for example "ab" passes, while a character outside single-byte range makes it true.
	/// </summary>
	public bool WordsIScn(string words)
	{
		for (int i = 0; i < words.Length; i++)
		{
			string oneWord = words.Substring(i, 1);
			byte[] b = Encoding.Default.GetBytes(oneWord);
			if (b.Length > 1)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Only the plain space character counts; tabs and other whitespace are not detected.
	/// </summary>
	public bool Space(string words)
	{
		for (int i = 0; i < words.Length; i++)
		{
			string oneWord = words.Substring(i, 1);
			if (oneWord == " ")
			{
				return true;
			}
		}
		return false;
	}

	public void ShowAccountMsg(string news)
	{
		accountNoneMsg.gameObject.SetActive(value: true);
		accountNoneMsg.text = news;
	}

	public void HideAccountMsg()
	{
		accountNoneMsg.text = string.Empty;
		accountNoneMsg.gameObject.SetActive(value: false);
	}

	public void ShowPasswordMsg(string news)
	{
		passwordWrongMsg.gameObject.SetActive(value: true);
		passwordWrongMsg.text = news;
	}

	public void HidePasswordMsg()
	{
		passwordWrongMsg.text = string.Empty;
		passwordWrongMsg.gameObject.SetActive(value: false);
	}

	/// <summary>
	/// The verification URL with its folder placeholder replaced is stored back on loginBaseCtrl,
	/// so later calls start from the already-replaced URL.
	/// </summary>
	private IEnumerator RequestVerification()
	{
		WWWForm veriForm = SdkTpUserDataHandler.IR.GetVeriForm();
		string tempUrl = loginBaseCtrl.verificationUrl;
		if (SdkExternalFacade.IR.CurSdk.IsVerificationUser)
		{
			loginBaseCtrl.verificationUrl = tempUrl.Replace(loginBaseCtrl.veriFolderPlaceholder, SdkExternalFacade.IR.CurSdk.VeriTpUrlFolderStr);
		}
		WWW www = new WWW(loginBaseCtrl.verificationUrl, veriForm);
		yield return www;
		LoginCtrl loginCtrl = this;
		loginCtrl.str = loginCtrl.str + "Veri:" + www.text;
		// Only the answer "1" goes on to the platform login post; any other answer ends the
		// attempt by turning the collider off.
		if (www.text == "1")
		{
			SendTpPlatformLoginRequest();
		}
		else if (btnEnterGameCollider != null)
			btnEnterGameCollider.SetActive(false);

	}

	/// <summary>
	/// Both arguments are passed as object; serverID must be a boxed int for the cast to work. IDs
	/// below 1 are raised to 1, so the 0 that PlayerPrefs.GetInt returns for a missing key asks
	/// about server 1.
	/// </summary>
	private IEnumerator CheckServerState(object url, object serverID)
	{
		int serID = 0;
		serID = (int)serverID;
		if (serID < 1)
		{
			serID = 1;
		}
		WWWForm form = new WWWForm();
		form.AddField("serverID", serID);
		form.AddField("version", TextManager.Instance.GetString(1929));
		WWW www = new WWW((string)url, form);
		yield return www;
		LoginCtrl loginCtrl = this;
		loginCtrl.str = loginCtrl.str + "CheckSerState:" + www.text;
		if (www.error != null)
		{
			Debuger.Deb.Log("error is :" + www.error);
			if (btnEnterGameCollider != null)
				btnEnterGameCollider.SetActive(false);
			yield break;
		}
		Debuger.Deb.Log("CheckServerState:" + www.text);
		// "1" lets the login go ahead; "2" and "3" open the prompt window with different text IDs;
		// a request error ends the attempt.
		if (www.text == "1")
		{
			ExcuteLogin();
			yield break;
		}
		if (www.text == "2")
		{
			MelreriaTools_TextMeshReader component = MelreriaTools.IR(MelreriaTools_PathMgr.VersionPromptWin, loginBaseCtrl.versionWinAnchor.parent, loginBaseCtrl.versionWinAnchor.position, false).GetComponent<MelreriaTools_TextMeshReader>();
			component.TextsID = 1942;
			component.isResetText = true;
			if (btnEnterGameCollider != null)
				btnEnterGameCollider.SetActive(false);
			yield break;
		}
		if (www.text == "3")
		{
			MelreriaTools_TextMeshReader component2 = MelreriaTools.IR(MelreriaTools_PathMgr.VersionPromptWin, loginBaseCtrl.versionWinAnchor.parent, loginBaseCtrl.versionWinAnchor.position, false).GetComponent<MelreriaTools_TextMeshReader>();
			component2.TextsID = 1941;
			component2.isResetText = true;
			if (btnEnterGameCollider != null)
				btnEnterGameCollider.SetActive(false);
		}
	}

	/// <summary>
	/// Posts the platform UID as username, its sign-masked hash as accid, and autoreg set to 1.
	/// HttpMaster's answer is then read in Update.
	/// </summary>
	private void SendTpPlatformLoginRequest()
	{
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("hash", "YOUR_LOGIN_HASH_KEY");
		wwwForm.AddField("accid", (SdkTpUserDataHandler.IR.TpPlatformUID.GetHashCode() & 2147483647).ToString());
		wwwForm.AddField("username", SdkTpUserDataHandler.IR.TpPlatformUID);
		wwwForm.AddField("password", password.realString);
		wwwForm.AddField("autoreg", 1);
		StartCoroutine(HttpMaster.Instance.POST(loginBaseCtrl.loginURL, wwwForm));
		str += " SendLoginReq!";
	}

	/// <summary>
	/// With the SDK enabled, the account comes from the platform UID with a fixed password, and an
	/// empty UID starts the SDK login instead. Without it, empty fields are caught first, and then
	/// the account hash and password are posted.
	/// </summary>
	public void ExcuteLogin()
	{
		if (SdkExternalFacade.IR.IsEnableSDK)
		{
			account.realString = SdkTpUserDataHandler.IR.TpPlatformUID;
			password.realString = "789";
			if (String.IsNullOrEmpty(account.realString))
			{
				MelreriaTools.ShowPw(1885);
				SdkExternalFacade.IR.CurSdk.SdkLogin();
				return;
			}
			if (SdkExternalFacade.IR.CurSdk.IsVerificationUser)
			{
				StartCoroutine(RequestVerification());
			}
			else
			{
				SendTpPlatformLoginRequest();
			}
		}
		else if (account.realString == string.Empty)
		{
			Debuger.Deb.Log("account empty");
			loginBaseCtrl.ShowFastLoginPlane();
		}
		else if (password.realString == string.Empty)
		{
			passwordWrongMsg.text = TextManager.Instance.GetString(620);
			passwordWrongMsg.gameObject.SetActive(value: true);
		}
		else
		{
			WWWForm wwwForm = new WWWForm();
			wwwForm.AddField("hash", "YOUR_LOGIN_HASH_KEY");
			wwwForm.AddField("accid", (account.realString.GetHashCode() & 2147483647).ToString());
			wwwForm.AddField("password", password.realString);
			wwwForm.AddField("token", string.Empty);
			StartCoroutine(HttpMaster.Instance.POST(loginBaseCtrl.loginURL, wwwForm));
		}
	}

	/// <summary>
	/// Each click handler plays the button sound first.
	/// </summary>
	public void ServerBtnClick(IUIObject obj)
	{
		MusicCtrl1.Instance.PlayButtonSound();
		loginBaseCtrl.ShowServersPlane();
	}

	/// <summary>
	/// Gates the login behind the version check: an unchecked version or an outdated one opens the
	/// prompt window, and only the newest version moves on to the server-state check.
	/// </summary>
	public void StartGameClick(IUIObject obj)
	{
		MusicCtrl1.Instance.PlayButtonSound();
		if (!string.IsNullOrEmpty(SdkTpUserDataHandler.IR.TpPlatformUID))
		{
			if (this.btnEnterGameCollider != null)
				this.btnEnterGameCollider.SetActive(true);
		}
		if (!loginBaseCtrl.isCheckedVerson)
		{
			MelreriaTools_TextMeshReader component = MelreriaTools.IR(MelreriaTools_PathMgr.VersionPromptWin, loginBaseCtrl.versionWinAnchor.parent, loginBaseCtrl.versionWinAnchor.position, false).GetComponent<MelreriaTools_TextMeshReader>();
			component.TextsID = 1931;
			component.isResetText = true;
			if (btnEnterGameCollider != null)
				btnEnterGameCollider.SetActive(false);
		}
		else if (!loginBaseCtrl.isNewestVerson)
		{
			MelreriaTools.IR(MelreriaTools_PathMgr.VersionPromptWin, loginBaseCtrl.versionWinAnchor.parent, loginBaseCtrl.versionWinAnchor.position, false);
			if (btnEnterGameCollider != null)
				btnEnterGameCollider.SetActive(false);
		}
		else
		{
			StartCoroutine(CheckServerState(loginBaseCtrl.serversState, PlayerPrefs.GetInt("DServerID")));
		}
	}

	/// <summary>
	/// Uses the same version gate as StartGameClick before opening the registration panel.
	/// </summary>
	public void RegistBtnClick(IUIObject obj)
	{
		MusicCtrl1.Instance.PlayButtonSound();
		if (!loginBaseCtrl.isCheckedVerson)
		{
			MelreriaTools_TextMeshReader component = MelreriaTools.IR(MelreriaTools_PathMgr.VersionPromptWin, loginBaseCtrl.versionWinAnchor.parent, loginBaseCtrl.versionWinAnchor.position, false).GetComponent<MelreriaTools_TextMeshReader>();
			component.TextsID = 1931;
			component.isResetText = true;
		}
		else if (!loginBaseCtrl.isNewestVerson)
		{
			MelreriaTools.IR(MelreriaTools_PathMgr.VersionPromptWin, loginBaseCtrl.versionWinAnchor.parent, loginBaseCtrl.versionWinAnchor.position, false);
		}
		else
		{
			loginBaseCtrl.ShowRegistPlane();
		}
	}

	/// <summary>
	/// After the version gate, an empty account shows a message; otherwise the account is handed to
	/// loginBaseCtrl before the modify panel opens.
	/// </summary>
	public void ChangePasswordClick(IUIObject obj)
	{
		MusicCtrl1.Instance.PlayButtonSound();
		if (!loginBaseCtrl.isCheckedVerson)
		{
			MelreriaTools_TextMeshReader component = MelreriaTools.IR(MelreriaTools_PathMgr.VersionPromptWin, loginBaseCtrl.versionWinAnchor.parent, loginBaseCtrl.versionWinAnchor.position, false).GetComponent<MelreriaTools_TextMeshReader>();
			component.TextsID = 1931;
			component.isResetText = true;
		}
		else if (!loginBaseCtrl.isNewestVerson)
		{
			MelreriaTools.IR(MelreriaTools_PathMgr.VersionPromptWin, loginBaseCtrl.versionWinAnchor.parent, loginBaseCtrl.versionWinAnchor.position, false);
		}
		else if (account.realString == string.Empty)
		{
			accountNoneMsg.text = TextManager.Instance.GetString(619);
			accountNoneMsg.gameObject.SetActive(value: true);
		}
		else
		{
			loginBaseCtrl.account = account.realString;
			loginBaseCtrl.ShowModifyPlane();
		}
	}

	/// <summary>
	/// Touching a field hides its error message, so the user can type again.
	/// </summary>
	public void OnTouchAccountCallBack()
	{
		HideAccountMsg();
	}

	public void OnTouchPasswordCallBack()
	{
		HidePasswordMsg();
	}

	/// <summary>
	/// Player data is always stored. The state change happens only when the login reply reported an
	/// existing role. Guider state 0 fills BoxingDataSeting with the two enemy entries, one enemy
	/// template and six card types, then enters the fight state. Any other value goes to the main
	/// menu and returns without resetting m_bCreateRole.
	/// </summary>
	private void CMsg_GTC_RoleBriefInfoCallBack(string peerId, CMsg_GTC_RoleBriefInfoRelt message)
	{
		PlayerDataCtrl.Instance.SetDatas(message);
		if (m_bCreateRole)
		{
			return;
		}
		if (PlayerDataCtrl.Instance.m_curGuiderState == 0)
		{
			Debuger.Deb.Log("In  @@@@@@LoginCtrl@@@@@@  go to  Story ");
			BoxingDataSeting.Instance.currentType = BoxingDataSeting.BoxingType.Guider;
			BoxingDataSeting.Instance.CopyID = 100;
			BoxingDataSeting.Instance.bgID = 1001;
			BoxingDataSeting.Instance.enemys.Add(100);
			BoxingDataSeting.Instance.enemys.Add(0);
			MonsterTemplate enemyData = DataManager.GetEnemyData(20001u);
			BoxingDataSeting.Instance.enemyMessageList.Add(enemyData);
			BoxingDataSeting.Instance.cardsType.Add(1);
			BoxingDataSeting.Instance.cardsType.Add(1);
			BoxingDataSeting.Instance.cardsType.Add(1);
			BoxingDataSeting.Instance.cardsType.Add(1);
			BoxingDataSeting.Instance.cardsType.Add(2);
			BoxingDataSeting.Instance.cardsType.Add(1);
			GameMaster.Instance.GetFSM().ChangeState(Game_FightState.Instance());
		}
		else
		{
			GameMaster.Instance.GetFSM().ChangeState(Game_MainMenuState.Instance());
			return;
		}
		// Reached only on the fight path, so a later role-info reply is ignored until the next
		// login reply clears the flag again.
		m_bCreateRole = true;
	}

	/// <summary>
	/// Result 1 saves the server and credentials, then spawns the login effect. With an existing
	/// role it asks for StartGame, but only while still in the Login state, and leaves the next
	/// step to the role-info callback; with no role it goes straight to the story state. Results 0,
	/// 2 and 3 are logged or shown; other codes are ignored.
	/// </summary>
	public void CMsg_GTC_LoginReltCallBack(string peerId, CMsg_GTC_LoginRelt message)
	{
		if (message.m_Result == 1)
		{
			PlayerPrefs.SetString("DefaultServerName", loginBaseCtrl.chooseServer.m_strName);
			PlayerPrefs.SetString("DefaultServerURL", loginBaseCtrl.chooseServer.m_url);
			PlayerPrefs.SetInt("DefaultServerPort", (int)loginBaseCtrl.chooseServer.m_unPort);
			PlayerPrefs.SetInt("DefaultServerID", (int)loginBaseCtrl.chooseServer.m_unID);
			PlayerPrefs.SetString("Account", account.realString);
			PlayerPrefs.SetString("Password", password.realString);
			PlayerPrefs.SetString("NetAccount", account.realString);
			PlayerPrefs.SetString("NetPassword", password.realString);
			PlayerPrefs.Save();
			GameObject gameObject = UnityEngine.Object.Instantiate(effectLogin, effectLogin.transform.localPosition, Quaternion.identity) as GameObject;
			if (message.m_isExistRole == 1)
			{
				if (GameMaster.Instance.currentState == GameMaster.CurState.Login)
				{
					CMsg_CTG_StartGame cMsg_CTG_StartGame = new CMsg_CTG_StartGame();
					cMsg_CTG_StartGame.m_unRoleID = message.m_unRoleID;
					NetworkMaster.Instance.SendMsg(cMsg_CTG_StartGame);
				}
				m_bCreateRole = false;
			}
			else
			{
				GameMaster.Instance.GetFSM().ChangeState(Game_StoryState.Instance());
				m_bCreateRole = true;
			}
			return;
		}
		if (message.m_Result == 0)
		{
			Debuger.Deb.Log("login error");
			return;
		}
		if (message.m_Result == 2)
		{
			Debuger.Deb.Log("account no have");
			accountNoneMsg.gameObject.SetActive(value: true);
			accountNoneMsg.text = TextManager.Instance.GetString(506);
			return;
		}
		if (message.m_Result == 3)
		{
			Debuger.Deb.Log("password error");
			passwordWrongMsg.gameObject.SetActive(value: true);
			passwordWrongMsg.text = TextManager.Instance.GetString(505);
		}
	}
}
