// A small working replacement for the PlayerPrefsX array helper script, which is outside code:
// each array is kept as one PlayerPrefs string in JSON.
using System.Text.Json;
using System.Text.Json.Serialization;
using UnityEngine;

public class PlayerPrefsX
{
	static readonly JsonSerializerOptions Options = new JsonSerializerOptions { NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals };

	public static void SetIntArray(string key, int[] intArray)
	{
		SetArray(key, intArray);
	}

	public static int[] GetIntArray(string key)
	{
		return GetArray<int>(key);
	}

	public static void SetFloatArray(string key, float[] floatArray)
	{
		SetArray(key, floatArray);
	}

	public static float[] GetFloatArray(string key)
	{
		return GetArray<float>(key);
	}

	public static void SetStringArray(string key, string[] stringArray)
	{
		SetArray(key, stringArray);
	}

	public static string[] GetStringArray(string key)
	{
		return GetArray<string>(key);
	}

	static void SetArray<T>(string key, T[] array)
	{
		PlayerPrefs.SetString(key, JsonSerializer.Serialize(array, Options));
	}

	static T[] GetArray<T>(string key)
	{
		string text = PlayerPrefs.GetString(key);
		return text == "" ? new T[0] : JsonSerializer.Deserialize<T[]>(text, Options);
	}
}
