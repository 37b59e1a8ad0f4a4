/*
 * Account and login tests: each test boots the game, drives the login screen through Click and
 * Type, and checks the screen's text, the server's accounts or the saved preferences. Register and
 * LogIn fill the same login panel, and the later tests build on accounts that Register has just
 * made. Await polls frames until a condition holds. Tests that listen for a reply register a
 * handler with NetworkHandlerRegistry and unregister it before their asserts, so a failed assert
 * leaves no handler behind for the next test.
 */
using System;
using UnityEngine;
using Xunit;
using static StartTests;

// The account jobs and entering the game, played on the login screen against the stand-in server.
public class JobTests
{
	/// <summary>
	/// The GUID's "N" format is 32 hex digits with no hyphens, so the name is the prefix plus 8 of
	/// them, e.g. "reg" gives 11 characters, a fresh account in each run.
	/// </summary>
	internal static string NewName(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8); }

	internal static void Register(string name, string password)
	{
		Click("LoginPlane/registBtn");
		// The agreement is only clicked through when it is showing, so Register works whether or
		// not the registration panel opens with it.
		if (Host.Find("login_Platform(Clone)/RegistPlane/agreement").activeSelf)
		{
			Click("RegistPlane/agreement/btn_Agree1");
			Click("RegistPlane/agreement/btn_Agree2");
			Click("RegistPlane/agreement/btn_Ensure");
		}
		Type("RegistPlane/Account", name);
		Type("RegistPlane/firstPassword", password);
		Type("RegistPlane/secondPassword", password);
		Click("RegistPlane/trueRegistBtn");
		// Half a second for the server's reply before callers read the login panel.
		Run(0.5f);
	}

	static void LogIn(string name, string password)
	{
		Type("LoginPlane/account", name);
		Type("LoginPlane/password", password);
		Click("LoginPlane/startGame");
	}

	internal static bool InMainMenu() { return GameMaster.Instance.currentState == GameMaster.CurState.MainMenu; }

	// Frames until done, giving the game server real time to answer (HTTP is awaited by the
	// frames themselves, TCP is not).
	internal static bool Await(Func<bool> done)
	{
		// At most 2000 frames, each followed by a 2 ms sleep; done is checked once more after the
		// loop, so a condition met on the last frame still counts and a timeout returns false for
		// the caller to assert on.
		for (int i = 0; i < 2000 && !done(); i++) { Host.Frame(); System.Threading.Thread.Sleep(2); }
		return done();
	}

	[Fact]
	public void RegisteringFillsTheLoginScreenAndASecondRegistrationOfTheNameIsRefused()
	{
		Boot();
		string name = NewName("reg");
		Register(name, "pw1");

		Assert.True(GameServer.Server.HasAccount(name));
		Assert.True(Host.Find("login_Platform(Clone)/LoginPlane").activeSelf);
		Assert.Equal(name, Text("login_Platform(Clone)/LoginPlane/account/text"));

		// The same name again: the registration panel stays and its message shows text 2.
		Register(name, "pw2");
		Assert.Equal(TextManager.Instance.GetString(2), Text("login_Platform(Clone)/RegistPlane/accountMsg"));
	}

	[Fact]
	public void ChangingThePasswordNeedsTheOldOne()
	{
		Boot();
		string name = NewName("mod");
		Register(name, "old1");
		Click("LoginPlane/changePassword");
		Type("ModifyPlane/oldPassword", "wrong");
		Type("ModifyPlane/newPassword", "new1");
		Type("ModifyPlane/secondPassword", "new1");
		Click("ModifyPlane/trueModifyBtn");
		Run(0.5f);
		Assert.Equal(TextManager.Instance.GetString(505), Text("login_Platform(Clone)/ModifyPlane/oldPasswordMsg"));

		// Only the old password is retyped; the new ones stay in their fields from the first try.
		Type("ModifyPlane/oldPassword", "old1");
		Click("ModifyPlane/trueModifyBtn");
		Run(0.5f);
		Assert.True(Host.Find("login_Platform(Clone)/LoginPlane").activeSelf);
		LogIn(name, "new1");
		Assert.True(Await(InMainMenu));
	}

	[Fact]
	public void LoggingInEntersTheMainMenuAndAWrongPasswordIsShown()
	{
		Boot();
		string name = NewName("log");
		Register(name, "pw1");
		// Once registered, the login screen keeps the new account's password in its fields; a
		// wrong one can be typed on the next start.
		Boot();
		LogIn(name, "bad");
		Run(0.5f);
		Assert.Equal(TextManager.Instance.GetString(505), Text("login_Platform(Clone)/LoginPlane/passwordWrongMsg"));

		LogIn(name, "pw1");
		Assert.True(Await(InMainMenu));
		Assert.Equal(name, PlayerDataCtrl.Instance.m_strName);
		// The account name is saved in the preferences under "NetAccount" once the login succeeds.
		Assert.Equal(name, PlayerPrefs.GetString("NetAccount"));
	}

	[Fact]
	public void ThePickedServerIsUsedAndRemembered()
	{
		Boot();
		string name = NewName("srv");
		Register(name, "pw1");
		Click("LoginPlane/serverBtn");
		Run(0.5f);
		Click("ServersPlane/serverList/serverItem(Clone)/button1");
		Assert.Equal("Server 1", Text("login_Platform(Clone)/defaultServerName"));

		LogIn(name, "pw1");
		Assert.True(Await(InMainMenu));
		Assert.Equal(1, PlayerPrefs.GetInt("DServerID"));
		// A second boot on the same data path reads back the saved server choice.
		Boot(Host.DataPath);
		Assert.Equal("Server 1", Text("login_Platform(Clone)/defaultServerName"));
	}

	[Fact]
	public void AnEmptyAccountOpensTheQuickLogin()
	{
		Boot();
		Click("LoginPlane/startGame");
		Run(0.5f);
		Assert.True(Host.Find("login_Platform(Clone)/FastLoginPlane").activeSelf);
		Assert.False(Host.Find("login_Platform(Clone)/LoginPlane").activeSelf);
	}

	[Fact]
	public void TheNoticeOpensFromTheLoginScreen()
	{
		Boot();
		Click("btnNotice");
		Assert.Contains("Welcome to the test server!", Text("NoticePanel/noticeContaier/tmContent"));
		Assert.True(Host.Find("NoticePanel/noticeContaier/btnTrue").GetComponent<UIButton>().SimulateClick());
		Run(0.1f);
		Assert.False(Host.Find("NoticePanel/noticeContaier").activeSelf);
	}

	[Fact]
	public void AfterTheServerDropsTheGameReconnectsAndSendsAgain()
	{
		Boot();
		string name = NewName("net");
		Register(name, "pw1");
		bool chatting = false;
		NetworkHandlerRegistry.Handler<CMsg_CHTC_EnterChatSvrRelt> chat = (peer, msg) => chatting = true;
		NetworkHandlerRegistry.Instance.RegistHandler(chat);
		Click("LoginPlane/startGame");
		// Entered once the chat server answered too: any message that arrives hides the panels.
		Assert.True(Await(() => InMainMenu() && chatting));
		NetworkHandlerRegistry.Instance.UnregistHandler(chat);
		uint served = 0;
		NetworkHandlerRegistry.Handler<CMsg_GTC_ServersTimeRelt> handler = (peer, msg) => served = msg.m_unServersTime;
		NetworkHandlerRegistry.Instance.RegistHandler(handler);

		GameServer.Server.DropClients();
		// The result is not asserted: the reconnect panel and the answer further down show whether
		// the drop took effect.
		Await(() => !NetworkManager.GetInstanceGS().IsConnected());
		// Sent while disconnected, this request brings up the one-button panel whose reconnect
		// button sends it again.
		NetworkMaster.Instance.SendMsg(new CMsg_CTG_ServersTimeReq());
		Run(0.2f);
		Assert.True(NetworkShowCtrl.instance.IsShowOnePlane());
		Assert.True(Host.Find("networkMsg(Clone)/onePlane/reConnectBtn").GetComponent<UIButton>().SimulateClick());
		bool answered = Await(() => served != 0);
		NetworkHandlerRegistry.Instance.UnregistHandler(handler);

		// A nonzero server time proves that the request resent after the reconnect got its reply.
		Assert.True(answered);
		Assert.False(NetworkShowCtrl.instance.IsShowOnePlane());
		Assert.True(NetworkMaster.Instance.isConnect);
	}

	[Fact]
	public void TheConnectionTestGetsItsAnswer()
	{
		GameServer.Server.Start(Assets);
		// Runs without real time and starts the TestConnect scene directly instead of going
		// through Boot.
		Host.Reset();
		Host.RealTime = false;
		Host.AssetsPath = Assets;
		uint answer = 0;
		NetworkHandlerRegistry.Handler<GTC_TestMessage> handler = (peer, msg) => answer = msg.m_par;
		NetworkHandlerRegistry.Instance.RegistHandler(handler);
		Host.Start("TestConnect");
		bool answered = Await(() => answer != 0);
		NetworkHandlerRegistry.Instance.UnregistHandler(handler);

		Assert.True(answered);
		Assert.Equal(10u, answer);
	}
}
