using System.Linq;
using UnityEngine;
using Xunit;
using static FightTests;
using static JobTests;
using static StartTests;

// Friends, gifts, gift packs, mail, private messages, chat and its mute, played by two accounts on one
// stand-in server: each Enter or LogIn boots the game again as that account.
public class SocialTests
{
	static PlayerDataCtrl Player { get { return PlayerDataCtrl.Instance; } }
	const string Screen = "BG2/Friends(Clone)";

	static string Say(int id) { return TextManager.Instance.GetString(id); }

	// A tap on a text field and the text typed into it.
	static void Write(string path, string text)
	{
		Host.Send(Host.Find(path), "OnClick");
		Host.Type(text);
		Run(0.1f);
	}

	// A tip box (TitleTipsDes) shows the text.
	static bool Tipped(int id)
	{
		return Host.Objects().Any(o => o.activeInHierarchy && o.name == "titleTips(Clone)" && o.GetComponent<TitleTipsDes>().m_des.text == Say(id));
	}

	static string Told() { return Text("GlobalTextMaster/textShower"); }

	// The friends screen from the main menu, once its friend list (2100) has come.
	static void OpenFriends(int rows)
	{
		Assert.True(MainMenuTests.Tap("btnSocial"));
		Assert.True(Await(() => GameMaster.Instance.currentState == GameMaster.CurState.Friends && Rows() == rows));
		Run(0.1f);
	}

	static int Rows() { return Host.Objects().Count(o => o.activeInHierarchy && o.name == "listItem_Friend(Clone)"); }

	// B finds A by name on the add page and asks (2103); A answers the request in the mail and goes back to the main menu.
	static void Befriend(string a, string b, bool accept)
	{
		MainMenuTests.Tap("btnAdd");
		Host.Send(Host.Find(Screen + "/AddFriend(Clone)/inputName"), "OnClick");
		Host.Type(a);
		Run(0.1f);
		MainMenuTests.Tap("AddFriend(Clone)/m_btnSerch");
		Assert.True(Await(() => Text(Screen + "/AddFriend(Clone)/SerItem_AddFriend(Clone)/m_name") == a));
		Run(0.1f);
		MainMenuTests.Tap("SerItem_AddFriend(Clone)/m_btnAdd");
		Assert.True(Await(() => Told() == Say(562)));
		// A's mail: the request's box (FriRequestBox, 2162 then 2163).
		PlunderTests.LogIn(a);
		PlunderTests.OpenMail();
		PlunderTests.OpenMailOf(Say(2089));
		MainMenuTests.Tap(accept ? "FriRequestBox(Clone)/m_btnOK" : "FriRequestBox(Clone)/m_btnRefuse");
		Assert.True(Await(() => Tipped(accept ? 607 : 539)));
		MainMenuTests.Settle();
		Host.Press(KeyCode.Escape);
		Assert.True(Await(InMainMenu));
		MainMenuTests.Settle();
	}

	[Fact]
	public void AFriendIsAskedAndAcceptedInTheMailListedGivenGiftsAndMessagesWhichTheMailShowsAndDeleted()
	{
		MainMenuTests.Enter(20);
		string a = Player.m_strName;
		MainMenuTests.Enter(20);
		string b = Player.m_strName;
		OpenFriends(0);
		Befriend(a, b, true);

		// A's list: B at stage 1; A's gift raises the hearts and is sent once a day.
		OpenFriends(1);
		Assert.Equal(b, Text(Screen + "/listPlane/scroll/list/listItem_Friend(Clone)/m_name"));
		Assert.Equal("1", Text(Screen + "/listPlane/scroll/list/listItem_Friend(Clone)/m_heart"));
		MainMenuTests.Tap("listItem_Friend(Clone)/m_btnGift");
		MainMenuTests.Tap("SendGiftFrame(Clone)/m_btnSend");
		Assert.True(Await(() => Told() == Say(976)));
		MainMenuTests.Tap("SendGiftFrame(Clone)/m_btnClose");
		Assert.True(Await(() => Rows() == 1 && Shown("GivetedAngleSign") != null));
		MainMenuTests.Tap("listItem_Friend(Clone)/m_btnGift");
		Assert.False(Shown("SendGiftFrame(Clone)").GetComponent<SendGiftFrame>().m_btnSend.controlIsEnabled);
		MainMenuTests.Tap("SendGiftFrame(Clone)/m_btnClose");
		MainMenuTests.Tap("listItem_Friend(Clone)/m_btnBig");
		MainMenuTests.Tap("FriendGuide(Clone)/m_btnLook");
		Assert.Equal("50/" + DataManager.GetRelationStageTplt(1).value, Text(Screen + "/FriendInfo(Clone)/m_barText"));
		// A private message from the friend's page: 2109 → 3169.
		MainMenuTests.Tap("FriendInfo(Clone)/m_btnChat");
		Write(Screen + "/FriendInfo(Clone)/ChatFrame(Clone)/input", "see you");
		MainMenuTests.Tap("ChatFrame(Clone)/m_btnSend");
		Assert.True(Await(() => Tipped(535)));

		// B got the stage's pack: opened, it is used up and one of its awards added.
		PlunderTests.LogIn(b);
		Assert.Equal(1, Player.GetItemCountByID(7006));
		// B's mail: the gift's and the message's rows; the message's opens its text (2168) in FriendChatBox.
		PlunderTests.OpenMail();
		Assert.Contains(Host.Objects(), o => o.activeInHierarchy && o.GetComponent<listItem_Message>() != null && o.GetComponent<listItem_Message>().m_name.text == Say(2093));
		PlunderTests.OpenMailOf(a);
		Assert.True(Await(() => Text("BG2/Message(Clone)/FriendChatBox(Clone)/text3/tm") == "see you"));
		Host.Press(KeyCode.Escape);
		Assert.True(Await(InMainMenu));
		MainMenuTests.Settle();
		OpenFriends(1);
		MainMenuTests.Tap("listItem_Friend(Clone)/m_btnGift");
		Assert.Equal(a + Say(15), Text(Screen + "/SendGiftFrame(Clone)/m_name"));
		MainMenuTests.Tap("SendGiftFrame(Clone)/m_btnLook");
		Assert.Equal("1", Text(Screen + "/GiftFrame(Clone)/m_giftCount1"));
		MainMenuTests.Tap("GiftFrame(Clone)/m_giftUse1");
		Run(0.1f);
		MainMenuTests.Tap("GetReward(Clone)/m_btnOpen");
		Assert.True(Await(() => Player.GetItemCountByID(7006) == 0 && Text(Screen + "/GetReward(Clone)/m_desGetReward") != ""));
		Assert.Equal("0", Text(Screen + "/GetReward(Clone)/m_giftCount1"));
		MainMenuTests.Tap("GetReward(Clone)/m_btnReturn");

		// B's gift back, from A's page (SendGiftFrameInfo), brings the friendship to stage 2; B deletes A and both
		// lists are empty.
		Assert.True(Await(() => Rows() == 1));
		MainMenuTests.Tap("listItem_Friend(Clone)/m_btnBig");
		MainMenuTests.Tap("FriendGuide(Clone)/m_btnLook");
		MainMenuTests.Tap("FriendInfo(Clone)/m_btnGift");
		MainMenuTests.Tap("SendGiftFrameInfo(Clone)/m_btnSend");
		Assert.True(Await(() => Tipped(539)));
		MainMenuTests.Tap("SendGiftFrameInfo(Clone)/m_btnLook");
		Assert.Equal("0", Text(Screen + "/FriendInfo(Clone)/GiftFrameInfo(Clone)/m_giftCount1"));
		MainMenuTests.Tap("GiftFrameInfo(Clone)/m_btnClose");
		// A second gift the same day is refused, and only the open gift box, not the closed one, says so.
		MainMenuTests.Tap("FriendInfo(Clone)/m_btnGift");
		Assert.True(MainMenuTests.Tap("SendGiftFrameInfo(Clone)/m_btnSend"));
		Assert.True(Await(() => Tipped(538)));
		Assert.Single(Host.Objects(), o => o.activeInHierarchy && o.name == "titleTips(Clone)" && o.GetComponent<TitleTipsDes>().m_des.text == Say(538));
		MainMenuTests.Tap("SendGiftFrameInfo(Clone)/m_btnClose");
		MainMenuTests.Tap("FriendInfo(Clone)/m_btnReturn");
		MainMenuTests.Tap("tabs/tabEnemy");
		MainMenuTests.Tap("tabs/tabFriend");
		Assert.True(Await(() => Rows() == 1 && Text(Screen + "/listPlane/scroll/list/listItem_Friend(Clone)/m_heart") == "2"));
		MainMenuTests.Tap("listItem_Friend(Clone)/m_btnBig");
		MainMenuTests.Tap("FriendGuide(Clone)/m_btnLook");
		MainMenuTests.Tap("FriendInfo(Clone)/m_btnDele");
		MainMenuTests.Tap("commonBoxFriInfo(Clone)/m_btnOK");
		Assert.True(Await(() => Told() == Say(578) && Rows() == 0));
		PlunderTests.LogIn(a);
		OpenFriends(0);
	}

	[Fact]
	public void ARefusedRequestMakesNoFriends()
	{
		MainMenuTests.Enter(20);
		string a = Player.m_strName;
		MainMenuTests.Enter(20);
		string b = Player.m_strName;
		OpenFriends(0);
		Befriend(a, b, false);
		OpenFriends(0);
	}

	[Fact]
	public void APlundererIsAnEnemyListedLookedAtAndDeleted()
	{
		string bob = PlunderTests.NewRole(10), alice = PlunderTests.NewRole(30);
		PlunderTests.OpenPlunder();
		PlunderTests.Find(bob);
		PlunderTests.Plunder();
		PlunderTests.AwaitPlunderFight(bob);
		Assert.Equal("PlaneWin(Clone)", PlunderTests.EndAndLeave());
		// bob's enemies' tab (2101): alice, her page, and deleted from it (2106).
		PlunderTests.LogIn(bob);
		OpenFriends(0);
		MainMenuTests.Tap("tabs/tabEnemy");
		Assert.True(Await(() => Text(Screen + "/listPlane/scroll/list/listItem_Enemy(Clone)/m_name") == alice));
		Run(0.1f);
		MainMenuTests.Tap("listItem_Enemy(Clone)/m_btnBig");
		MainMenuTests.Tap("EnemyGuide(Clone)/m_btnLook");
		Assert.Equal(alice, Text(Screen + "/EnemyInfo(Clone)/m_name"));
		MainMenuTests.Tap("EnemyInfo(Clone)/m_btnDele");
		MainMenuTests.Tap("commonBoxEneInfo(Clone)/m_btnOK");
		Assert.True(Await(() => Told() == Say(578) && Shown("listItem_Enemy(Clone)") == null));
	}

	[Fact]
	public void AFriendshipsStageRisesByTheStageHeartsAndStopsAtTheLast()
	{
		MainMenuTests.Enter(20);
		uint one = DataManager.GetRelationStageTplt(1).value, two = DataManager.GetRelationStageTplt(2).value;
		Assert.Equal((1u, 50u), GameServer.Server.Raise(1, 0, 50));
		Assert.Equal((2u, 0u), GameServer.Server.Raise(1, one - 50, 50));
		Assert.Equal((3u, 10u), GameServer.Server.Raise(1, 0, one + two + 10));
		Assert.Equal((10u, 70u), GameServer.Server.Raise(10, 20, 50));
	}

	[Fact]
	public void ChatGoesToTheWorldAndByHornAndAMutedRoleSeesItsTimeInstead()
	{
		MainMenuTests.Enter(20);
		// The world (1000 → 1005 back to the sender) and the horn (2151, then 1000 as a horn: 1005 and 1008).
		Assert.True(MainMenuTests.Tap("btnChat"));
		Assert.True(Await(() => GameMaster.Instance.currentState == GameMaster.CurState.Chat && One<ChatMgr>() != null));
		Run(0.1f);
		MainMenuTests.Tap("ChatMainWindow(Clone)/btnChat");
		Write("BG2/ChatMainWindow(Clone)/ChatSendMsgWindow(Clone)/input", "hello");
		MainMenuTests.Tap("ChatSendMsgWindow(Clone)/btnSend");
		Assert.True(Await(() => Text("BG2/ChatMainWindow(Clone)/world/list/Item_Chat(Clone)/content/tm") == Player.m_strName + " : hello"));
		int horns = Player.GetItemCountByID(9002);
		MainMenuTests.Tap("ChatMainWindow(Clone)/btnHorn");
		Write("BG2/ChatMainWindow(Clone)/ChatSendMsgWindow(Clone)/input", "news");
		MainMenuTests.Tap("ChatSendMsgWindow(Clone)/btnSend");
		Assert.True(Await(() => Text("BG2/ChatMainWindow(Clone)/world/horn/Item_Chat/content/tm") == Player.m_strName + " : news"));
		Assert.Equal(horns - 1, Player.GetItemCountByID(9002));
		Assert.Equal((horns - 1).ToString(), Text("BG2/ChatMainWindow(Clone)/hornSignContainer/tmHornTextCount"));
		// A text holding ':' shows whole. A new dialog keeps the world cooldown of the first message.
		MainMenuTests.Tap("ChatMainWindow(Clone)/btnChat");
		Write("BG2/ChatMainWindow(Clone)/ChatSendMsgWindow(Clone)/input", "at 5: go");
		MainMenuTests.Tap("ChatSendMsgWindow(Clone)/btnSend");
		Assert.True(Await(() => Told() == Say(1754)));
		Run(10f);
		MainMenuTests.Tap("ChatSendMsgWindow(Clone)/btnSend");
		Assert.True(Await(() => Host.Objects().Any(o => o.activeInHierarchy && o.GetComponent<TextMesh>() != null && o.GetComponent<TextMesh>().text == Player.m_strName + " : at 5: go")));
		// Muted: the send button shows the time left instead, and the notice closes when the mute ends.
		Assert.True(GameServer.Server.Mute(Player.m_strName, 2));
		Assert.True(Await(() => Player.limitChatTime > 0));
		MainMenuTests.Tap("ChatMainWindow(Clone)/btnChat");
		Assert.True(Await(() => Text("BG2/ChatMainWindow(Clone)/Chat_LimitChatWindow(Clone)/tmLimitChatTime").StartsWith("00")));
		Assert.True(Await(() => Player.limitChatTime == 0 && Shown("Chat_LimitChatWindow(Clone)") == null));
	}
}
