using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Boots the program as the player does: first scene, frames, the stand-in server on 127.0.0.1.
public class StartTests
{
	// Before any test touches the game's classes: the address the code names points at this
	// machine, and the account jobs run without the vendor SDK.
	[ModuleInitializer]
	internal static void Settings()
	{
		Environment.SetEnvironmentVariable("GAME_SERVER_HOST", "127.0.0.1");
		Environment.SetEnvironmentVariable("SERVER_LIST_HOST", "127.0.0.1");
		Environment.SetEnvironmentVariable("GAME_SDK", "off");
	}

	public static string Assets { get { return Path.GetFullPath(Path.Combine(SourceDir(), "..", "Assets")); } }

	static string SourceDir([CallerFilePath] string file = "") { return Path.GetDirectoryName(file); }

	// Boots the program from its first scene to the login screen, as the player does. StartGame
	// starts the state machine once per process (a static flag), and the fight's settings
	// (BoxingDataSeting) live as long as the process; a new boot clears both, as a new process would, and the player data's
	// fighting pet, which it keeps when the next role has none fighting. playerData keeps the PlayerPrefs of an earlier start. New roles start at level 2,
	// past the tutorial fight of a level-1 role, unless the test set their level.
	public static void Boot(string playerData = null)
	{
		typeof(StartGame).GetField("isStart", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		BoxingDataSeting.Instance = new BoxingDataSeting();
		GameServer.Server.Start(Assets);
		if (GameServer.Server.StartLevel == null) GameServer.Server.StartLevel = 2;
		Host.Reset();
		PlayerDataCtrl.Instance.curPet = new SPetInfo();
		Host.RealTime = false;
		Host.AssetsPath = Assets;
		Host.DataPath = playerData ?? Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Host.Start("Splash");
		Assert.True(Host.RunUntil(() => Text("login_Platform(Clone)/defaultServerName") != "", 60f));
		Run(1f);
	}

	public static void Run(float seconds) { Host.RunUntil(() => false, seconds); }

	// The text shown at path, or "" when nothing is shown there.
	public static string Text(string path)
	{
		GameObject go = Host.Find(path);
		TextMesh mesh = go == null || !go.activeInHierarchy ? null : go.GetComponent<TextMesh>();
		return mesh == null ? "" : mesh.text ?? "";
	}

	// A tap on a button of the login screen.
	public static void Click(string path)
	{
		Assert.True(Host.Find("login_Platform(Clone)/" + path).GetComponent<AutoSpriteControlBase>().SimulateClick(), path);
		Run(0.2f);
	}

	// A tap on a text field opens the keyboard; the typed text goes in when it closes.
	public static void Type(string field, string text)
	{
		Host.Send(Host.Find("login_Platform(Clone)/" + field), "OnClick");
		Host.Type(text);
		Run(0.1f);
	}

	[Fact]
	public void BootsFromSplashToLoginScreenWithDefaultServerName()
	{
		Boot();

		// The default server is the table's last row.
		XmlDocument table = new XmlDocument();
		table.Load(Path.Combine(Assets, "Data", "ServerListTemplate_Data.xml"));
		XmlNodeList rows = table.GetElementsByTagName("entry");
		Assert.Equal(rows[rows.Count - 1]["name"].InnerText, Text("login_Platform(Clone)/defaultServerName"));
		// Splash leaves for level1 only once its counter reached 100.
		Assert.Equal("level1", Application.loadedLevelName);
		Assert.Equal("Please enter your account.", Text("login_Platform(Clone)/LoginPlane/account/prompt"));
	}
}
