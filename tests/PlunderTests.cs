using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static FightTests;
using static JobTests;
using static StartTests;

// Plunder, and revenge and a friend's help from the mail: several accounts on the one
// stand-in server, each entered in turn as its player would.
public class PlunderTests
{
	static PlayerDataCtrl Player { get { return PlayerDataCtrl.Instance; } }
	const string Screen = "BG2/Plunder(Clone)";
	const string Row = Screen + "/list/SerItem_Plunder(Clone)";

	// A new account at that level in the main menu; its role's name. A level-30 role beats a
	// level-10 one.
	internal static string NewRole(int level = 20)
	{
		MainMenuTests.Enter(level);
		return Player.m_strName;
	}

	// An account made earlier, logged in again (MainMenuTests.Enter's password).
	internal static void LogIn(string name)
	{
		Boot();
		Type("LoginPlane/account", name);
		Type("LoginPlane/password", "pw1");
		Click("LoginPlane/startGame");
		Assert.True(Await(() => InMainMenu() && Player.m_strName == name));
		MainMenuTests.Settle();
	}

	internal static void OpenPlunder()
	{
		Assert.True(MainMenuTests.Tap("plunderBtn"));
		Assert.True(Await(() => GameMaster.Instance.currentState == GameMaster.CurState.Plunder && Shown("SerItem_Plunder(Clone)") != null));
		MainMenuTests.Settle();
	}

	// The player of that name, found (2136) as the list's one row.
	internal static void Find(string name)
	{
		Host.Send(Host.Find(Screen + "/inputName"), "OnClick");
		Host.Type(name);
		Run(0.1f);
		Assert.True(MainMenuTests.Tap("btnFind"));
		MainMenuTests.Settle();
	}

	// The row's plunder: its look (ResultLook), then plunder (the server's time, 2133).
	internal static void Plunder()
	{
		TapUntil("SerItem_Plunder(Clone)/m_btnPlunder", Screen + "/list/ResultLook(Clone)");
		MainMenuTests.Tap("ResultLook(Clone)/m_btnPlunder");
	}

	// The fight against the other player has come.
	internal static void AwaitPlunderFight(string enemy)
	{
		FightScene();
		Assert.True(Await(FightReady));
		Assert.Equal(BoxingDataSeting.BoxingType.Plunder, BoxingDataSeting.Instance.currentType);
		Assert.Equal(enemy, One<CombatDataManager>().enemy1NameMesh.text);
	}

	// Played to its end (its result from the server), and back to the plunder screen; the result panel's name.
	internal static string EndAndLeave()
	{
		string end = PlayToTheEnd().name;
		Assert.True(Await(() => Text(end + "/loseGoldNum") != ""));
		Host.Find(end + "/quitButton").GetComponent<UIButton>().SimulateClick();
		Assert.True(Await(() => Application.loadedLevelName == "level1" && GameMaster.Instance.currentState == GameMaster.CurState.Plunder
			&& Shown("SerItem_Plunder(Clone)") != null));
		MainMenuTests.Settle();
		return end;
	}

	// The mail screen with its list (2160), or its "no mail".
	internal static void OpenMail()
	{
		Assert.True(MainMenuTests.Tap("btnYoujian"));
		Assert.True(Await(() => GameMaster.Instance.currentState == GameMaster.CurState.Message
			&& (Shown("listItem_Message(Clone)") != null || Text("BG2/Message(Clone)/m_text") != "")));
		MainMenuTests.Settle();
	}

	// The do (or look) button of the mail of that title.
	internal static void OpenMailOf(string title, string button = "btnDo")
	{
		GameObject row = Host.Objects().First(o => o.name == "listItem_Message(Clone)" && o.activeInHierarchy
			&& o.GetComponent<listItem_Message>().m_name.text == title);
		Assert.True(row.transform.Find(button).GetComponent<UIButton>().SimulateClick());
		Run(0.3f);
	}

	// The component of an active object (the boxes' templates wait inactive).
	static T Live<T>() where T : Component
	{
		return Host.Objects().Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	static string Say(int id) { return TextManager.Instance.GetString(id); }

	// The role's own protection bought and used (the avoid-war item, 2150 and 2151).
	static void Protect()
	{
		NetworkMaster.Instance.SendMsg(new CMsg_CTG_BuyItemReq { m_unItemID = 7001, m_unItemNum = 1 });
		NetworkMaster.Instance.SendMsg(new CMsg_CTG_UseItemReq { m_unItemID = 7001 });
		Assert.True(Await(() => Player.m_unNotBattleTime > DateTimeOffset.UtcNow.ToUnixTimeSeconds()));
	}

	[Fact]
	public void APlayerFoundByNameIsPlunderedAndATenthOfItsGoldComesWithTheWin()
	{
		string bob = NewRole(10);
		NewRole(30);
		OpenPlunder();
		Find(bob);
		Assert.Equal(bob, Text(Row + "/m_name"));
		Assert.Equal("500", Text(Row + "/m_glod"));
		int free = Player.m_unFreePlunderCount;
		Plunder();
		AwaitPlunderFight(bob);
		Assert.Equal(free - 1, Player.m_unFreePlunderCount);
		Assert.Equal("PlaneWin(Clone)", EndAndLeave());
		// bob was left with 4500: a tenth of it is offered now.
		Find(bob);
		Assert.Equal("450", Text(Row + "/m_glod"));
	}

	[Fact]
	public void ThePlunderedTakesRevengeFromItsMailAndAFriendItAsksHelps()
	{
		string carol = NewRole(30), bob = NewRole(10), alice = NewRole(30);
		OpenPlunder();
		Find(bob);
		Plunder();
		AwaitPlunderFight(bob);
		Assert.Equal("PlaneWin(Clone)", EndAndLeave());
		// bob asks carol to be friends; carol accepts in her mail (2162).
		Assert.Equal(1, GameServer.Server.RequestFriend(bob, carol));
		LogIn(carol);
		OpenMail();
		OpenMailOf(Say(2089));
		MainMenuTests.Tap("FriRequestBox(Clone)/m_btnOK");

		LogIn(bob);
		Assert.True(Player.m_unNewMailCount > 0);
		OpenMail();
		Assert.Contains(alice, Live<listItem_Message>().m_des.originalWord);
		OpenMailOf(Say(2077));
		// look (2167): alice's level and attack
		MainMenuTests.Tap("plunderBox(Clone)/m_btnLook");
		Assert.True(Await(() => Live<CheckInfo>() != null && Live<CheckInfo>().m_name.text == alice));
		MainMenuTests.Tap("CheckInfo(Clone)/m_btnReturn");
		// a friend's help (2100, 2161): carol is the one row
		MainMenuTests.Tap("plunderBox(Clone)/m_btnFriAtt");
		Assert.True(Await(() => Live<listItem_FriendAtt>() != null && Live<listItem_FriendAtt>().m_name.text == carol));
		MainMenuTests.Tap("listItem_FriendAtt(Clone)");
		MainMenuTests.Tap("FriendAttBox(Clone)/m_btnOK");
		Assert.True(Await(() => Host.Objects().Any(o => o.GetComponent<TitleTipsDes>() != null && o.GetComponent<TitleTipsDes>().m_des.text == Say(562))));
		// revenge (2165): the fight against the stronger alice, a tenth of the loser's gold to the winner
		int free = Player.m_unFreePlunderCount, before = Player.m_unGold;
		MainMenuTests.Tap("plunderBox(Clone)/m_btnAtt");
		AwaitPlunderFight(alice);
		Assert.Equal(free - 1, Player.m_unFreePlunderCount);
		if (EndAndLeave() == "PlaneLose(Clone)")
			Assert.True(Await(() => Player.m_unGold < before - before / 10 + 1));

		// carol's help (2164): a fight against alice
		LogIn(carol);
		OpenMail();
		OpenMailOf(Say(2079));
		Assert.Contains(alice, Live<helpAttBox>().m_des.originalWord);
		// look (2163, 2167): the mail handled, its box closes; it opens again from the row's look button
		MainMenuTests.Tap("helpAttBox(Clone)/m_btnLook");
		Assert.True(Await(() => Live<helpAttBox>() == null));
		OpenMailOf(Say(2079), "btnLook");
		MainMenuTests.Tap("helpAttBox(Clone)/m_btnHelpAtt");
		AwaitPlunderFight(alice);
		bool won = EndAndLeave() == "PlaneWin(Clone)";
		// alice finds carol's revenge in her mail when carol won, and none when she lost
		LogIn(alice);
		OpenMail();
		Assert.Equal(won, Host.Objects().Any(o => o.activeInHierarchy && o.GetComponent<listItem_Message>() != null
			&& o.GetComponent<listItem_Message>().m_name.text == Say(2075) && o.GetComponent<listItem_Message>().m_des.originalWord.Contains(carol)));
	}

	[Fact]
	public void ARoleUnderProtectionIsNotOfferedAndPlunderingEndsThePlunderersOwn()
	{
		string target = NewRole(10), bob = NewRole();
		Protect();
		NewRole();
		OpenPlunder();
		Find(bob);
		Assert.Equal(Say(508), Text("GlobalTextMaster/textShower"));
		Assert.Equal("", Text(Row + "/m_name"));
		// Under its own protection, the plunderer is warned first (PlunderProtect); going on ends it.
		Protect();
		Find(target);
		TapUntil("SerItem_Plunder(Clone)/m_btnPlunder", Screen + "/list/ResultLook(Clone)");
		TapUntil("ResultLook(Clone)/m_btnPlunder", Screen + "/list/ResultLook(Clone)/PlunderProtect(Clone)");
		MainMenuTests.Tap("PlunderProtect(Clone)/plunderBtn");
		AwaitPlunderFight(target);
		Assert.True(Player.m_unNotBattleTime <= DateTimeOffset.UtcNow.ToUnixTimeSeconds());
	}

	[Fact]
	public void WithNoFreePlunderLeftAWarTokenIsBoughtAndUsedForOne()
	{
		string bob = NewRole();
		uint bobId = (uint)Player.m_unRoleID;
		NewRole();
		OpenPlunder();
		Find(bob);
		byte result = 0;
		NetworkHandlerRegistry.Handler<CMsg_GTC_PlunderRelt> seen = (peer, msg) => result = msg.m_uResult;
		NetworkHandlerRegistry.Instance.RegistHandler(seen);
		// Each plunder asked for spends a free one; with none left the server refuses (2).
		for (int free = Player.m_unFreePlunderCount; free > 0; free--)
		{
			NetworkMaster.Instance.SendMsg(new CMsg_CTG_PlunderReq { m_unRoleID = bobId, m_uType = 1 });
			Assert.True(Await(() => Player.m_unFreePlunderCount == free - 1));
		}
		NetworkMaster.Instance.SendMsg(new CMsg_CTG_PlunderReq { m_unRoleID = bobId, m_uType = 1 });
		Assert.True(Await(() => result == 2));
		NetworkHandlerRegistry.Instance.UnregistHandler(seen);
		// The row's plunder opens the war tokens: none yet, so a token is bought (5 crystals) and used.
		TapUntil("SerItem_Plunder(Clone)/m_btnPlunder", Screen + "/list/CountAdd(Clone)");
		Assert.Equal("0", Text(Screen + "/list/CountAdd(Clone)/m_count"));
		int crystals = Player.m_unStone;
		TapUntil("CountAdd(Clone)/m_btnBuy", Screen + "/list/CountAdd(Clone)/ShopBuy(Clone)");
		MainMenuTests.Tap("ShopBuy(Clone)/m_btnBuy");
		Assert.True(Await(() => Text(Screen + "/list/CountAdd(Clone)/m_count") == "1" && Player.m_unStone == crystals - 5));
		MainMenuTests.Tap("CountAdd(Clone)/m_btnUse");
		Assert.True(Await(() => Player.m_unFreePlunderCount == 1 && Player.m_unWarTokenCount == 0 && Player.GetItemCountByID(5001) == 0
			&& Shown("CountAdd(Clone)") == null));
		TapUntil("SerItem_Plunder(Clone)/m_btnPlunder", Screen + "/list/ResultLook(Clone)");
	}
}
