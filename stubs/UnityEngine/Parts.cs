// Stand-in for the Unity engine's parts and services: Renderer, AudioSource, ParticleSystem,
// Rigidbody2D, colliders, Canvas, Camera, Input, Cursor, Debug, Time and Application. Headless:
// nothing is drawn or heard, each part only keeps the state the scripts set and read.
using System;

namespace UnityEngine
{
	public struct Bounds
	{
		public Vector3 min;
		public Vector3 max;
	}

	public class Renderer : Component
	{
		public int sortingOrder;

		/// <summary>The art is not here: a blank 1x1 square at the position, scaled by localScale.</summary>
		public Bounds bounds
		{
			get
			{
				Vector3 half = new Vector3(Math.Abs(transform.localScale.x) / 2f, Math.Abs(transform.localScale.y) / 2f, 0f);
				return new Bounds { min = transform.position - half, max = transform.position + half };
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Rigidbody2D : Component
	{
		/// <summary>Each frame a body that is not kinematic moves by its velocity.</summary>
		public bool isKinematic;
		public Vector2 velocity;
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class CircleCollider2D : Collider2D
	{
	}

	public class Canvas : Behaviour
	{
	}

	public class Camera : Behaviour
	{
		public static readonly Camera main = new Camera();

		/// <summary>The screen is the world plane.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("error: " + message);
		}
	}

	public static class Time
	{
		public static float deltaTime
		{
			get { return Scene.FrameTime; }
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Scene.pendingLevel = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}
}
