// Stand-in for the Unity engine (not Unity's code): values, time, input, output, sound and animation.
// Nothing is drawn or heard: what plays or opens is printed on a line.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity
		{
			get { return new Quaternion(); }
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red
		{
			get { return new Color(1f, 0f, 0f, 1f); }
		}

		public static Color white
		{
			get { return new Color(1f, 1f, 1f, 1f); }
		}
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Time
	{
		public static float timeScale = 1f;

		// One frame is 1/60 s of game time.
		public static float deltaTime
		{
			get { return timeScale / 60f; }
		}
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return key != KeyCode.None && Engine.keyDown == key;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static void InitState(int seed)
		{
			random = new System.Random(seed);
		}

		// The upper bound is excluded.
		public static int Range(int min, int max)
		{
			return max <= min ? min : random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Debug.Log("Opened " + url);
		}

		public static void Quit()
		{
			Debug.Log("Application quit");
			Engine.OnQuit();
		}
	}

	// Blank placeholders with a name.
	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		bool playing;

		// A disabled source is silent; enabled again, it goes on.
		public bool isPlaying
		{
			get { return playing && enabled; }
		}

		public void Play()
		{
			if (!enabled)
				return;
			playing = true;
			Debug.Log(gameObject.name + " plays " + (clip == null ? "nothing" : clip.name));
		}

		public void Stop()
		{
			playing = false;
		}
	}

	public class Animation : Behaviour
	{
		public void Play()
		{
			Debug.Log(gameObject.name + " plays its animation");
		}

		public void Play(string animation)
		{
			Debug.Log(gameObject.name + " plays animation " + animation);
		}
	}

	// Marks an object that takes part in triggers; the host delivers OnTriggerEnter2D.
	public class Collider2D : Behaviour
	{
	}

	// The alpha of a whole canvas, which FadeManager fades.
	public class CanvasGroup : Behaviour
	{
		public float alpha = 1f;
	}
}
