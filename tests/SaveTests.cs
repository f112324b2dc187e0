/*
 * Covers the PlayerPrefs save: a first start writes a new game, Save and Load round-trip values of
 * each type under keys built from "save", the slot and the field name, short lists are padded on
 * load, paid orders are shared across slots, pause and the save button write the game, and the
 * leave time is kept in UTC. The empty slot gives keys such as saveMoney and slot 2 gives
 * save2Money.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Xunit;

public class SaveTests
{
	[Fact]
	public void StartMakesANewGameThenLoadsItAndStartsOverWhenTheSlotSaysNo()
	{
		Game.Start();
		Assert.Equal("yes", PlayerPrefs.GetString("DearPlayer"));
		// With the empty slot the flag key is "SaveIndex-"; yes marks the slot as holding a game,
		// and no below makes Launch start over with startMoney.
		Assert.Equal("yes", PlayerPrefs.GetString("SaveIndex-"));
		Assert.Equal("1000", PlayerPrefs.GetString("saveMoney"));

		GameData.Player.Money = 4321;
		GameData.Save();
		GameData.Player.Money = 0;
		Game.Launch();
		Assert.Equal(4321, GameData.Player.Money);
		// After Launch, Skill[0] is the very list Skill01 refers to, so writes through either
		// reach the same data.
		Assert.Same(GameData.Npc.Skill01, GameData.Npc.Skill[0]);

		PlayerPrefs.SetString("SaveIndex-", "no");
		Game.Launch();
		Assert.Equal(GameDefine.startMoney, GameData.Player.Money);
		Assert.Equal("yes", PlayerPrefs.GetString("SaveIndex-"));
	}

	[Fact]
	public void SaveAndLoadRoundTripEveryKindAndPadShortLists()
	{
		Game.Start();
		int p = Game.AddNpc();
		GameData.Npc.Name[p] = "云中子";
		GameData.Npc.Talent[p] = 3.75f;
		GameData.Npc.State[p] = GameConfig.NpcState_Fight;
		GameData.Player.Money = 9876543210;
		GameData.Player.TrainParam = 1.25f;
		GameData.Skill.ElderId = new[]{ 4, 5, 6 };
		GameData.Player.Goal = new List<int>{ 2 };
		GameData.Management.StudyFinishState = new List<int>{ 1 };
		GameData.Player.OurItemsCount = new List<int>{ 7 };
		GameData.Save();
		// A money value beyond int range is stored as its decimal text.
		Assert.Equal("9876543210", PlayerPrefs.GetString("saveMoney"));

		// Clearing with InitData before Load shows the values come from PlayerPrefs, not from
		// memory.
		GameData.InitData();
		GameData.Load();
		GameData.InitOther(false);

		Assert.Equal(9876543210, GameData.Player.Money);
		Assert.Equal(1.25f, GameData.Player.TrainParam);
		Assert.Equal(new[]{ 4, 5, 6 }, GameData.Skill.ElderId);
		Assert.Equal("云中子", GameData.Npc.Name[p]);
		Assert.Equal(3.75f, GameData.Npc.Talent[p]);
		// An NPC saved in the fight state comes back in the study state.
		Assert.Equal(GameConfig.NpcState_Study, GameData.Npc.State[p]);
		// Lists stored shorter than their table are padded with zeros on load: Goal to ten
		// entries, the study and item lists to their GameConfig name tables.
		Assert.Equal(new[]{ 2, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, GameData.Player.Goal);
		Assert.Equal(GameConfig.ManagementStudy.NameId.Length, GameData.Management.StudyFinishState.Count);
		Assert.Equal(1, GameData.Management.StudyFinishState[0]);
		Assert.Equal(GameConfig.Item.NameId.Length, GameData.Player.OurItemsCount.Count);
		Assert.Equal(7, GameData.Player.OurItemsCount[0]);
	}

	[Fact]
	public void SlotsKeepTheirOwnValuesButShareThePaidOrders()
	{
		Game.Start();
		GameData.SaveIndex = "2";
		GameData.Player.Money = 5;
		GameData.Player.PayedOrderRecord = new List<string>{ "order1" };
		GameData.Save();
		Assert.Equal("5", PlayerPrefs.GetString("save2Money"));

		GameData.SaveIndex = "";
		GameData.Player.PayedOrderRecord = new List<string>();
		GameData.Load();
		// Slot "" still holds the money Start wrote, so slot 2's 5 did not touch it, yet the
		// paid-order list saved from slot 2 comes back: that record is not kept per slot.
		Assert.Equal(GameDefine.startMoney, GameData.Player.Money);
		Assert.Equal(new[]{ "order1" }, GameData.Player.PayedOrderRecord);
	}

	[Fact]
	public void LoadStopsOnMoneyThatIsNoNumber()
	{
		Game.Start();
		PlayerPrefs.SetString("saveMoney", "many");
		// Load stops with a FormatException instead of falling back to a default.
		Assert.Throws<FormatException>(() => GameData.Load());
	}

	[Fact]
	public void PauseSavesWithTheLeaveTimeAndResumeSavesNothing()
	{
		GameData game = Game.Start();
		GameData.Player.Money = 777;
		// Resuming writes nothing: money stays the 1000 from Start and no leave time exists yet.
		Game.Call(game, "OnApplicationPause", false);
		Assert.Equal("1000", PlayerPrefs.GetString("saveMoney"));
		Assert.Equal("", PlayerPrefs.GetString("LeaveGame_Time"));

		// Pausing saves the 777 together with a leave time that GetRealTimeLong reads as 0 to 5, a
		// moment ago.
		Game.Call(game, "OnApplicationPause", true);
		Assert.Equal("777", PlayerPrefs.GetString("saveMoney"));
		Assert.InRange(GameLogic.GetRealTimeLong(PlayerPrefs.GetString("LeaveGame_Time")), 0, 5);
	}

	[Fact]
	public void SaveButtonSavesAndSaysSo()
	{
		GameData game = Game.Start();
		GameData.Player.Money = 5;
		string output = Game.Output(() => game.SaveGame());
		Assert.Equal("5", PlayerPrefs.GetString("saveMoney"));
		Assert.Contains("游戏已保存", output);
	}

	[Fact]
	public void NewGameGetsStartingStockAndTheSharedGems()
	{
		// With every key gone, Launch takes the new-game path.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("leftgem", 30);
		Game.Launch();
		Assert.Equal(GameDefine.startMoney, GameData.Player.Money);
		// The new game takes the shared leftgem count into its gems, and the count is back to 0
		// afterwards.
		Assert.Equal(GameDefine.startGem + 30, GameData.Player.Gem);
		Assert.Equal(0, PlayerPrefs.GetInt("leftgem"));
		// Starting stock gives items 41 and 48 and nothing of item 1.
		Assert.Equal(8, GameData.Player.OurItemsCount[41]);
		Assert.Equal(2, GameData.Player.OurItemsCount[48]);
		Assert.Equal(0, GameData.Player.OurItemsCount[1]);
		Assert.Equal(new[]{ "太清心经", "玄元真诀", "烈焰掌", "御剑术", "凌波步", "缩地成寸" }, GameData.Skill.SkillName);
	}

	[Fact]
	public void LeaveTimeIsNowInUtcAndTimersAreReadyOnlyOnceTheTimeHasPassed()
	{
		Game.Start();
		GameData.SetLeaveGameTime();
		DateTime left = DateTime.ParseExact(PlayerPrefs.GetString("LeaveGame_Time"), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
		Assert.InRange((DateTime.UtcNow - left).TotalSeconds, 0, 5);

		string hourAgo = DateTime.UtcNow.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss");
		// An hour is 3600 seconds, so a wait of 3590 has passed and one of 3700 has not.
		Assert.True(GameData.IsTimeReady(hourAgo, 3590));
		Assert.False(GameData.IsTimeReady(hourAgo, 3700));
	}
}
