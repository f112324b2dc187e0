using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the engine and the other game scripts: starts GameData as the engine does and fills the
/// Npc lists as a caller would.
/// </summary>
public class Game
{
	public static GameData Start()
	{
		PlayerPrefs.DeleteAll();
		return Launch();
	}

	public static GameData Launch()
	{
		GameData game = new GameData();
		Call(game, "Start");
		return game;
	}

	public static void Call(GameData game, string name, params object[] args)
	{
		typeof(GameData).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(game, args);
	}

	/// <summary>
	/// Adds a living level-0 disciple of school 0 in scene 0, with empty fabao, skill, buff and
	/// character slots, and returns its PId.
	/// </summary>
	public static int AddNpc()
	{
		foreach (FieldInfo field in typeof(GameData.Npc).GetFields())
		{
			object list = field.GetValue(null);
			if (list is List<int>)
			{
				((List<int>)list).Add(Regex.IsMatch(field.Name, @"^(Fabao|Skill|Buff|Character)0\d$") ? -1 : 0);
			}
			else if (list is List<float>)
			{
				((List<float>)list).Add(0);
			}
			else if (list is List<string>)
			{
				((List<string>)list).Add(string.Empty);
			}
		}
		return GameData.Npc.Name.Count - 1;
	}

	public static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
