/*
 * Exercises GameData's per-NPC calculations: attribute totals from level, skills, buffs, items and
 * character traits, battle numbers, names from the language table, student lists, hall bonuses,
 * talent and life caps, move speed, journalist effect and party power. Each test starts a new
 * game, adds NPCs whose ids index the GameData arrays, and writes straight into those arrays
 * before calling the method it checks.
 */
using System.Collections.Generic;
using Xunit;

public class NpcTests
{
	/// <summary>
	/// Starts a fresh game before adding the NPC, since the GameData tables are static and shared
	/// by every test.
	/// </summary>
	static int StartWithNpc()
	{
		Game.Start();
		return Game.AddNpc();
	}

	[Fact]
	public void AttributesAddLevelSkillsBuffsAndCharacter()
	{
		int p = StartWithNpc();
		GameData.Npc.Level[p] = 2;
		GameData.Npc.MaxLife[p] = 10;
		GameData.Npc.Attack[p] = 100;
		GameData.Npc.Defence[p] = 50;
		GameData.Npc.Skill[0][p] = 0;
		GameData.Npc.SkillLevel[0][p] = 2;
		// Buff instance 0 gets prefab 0 and fills the NPC's first buff slot; slots hold instance
		// ids, with -1 read as empty.
		GameData.Buff.PrefabId.Add(0);
		GameData.Npc.Buff[0][p] = 0;
		GameData.Npc.Character[0][p] = 3;

		// defence (50 + 50 * 1.1 + 40) * 1.2; attack (100 + 40) * 1.5
		Assert.Equal(new[]{ 410, 200, 210, 174, 14, 10 }, GameData.GetNpcAttribute(p));

		// With prefab 10 the first attribute falls from 410 to 110, so the prefab id takes part in
		// that row.
		GameData.Npc.PrefabId[p] = 10;
		Assert.Equal(110, GameData.GetNpcAttribute(p)[0]);
	}

	[Fact]
	public void SkillsAddLuckAndDefenceAndItemsAddTheirRows()
	{
		int p = StartWithNpc();
		GameData.Npc.Defence[p] = 80;
		GameData.Npc.Skill[0][p] = 0;
		GameData.Npc.SkillLevel[0][p] = 2;
		GameData.Npc.Skill[1][p] = 1;
		GameData.Npc.SkillLevel[1][p] = 2;
		// By the test's name, row 3 collects defence and row 5 luck from the four skill slots,
		// expected as 100 and 30.
		GameData.Npc.Skill[2][p] = 5;
		GameData.Npc.SkillLevel[2][p] = 3;
		GameData.Npc.Skill[3][p] = 4;
		GameData.Npc.SkillLevel[3][p] = 1;
		int[] bySkill = GameData.GetNpcAttributeBySkill(p);
		Assert.Equal(100, bySkill[3]);
		Assert.Equal(30, bySkill[5]);

		// Items sit in Fabao slots 0 and 2; each adds to its own rows, giving 30, 10 and 20 in
		// rows 2, 4 and 5.
		GameData.Npc.Fabao[0][p] = 2;
		GameData.Npc.Fabao[2][p] = 31;
		Assert.Equal(new[]{ 0, 0, 30, 0, 10, 20 }, GameData.GetNpcAttributeByItem(p));
	}

	[Fact]
	public void BattleNumbersUseCharacterAttackAndBothSides()
	{
		int p = StartWithNpc();
		GameData.Npc.Attack[p] = 90;
		// Character 2 in the second trait slot lifts attack 90 to 120.
		GameData.Npc.Character[1][p] = 2;
		Assert.Equal(120, GameData.GetRealAttack(p));

		// Rows 0 and 1 are zero in every input; only row 2 of the first array changes, from 40 to
		// 200, and the first result falls from 25 to 16 while the second stays 60.
		Assert.Equal(new[]{ 25, 60 }, GameData.GetHitDamage(new[]{ 0, 0, 40, 100 }, new[]{ 0, 0, 30, 60 }));
		Assert.Equal(new[]{ 16, 60 }, GameData.GetHitDamage(new[]{ 0, 0, 200, 100 }, new[]{ 0, 0, 30, 60 }));
		// An input of 100 yields 10 percent with the current GameDefine critical factors.
		Assert.Equal(10f, GameData.GetCriticalPercent(100));
	}

	[Fact]
	public void NpcTextsComeFromTheLanguageTable()
	{
		int p = StartWithNpc();
		GameData.Npc.Position[p] = 2;
		// Department 101 maps to DepartmentsNameId[0], which is -1, so only the position name
		// shows; 103 maps to index 2 and puts the hall name in front.
		GameData.Npc.Department[p] = 101;
		Assert.Equal("长老", GameData.GetNpcPositionName(p));
		GameData.Npc.Department[p] = 103;
		Assert.Equal("炼器堂长老", GameData.GetNpcPositionName(p));
		GameData.Npc.Level[p] = 3;
		Assert.Equal("元婴", GameData.GetNpcLevelName(p));
		Assert.Equal("门内修炼", GameData.GetNpcStateName(p));
		Assert.Equal("", GameData.GetDepartmentName(101));
		Assert.Equal("百草堂", GameData.GetDepartmentName(104));
		Assert.Equal("堂主", GameData.GetDepartmentHeadName(102));
		// Lesson state 0 has no text, and 1 reads as the lesson being over.
		Assert.Equal("", GameData.GetSkillLessonStateName());
		GameData.Skill.LessonState = 1;
		Assert.Equal("讲道结束", GameData.GetSkillLessonStateName());
		// Talent is shown rounded to two decimals: 3.456 becomes 3.46.
		GameData.Npc.Talent[p] = 3.456f;
		Assert.Equal("3.46", GameData.ShowNpcTalent(p));
	}

	[Fact]
	public void StateNamesTellWhereTheNpcIs()
	{
		int p = StartWithNpc();
		GameData.Schools.SceneId[0] = 0;
		// With OutsideState 1 the text depends on the scene: sharing school 0's scene 0 reads as
		// near the sect, while scene 1 is named.
		GameData.Npc.OutsideState[p] = 1;
		Assert.Equal("在门派附近历练", GameData.GetNpcStateName(p));
		GameData.Npc.SceneId[p] = 1;
		Assert.Equal("在落霞谷历练", GameData.GetNpcStateName(p));
		// The move state wins over OutsideState 1, which is still set, and names the target scene
		// rather than the current one.
		GameData.Npc.State[p] = GameConfig.NpcState_Move;
		GameData.Npc.TargetSceneId[p] = 2;
		Assert.Equal("前往天剑峰", GameData.GetNpcStateName(p));
		GameData.Npc.State[p] = GameConfig.NpcState_Business;
		Assert.Equal("经商中", GameData.GetNpcStateName(p));
		// An unknown state such as 12 gives an empty string instead of throwing.
		GameData.Npc.State[p] = 12;
		Assert.Equal("", GameData.GetNpcStateName(p));
	}

	[Fact]
	public void StudentListsAndCountsLeaveOutTheHeadAndOtherSchools()
	{
		Game.Start();
		int head = Game.AddNpc();
		int elite = Game.AddNpc();
		int vip = Game.AddNpc();
		int guest = Game.AddNpc();
		int dead = Game.AddNpc();
		GameData.Schools.HeadId[0] = head;
		GameData.Npc.Vip[vip] = 1;
		GameData.Npc.School[guest] = 1;
		GameData.Npc.Death[dead] = 1;
		GameData.Player.NormalStudent = 10;

		// Head, VIP and the other school's NPC are left out of the elite list, but the dead NPC
		// stays in it.
		Assert.Equal(new[]{ elite, dead }, GameData.GetEliteStudent());
		Assert.Equal(new[]{ vip }, GameData.GetVipStudent());
		// Twelve is the ten normal students plus the 2 that GetStudentNum_ExceptNormal counts.
		Assert.Equal(12, GameData.GetStudentNum());
		Assert.Equal(2, GameData.GetStudentNum_ExceptNormal());
	}

	[Fact]
	public void HallSeatsAddTheirEffects()
	{
		int p = StartWithNpc();
		GameData.Npc.Character[0][p] = 7;
		GameData.Npc.Character[1][p] = 8;
		GameData.Management.HeadId = p;
		// The one NPC fills several seats at once and carries characters 7 and 8; the expected
		// sums mix GameDefine's head and elder bonuses, and precision 5 absorbs float error from
		// 0.1 steps.
		GameData.Management.ElderId = new[]{ -1, p };
		GameData.Skill.ElderId = new[]{ p, p, p };
		GameData.WeaponMaker.HeadId = p;
		GameData.Herb.ElderId = new[]{ p, -1, -1 };

		Assert.Equal(0.2f, GameData.GetNpcManagementSpeedUp(0));
		Assert.Equal(0.1f, GameData.GetNpcManagementSpeedUp(1));
		Assert.Equal(0f, GameData.GetNpcManagementSpeedUp(2));
		Assert.Equal(0f, GameData.GetNpcSkillSpeedUp(0));
		Assert.Equal(0.3f, GameData.GetNpcSkillSpeedUp(1), 5);
		Assert.Equal(0.4f, GameData.GetNpcMakeFabaoLuckyUp(0), 5);
		Assert.Equal(0.3f, GameData.GetNpcHerbSpeedUp(1), 5);
	}

	[Fact]
	public void ACharacterCountsOnceAndANegativeOneNever()
	{
		int p = StartWithNpc();
		GameData.Npc.Character[0][p] = 2;
		// Trait 2 sits in two slots yet yields 0.2 once; asking for -1 gives 0 whatever the slots
		// hold.
		GameData.Npc.Character[2][p] = 2;
		Assert.Equal(0.2f, GameData.GetNpcCharacterEffect(p, 2));
		Assert.Equal(0f, GameData.GetNpcCharacterEffect(p, 3));
		Assert.Equal(0f, GameData.GetNpcCharacterEffect(p, -1));
	}

	[Fact]
	public void SectSkillsAreThoseStudiedByType()
	{
		Game.Start();
		// Start-up study levels make skills 0, 2 and 4 the sect's.
		Assert.Equal(new[]{ 0, 2, 4 }, GameData.GetSchoolSkillList());
		// The per-type counts of 2 and 1 are read after skill 1's study level is changed to 0.
		GameData.Skill.StudyLevel[1] = 0;
		Assert.Equal(2, GameData.GetSchoolStudySkillCount(0));
		Assert.Equal(1, GameData.GetSchoolStudySkillCount(2));
	}

	[Fact]
	public void TalentAndLifeAreCappedAndReturnWhatWasAdded()
	{
		int p = StartWithNpc();
		GameData.Npc.Talent[p] = 9.5f;
		// Each setter returns the change actually applied: 9.5 plus 1 stops at MaxTalent 10 and
		// reports 0.5, while a cut of 2 has nothing to clip and reports -2.
		Assert.Equal(0.5f, GameData.SetNpcTalent(p, 1f));
		Assert.Equal(GameDefine.MaxTalent, GameData.Npc.Talent[p]);
		Assert.Equal(-2f, GameData.SetNpcTalent(p, -2f));
		Assert.Equal(8f, GameData.Npc.Talent[p]);

		GameData.Npc.MaxLife[p] = 100;
		GameData.Npc.CurLife[p] = 80;
		// Life is capped at MaxLife the same way: 80 plus 50 stops at 100 and returns 20.
		Assert.Equal(20, GameData.SetNpcCurLife(p, 50));
		Assert.Equal(100, GameData.Npc.CurLife[p]);
		Assert.Equal(-30, GameData.SetNpcCurLife(p, -30));
		Assert.Equal(70, GameData.Npc.CurLife[p]);
	}

	[Fact]
	public void TheDelayBuffSlowsMoving()
	{
		int p = StartWithNpc();
		GameData.Buff.PrefabId = new List<int>{ 0, 0, GameConfig.BuffType_Delay };
		Assert.Equal(90f, GameData.GetNpcMoveSpeed(p));
		// Instance 1 has prefab 0 and leaves speed at 90; instance 2 is a delay buff and halves it
		// to 45, found even in buff slot 3.
		GameData.Npc.Buff[2][p] = 1;
		Assert.Equal(90f, GameData.GetNpcMoveSpeed(p));
		GameData.Npc.Buff[3][p] = 2;
		Assert.Equal(45f, GameData.GetNpcMoveSpeed(p));
	}

	[Fact]
	public void JournalistsAddUpToACapAndNoneBringNoNews()
	{
		int p = StartWithNpc();
		int q = Game.AddNpc();
		GameData.Npc.Character[0][q] = 9;
		// No journalists means no world news.
		Assert.False(GameData.CanGetWorldNews());
		GameData.Player.Journalists = new List<int>{ p, q };
		Assert.Equal(25f, GameData.GetAllJournalistEffect());
		// Repeated ids are not merged: p ten times plus q gives 100, capped, rather than the 25 of
		// the pair.
		GameData.Player.Journalists = new List<int>{ p, p, p, p, p, p, p, p, p, p, q };
		Assert.Equal(100f, GameData.GetAllJournalistEffect());
	}

	[Fact]
	public void PowerCountsLevelAndFirstFabaoOfTheUninjured()
	{
		Game.Start();
		int armed = Game.AddNpc();
		int injured = Game.AddNpc();
		int second = Game.AddNpc();
		GameData.Npc.Level[armed] = 2;
		GameData.Npc.Fabao[0][armed] = 3;
		GameData.Npc.Level[injured] = 9;
		GameData.Npc.State[injured] = GameConfig.NpcState_Injury;
		GameData.Npc.Fabao[1][second] = 5;
		// The injured NPC adds nothing despite level 9, and second's item in Fabao slot 1 is not
		// counted, giving 80 + 80 + 10.
		Assert.Equal(80 + 80 + 10, GameData.GetNpcsPower(new List<int>{ armed, injured, second }));
	}
}
