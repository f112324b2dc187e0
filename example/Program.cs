using System;
using System.Reflection;
using UnityEngine;

// Does the engine's part: creates GameData, starts it, and pauses the app before it quits.
public class Program
{
	public static void Main()
	{
		GameData game = new GameData();
		Call(game, "Start");
		Console.WriteLine(GameData.Player.Name + " 贝壳 " + GameData.Player.Money + " 灵石 " + GameData.Player.Gem + " 时间 " + string.Join("-", GameData.World.Time));
		Call(game, "OnApplicationPause", true);
		PlayerPrefs.Save();
	}

	static void Call(GameData game, string name, params object[] args)
	{
		typeof(GameData).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(game, args);
	}
}
