// Stand-in for the Unity engine, not Unity: it loads a level that the host builds in code and runs
// its scripts frame by frame as Unity does. Its screen and speaker is Out: every change a person
// would see or hear is written there with the game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's side: levels, the loaded objects, simulated game time (60 frames a second),
	/// input for the next frame, and the frame loop.
	/// </summary>
	public static class Engine
	{
		public const int ScreenWidth = 800, ScreenHeight = 600;
		public static TextWriter Out = Console.Out;
		public static readonly Dictionary<int, Action> Levels = new Dictionary<int, Action>();
		public static readonly List<GameObject> Objects = new List<GameObject>();
		static int Frame;
		public static bool Quit;
		public static double Time { get { return Frame / 60.0; } }

		internal static bool loading;
		internal static int? pendingLevel;
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<GameObject> clicks = new List<GameObject>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void Say(string what)
		{
			if (!loading) Out.WriteLine(Time.ToString("0.00").PadLeft(7) + " " + what);
		}

		/// <summary>Drops every object, coroutine and timer, builds the level afresh and wakes its active objects.</summary>
		public static void LoadLevel(int level)
		{
			Objects.Clear(); routines.Clear(); timers.Clear(); clicks.Clear();
			loading = true;
			try { Levels[level](); } finally { loading = false; }
			Say("level " + level + " loaded");
			foreach (GameObject o in Objects.ToArray()) if (o.activeSelf) o.Awaken();
		}

		/// <summary>The first object of that name, active or not.</summary>
		public static GameObject Find(string name)
		{
			return Objects.FirstOrDefault(o => o.name == name);
		}

		public static void Press(KeyCode key) { held.Add(key); down.Add(key); }
		public static void Release(KeyCode key) { held.Remove(key); up.Add(key); }
		/// <summary>The mouse button is released over this object in the next frame.</summary>
		public static void Click(GameObject target) { clicks.Add(target); }

		/// <summary>One frame: clicks, Start, Update, timers, coroutines, LateUpdate, then a pending level load.</summary>
		public static void Step()
		{
			Frame++;
			foreach (GameObject o in clicks.ToArray())
				if (o.activeSelf) foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray()) Call(b, "OnMouseUp");
			clicks.Clear();
			MonoBehaviour[] live = Objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour b in live)
				if (!b.started && Live(b))
				{
					b.started = true;
					IEnumerator routine = Call(b, "Start") as IEnumerator;
					if (routine != null) Run(routine);
				}
			foreach (MonoBehaviour b in live) if (Live(b)) Call(b, "Update");
			foreach (Timer t in timers.ToArray())
				while (timers.Contains(t) && t.due <= Time + 1e-6) { t.due += t.repeat; Call(t.owner, t.method); }
			foreach (Routine r in routines.ToArray())
				if (Frame > r.frame && Time >= r.due - 1e-6 && routines.Contains(r)) Resume(r);
			foreach (MonoBehaviour b in live) if (Live(b)) Call(b, "LateUpdate");
			down.Clear(); up.Clear();
			if (pendingLevel != null) { int level = pendingLevel.Value; pendingLevel = null; LoadLevel(level); }
		}

		static bool Live(MonoBehaviour b) { return b.enabled && b.gameObject.activeSelf; }

		/// <summary>Calls a magic method by name, public or private, as Unity finds them.</summary>
		internal static object Call(MonoBehaviour b, string name)
		{
			MethodInfo m;
			if (!methods.TryGetValue((b.GetType(), name), out m))
				methods[(b.GetType(), name)] = m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return m == null ? null : m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		/// <summary>Runs the routine at once up to its first yield; the rest runs in later frames.</summary>
		internal static void Run(IEnumerator body)
		{
			Routine r = new Routine { body = body };
			routines.Add(r);
			Resume(r);
		}

		static void Resume(Routine r)
		{
			if (!r.body.MoveNext()) { routines.Remove(r); return; }
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.frame = Frame;
			r.due = wait == null ? 0 : Time + wait.seconds;
		}

		internal static void Repeat(MonoBehaviour owner, string method, float time, float repeatRate)
		{
			timers.Add(new Timer { owner = owner, method = method, due = Time + time, repeat = repeatRate });
		}

		class Routine { public IEnumerator body; public int frame; public double due; }
		class Timer { public MonoBehaviour owner; public string method; public double due, repeat; }
	}
}
