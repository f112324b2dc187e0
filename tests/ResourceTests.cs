/*
 * Checks the money, gem and belief setters against their caps, the running totals they update, the
 * text they log and the shared "leftgem" PlayerPrefs count, plus list conversions and goal
 * progress. Console output is captured through Game.Output so the logged notices can be matched.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ResourceTests
{
	[Fact]
	public void MoneyGainsAreCountedShownAndAwarded()
	{
		Game.Start();
		string output = Game.Output(() => GameData.SetMoney(500));
		Assert.Equal(1500, GameData.Player.Money);
		Assert.Equal(500, GameData.Player.AllMoney);
		// The first match is the status line with the sect name, money and gems; the second is
		// GameTip's notice, where type 1 names money 贝壳.
		Assert.Contains("凌霄阁 贝壳 1500 灵石 50", output);
		Assert.Contains("+500 贝壳", output);

		GameData.SetMonthMoney(200);
		// -1 is a reset: the month total clears while the year and overall earnings keep the 200.
		GameData.SetMonthMoney(-1);
		Assert.Equal(0, GameData.Player.MonthMoney);
		Assert.Equal(200, GameData.Player.YearMoney);
		Assert.Equal(200, GameData.Player.EarnMoney);

		// Award type 0 adds money and type 1 gems.
		GameData.GetAward(0, 100);
		GameData.GetAward(1, 10);
		Assert.Equal(1600, GameData.Player.Money);
		Assert.Equal(60, GameData.Player.Gem);
	}

	[Fact]
	public void TheCapStopsAllMoneyInSetMoneyButNotInSetMoney_L()
	{
		Game.Start();
		GameData.Player.Money = GameDefine.maxMoney - 10;
		// Both gains push Money past maxMoney, so it is clamped and neither is added to AllMoney,
		// not even the 10 that fitted.
		GameData.SetMoney(50);
		GameData.SetMoney_ClickGetMoney(50);
		Assert.Equal(GameDefine.maxMoney, GameData.Player.Money);
		Assert.Equal(0, GameData.Player.AllMoney);

		// SetMoney_L clamps Money the same way but still adds the full 50 to AllMoney.
		GameData.SetMoney_L(50);
		Assert.Equal(GameDefine.maxMoney, GameData.Player.Money);
		Assert.Equal(50, GameData.Player.AllMoney);

		// Spending lowers Money but leaves AllMoney at 50.
		GameData.SetMoney(-100);
		Assert.Equal(GameDefine.maxMoney - 100, GameData.Player.Money);
		Assert.Equal(50, GameData.Player.AllMoney);
	}

	[Fact]
	public void ClickedMoneyIsShownUntilTheStudyIsFinished()
	{
		Game.Start();
		Assert.Contains("+5 贝壳", Game.Output(() => GameData.SetMoney_ClickGetMoney(5)));
		// Once management study 21 is marked finished, the click gain comes without its notice:
		// the status line still shows 1010 and AllMoney counts both clicks.
		GameData.Management.StudyFinishState[21] = 1;
		string output = Game.Output(() => GameData.SetMoney_ClickGetMoney(5));
		Assert.DoesNotContain("+5 贝壳", output);
		Assert.Contains("贝壳 1010", output);
		Assert.Equal(10, GameData.Player.AllMoney);
	}

	[Fact]
	public void MonthMoneyResetsOnlyOnMinusOne()
	{
		Game.Start();
		// The long overload keeps 5000000000, beyond int range; -2 and 0 leave the month total as
		// it was.
		GameData.SetMonthMoney_L(5000000000);
		GameData.SetMonthMoney_L(-2);
		GameData.SetMonthMoney(-2);
		GameData.SetMonthMoney(0);
		Assert.Equal(5000000000, GameData.Player.MonthMoney);
		GameData.SetMonthMoney_L(-1);
		Assert.Equal(0, GameData.Player.MonthMoney);
		Assert.Equal(5000000000, GameData.Player.YearMoney);
		Assert.Equal(5000000000, GameData.Player.EarnMoney);
	}

	[Fact]
	public void GemsAreCappedAndDecideTheDraw()
	{
		Game.Start();
		// The starting 50 plus ChouGem - 51 leaves one gem short of ChouGem, so CanChou stays
		// false until one more gem arrives.
		GameData.SetGem(GameDefine.ChouGem - 51);
		Assert.False(GameLogic.CanChou);
		GameData.SetGem(1);
		Assert.True(GameLogic.CanChou);
		GameData.SetGem(GameDefine.maxGem);
		Assert.Equal(GameDefine.maxGem, GameData.Player.Gem);

		GameData.SetAllGem(30);
		// A negative call leaves the leftgem count at 30.
		GameData.SetAllGem(-5);
		Assert.Equal(30, PlayerPrefs.GetInt("leftgem"));
	}

	[Fact]
	public void TheShareTotalDropsAWholeGainPastTheCapAndSetGem2Caps()
	{
		Game.Start();
		PlayerPrefs.SetInt("leftgem", GameDefine.maxGem - 10);
		// A gain that would pass maxGem is dropped entirely rather than clamped, while one landing
		// exactly on the cap is kept.
		GameData.SetAllGem(20);
		Assert.Equal(GameDefine.maxGem - 10, PlayerPrefs.GetInt("leftgem"));
		GameData.SetAllGem(10);
		Assert.Equal(GameDefine.maxGem, PlayerPrefs.GetInt("leftgem"));

		GameData.SetGem2(GameDefine.maxGem);
		Assert.Equal(GameDefine.maxGem, GameData.Player.Gem);
	}

	[Fact]
	public void BeliefIsCappedButNotFloored()
	{
		Game.Start();
		GameData.SetBelief(GameDefine.maxBelief + 1);
		Assert.Equal(GameDefine.maxBelief, GameData.Player.Belief);
		// From the cap, a fall of maxBelief + 5 ends at -5, so there is no floor.
		GameData.SetBelief(-GameDefine.maxBelief - 5);
		Assert.Equal(-5, GameData.Player.Belief);
	}

	[Fact]
	public void ListsConvertBothWaysAndABadNumberThrows()
	{
		Game.Start();
		List<long> longs = GameData.ChangeStringListToLongList(new List<string>{ "9876543210", "-3" });
		Assert.Equal(new long[]{ 9876543210, -3 }, longs);
		Assert.Equal(new[]{ "9876543210", "-3" }, GameData.ChangeLongListToStringList(longs));
		Assert.Equal(new[]{ 1f, -2f }, GameData.ChangeIntArrayToFloatList(new[]{ 1, -2 }));
		// Conversion stops at the first entry that is not a number.
		Assert.Throws<FormatException>(() => GameData.ChangeStringListToLongList(new List<string>{ "1", "x" }));
	}

	[Fact]
	public void GoalProgressIsTheShareDoneOrClaimed()
	{
		Game.Start();
		Assert.Equal(0f, GameData.GetAllGoalProgress());
		GameData.Player.Goal = new List<int>{ 1, 2, 0, 0 };
		// Entries 1 and 2 both count, so 2 of 4 goals gives 0.5.
		Assert.Equal(0.5f, GameData.GetAllGoalProgress());
	}
}
