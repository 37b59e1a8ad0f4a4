// Stand-in engine side (not Unity API): the registry of live objects, the frame loop and lifecycle,
// scenes, and what a player program or a test uses to drive and observe the game.
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
namespace UnityEngine
{
	public static class Host
	{
		internal sealed class Invocation { internal MonoBehaviour owner; internal string method; internal float at, rate; }

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<MonoBehaviour> starts = new List<MonoBehaviour>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly List<KeyValuePair<Object, float>> later = new List<KeyValuePair<Object, float>>();   // Destroy(obj, t)
		static readonly List<AsyncOperation> sceneOps = new List<AsyncOperation>();
		static readonly Dictionary<KeyValuePair<System.Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<System.Type, string>, MethodInfo>();
		static string nextScene;
		static float fixedClock;
		static readonly Stopwatch clock = Stopwatch.StartNew();
		static double nextFrameAt;
		[ThreadStatic] internal static GameObject building;   // the object a component is being constructed for
		static string assetsPath, dataPath;

		public static string AssetsPath { get { return assetsPath ?? (assetsPath = FindAssets()); } set { assetsPath = value; Manifest.Clear(); } }
		public static string DataPath
		{
			get { return dataPath ?? (dataPath = Path.Combine(Directory.GetCurrentDirectory(), "PlayerData")); }
			set { dataPath = value; PlayerPrefs.Unload(); }
		}
		public static bool RealTime { get; set; } = true;
		public static Action<string> Log { get; set; } = Console.WriteLine;
		public static TouchScreenKeyboard Keyboard { get; internal set; }
		// Runs after LateUpdate and the frame's destroys, before the scene switch: what is on screen now.
		public static Action Drawn { get; set; }

		static string FindAssets()
		{
			string env = Environment.GetEnvironmentVariable("GAME_ASSETS");
			if (!string.IsNullOrEmpty(env)) return env;
			foreach (string start in new[] { Directory.GetCurrentDirectory(), Path.GetDirectoryName(typeof(Host).Assembly.Location) })
				for (DirectoryInfo d = string.IsNullOrEmpty(start) ? null : new DirectoryInfo(start); d != null; d = d.Parent)
					if (Directory.Exists(Path.Combine(d.FullName, "Assets"))) return Path.Combine(d.FullName, "Assets");
			return "Assets";
		}

		// ---- driving the game ----
		public static void Start(string firstScene)
		{
			Application.loadedLevelName = firstScene;
			foreach (GameObject go in Manifest.BuildScene(firstScene)) Sync(go);
			nextFrameAt = clock.Elapsed.TotalSeconds;
		}

		public static void Frame()
		{
			// Each frame advances the clocks by one fixed step taken from targetFrameRate (60 when
			// it is zero or less), and realtimeSinceStartup counts these steps instead of the wall
			// clock. In Unity, deltaTime and realtimeSinceStartup come from measured time. With
			// RealTime on, the loop sleeps to keep pace, and when it falls more than 0.25 s behind
			// it drops the lag instead of catching up.
			float step = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
			if (RealTime)
			{
				double now = clock.Elapsed.TotalSeconds;
				if (now < nextFrameAt) Thread.Sleep(TimeSpan.FromSeconds(nextFrameAt - now));
				else if (now - nextFrameAt > 0.25) nextFrameAt = now;
				nextFrameAt += step;
			}
			else WWW.WaitInFlight();
			Time.frameCount++;
			Time.realtimeSinceStartup += step;
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;

			RunStarts();
			fixedClock += Time.deltaTime;
			float dt = Time.deltaTime;
			// At most five FixedUpdate and physics steps run in one frame. Any whole steps still
			// owed after that are thrown away by the modulo below. Unity limits this catch-up with
			// its maximum allowed timestep, not a fixed count.
			for (int n = 0; fixedClock >= Time.fixedDeltaTime && n < 5; n++)
			{
				fixedClock -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (MonoBehaviour mb in Running()) if (mb.on) CallMethod(mb, "FixedUpdate", false);
				Physics.Step(Time.fixedDeltaTime);
			}
			fixedClock %= Time.fixedDeltaTime;
			Time.deltaTime = dt;
			foreach (MonoBehaviour mb in Running()) if (mb.on) CallMethod(mb, "Update", false);
			RunCoroutines();
			RunInvokes();
			foreach (MonoBehaviour mb in Running()) if (mb.on) CallMethod(mb, "LateUpdate", false);
			labels.Clear();
			// OnGUI is called once per frame here, only for started, enabled behaviours, and
			// without GUI events. Unity may call OnGUI several times in a frame, once for each GUI
			// event.
			foreach (MonoBehaviour mb in Running()) if (mb.on) { drawing = mb.gameObject; CallMethod(mb, "OnGUI", false); }
			drawing = null;
			EndOfFrame();
		}

		public static bool RunUntil(Func<bool> done, float maxSeconds)
		{
			float end = Time.realtimeSinceStartup + maxSeconds;
			while (!done() && Time.realtimeSinceStartup < end) Frame();
			return done();
		}

		// Forget everything, so a test can boot again in the same process: the objects go as at a quit (OnDisable,
		// OnDestroy), so that the scripts drop what they registered.
		public static void Reset()
		{
			foreach (GameObject go in roots.ToArray()) Kill(go, true);
			roots.Clear(); invokes.Clear(); coroutines.Clear(); starts.Clear(); doomed.Clear(); later.Clear(); sceneOps.Clear();
			nextScene = null; fixedClock = 0f;
			Manifest.Clear(); PlayerPrefs.Unload(); Physics.Reset();
			Time.Reset();
			Keyboard = null; Input.Press(KeyCode.None);
			Application.loadedLevelName = "";
			nextFrameAt = clock.Elapsed.TotalSeconds;
		}

		// ---- observing and poking ----
		// Every live object (scene and DontDestroyOnLoad), each root's tree in hierarchy order.
		public static IEnumerable<GameObject> Objects()
		{
			var all = new List<GameObject>();
			foreach (GameObject r in roots.ToArray()) Walk(r.transform, all);
			return all;
		}
		static void Walk(Transform t, List<GameObject> into) { into.Add(t.go); foreach (Transform k in t.kids.ToArray()) Walk(k, into); }

		// "Root/Child/..." among live objects, active or not.
		public static GameObject Find(string path)
		{
			int slash = path.IndexOf('/');
			string first = slash < 0 ? path : path.Substring(0, slash);
			foreach (GameObject r in roots.ToArray())
			{
				if (r.nm != first) continue;
				Transform t = slash < 0 ? r.transform : r.transform.Find(path.Substring(slash + 1));
				if (t != null) return t.go;
			}
			return null;
		}
		public static string PathOf(GameObject go)
		{
			string path = go.nm;
			for (Transform t = go.transform.parentT; t != null; t = t.parentT) path = t.go.nm + "/" + path;
			return path;
		}

		// Path -> text of every shown TextMesh with text.
		// The labels the scripts' OnGUI drew this frame (GUI.Label), under their object's path.
		static readonly List<KeyValuePair<string, string>> labels = new List<KeyValuePair<string, string>>();
		static GameObject drawing;
		internal static void Label(string text) { if (drawing != null) labels.Add(new KeyValuePair<string, string>(PathOf(drawing), text)); }

		public static IEnumerable<KeyValuePair<string, string>> Texts()
		{
			var texts = new List<KeyValuePair<string, string>>();
			foreach (GameObject go in Objects())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.comps)
					if (c is TextMesh tm && !string.IsNullOrEmpty(tm.text)) texts.Add(new KeyValuePair<string, string>(PathOf(go), tm.text));
			}
			texts.AddRange(labels);
			return texts;
		}

		public static void Type(string text)
		{
			if (Keyboard == null) return;
			Keyboard.text = text;
			Keyboard.done = true;
			Keyboard.active = false;
		}

		// Like SendMessage: the named method on every MonoBehaviour of the object that has it, with the
		// argument when one is given (as a device plug-in calls a script: one string).
		public static void Send(GameObject go, string method, string arg = null)
		{
			foreach (Component c in go.comps.ToArray())
				if (c is MonoBehaviour mb && FindMethod(mb.GetType(), method, arg != null) != null) CallMethod(mb, method, false, arg);
		}

		// A key press, as the device reports it: down (and held) on the next frame, up on the one after.
		public static void Press(KeyCode key) { Input.Press(key); }

		// ---- lifecycle ----
		internal static Component NewComponent(GameObject go, System.Type type)
		{
			GameObject outer = building;
			building = go;
			try
			{
				var c = (Component)Activator.CreateInstance(type, true);
				c.go = go;
				go.comps.Add(c);
				return c;
			}
			catch (Exception e) { Report("AddComponent(" + type.Name + ")", e.InnerException ?? e); return null; }
			finally { building = outer; }
		}

		// Bring a behaviour's callbacks in line with its state: Awake on first activation, OnEnable/OnDisable.
		internal static void Sync(MonoBehaviour mb)
		{
			if (mb.destroyed || mb.go == null || !mb.go.live || mb.go.destroyed) return;
			if (mb.go.activeInHierarchy && !mb.awoken) { mb.awoken = true; CallMethod(mb, "Awake", false); }
			bool want = !mb.destroyed && mb.en && mb.go.activeInHierarchy;
			if (want && !mb.on)
			{
				mb.on = true;
				if (!mb.startQueued) { mb.startQueued = true; starts.Add(mb); }
				CallMethod(mb, "OnEnable", false);
			}
			else if (!want && mb.on) { mb.on = false; CallMethod(mb, "OnDisable", false); }
			if (!mb.go.activeInHierarchy) StopCoroutines(mb, null);
		}
		internal static void Sync(GameObject go)
		{
			foreach (Component c in go.comps.ToArray()) if (c is MonoBehaviour mb) Sync(mb);
			foreach (Transform k in go.transform.kids.ToArray()) Sync(k.go);
		}

		static List<MonoBehaviour> Running()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in Objects())
				foreach (Component c in go.comps) if (c is MonoBehaviour mb && mb.on && mb.started) list.Add(mb);
			return list;
		}

		static void RunStarts()
		{
			for (int round = 0; starts.Count > 0 && round < 100; round++)
			{
				MonoBehaviour[] batch = starts.ToArray();
				starts.Clear();
				foreach (MonoBehaviour mb in batch)
				{
					if (mb.destroyed || mb.started) continue;
					if (!mb.on) { mb.startQueued = false; continue; }
					mb.started = true;
					if (CallMethod(mb, "Start", false) is IEnumerator routine) StartCoroutine(mb, routine, "Start");
				}
			}
		}

		// The method without parameters, or with one string (what SendMessage hands on).
		internal static MethodInfo FindMethod(System.Type type, string name, bool takesString = false)
		{
			return FindMethod(type, name, takesString ? typeof(string) : null);
		}
		// The method without parameters (parameter null) or with one of that type.
		static MethodInfo FindMethod(System.Type type, string name, System.Type parameter)
		{
			var key = new KeyValuePair<System.Type, string>(type, parameter != null ? name + "(" + parameter.FullName + ")" : name);
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			const BindingFlags all = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			System.Type[] parameters = parameter != null ? new[] { parameter } : System.Type.EmptyTypes;
			for (System.Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethod(name, all, null, parameters, null);
			return methods[key] = m;
		}

		// Calls a method by name, parameterless or with the string arg; script exceptions are logged, as Unity does.
		internal static object CallMethod(MonoBehaviour mb, string name, bool complain, string arg = null)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, arg != null);
			if (m == null)
			{
				if (complain) Log("Method " + mb.GetType().Name + "." + name + " not found");
				return null;
			}
			try { return m.Invoke(mb, arg == null ? null : new object[] { arg }); }
			catch (TargetInvocationException e) { Report(mb.GetType().Name + "." + name, e.InnerException); return null; }
		}

		// A physics message (OnCollisionEnter, OnTriggerEnter): the method taking the argument's type, else the one without
		// parameters, as Unity accepts either.
		internal static void CallMessage(MonoBehaviour mb, string name, System.Type type, object arg)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, type);
			object[] args = m != null ? new[] { arg } : null;
			if (m == null && (m = FindMethod(mb.GetType(), name, null)) == null) return;
			try { m.Invoke(mb, args); }
			catch (TargetInvocationException e) { Report(mb.GetType().Name + "." + name, e.InnerException); }
		}

		internal static void Report(string where, Exception e)
		{
			// The first frame outside the framework's own code: where the game went wrong.
			string[] trace = (e.StackTrace ?? "").Split('\n');
			string at = trace.FirstOrDefault(l => !l.TrimStart().StartsWith("at System.")) ?? trace[0];
			Log(e.GetType().Name + ": " + e.Message + " (in " + where + ")\n" + at.TrimEnd());
		}

		// ---- coroutines and invokes ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
		{
			if (routine == null) return null;
			if (!owner.go.activeInHierarchy)
			{
				Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner, routine = routine, method = method };
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string method)
		{
			foreach (Coroutine co in coroutines)
				if (ReferenceEquals(co.owner, owner) && (method == null || co.method == method)) co.done = true;
		}

		static void Advance(Coroutine co)
		{
			try
			{
				if (!co.routine.MoveNext()) { co.done = true; return; }
			}
			catch (Exception e) { co.done = true; Report(co.owner.GetType().Name + " coroutine", e); return; }
			object y = co.routine.Current;
			co.frame = Time.frameCount;
			if (y is WaitForSeconds w) co.until = Time.time + w.seconds;
			if (y is IEnumerator nested) y = StartCoroutine(co.owner, nested, null);
			co.wait = y;
		}

		static bool Ready(Coroutine co)
		{
			object y = co.wait;
			if (Time.frameCount <= co.frame) return false;
			if (y is WaitForSeconds) return Time.time >= co.until;
			if (y is WWW www) return www.isDone;
			if (y is AsyncOperation op) return op.isDone;
			if (y is Coroutine c) return c.done;
			return true;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.go.activeInHierarchy) { co.done = true; continue; }
				if (Ready(co)) Advance(co);
			}
			coroutines.RemoveAll(co => co.done);
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
		{
			invokes.Add(new Invocation { owner = owner, method = method, at = Time.time + time, rate = rate });
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				if (!invokes.Contains(i)) continue;
				if (i.owner.destroyed) { invokes.Remove(i); continue; }
				if (Time.time < i.at) continue;
				if (i.rate > 0f) i.at += i.rate; else invokes.Remove(i);
				CallMethod(i.owner, i.method, true);
			}
		}

		// ---- destruction and scenes ----
		internal static void QueueDestroy(Object obj)
		{
			if (!ReferenceEquals(obj, null) && !obj.destroyed && !doomed.Contains(obj)) doomed.Add(obj);
		}
		internal static void QueueDestroy(Object obj, float at)
		{
			if (!ReferenceEquals(obj, null)) later.Add(new KeyValuePair<Object, float>(obj, at));
		}

		internal static void RequestScene(string name, AsyncOperation op)
		{
			nextScene = name;
			if (op != null) sceneOps.Add(op);
		}

		static void EndOfFrame()
		{
			foreach (var p in later.FindAll(p => Time.time >= p.Value)) QueueDestroy(p.Key);
			later.RemoveAll(p => Time.time >= p.Value);
			for (int round = 0; doomed.Count > 0 && round < 100; round++)
			{
				Object[] batch = doomed.ToArray();
				doomed.Clear();
				foreach (Object o in batch)
				{
					if (o.destroyed) continue;
					if (o is GameObject go) { if (go.live) Kill(go, true); }
					else if (o is Component c && !(c is Transform) && c.go != null && c.go.live)
					{
						Farewell(c);
						c.go.comps.Remove(c);
						c.destroyed = true;
					}
				}
			}
			if (Drawn != null) Drawn();
			if (nextScene == null) return;
			string scene = nextScene;
			nextScene = null;
			foreach (GameObject r in roots.ToArray()) if (!r.keep) Kill(r, true);
			Application.loadedLevelName = scene;
			foreach (GameObject go in Manifest.BuildScene(scene)) Sync(go);
			foreach (AsyncOperation op in sceneOps) op.isDone = true;
			sceneOps.Clear();
		}

		static void Farewell(Component c)
		{
			if (!(c is MonoBehaviour mb)) return;
			if (mb.on) { mb.on = false; CallMethod(mb, "OnDisable", false); }
			if (mb.awoken) { mb.awoken = false; CallMethod(mb, "OnDestroy", false); }
		}

		// Destroys a tree: callbacks for all of it first (parents first), then it is gone.
		static void Kill(GameObject go, bool callbacks)
		{
			if (callbacks)
			{
				var tree = new List<GameObject>();
				Walk(go.transform, tree);
				foreach (GameObject g in tree) foreach (Component c in g.comps.ToArray()) Farewell(c);
			}
			go.transform.Attach(null);
			roots.Remove(go);
			MarkDead(go);
		}
		static void MarkDead(GameObject go)
		{
			go.destroyed = true;
			go.live = false;
			foreach (Component c in go.comps) c.destroyed = true;
			foreach (Transform k in go.transform.kids) MarkDead(k.go);
		}
	}
}
