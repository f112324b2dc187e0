using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class GameLogic
{
	//门派实力排名
	public static List<int> SchoolPowerRank = new List<int>();
	public static bool IsGetBigMoney = false;
	public static bool CanChou = false;

	//刷新信息栏
	public static void RefreshInformation()
	{
		Debug.Log(GameData.Player.Name + " 贝壳 " + GameData.Player.Money + " 灵石 " + GameData.Player.Gem);
	}

	public static void CheckCanChou()
	{
		CanChou = GameData.Player.Gem >= GameDefine.ChouGem;
	}

	/// <summary>
	/// Whole seconds from starttime, a UTC time written as yyyy-MM-dd HH:mm:ss, to now.
	/// </summary>
	public static long GetRealTimeLong(string starttime)
	{
		DateTime start = DateTime.ParseExact(starttime, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
		return (long)(DateTime.UtcNow - start).TotalSeconds;
	}
}
