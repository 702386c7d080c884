// Stand-in for Unity's MonoBehaviour and its frame loop: Start, FixedUpdate and Update,
// coroutines (by name or enumerator), Invoke, end-of-frame destroys and level loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(string methodName)
		{
			MethodInfo method = Scene.Method(GetType(), methodName);
			if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return;
			}
			StartCoroutine((IEnumerator)method.Invoke(this, null));
		}

		/// <summary>
		/// Returns nothing here, unlike Unity, whose StartCoroutine returns a Coroutine that can be
		/// yielded on or stopped.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Scene.Step(new Scene.Routine { owner = this, body = routine });
		}

		public void Invoke(string methodName, float time)
		{
			Scene.invokes.Add(new Scene.Pending { owner = this, method = methodName, frame = Scene.frame + Scene.Frames(time) });
		}

		/// <summary>Runs the method; one that returns IEnumerator is started as a coroutine.</summary>
		internal void Call(MethodInfo method)
		{
			object result = method.Invoke(this, null);
			if (result is IEnumerator)
			{
				StartCoroutine((IEnumerator)result);
			}
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>The scene of the loaded level and the frame loop that runs it.</summary>
	internal static class Scene
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
		}

		internal class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public int frame;
		}

		internal const float FrameTime = 1f / 60f;
		internal static int frame;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> starting = new List<MonoBehaviour>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<Pending> invokes = new List<Pending>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static int pendingLevel = -1;

		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>Frames for a span of seconds; a wait of 0 still lasts until the next frame.</summary>
		internal static int Frames(float seconds)
		{
			return Math.Max(1, (int)Math.Ceiling(seconds / FrameTime - 0.001));
		}

		internal static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
				{
					method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods[key] = method;
			}
			return method;
		}

		private static bool Alive(MonoBehaviour script)
		{
			return !script.destroyed && !script.gameObject.destroyed && script.gameObject.activeSelf;
		}

		/// <summary>Runs a coroutine up to its next yield and schedules where it goes on.</summary>
		internal static void Step(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.frame = frame + (wait == null ? 1 : Frames(wait.seconds));
			routines.Add(routine);
		}

		internal static void Load(int level)
		{
			objects.Clear();
			starting.Clear();
			routines.Clear();
			invokes.Clear();
			destroyQueue.Clear();
			pendingLevel = -1;
			Application.loadedLevel = level;
			Console.WriteLine("level " + level);
			Player.SetUp(level);
		}

		/// <summary>Runs Start of the scripts that have not started, as the engine does before a frame's input.</summary>
		internal static void StartNew()
		{
			while (starting.Exists(Alive))
			{
				foreach (MonoBehaviour script in starting.FindAll(Alive))
				{
					starting.Remove(script);
					script.started = true;
					MethodInfo start = Method(script.GetType(), "Start");
					if (start != null)
					{
						script.Call(start);
					}
				}
			}
		}

		internal static void RunFrame()
		{
			frame++;
			StartNew();

			// FixedUpdate runs once per frame, just before Update, on the same 1/60 s step, unlike
			// Unity, where it follows its own physics timestep and may run zero or several times
			// in a frame.
			foreach (string phase in new[] { "FixedUpdate", "Update" })
			{
				foreach (GameObject go in objects.ToArray())
				{
					foreach (MonoBehaviour script in go.GetAll<MonoBehaviour>())
					{
						MethodInfo method = Method(script.GetType(), phase);
						if (method != null && script.started && script.enabled && Alive(script))
						{
							method.Invoke(script, null);
						}
					}
				}
			}

			foreach (GameObject go in objects.ToArray())
			{
				Rigidbody2D body = (Rigidbody2D)go.Get(typeof(Rigidbody2D));
				if (body != null && !body.isKinematic)
				{
					// Bodies only move by their velocity here, with no gravity, drag or
					// collisions, unlike Unity's 2D physics, which applies gravity to dynamic
					// bodies by default.
					go.transform.position += (Vector3)(body.velocity * FrameTime);
				}
			}

			foreach (Routine routine in routines.FindAll(r => r.frame <= frame))
			{
				routines.Remove(routine);
				if (Alive(routine.owner))
				{
					Step(routine);
				}
			}

			foreach (Pending pending in invokes.FindAll(p => p.frame <= frame))
			{
				invokes.Remove(pending);
				MethodInfo method = Method(pending.owner.GetType(), pending.method);
				if (method == null)
				{
					Debug.LogError("Trying to Invoke method: " + pending.owner.GetType().Name + "." + pending.method + " couldn't be called.");
				}
				else if (Alive(pending.owner))
				{
					pending.owner.Call(method);
				}
			}

			foreach (Object obj in destroyQueue.ToArray())
			{
				if (obj is Component)
				{
					((Component)obj).gameObject.RemoveNow((Component)obj);
				}
				else
				{
					obj.destroyed = true;
					objects.Remove((GameObject)obj);
				}
			}
			destroyQueue.Clear();

			if (pendingLevel >= 0)
			{
				Load(pendingLevel);
			}
		}
	}
}
