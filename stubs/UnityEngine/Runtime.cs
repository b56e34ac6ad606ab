// Stand-in for the Unity engine (UnityEngine): the application, input, log, maths, assets, animation
// and sound that the game's scripts call, written from those calls. No art or sound exists here:
// an asset is a blank object with its name, and a sound played prints its name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Supplies the engine statics, assets and components the game's scripts call, most with
	/// reduced behaviour.
	/// </summary>
	public enum SystemLanguage { English, Spanish, Romanian, Polish, German, ChineseSimplified, French, Portuguese, Italian, Russian, Japanese }

	/// <summary>
	/// Only Escape exists; Unity's KeyCode names every key.
	/// </summary>
	public enum KeyCode { Escape }

	public static class Application
	{
		public static bool runInBackground { get; set; }

		// The device's language: the environment variable UNITY_LANGUAGE, else English.
		public static SystemLanguage systemLanguage
		{
			get { return Enum.TryParse(Environment.GetEnvironmentVariable("UNITY_LANGUAGE"), out SystemLanguage language) ? language : SystemLanguage.English; }
		}

		public static void Quit() { Engine.Quit(); }
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }

		public static void LogException(Exception exception) { Console.WriteLine(exception); }
	}

	public static class Mathf
	{
		public static int Abs(int value) { return Math.Abs(value); }

		public static int CeilToInt(float value) { return (int)Math.Ceiling(value); }

		public static int Max(int a, int b) { return Math.Max(a, b); }

		public static int RoundToInt(float value) { return (int)Math.Round(value, MidpointRounding.ToEven); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Resources
	{
		public static T Load<T>(string path) where T : Object, new()
		{
			T asset = new T();
			asset.name = path;
			return asset;
		}

		public static void UnloadUnusedAssets() { }
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			if (clip != null && AudioListener.volume > 0)
				Console.WriteLine("Sound: " + clip.name);
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public string playing { get; private set; }

		public void Play(string stateName) { playing = stateName; }

		public void SetBool(string name, bool value) { bools[name] = value; }

		public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class ParticleSystem : Component
	{
		// Its particles play for one second.
		readonly double startTime = Engine.time;

		public bool isPlaying { get { return Engine.time - startTime < 1; } }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Rect
	{
		public float width, height;

		/// <summary>
		/// x and y are dropped; Unity's Rect keeps its position.
		/// </summary>
		public Rect(float x, float y, float width, float height) { this.width = width; this.height = height; }
	}

	public class RectOffset
	{
		public int left, right, top, bottom;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored: unlike Unity, adding a component never adds the components it
		/// requires.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	public class HideInInspector : Attribute { }

	public class SerializeField : Attribute { }

	public class ExecuteInEditMode : Attribute { }

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName, int order) { }
	}
}
