using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static JobTests;
using static StartTests;

// The activity screen's tabs, from the main menu, played against the stand-in server.
public class ActivityTests
{
	static PlayerDataCtrl Player { get { return PlayerDataCtrl.Instance; } }
	const string Screen = "BG2/Activity(Clone)";

	// The active rows of a kind, in list order.
	internal static List<T> Rows<T>() where T : Component
	{
		return Host.Objects().Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).Where(c => c != null).ToList();
	}

	internal static UIButton GetBtn(Component row) { return row.transform.Find("getBtnObj/getBtn").GetComponent<UIButton>(); }

	static string Say(int id) { return TextManager.Instance.GetString(id); }

	static string Shown() { return Text("GlobalTextMaster/textShower"); }

	// The activity screen at level, on its default tab (the open-server tasks) with the badge counts.
	static void OpenActivity(int level)
	{
		MainMenuTests.Enter(level);
		Assert.True(MainMenuTests.Tap("btnActivity"));
		Assert.True(Await(() => Rows<Item_OpeningM>().Count > 0 && Text(Screen + "/openingSignTm") != ""));
		MainMenuTests.Settle();
	}

	// A tab, once its rows of kind T came.
	static List<T> Tab<T>(string tab) where T : Component
	{
		Assert.True(MainMenuTests.Tap(tab));
		Assert.True(Await(() => Rows<T>().Count > 0), tab);
		Run(0.1f);
		return Rows<T>();
	}

	// Sends a request of the game's own and waits for the text it shows.
	static void SendAndSee(CTG_MessageBase msg, int text)
	{
		GlobalTextMaster.Instance.ShowText("", true);
		NetworkMaster.Instance.SendMsg(msg);
		Assert.True(Await(() => Shown() == Say(text)), Say(text));
	}

	[Fact]
	public void TheFirstDaysLoginAwardIsTakenOnceAndTheNextDayWaits()
	{
		OpenActivity(20);
		var rows = Tab<Item_login>("m_btnTitle1");
		Assert.Equal(7, rows.Count);
		Assert.Equal("Day [1] reward", rows[0].m_name.text);
		Assert.True(GetBtn(rows[0]).controlIsEnabled);
		Assert.False(GetBtn(rows[1]).controlIsEnabled);
		// The row shows each item its award gives (GiftAwardTemplate row 1: gold, a Raid Token, 5 crystals).
		Assert.Equal("Crystal x5", rows[0].m_bg3Icon.m_count.text);
		int gold = Player.m_unGold, crystal = Player.m_unStone;
		Assert.True(GetBtn(rows[0]).SimulateClick());
		Assert.True(Await(() => Player.m_unGold == gold + 1000 && Player.m_unStone == crystal + 5));
		// Taken once; the second day's award waits for a second day's login.
		SendAndSee(new CMsg_CTG_GetAwardReq { m_unID = 1, m_uType = 1 }, 579);
		SendAndSee(new CMsg_CTG_GetAwardReq { m_unID = 2, m_uType = 1 }, 579);
		Assert.Equal(gold + 1000, Player.m_unGold);
	}

	[Fact]
	public void LevelAwardsOpenAtTheirLevelAndNotBefore()
	{
		OpenActivity(12);
		var rows = Tab<Item_UpLevel>("m_btnTitle3");
		Assert.Equal("Level [15] reward(12/15)", rows[2].m_name.text);
		Assert.True(GetBtn(rows[1]).controlIsEnabled);
		Assert.False(GetBtn(rows[2]).controlIsEnabled);
		int gold = Player.m_unGold;
		Assert.True(GetBtn(rows[1]).SimulateClick());
		Assert.True(Await(() => Player.m_unGold == gold + 20000 && Player.GetItemCountByID(10002) == 5));
		SendAndSee(new CMsg_CTG_GetAwardReq { m_unID = 15, m_uType = 3 }, 579);
	}

	[Fact]
	public void RechargeAwardsShowAsNotReachedSinceNothingIsPaid()
	{
		OpenActivity(20);
		var rows = Tab<Item_Charge>("m_btnTitle2");
		Assert.Equal("10", Text(Screen + "/m_listCharge/Item_Charge(Clone)/name"));
		Assert.False(GetBtn(rows[0]).controlIsEnabled);
		SendAndSee(new CMsg_CTG_GetAwardReq { m_unID = 1, m_uType = 2 }, 579);
	}

	[Fact]
	public void AchievementsListByKindAndTheBackButtonReturnsToTheKinds()
	{
		OpenActivity(20);
		Assert.True(MainMenuTests.Tap("m_btnTitle4"));
		Assert.True(Host.Find(Screen + "/AchievementPanel").activeSelf);
		var rows = Tab<Item_Achievement>("growthBtn");
		Assert.Equal("Growing Up", Text(Screen + "/m_listAchievement/Item_Achievement(Clone)/name"));
		Assert.Equal("10/10", Text(Screen + "/m_listAchievement/Item_Achievement(Clone)/progress"));
		Assert.False(Host.Find(Screen + "/AchievementPanel").activeSelf);
		int gold = Player.m_unGold;
		Assert.True(GetBtn(rows[0]).SimulateClick());
		Assert.True(Await(() => Player.m_unGold == gold + 2000));
		// The fights' kind: nothing won yet.
		Assert.True(MainMenuTests.Tap("backBtn"));
		Assert.True(Host.Find(Screen + "/AchievementPanel").activeSelf);
		Assert.Empty(Rows<Item_Achievement>());
		rows = Tab<Item_Achievement>("pveBtn");
		Assert.Equal("0/1", Text(Screen + "/m_listAchievement/Item_Achievement(Clone)/progress"));
		Assert.False(GetBtn(rows[0]).controlIsEnabled);
	}

	[Fact]
	public void OpenServerTasksGiveTheirAwardsAndAGiftCodeIsTakenOnceAndAWrongOneSaysSo()
	{
		OpenActivity(20);
		var rows = Rows<Item_OpeningM>();
		Assert.Equal(6, rows.Count);
		// Level 10 reached: its task's award; the three-day login is not reached yet.
		Assert.False(GetBtn(rows[0]).controlIsEnabled);
		int crystal = Player.m_unStone;
		Assert.True(GetBtn(rows[1]).SimulateClick());
		Assert.True(Await(() => Player.m_unStone == crystal + 20));
		// The code box: a code the server does not hold, then one it holds, twice.
		Component box = rows[5];
		TextShower code = box.transform.Find("part2/cdk").GetComponent<TextShower>();
		foreach (var (typed, text) in new[] { ("NOPE", 914), ("welcome", 909), ("WELCOME", 913) })
		{
			GlobalTextMaster.Instance.ShowText("", true);
			Host.Send(code.gameObject, "OnClick");
			Host.Type(typed);
			Run(2.1f);   // the button's lock after a convert
			Assert.True(GetBtn(box).SimulateClick());
			Assert.True(Await(() => Shown() == Say(text)), typed);
		}
		Assert.Equal(crystal + 20 + 50, Player.m_unStone);
	}

	[Fact]
	public void DailyTasksShowTheirIntegralAndTheAwardWaitsForIt()
	{
		OpenActivity(20);
		Tab<Item_Daily>("btnTitle6");
		Assert.Equal("Win 3 battles", Text(Screen + "/listDaily/Item_Daily(Clone)/title"));
		Assert.Equal("0/3", Text(Screen + "/listDaily/Item_Daily(Clone)/progress"));
		Assert.Equal("0/10", Text(Screen + "/listDaily/Item_DailyAward(Clone)/integral"));
		Assert.False(GetBtn(Rows<Item_DailyAward>()[0]).controlIsEnabled);
		SendAndSee(new CMsg_CTG_GetTaskAwardReq { m_uIntegral = 10 }, 579);

		// Three won fights, their results as a fight sends them, finish the task: the award is reached, and taken once.
		for (int i = 0; i < 3; i++)
			NetworkMaster.Instance.SendMsg(new CMsg_CTG_BattleResultReq { m_unBattleType = (byte)BoxingDataSeting.BoxingType.Copy, m_unCopyID = 100,
				m_uResult = 1, m_szAttackName = "", m_szDefenceName = "", m_szIvliteName = "", m_unCopyIDs = new uint[10] });
		MainMenuTests.Settle();
		Assert.True(MainMenuTests.Tap("btnTitle6"));
		Assert.True(Await(() => Text(Screen + "/listDaily/Item_Daily(Clone)/progress") == "3/3"));
		Run(0.1f);
		Assert.Equal("10/10", Text(Screen + "/listDaily/Item_DailyAward(Clone)/integral"));
		int stones = Player.GetItemCountByID(5001);
		Assert.True(GetBtn(Rows<Item_DailyAward>()[0]).SimulateClick());
		Assert.True(Await(() => Player.GetItemCountByID(5001) == stones + 1 && Shown() == Say(578)));
		SendAndSee(new CMsg_CTG_GetTaskAwardReq { m_uIntegral = 10 }, 579);
	}

	[Fact]
	public void AnotherPlayersInviteCodeIsTakenOnceAndTheAwardWaitsForItsFriends()
	{
		OpenActivity(20);
		Assert.True(MainMenuTests.Tap("btnAskFriends"));
		Assert.True(Await(() => Text(Screen + "/askFriends/myInviteCode") != ""));
		string first = Text(Screen + "/askFriends/myInviteCode");
		Assert.Equal("0/5", Text(Screen + "/askFriends/award0/need"));
		Assert.False(Host.Find(Screen + "/askFriends/award0/btnGet").GetComponent<UIButton>().controlIsEnabled);

		// A second player on the same server enters the first one's code, once; its own code counts for no one.
		OpenActivity(20);
		Assert.True(MainMenuTests.Tap("btnAskFriends"));
		Assert.True(Await(() => Text(Screen + "/askFriends/myInviteCode") != ""));
		string own = Text(Screen + "/askFriends/myInviteCode");
		Assert.NotEqual(first, own);
		foreach (var (typed, text) in new[] { (own, 579), (first, 578), (first, 579) })
		{
			GlobalTextMaster.Instance.ShowText("", true);
			Host.Send(Host.Find(Screen + "/askFriends/inputCode"), "OnClick");
			Host.Type(typed);
			Run(0.1f);
			Assert.True(MainMenuTests.Tap("askFriends/btnActivate"));
			Assert.True(Await(() => Shown() == Say(text)), typed);
		}
		SendAndSee(new CMsg_CTG_GetInviteAwardReq { m_unInviteAwardID = 1 }, 579);
	}
}
