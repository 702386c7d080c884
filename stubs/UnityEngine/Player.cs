// Stand-in for the Unity player and for the levels' scenes, which are not in this source: each
// level gets its script on the object the other scripts look it up by, the tk2d buttons wired
// to it, the tags it looks for and LogCutting's UI button. Everything else a script looks up is
// a blank object made on first lookup. Main reads commands from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Player
	{
		private class Level
		{
			public Type script;
			public string holder;
			/// <summary>Button names; "name:message" where the message is not the name.</summary>
			public string[] buttons;
			public string tag;
			public string[] tagged = new string[0];
		}

		private static readonly Level[] levels =
		{
			new Level { script = typeof(MainMenu), holder = "MainMenu", buttons = new[] { "btnStart", "btnLikeus:btnRateus" } },
			new Level { script = typeof(GameLoading), holder = "GameLoading", buttons = new string[0] },
			new Level { script = typeof(LogCutting), holder = "LogCutting", buttons = new[] { "saw:btnSaw", "nextButton" }, tag = "logpiece", tagged = new[] { "logPiece1", "logPiece2" } },
			new Level { script = typeof(PaintWood), holder = "PaintWood", buttons = new[] { "pipe:btnPipe", "nextButton" }, tag = "logpiece", tagged = new[] { "plank1", "plank2", "plank3", "plank4" } },
			new Level { script = typeof(MakeStick), holder = "MakeStick", buttons = new[] { "nextButton" } },
			new Level { script = typeof(MoldCueStick), holder = "MoldCuestick", buttons = new[] { "btnCover", "btnHandle", "nextButton" } },
			new Level { script = typeof(MakeLegs), holder = "MakeLegs", buttons = new[] { "btnMachine", "nextButton" } },
			new Level { script = typeof(LegsBase), holder = "LegsBase", buttons = new[] { "btnMachine", "sprayGun:paintMachine", "nextButton" } },
			new Level { script = typeof(MakingBalls), holder = "MakingBalls", buttons = new[] { "btnMachine", "btnMachine1", "btnMachine2", "btnMachine3", "nextButton" } },
			new Level { script = typeof(MakeFrame), holder = "MakeFrame", buttons = new[] { "btnMachine", "nextButton" } },
			new Level { script = typeof(BuildTable), holder = "BuildTable", buttons = new[] { "nextButton" } },
			new Level { script = typeof(BuildTableTop), holder = "BuildTableTop", buttons = new[] { "machine:btnMachine", "nextButton", "btnHome", "btnReload" }, tag = "nails", tagged = Enumerable.Range(1, 18).Select(i => "nail" + i).ToArray() },
		};

		public static void Main()
		{
			Load(0);
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				Execute(line);
			}
		}

		/// <summary>Runs one command: load N, wait S, click NAME, drag NAME TARGET [S] or show NAME.</summary>
		public static void Execute(string line)
		{
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				return;
			}
			switch (words[0] + " " + Math.Min(words.Length - 1, 3))
			{
				case "load 1": Load(int.Parse(words[1], CultureInfo.InvariantCulture)); break;
				case "wait 1": Wait(Number(words[1])); break;
				case "click 1": Click(words[1]); break;
				case "drag 2": Drag(words[1], words[2]); break;
				case "drag 3": Drag(words[1], words[2], Number(words[3])); break;
				case "show 1": Console.WriteLine(Show(words[1])); break;
				default: Console.WriteLine("unknown command: " + line); break;
			}
		}

		public static void Load(int level)
		{
			Scene.Load(level);
		}

		/// <summary>The level's scene set-up: its script, buttons, tags and UI button.</summary>
		internal static void SetUp(int level)
		{
			if (level < 0 || level >= levels.Length)
			{
				return;
			}
			Level set = levels[level];
			GameObject holder = new GameObject(set.holder);
			Component script = holder.AddComponent(set.script);
			foreach (string button in set.buttons)
			{
				string[] parts = button.Split(':');
				tk2dButton tk2d = new GameObject(parts[0]).AddComponent<tk2dButton>();
				tk2d.targetObject = holder;
				tk2d.messageName = parts[parts.Length - 1];
			}
			foreach (string name in set.tagged)
			{
				new GameObject(name).tag = set.tag;
			}
			LogCutting logCutting = script as LogCutting;
			if (logCutting != null)
			{
				logCutting.btn = new GameObject("btn");
				logCutting.btn.AddComponent<Button>().onClick.AddListener(logCutting.removeCutter);
				logCutting.canvas = logCutting.btn.AddComponent<Canvas>();
			}
		}

		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60f); i > 0; i--)
			{
				Scene.RunFrame();
			}
		}

		/// <summary>
		/// A tk2d button sends its message only while enabled; a UI button fires while active and
		/// its canvas enabled.
		/// </summary>
		public static void Click(string name)
		{
			Scene.StartNew();
			GameObject go = Lookup(name);
			tk2dButton tk2d = (tk2dButton)go.Get(typeof(tk2dButton));
			Button button = (Button)go.Get(typeof(Button));
			Canvas canvas = (Canvas)go.Get(typeof(Canvas));
			if (tk2d != null)
			{
				tk2d.Click();
			}
			else if (button != null && go.activeSelf && (canvas == null || canvas.enabled))
			{
				button.onClick.Invoke();
			}
		}

		/// <summary>
		/// Presses on the part, puts the pointer on the target (an object or "x,y"), drags each
		/// frame for the given seconds, then releases.
		/// </summary>
		public static void Drag(string name, string target, float seconds = 0.1f)
		{
			Scene.StartNew();
			GameObject part = Lookup(name);
			string[] xy = target.Split(',');
			Vector3 goal = xy.Length == 2 ? new Vector3(Number(xy[0]), Number(xy[1]), 0f) : Lookup(target).transform.position;
			Input.mousePosition = part.transform.position;
			Mouse(part, "OnMouseDown");
			for (int i = Math.Max(1, (int)Math.Round(seconds * 60f)); i > 0; i--)
			{
				Input.mousePosition = goal;
				Mouse(part, "OnMouseDrag");
				Scene.RunFrame();
			}
			Mouse(part, "OnMouseUp");
		}

		/// <summary>Mouse events reach the part's scripts only while it has an enabled collider.</summary>
		private static void Mouse(GameObject part, string message)
		{
			Collider2D collider = (Collider2D)part.Get(typeof(Collider2D));
			if (collider != null && collider.enabled && Scene.objects.Contains(part))
			{
				part.CallScripts(message);
			}
		}

		/// <summary>Position, scale, rotation, alpha, sprite, button, active and playing of an object.</summary>
		public static string Show(string name)
		{
			GameObject go = Lookup(name);
			Transform t = go.transform;
			string shown = name + " position=(" + F(t.position.x) + ", " + F(t.position.y) + ") scale=(" + F(t.localScale.x) + ", " + F(t.localScale.y) + ") rotation=" + F(t.rotation.eulerAngles.z);
			tk2dSprite sprite = (tk2dSprite)go.Get(typeof(tk2dSprite));
			if (sprite != null)
			{
				shown += " alpha=" + F(sprite.color.a) + " sprite=" + (sprite.CurrentSpriteName ?? "-");
			}
			Behaviour button = (Behaviour)go.Get(typeof(tk2dButton)) ?? (Behaviour)go.Get(typeof(Button));
			if (button != null)
			{
				shown += " button=" + (button.enabled ? "enabled" : "disabled");
			}
			shown += " active=" + go.activeSelf;
			AudioSource audio = (AudioSource)go.Get(typeof(AudioSource));
			ParticleSystem particles = (ParticleSystem)go.Get(typeof(ParticleSystem));
			tk2dSpriteAnimator animator = (tk2dSpriteAnimator)go.Get(typeof(tk2dSpriteAnimator));
			if (audio != null || particles != null || animator != null)
			{
				shown += " playing=" + ((audio != null && audio.isPlaying) || (particles != null && particles.isPlaying) || (animator != null && animator.Playing));
			}
			return shown;
		}

		/// <summary>The object of that name in the level, active or not; a blank one if there is none.</summary>
		private static GameObject Lookup(string name)
		{
			return GameObject.Find(name) ?? Scene.objects.Find(go => go.name == name);
		}

		private static float Number(string text)
		{
			return float.Parse(text, CultureInfo.InvariantCulture);
		}

		private static string F(float value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}
	}
}
