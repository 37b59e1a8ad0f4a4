/*
 * Tests the rules the start relies on. A recording state logs each Enter, Execute, Exit and
 * OnMessage call into a shared list, which shows the order in which StateMachine calls them. A
 * small entity hands its telegrams to its own machine so that MessageDispatcher's delivery order
 * and delays can be seen. A separate test loads a table from an XML string.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The rules the start rests on: the game state machine and its telegrams, and the table reader.
public class RuleTests
{
	class Recorder : State<BaseGameEntity>
	{
		public readonly List<string> log;
		readonly string name;
		readonly bool handles;
		/// <summary>
		/// The handles flag is what OnMessage returns, which controls whether a telegram counts as
		/// handled by this state.
		/// </summary>
		public Recorder(string name, List<string> log, bool handles = false) { this.name = name; this.log = log; this.handles = handles; }
		public override void Enter(BaseGameEntity e) { log.Add(name + ".Enter"); }
		public override void Execute(BaseGameEntity e) { log.Add(name + ".Execute"); }
		public override void Exit(BaseGameEntity e) { log.Add(name + ".Exit"); }
		public override bool OnMessage(BaseGameEntity e, Telegram t) { log.Add(name + ".OnMessage " + t.Msg); return handles; }
	}

	class Entity : BaseGameEntity
	{
		public StateMachine<BaseGameEntity> fsm;
		public override bool HandleMessage(Telegram telegram) { return fsm.HandleMessage(telegram); }
	}

	[Fact]
	public void StateChangesExitTheOldStateEnterTheNewAndRememberThePrevious()
	{
		var log = new List<string>();
		var login = new Recorder("login", log);
		var menu = new Recorder("menu", log);
		var fsm = new StateMachine<BaseGameEntity>(null);
		fsm.SetCurrentState(login);
		fsm.SetGlobalStateState(new Recorder("global", log));
		fsm.SMUpdate();
		fsm.ChangeState(menu);
		fsm.SMUpdate();

		// In each update the global state's Execute runs before the current state's, and
		// ChangeState calls the old state's Exit before the new state's Enter.
		Assert.Equal(new[] { "login.Enter", "global.Execute", "login.Execute", "login.Exit", "menu.Enter", "global.Execute", "menu.Execute" }, log);
		Assert.Same(login, fsm.PreviousState());
	}

	[Fact]
	public void TelegramsGoToTheCurrentStateThenTheGlobalOneAndDelayedOnesWaitForTheirTime()
	{
		Host.Reset();
		Host.RealTime = false;
		var log = new List<string>();
		var entity = new GameObject("entity").AddComponent<Entity>();
		new GameObject("pump").AddComponent<MessageManager>();
		entity.SetID(77);
		entity.fsm = new StateMachine<BaseGameEntity>(entity);
		entity.fsm.SetCurrentState(new Recorder("current", log));
		entity.fsm.SetGlobalStateState(new Recorder("global", log, true));
		EntityManager.Instance().RegisterEntity(entity);
		// The list is cleared so that any Enter calls made during setup don't count.
		log.Clear();

		MessageDispatcher.Instance().DispatchMessage(0f, 1, 77, 5, null);
		// A zero delay delivers the telegram straight away. The current state returns false, so
		// the global state gets the telegram too.
		Assert.Equal(new[] { "current.OnMessage 5", "global.OnMessage 5" }, log);

		log.Clear();
		MessageDispatcher.Instance().DispatchMessage(0.5f, 1, 77, 6, null);
		// A single frame comes before the 0.5 second delay is up, so the log stays empty until
		// time passes.
		Host.Frame();
		Assert.Empty(log);
		Host.RunUntil(() => log.Count > 0, 2f);
		Assert.Equal("current.OnMessage 6", log[0]);
		Assert.True(Time.time >= 0.5f);
	}

	[Fact]
	public void TableReaderParsesEntriesUntilTheFirstEmptyOne()
	{
		var table = new ServerListTemplate_DataSet();
		table.Load("<root>"
			+ "<entry><ID>1</ID><ip>127.0.0.1</ip><port>3366</port><state>2</state><name>One</name><url>demo</url></entry>"
			+ "<entry><ID>2</ID><ip>127.0.0.2</ip><port>3367</port><state>1</state><name>Two</name><url>demo</url></entry>"
			+ "<entry/>"
			+ "<entry><ID>3</ID><ip>127.0.0.3</ip><port>3368</port><state>1</state><name>Three</name><url>demo</url></entry>"
			+ "</root>");

		// The empty entry stops the reader, so entry 3 after it is never loaded.
		Assert.Equal(2, table.DataSet.Count);
		Assert.Equal(3367u, table.GetTemplate(2).port);
		Assert.Equal("Two", table.GetTemplate(2).name);
		Assert.Null(table.GetTemplate(3));
	}
}
