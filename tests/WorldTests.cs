/*
 * Checks world upkeep: InitOther restoring the sect head when Player.AllDone is set, ranking
 * schools by power and marking those at war, the year turning in WorldTimeGo with NPC ageing,
 * scene NPC lists grouped by school, school names, the yearly money scale, tip time and the
 * in-battle check. AddHead builds the shared start: a head NPC for school 0, school 0 placed in
 * scene 2, and the AllDone flag set.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class WorldTests
{
	static int AddHead()
	{
		Game.Start();
		int head = Game.AddNpc();
		GameData.Schools.HeadId[0] = head;
		GameData.Schools.SceneId[0] = 2;
		GameData.Player.AllDone = 1;
		return head;
	}

	[Fact]
	public void AllDoneRestoresTheHead()
	{
		int head = AddHead();
		GameData.Npc.Death[head] = 1;
		GameData.Npc.Level[head] = 1;
		GameData.Skill.StudyLevel = new List<int>{ 1, 2, 1, 1, 0, 3 };
		// InitOther sees AllDone and rebuilds the head: revived, seated at position 3, put in the
		// school's scene 2, raised to level 5 and given life and mana from level 5's row.
		GameData.InitOther(false);

		Assert.Equal(0, GameData.Npc.Death[head]);
		Assert.Equal(20, GameData.Npc.IconId[head]);
		Assert.Equal(3, GameData.Npc.Position[head]);
		Assert.Equal(2, GameData.Npc.SceneId[head]);
		Assert.Equal(5, GameData.Npc.Level[head]);
		Assert.Equal(5, GameData.Npc.SkillLevel[0][head]);
		// From StudyLevel {1, 2, 1, 1, 0, 3} the four slots get skills 1, 2, 3 and 5; skill 4, at
		// study level 0, is not among them.
		Assert.Equal(new[]{ 1, 2, 3, 5 }, new[]{ GameData.Npc.Skill[0][head], GameData.Npc.Skill[1][head], GameData.Npc.Skill[2][head], GameData.Npc.Skill[3][head] });
		Assert.Equal(1, GameData.Npc.SkillLevel[3][head]);
		Assert.Equal(GameConfig.Level.Attribute[5][0], GameData.Npc.CurLife[head]);
		Assert.Equal(GameConfig.Level.Attribute[5][1], GameData.Npc.CurMana[head]);
		// The Player_AllDone key records that the restore has run.
		Assert.Equal("yes", PlayerPrefs.GetString("Player_AllDone"));
	}

	[Fact]
	public void HeadRestoreKeepsAHigherLevelAndRunsOncePerDevice()
	{
		int head = AddHead();
		GameData.Npc.Level[head] = 7;
		GameData.Npc.SkillLevel[0][head] = 6;
		GameData.Skill.StudyLevel = new List<int>{ 1, -1, 0, -1, -1, -1 };
		GameData.InitOther(false);
		// A level above 5 and a first-slot skill level above 5 are kept, not lowered.
		Assert.Equal(7, GameData.Npc.Level[head]);
		Assert.Equal(6, GameData.Npc.SkillLevel[0][head]);
		// With no other skill studied, slot 1 holds -1 while its level reads 1.
		Assert.Equal(-1, GameData.Npc.Skill[1][head]);
		Assert.Equal(1, GameData.Npc.SkillLevel[1][head]);

		GameData.Npc.Death[head] = 1;
		// Player_AllDone is in PlayerPrefs from the first run, so this run does not revive the
		// head.
		GameData.InitOther(false);
		Assert.Equal(1, GameData.Npc.Death[head]);
	}

	[Fact]
	public void SchoolsAreRankedByPowerAndASchoolAtWarIsMarked()
	{
		Game.Start();
		GameData.Schools.Power = new List<int>{ 5, 9, 1, 9, 0, 3 };
		GameData.Schools.EnemySchoolId[2] = 4;
		GameData.Schools.BattleCoolDown[3] = 10;
		GameData.InitOther(false);

		// Ranks run from strongest down; schools 1 and 3 tie at 9 and keep their index order.
		Assert.Equal(new[]{ 1, 3, 0, 5, 2, 4 }, GameLogic.SchoolPowerRank);
		// A school with an enemy set is marked at war as state 1; school 3 has only a battle
		// cool-down, which leaves State at 0 yet makes GetSchoolBattleState report 1.
		Assert.Equal(1, GameData.Schools.State[2]);
		Assert.Equal(0, GameData.Schools.State[3]);
		Assert.Equal(1, Base.GetSchoolBattleState(3));
		Assert.Equal(0, Base.GetSchoolBattleState(0));
	}

	[Fact]
	public void TheYearTurnsAfterSixtyStepsAndAgesTheLiving()
	{
		Game.Start();
		int old = Game.AddNpc();
		int young = Game.AddNpc();
		GameData.Npc.Age[old] = 100;
		GameData.Npc.Lifespan[old] = 100;
		GameData.Npc.Lifespan[young] = 100;
		GameData.InitSceneNpcList();

		// One step inside a year only moves the second counter from 1 to 2, and ages stay put.
		GameData.WorldTimeGo();
		Assert.Equal(new[]{ 1, 2 }, GameData.World.Time);
		Assert.Equal(100, GameData.Npc.Age[old]);

		// Step 60 is the last of the year, so the next step wraps to {2, 1}: the living age one
		// year, old passes its lifespan of 100 and dies, and scene 0's list is rebuilt without it.
		GameData.World.Time[1] = 60;
		string output = Game.Output(() => GameData.WorldTimeGo());
		Assert.Equal(new[]{ 2, 1 }, GameData.World.Time);
		Assert.Equal(1, GameData.Npc.Death[old]);
		Assert.Equal(0, GameData.Npc.Death[young]);
		Assert.Equal(1, GameData.Npc.Age[young]);
		Assert.Equal(new[]{ young }, GameData.Scene.NpcList[0]);
		Assert.Contains("Time: Year=2", output);

		GameData.World.Time[1] = 60;
		GameData.WorldTimeGo();
		// A dead NPC is not aged again, so old keeps the 101 it reached when it died.
		Assert.Equal(101, GameData.Npc.Age[old]);
	}

	[Fact]
	public void ScenesListTheirNpcsBySchoolAndCountOnlyDisciplesAtHome()
	{
		Game.Start();
		int home = Game.AddNpc();
		int journalist = Game.AddNpc();
		int guest = Game.AddNpc();
		int dead = Game.AddNpc();
		int moving = Game.AddNpc();
		foreach (int p in new[]{ home, journalist, guest, dead, moving })
		{
			GameData.Npc.SceneId[p] = 3;
		}
		GameData.Npc.State[journalist] = GameConfig.NpcState_Journalist;
		GameData.Npc.School[guest] = 1;
		GameData.Npc.Death[dead] = 1;
		GameData.Npc.State[moving] = GameConfig.NpcState_Move;
		GameData.InitSceneNpcList();

		// Dead and moving NPCs are left out of the scene list, while journalists and other
		// schools' NPCs stay.
		Assert.Equal(new[]{ home, journalist, guest }, GameData.Scene.NpcList[3]);
		List<List<int>> bySchool = GameData.GetSchoolNpcListByScene(3);
		// One list per school, in school index order, empty where a school has nobody in the
		// scene.
		Assert.Equal(GameData.Schools.NameId.Count, bySchool.Count);
		Assert.Equal(new[]{ home, journalist }, bySchool[0]);
		Assert.Equal(new[]{ guest }, bySchool[1]);
		Assert.Empty(bySchool[2]);
		// Only school 0's disciples who are not journalists count, giving 1; scene -1 gives 0
		// rather than throwing.
		Assert.Equal(1, GameData.GetStudentCountInScene(3));
		Assert.Equal(0, GameData.GetStudentCountInScene(-1));
	}

	[Fact]
	public void SchoolNamesComeFromTheSectOrTheTable()
	{
		Game.Start();
		GameData.Schools.NameId[2] = 402;
		// School 0 is the player's sect and gets its own name; other schools look up their NameId
		// in the language table.
		Assert.Equal("凌霄阁", GameData.GetSchoolName(0));
		Assert.Equal("天剑峰", GameData.GetSchoolName(2));
		Assert.Equal("", GameData.GetSchoolName(-1));
	}

	[Fact]
	public void MoneyScaleTipTimeAndBattleCheckFollowTheYearAndStates()
	{
		Game.Start();
		int idle = Game.AddNpc();
		int fighter = Game.AddNpc();
		GameData.Npc.State[fighter] = GameConfig.NpcState_Fight;

		GameData.World.Time[0] = 2;
		// Year 2 picks MoneyScale[1], 1.2; year 30 gets 3, the last entry, so late years use the
		// top scale.
		Assert.Equal(1.2f, GameData.GetMoneyScale());
		Assert.False(GameData.IsTipTime());
		GameData.World.Time[0] = 30;
		Assert.Equal(3f, GameData.GetMoneyScale());
		Assert.True(GameData.IsTipTime());

		// One fighter is enough to put the group in battle, and an empty list is not in battle.
		Assert.True(GameData.IsNpcsInBattle(new List<int>{ idle, fighter }));
		Assert.False(GameData.IsNpcsInBattle(new List<int>{ idle }));
		Assert.False(GameData.IsNpcsInBattle(new List<int>()));
	}
}
