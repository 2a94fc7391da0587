// Stand-in for the game engine, which these machines don't have: the values, components and
// services that the scripts in src/ call, doing only what the README says of them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);

		public override string ToString() => $"({x:0.##}, {y:0.##})";
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color red => new Color(1, 0, 0);
		public static Color yellow => new Color(1, 0.92f, 0.016f);
		public static Color white => new Color(1, 1, 1);

		public override string ToString() =>
			Equals(red) ? "red" : Equals(yellow) ? "yellow" : Equals(white) ? "white" : $"RGBA({r}, {g}, {b}, {a})";
	}

	public class Material
	{
		public Color color = Color.white;
	}

	/// <summary>Draws nothing; it only tells the scripts when their object becomes (in)visible.</summary>
	public class Renderer : Component
	{
		public Material material = new Material();
		bool shown = true;

		public bool enabled
		{
			get => shown;
			set
			{
				if (shown == value) return;
				bool seen = gameObject.alive && gameObject.active && !Engine.building;
				if (seen) Engine.Visible(gameObject, false);
				shown = value;
				if (seen) Engine.Visible(gameObject, true);
			}
		}
	}

	/// <summary>Plays no animation; it keeps the values so that the die's face can be shown.</summary>
	public class Animator : Component
	{
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public void SetInteger(string name, int value) => ints[name] = value;

		public int GetInteger(string name) => ints.TryGetValue(name, out int v) ? v : 0;
	}

	public enum RigidbodyConstraints2D { None = 0, FreezeAll = 7 }

	public enum ForceMode2D { Force, Impulse }

	/// <summary>No physics is simulated: it keeps its constraints and the last push.</summary>
	public class Rigidbody2D : Component
	{
		public RigidbodyConstraints2D constraints;
		public Vector2 lastForce;

		public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force) => lastForce = force;
	}

	/// <summary>A trigger area half a unit around its object's position (see Engine.Touch).</summary>
	public class Collider2D : Component { }

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static void InitState(int seed) => random = new System.Random(seed);

		/// <summary>From min to max - 1.</summary>
		public static int Range(int min, int max) => random.Next(min, max);

		public static Vector3 onUnitSphere
		{
			get
			{
				double z = random.NextDouble() * 2 - 1, angle = random.NextDouble() * 2 * Math.PI, r = Math.Sqrt(1 - z * z);
				return new Vector3((float)(r * Math.Cos(angle)), (float)(r * Math.Sin(angle)), (float)z);
			}
		}
	}

	public static class Time
	{
		/// <summary>0 holds every WaitForSeconds; Update runs all the same.</summary>
		public static float timeScale = 1;
	}

	public enum KeyCode { A, B, M, Space }

	/// <summary>No keyboard reaches the game here.</summary>
	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => false;
	}

	public static class Application
	{
		public static void Quit() => Engine.Quit = true;

		/// <summary>There is no store app here: the address is printed.</summary>
		public static void OpenURL(string url) => Console.WriteLine("Open " + url);
	}

	public static class Screen
	{
		public static int height => 800;
	}

	/// <summary>Saved in a file whenever they change, read at first use.</summary>
	public static class PlayerPrefs
	{
		static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".spiral-dice-prefs");
		static Dictionary<string, object> values;

		/// <summary>Where they are saved; setting it reads them anew from there.</summary>
		public static string FilePath { get => path; set { path = value; values = null; } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(path))
					foreach (var f in File.ReadAllLines(path).Select(l => l.Split('\t', 3)).Where(f => f.Length == 3))
						values[f[1]] = f[0] == "i" ? int.Parse(f[2]) : f[2];
				return values;
			}
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			Save();
		}

		static void Save() =>
			File.WriteAllLines(path, values.Select(p => (p.Value is int ? "i\t" : "s\t") + p.Key + "\t" + p.Value));

		public static string GetString(string key) => Values.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetString(string key, string value) => Set(key, value);
		public static int GetInt(string key) => Values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => Set(key, value);

		public static void DeleteKey(string key)
		{
			if (Values.Remove(key)) Save();
		}
	}
}
