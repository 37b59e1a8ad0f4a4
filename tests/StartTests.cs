using System;
using System.IO;
using System.Linq;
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

	[Fact]
	public void BootsFromSplashToLoginScreenWithDefaultServerName()
	{
		GameServer.Server.Start(Assets);
		Host.Reset();
		Host.RealTime = false;
		Host.AssetsPath = Assets;
		Host.DataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Host.Start("Splash");
		bool shown = Host.RunUntil(() =>
		{
			GameObject name = Host.Find("login_Platform(Clone)/defaultServerName");
			return name != null && !string.IsNullOrEmpty(name.GetComponent<TextMesh>().text);
		}, 60f);

		Assert.True(shown);
		// The default server is the table's last row.
		XmlDocument table = new XmlDocument();
		table.Load(Path.Combine(Assets, "Data", "ServerListTemplate_Data.xml"));
		XmlNodeList rows = table.GetElementsByTagName("entry");
		string lastName = rows[rows.Count - 1]["name"].InnerText;
		Assert.Equal(lastName, Host.Find("login_Platform(Clone)/defaultServerName").GetComponent<TextMesh>().text);
		// Splash leaves for level1 only once its counter reached 100.
		Assert.Equal("level1", Application.loadedLevelName);
	}
}
