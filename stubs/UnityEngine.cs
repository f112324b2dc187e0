// A plain stand-in for the Unity engine, which does not run here: only the engine members that the
// project calls. PlayerPrefs keeps its values in PlayerPrefs.json in the working directory, and
// the analytics service is not rebuilt: an event is written to the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> Floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
		}

		const string FileName = "PlayerPrefs.json";
		static readonly JsonSerializerOptions Options = new JsonSerializerOptions { NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals };
		static Store store;

		static Store Values
		{
			get
			{
				if (store == null)
				{
					store = File.Exists(FileName) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FileName), Options) : new Store();
				}
				return store;
			}
		}

		public static void SetInt(string key, int value)
		{
			Values.Ints[key] = value;
		}

		public static int GetInt(string key)
		{
			Values.Ints.TryGetValue(key, out int value);
			return value;
		}

		public static void SetFloat(string key, float value)
		{
			Values.Floats[key] = value;
		}

		public static float GetFloat(string key)
		{
			Values.Floats.TryGetValue(key, out float value);
			return value;
		}

		public static void SetString(string key, string value)
		{
			Values.Strings[key] = value;
		}

		public static string GetString(string key)
		{
			return Values.Strings.TryGetValue(key, out string value) ? value : "";
		}

		/// <summary>
		/// Nothing reaches the file unless Save is called, unlike Unity, which also writes prefs
		/// when the application quits.
		/// </summary>
		public static void Save()
		{
			File.WriteAllText(FileName, JsonSerializer.Serialize(Values, Options));
		}

		public static void DeleteAll()
		{
			store = new Store();
		}
	}

	public class Mathf
	{
		public static int Max(int a, int b)
		{
			return Math.Max(a, b);
		}
	}

	public class Random
	{
		static readonly System.Random Generator = new System.Random();

		/// <summary>
		/// NextDouble gives [0, 1), so max is in effect never drawn, while Unity's float Range
		/// includes max.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (float)Generator.NextDouble() * (max - min);
		}
	}

	public class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}

namespace UnityEngine.Analytics
{
	public class Analytics
	{
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			Console.WriteLine("Analytics " + customEventName + ": " + string.Join(", ", eventData.Select(pair => pair.Key + "=" + pair.Value)));
		}
	}
}
