/*
 * Holds the whole game state in static fields grouped by nested classes, and moves it between
 * memory and Unity PlayerPrefs. Start picks the slot from PlayerPrefs and either builds a fresh
 * slot (InitData, InitOther(true), Save) or restores one (Load, InitOther(false), Repair);
 * OnApplicationPause saves again whenever the app is paused. Most collections are parallel lists,
 * so the same index, such as an NPC id PId or a school id, selects one record across all lists of
 * a class. InitOther must run after InitData or Load because it rebuilds the grouped list-of-lists
 * views from the freshly created lists. The remaining static helpers read and adjust this shared
 * state for money, gems, NPC stats, staff bonuses and school queries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

/// <summary>
/// Attached to a scene object so Unity calls Start and OnApplicationPause; all data lives in static
/// fields, so every script reads the same state through GameData without holding a reference to
/// this component, and only SaveGame needs an instance.
/// </summary>
public class GameData : MonoBehaviour {

	#region 存档数据
	/// <summary>
	/// Slot suffix for every per-slot key: Save and Load build the prefix "save" + SaveIndex, so
	/// with SaveIndex "2" money is stored under "save2Money". Start overwrites it from the global
	/// "SaveIndex" key before anything is loaded.
	/// </summary>
	public static string SaveIndex = "0";

	/// <summary>
	/// Scalar and list state of the player's own sect; each field here has a matching key in Save
	/// and Load and a default in InitData, so a new field needs all three to survive a save and a
	/// new game.
	/// </summary>
	public class Player{
		public static int FirstEnter = 0;//首次进入

		public static string Name = "修仙第一门";
		/// <summary>
		/// Kept as long and written to PlayerPrefs as a decimal string, because PlayerPrefs only
		/// stores int, float and string; Load parses it back with long.Parse.
		/// </summary>
		public static long Money = 0;//贝壳
		/// <summary>
		/// Running total of money gained: SetMoney and SetMoney_ClickGetMoney add only positive
		/// amounts that did not hit the cap, while SetMoney_L adds every positive amount.
		/// </summary>
		public static long AllMoney = 0;
		public static long EarnMoney = 0;

		/// <summary>
		/// MonthMoney, YearMoney and EarnMoney all grow by the same positive amounts in
		/// SetMonthMoney; only MonthMoney has a reset, through SetMonthMoney(-1).
		/// </summary>
		public static long MonthMoney = 0;
		public static long LastYearMoney = 0;
		public static long YearMoney = 0;

		/// <summary>
		/// Capped at GameDefine.maxGem by SetGem and SetGem2; neither has a lower bound, so callers
		/// must check the balance before spending.
		/// </summary>
		public static int Gem = 0;//灵石
		public static int AllGem = 0;

		public static int AwardLeftTime = 180;
		public static string ADAward_Time = string.Empty;
		public static string ADAward_TimeRecord = string.Empty;
		public static int ADAward_Count = 0;
		public static int ShareAwardLeft = 3;

		/// <summary>
		/// VerifyData("Goal") appends zeros after a load until there is one entry per
		/// GameConfig.Goal.InfoId; GetAllGoalProgress counts entries of 1 or 2 as reached.
		/// </summary>
		public static List<int> Goal = new List<int>();//0无1完成2领取

		public static int ChouLeftTime = 300;

		public static int GuideTipIndex = 0;

		public static List<string> EventRecord = new List<string>();
		public static List<int> EventRecordType = new List<int>();

		public static int AllDone = 0;

		public static string LeaveGame_Time = string.Empty;

		public static int GetFocusAward = 0;

		//看广告
		public static int ViewADCount = 0;

		//战力
		public static int Power = 0;

		//当前地图位置
		public static int SceneIndex = -1;
		//战力衡量指标
		public static List<int> BattleIndex = new List<int>();

		/// <summary>
		/// Item counts indexed by item id; both InitData and Load make the list at least as long as
		/// GameConfig.Item.NameId, so any configured item id can be used as an index.
		/// </summary>
		public static List<int> OurItemsCount = new List<int>();

		public static float TrainParam = 1;
		public static float MortalInfluence = 1;

		public static int Belief = 0;

		/// <summary>
		/// Extra student count with no NPC record behind it; GetStudentNum adds it to the tally of
		/// NPC students.
		/// </summary>
		public static int NormalStudent = 0;
		public static float RecruitStudentTime = 0;
		public static float SelectStudentTime = 0;

		/// <summary>
		/// NPC ids; GetAllJournalistEffect adds a fixed effect plus the trait-9 bonus of each
		/// listed NPC.
		/// </summary>
		public static List<int> Journalists = new List<int>();

		public static int MaxStudentNum = 0;
		public static int AddMaxStudentNum_State = 0;
		public static float AddMaxStudentNum_LeftTime = 0;

		public static float ZhenUpgrade_LeftTime = 0;

		public static int CloseStudy_CoolDownLeft = 0;

		/// <summary>
		/// One entry per GameDefine.KunList item, filled with zeros by InitData; Load takes
		/// whatever length was saved.
		/// </summary>
		public static List<int> killKunState = new List<int>();

		public static int GodBookSpace_State = 0;
		public static int GodBookSpace_LeftTime = 0;
		public static int GodBookSpace_ClickCount = 0;
		/// <summary>
		/// -1 means no student is chosen, the same value InitData sets.
		/// </summary>
		public static int GodBookSpace_StudentId = -1;

		public static string RechargeReward01 = string.Empty;
		public static string RechargeReward02 = string.Empty;

		//飞升
		public static int Feisheng_Time = -1;

		/// <summary>
		/// Saved and loaded under the bare key "PayedOrderRecord" without the slot prefix, so every
		/// save slot reads and writes the same list.
		/// </summary>
		public static List<string> PayedOrderRecord = new List<string>();

		public static int Max_Power = -1;
	}
	/// <summary>
	/// Head.Name and Head.Energy are per slot; InitData resets Energy to GameDefine.Head_MaxEnergy.
	/// </summary>
	public class Head{
		public static string Name = "???";
		public static int Energy = 100;
	}
	/// <summary>
	/// One NPC per index: every list below is parallel, and methods index them all with the same
	/// PId, so adding or removing an NPC must touch every list to keep them aligned. Lists ending
	/// in 01, 02 and so on are the saved columns; the plain list-of-lists fields are grouped views
	/// that InitOther rebuilds and Save never writes.
	/// </summary>
	public class Npc
	{
		public static List<string> Name = new List<string>();
		public static List<string> Info = new List<string>();
		public static List<int> Sex = new List<int>();
		public static List<int> IconId = new List<int>();
		public static List<int> State = new List<int>();
		public static List<int> Level = new List<int>();
		public static List<int> Exp = new List<int>();//升级经验
		public static List<int> School = new List<int>();
		public static List<int> Department = new List<int>();
		public static List<int> Position = new List<int>();
		/// <summary>
		/// Three equipment slots per NPC; -1 marks an empty slot in GetNpcAttributeByItem and
		/// GetNpcsPower, any other value is an index into GameConfig.Item.
		/// </summary>
		public static List<int> Fabao01 = new List<int>();
		public static List<int> Fabao02 = new List<int>();
		public static List<int> Fabao03 = new List<int>();
		/// <summary>
		/// Holds references to Fabao01 to Fabao03, so Npc.Fabao[1][PId] reads and writes Fabao02
		/// directly; it points at stale lists whenever Load or InitData replaces those lists, until
		/// InitOther runs again.
		/// </summary>
		public static List<List<int>> Fabao = new List<List<int>>();
		/// <summary>
		/// Capped at GameDefine.MaxTalent through SetNpcTalent and shown with two decimals by
		/// ShowNpcTalent.
		/// </summary>
		public static List<float> Talent = new List<float>();//悟性
		public static List<int> CurLife = new List<int>();
		public static List<int> CurMana = new List<int>();
		public static List<int> MaxLife = new List<int>();
		public static List<int> MaxMana = new List<int>();
		public static List<int> Attack = new List<int>();
		public static List<int> Defence = new List<int>();
		public static List<int> Speed = new List<int>();
		public static List<int> Critical = new List<int>();
		public static List<int> Lifespan = new List<int>();//寿命
		public static List<int> Age = new List<int>();//年龄
		public static List<int> Allegiance = new List<int>();
		public static List<int> Skill01 = new List<int>();
		public static List<int> Skill02 = new List<int>();
		public static List<int> Skill03 = new List<int>();
		public static List<int> Skill04 = new List<int>();
		public static List<int> Skill05 = new List<int>();
		public static List<int> Skill06 = new List<int>();
		/// <summary>
		/// Six skill slots per NPC built from Skill01 to Skill06; -1 means an empty slot, any other
		/// value is an index into the GameConfig.Skill arrays.
		/// </summary>
		public static List<List<int>> Skill = new List<List<int>>();
		public static List<int> Skill01Level = new List<int>();
		public static List<int> Skill02Level = new List<int>();
		public static List<int> Skill03Level = new List<int>();
		public static List<int> Skill04Level = new List<int>();
		public static List<int> Skill05Level = new List<int>();
		public static List<int> Skill06Level = new List<int>();
		/// <summary>
		/// Per-slot skill level, used as the second index into GameConfig.Skill.AttributeId and
		/// GameConfig.Skill.Effect, so it must stay inside the length of those per-level arrays.
		/// </summary>
		public static List<List<int>> SkillLevel = new List<List<int>>();
		public static List<int> Skill01Progress = new List<int>();
		public static List<int> Skill02Progress = new List<int>();
		public static List<int> Skill03Progress = new List<int>();
		public static List<int> Skill04Progress = new List<int>();
		public static List<int> Skill05Progress = new List<int>();
		public static List<int> Skill06Progress = new List<int>();
		public static List<List<int>> SkillProgress = new List<List<int>>();
		/// <summary>
		/// 0 marks a living NPC; InitSceneNpcList, GetStudentNum and GetStudentNum_ExceptNormal
		/// only count entries equal to 0.
		/// </summary>
		public static List<int> Death = new List<int>();
		public static List<int> Character01 = new List<int>();
		public static List<int> Character02 = new List<int>();
		public static List<int> Character03 = new List<int>();
		/// <summary>
		/// Three trait slots per NPC; GetNpcCharacterEffect looks for a trait id in any of them.
		/// </summary>
		public static List<List<int>> Character = new List<List<int>>();
		/// <summary>
		/// Used as a bucket index into Scene.NpcList, which has twelve buckets, so it must lie
		/// between 0 and 11 for every NPC that InitSceneNpcList places.
		/// </summary>
		public static List<int> SceneId = new List<int>();
		public static List<int> TargetSceneId = new List<int>();
		public static List<float> TeachedTime = new List<float>();
		public static List<int> OutsideState = new List<int>();
		public static List<float> OutsideTime = new List<float>();
		public static List<float> OutsideLeftTime = new List<float>();
		public static List<int> Buff01 = new List<int>();
		public static List<int> Buff02 = new List<int>();
		public static List<int> Buff03 = new List<int>();
		public static List<int> Buff04 = new List<int>();
		public static List<int> Buff05 = new List<int>();
		public static List<int> Buff06 = new List<int>();
		/// <summary>
		/// Six buff slots per NPC; a value above -1 is an index into the GameData.Buff lists, and
		/// Buff.PrefabId at that index selects the GameConfig.Buff row.
		/// </summary>
		public static List<List<int>> Buff = new List<List<int>>();
		/// <summary>
		/// Index into GameConfig.NpcPrefab; GetNpcAttribute uses its Type to tell boss prefabs from
		/// the rest.
		/// </summary>
		public static List<int> PrefabId = new List<int>();
		/// <summary>
		/// 1 marks a VIP student, collected by GetVipStudent; GetEliteStudent takes only entries of
		/// 0.
		/// </summary>
		public static List<int> Vip = new List<int>();
		public static List<float> Pos_X = new List<float>();
		public static List<float> Pos_Y = new List<float>();
		public static List<int> MapShow = new List<int>();
		public static List<int> NewStudent = new List<int>();
		public static List<int> HeadIcon01 = new List<int>();
		public static List<int> HeadIcon02 = new List<int>();
		public static List<int> HeadIcon03 = new List<int>();
		public static List<int> HeadIcon04 = new List<int>();
		public static List<int> HeadIcon05 = new List<int>();
		public static List<int> HeadIcon06 = new List<int>();
		public static List<int> HeadIcon07 = new List<int>();
		/// <summary>
		/// Seven head icon columns grouped for indexed access, built like the other grouped views.
		/// </summary>
		public static List<List<int>> HeadIcon = new List<List<int>>();
		public static List<int> FightExp = new List<int>();
	}
	public class World
	{
		/// <summary>
		/// Game clock as {year, step}: WorldTimeGo raises the step and rolls it into the year after
		/// 60, while GetMoneyScale and IsTipTime read the year. InitData resets it to {1,1}.
		/// </summary>
		public static int[] Time = new[]{1,1};
		/// <summary>
		/// Nine entries, one per GodBook column in Schools; Load replaces the whole array with the
		/// saved one instead of copying into it.
		/// </summary>
		public static int[] GodBook_School = new[]{0,1,2,3,4,5,-1,-1,-1};
	}
	/// <summary>
	/// Parallel lists, one news item per index.
	/// </summary>
	public class News
	{
		public static List<string> Info = new List<string>();
		public static List<int> State = new List<int>();
		public static List<int> EffectType = new List<int>();
		public static List<int> Effect = new List<int>();
		public static List<string> CreateTime = new List<string>();
		public static List<float> EffectiveTime = new List<float>();
	}
	/// <summary>
	/// Buff instances, one per index, referenced from the Npc buff slots; GetNpcAttribute reads
	/// PrefabId here to reach the buff's config row.
	/// </summary>
	public class Buff
	{
		public static List<int> Id = new List<int>();
		public static List<float> LeftTime = new List<float>();
		public static List<int> BuffCount = new List<int>();
		public static List<int> PrefabId = new List<int>();
		public static List<int> NpcId = new List<int>();
		public static List<int> Discard = new List<int>();
	}
	/// <summary>
	/// Management hall state: one head seat and two elder seats holding NPC ids, -1 when vacant.
	/// </summary>
	public class Management
	{
		public static int HeadId = -1;
		public static int[] ElderId = new[]{ -1, -1 };

		public static int StudyPolicyId = -1;
		public static float StudyPolicyLeftTime = 0;

		/// <summary>
		/// One entry per GameConfig.ManagementStudy item, padded by VerifyData after a load;
		/// SetMoney_ClickGetMoney reads index 21, so the list must hold at least 22 entries.
		/// </summary>
		public static List<int> StudyFinishState = new List<int>();
		public static List<string> Record = new List<string>();
	}
	/// <summary>
	/// Skill hall state with one head and three elder seats; seat values are NPC ids or -1.
	/// </summary>
	public class Skill
	{
		public static int HeadId = -1;
		public static int[] ElderId = new[]{ -1, -1, -1 };

		public static int StudyAffairsId = -1;
		public static float StudyAffairsLeftTime = 0;

		/// <summary>
		/// One entry per configured skill; a value above -1 marks a skill the sect has, which is
		/// how GetSchoolSkillList and GetSchoolStudySkillCount filter, while the head adjustment in
		/// InitOther only takes values above 0.
		/// </summary>
		public static List<int> StudyLevel = new List<int>();
		/// <summary>
		/// Localised names captured in InitData when the slot is created and then saved, so a later
		/// change of language does not rename them in an existing slot.
		/// </summary>
		public static List<string> SkillName = new List<string>();

		public static int ReplaceId = -1;
		public static int ReplaceToId = -1;
		public static float ReplaceLeftTime = -1;

		public static int LessonState = -1;
		public static float LessonLeftTime = 0;
		public static float LessonCoolDown = 0;

		public static List<string> Record = new List<string>();
	}

	/// <summary>
	/// Forge state with one head and three elder seats; GetNpcMakeFabaoLuckyUp sums bonuses from
	/// the filled seats.
	/// </summary>
	public class WeaponMaker
	{
		public static int HeadId = -1;
		public static int[] ElderId = new[]{ -1, -1, -1 };

		public static int MakeId = -1;

		public static int LuckyItemCount = 0;

		public static float MakeLeftTime = 0;
		public static float MakeCoolDown = 0;
		public static float Lucky = 0;

		public static List<int> RecipeState = new List<int>();
		public static float MakeExp = 0;

		public static List<string> Record = new List<string>();
	}
	/// <summary>
	/// Parallel lists, one belief entry per index.
	/// </summary>
	public class Belief
	{
		public static List<string> Info = new List<string>();
		public static List<int> State = new List<int>();
		public static List<int> Type = new List<int>();
		public static List<int> Level = new List<int>();
		public static List<int> MonsterId = new List<int>();
		public static List<float> LeftTime = new List<float>();
		public static List<int> NpcId = new List<int>();
		public static List<float> ValidTime = new List<float>();
	}
	/// <summary>
	/// Herb garden state with one head and three elder seats; InitData starts HerbLeftTime at
	/// GameDefine.Herb_PlantNeedTime and the produce and upgrade timers at -1.
	/// </summary>
	public class Herb
	{
		public static int HeadId = -1;
		public static int[] ElderId = new[]{ -1, -1, -1 };

		public static float HerbLeftTime = 0;

		public static int MaterialLevel = -1;

		public static int MaterialCount = 0;

		public static float HerbProduceLefeTime = 0;

		public static int HerbLevel = 0;

		public static int HerbUpgradeState = 0;

		public static float HerbUpgradeLefeTime = 0;

		public static List<string> Record = new List<string>();
	}
	/// <summary>
	/// One school per index; index 0 is the player's sect, since GetSchoolName(0) returns
	/// Player.Name and Npc.School == 0 marks the player's own students.
	/// </summary>
	public class Schools
	{
		public static List<int> NameId = new List<int>();

		public static List<int> HeadId = new List<int>();

		public static List<int> Death = new List<int>();

		public static List<int> State = new List<int>();

		public static List<int> ForbidGoout = new List<int>();

		public static List<int> Power = new List<int>();

		public static List<int> ZhenLevel = new List<int>();

		public static List<int> ZhenLife = new List<int>();

		public static List<int> ZhenState = new List<int>();

		public static List<int> SceneId = new List<int>();

		public static List<int> Goodness = new List<int>();

		public static List<int> PolicyType = new List<int>();

		/// <summary>
		/// Grouped views of Relation01 to Relation06, Help01 to Help06 and GodBook01 to GodBook09,
		/// rebuilt by InitOther in that order and never saved.
		/// </summary>
		public static List<List<int>> Relation = new List<List<int>>();
		public static List<int> Relation01 = new List<int>();
		public static List<int> Relation02 = new List<int>();
		public static List<int> Relation03 = new List<int>();
		public static List<int> Relation04 = new List<int>();
		public static List<int> Relation05 = new List<int>();
		public static List<int> Relation06 = new List<int>();

		public static List<List<int>> Help = new List<List<int>>();
		public static List<int> Help01 = new List<int>();
		public static List<int> Help02 = new List<int>();
		public static List<int> Help03 = new List<int>();
		public static List<int> Help04 = new List<int>();
		public static List<int> Help05 = new List<int>();
		public static List<int> Help06 = new List<int>();

		public static List<List<int>> GodBook = new List<List<int>>();
		public static List<int> GodBook01 = new List<int>();
		public static List<int> GodBook02 = new List<int>();
		public static List<int> GodBook03 = new List<int>();
		public static List<int> GodBook04 = new List<int>();
		public static List<int> GodBook05 = new List<int>();
		public static List<int> GodBook06 = new List<int>();
		public static List<int> GodBook07 = new List<int>();
		public static List<int> GodBook08 = new List<int>();
		public static List<int> GodBook09 = new List<int>();

		public static List<int> EnemySchoolId = new List<int>();
		public static List<int> BattleCoolDown = new List<int>();

		public static List<int> CreateYear = new List<int>();

		public static List<int> WorldEvent_ArmyPower = new List<int>();
		public static List<int> WorldEvent_ArmyState = new List<int>();
		public static List<int> WorldEvent_Gain = new List<int>();
		public static List<float> WorldEvent_ArmyArriveLeftTime = new List<float>();
	}
	/// <summary>
	/// Single-instance event timers, plus the knockout brackets as lists of NPC ids per round.
	/// </summary>
	public class Event
	{
		public static int SchoolDreamland_State = 0;
		public static float SchoolDreamland_LeftTime = -1;

		public static int WorldEventType = -1;
		public static int WorldEventSceneId = 0;
		public static int WorldEventParam01 = 0;
		public static int WorldEventParam02 = 0;
		public static float WorldEventLeftTime = -1;

		public static int KnockoutState = -1;
		public static int KnockoutLeftTime = -1;
		public static List<int> KnockoutNpcList_Round1 = new List<int>();
		public static List<int> KnockoutNpcList_Round2 = new List<int>();
		public static List<int> KnockoutNpcList_Round3 = new List<int>();
		public static List<int> KnockoutNpcList_Final = new List<int>();
	}

	/// <summary>
	/// School and event per scene; NpcList is a derived index of NPC ids per scene that
	/// InitSceneNpcList rebuilds from Npc.SceneId and that Save does not write.
	/// </summary>
	public class Scene
	{
		public static List<int> SchoolId = new List<int>();
		public static List<int> WorldEvent = new List<int>();
		public static List<List<int>> NpcList = new List<List<int>>();
		public static List<int> NpcList_Scene01 = new List<int>();
		public static List<int> NpcList_Scene02 = new List<int>();
		public static List<int> NpcList_Scene03 = new List<int>();
		public static List<int> NpcList_Scene04 = new List<int>();
		public static List<int> NpcList_Scene05 = new List<int>();
		public static List<int> NpcList_Scene06 = new List<int>();
		public static List<int> NpcList_Scene07 = new List<int>();
		public static List<int> NpcList_Scene08 = new List<int>();
		public static List<int> NpcList_Scene09 = new List<int>();
		public static List<int> NpcList_Scene10 = new List<int>();
		public static List<int> NpcList_Scene11 = new List<int>();
		public static List<int> NpcList_Scene12 = new List<int>();
	}

	/// <summary>
	/// Random shop state: a state value, a timer and parallel lists of offered prefab ids,
	/// discounts and sold flags.
	/// </summary>
	public class RandomShop
	{
		public static int State = 0;
		public static float LeftTime = 0;
		public static List<int> ItemPrefabId = new List<int>();
		public static List<int> Discount = new List<int>();
		public static List<int> Sold = new List<int>();
	}

	public class Exorcist
	{
		/// <summary>
		/// Two NPC id seats, -1 when empty; InitData also resets LeftTime to
		/// GameDefine.ExorcistNeedTime.
		/// </summary>
		public static int[] ExorcistId = new[]{ -1, -1 };
		public static float LeftTime = 0;
	}

	public class Business
	{
		/// <summary>
		/// Two NPC id seats, -1 when empty; InitData sets State to 0 and LeftTime to
		/// GameDefine.BusinessTime.
		/// </summary>
		public static int[] Businessman = new[]{ -1, -1 };
		public static int State = -1;
		public static float LeftTime = 0;
	}
	#endregion

	#region 存档读写
	/// <summary>
	/// Writes every persisted field of the current slot to PlayerPrefs. Scalars use SetInt,
	/// SetFloat or SetString and lists go through PlayerPrefsX array setters after ToArray, so each
	/// key string here must match its twin in Load; renaming only one side makes Load miss the
	/// value for existing saves. The grouped list-of-lists views and Scene.NpcList are not written,
	/// since InitOther rebuilds them.
	/// </summary>
	public static void Save()
	{
		// All per-slot keys share this prefix; only PayedOrderRecord is written without it.
		string key = "save" + SaveIndex;

		PlayerPrefs.SetInt(key + "FirstEnter", Player.FirstEnter);
		PlayerPrefs.SetString(key + "Name", Player.Name);
		// long values go in as decimal strings from ToString, which is the form long.Parse in Load
		// expects.
		PlayerPrefs.SetString(key + "Money", Player.Money.ToString());
		PlayerPrefs.SetString(key + "AllMoney", Player.AllMoney.ToString());
		PlayerPrefs.SetString(key + "EarnMoney", Player.EarnMoney.ToString());
		PlayerPrefs.SetString(key + "MonthMoney", Player.MonthMoney.ToString());
		PlayerPrefs.SetString(key + "LastYearMoney", Player.LastYearMoney.ToString());
		PlayerPrefs.SetString(key + "YearMoney", Player.YearMoney.ToString());
		PlayerPrefs.SetInt(key + "Gem", Player.Gem);
		PlayerPrefs.SetInt(key + "AllGem", Player.AllGem);
		PlayerPrefs.SetInt(key + "AwardLeftTime", Player.AwardLeftTime);
		PlayerPrefs.SetString(key + "ADAward_Time", Player.ADAward_Time);
		PlayerPrefs.SetString(key + "ADAward_TimeRecord", Player.ADAward_TimeRecord);
		PlayerPrefs.SetInt(key + "ADAward_Count", Player.ADAward_Count);
		PlayerPrefs.SetInt(key + "ShareAwardLeft", Player.ShareAwardLeft);
		// Lists are flattened to arrays, and the saved length becomes the list length on load, so
		// a list indexed by config ids must be padded after loading if the config can grow (see
		// VerifyData).
		PlayerPrefsX.SetIntArray(key + "Goal", Player.Goal.ToArray());
		PlayerPrefs.SetInt(key + "ChouLeftTime", Player.ChouLeftTime);
		PlayerPrefs.SetInt(key + "GuideTipIndex", Player.GuideTipIndex);
		PlayerPrefsX.SetStringArray(key + "EventRecord", Player.EventRecord.ToArray());
		PlayerPrefsX.SetIntArray(key + "EventRecordType", Player.EventRecordType.ToArray());
		PlayerPrefs.SetInt(key + "AllDone", Player.AllDone);
		PlayerPrefs.SetString(key + "LeaveGame_Time", Player.LeaveGame_Time);
		PlayerPrefs.SetInt(key + "GetFocusAward", Player.GetFocusAward);
		PlayerPrefs.SetInt(key + "ViewADCount", Player.ViewADCount);
		PlayerPrefs.SetInt(key + "Power", Player.Power);
		PlayerPrefsX.SetIntArray(key + "OurItemsCount", Player.OurItemsCount.ToArray());
		PlayerPrefs.SetFloat(key + "TrainParam", Player.TrainParam);
		PlayerPrefs.SetFloat(key + "MortalInfluence", Player.MortalInfluence);
		PlayerPrefs.SetInt(key + "Belief", Player.Belief);
		PlayerPrefs.SetInt(key + "NormalStudent", Player.NormalStudent);
		PlayerPrefs.SetFloat(key + "RecruitStudentTime", Player.RecruitStudentTime);
		PlayerPrefs.SetFloat(key + "SelectStudentTime", Player.SelectStudentTime);
		PlayerPrefsX.SetIntArray(key + "Journalists", Player.Journalists.ToArray());
		PlayerPrefs.SetInt(key + "MaxStudentNum", Player.MaxStudentNum);
		PlayerPrefs.SetInt(key + "AddMaxStudentNum_State", Player.AddMaxStudentNum_State);
		PlayerPrefs.SetFloat(key + "AddMaxStudentNum_LeftTime", Player.AddMaxStudentNum_LeftTime);
		PlayerPrefs.SetFloat(key + "ZhenUpgrade_LeftTime", Player.ZhenUpgrade_LeftTime);
		PlayerPrefs.SetInt(key + "CloseStudy_CoolDownLeft", Player.CloseStudy_CoolDownLeft);
		PlayerPrefsX.SetIntArray(key + "killKunState", Player.killKunState.ToArray());
		PlayerPrefs.SetInt(key + "GodBookSpace_State", Player.GodBookSpace_State);
		PlayerPrefs.SetInt(key + "GodBookSpace_LeftTime", Player.GodBookSpace_LeftTime);
		PlayerPrefs.SetInt(key + "GodBookSpace_ClickCount", Player.GodBookSpace_ClickCount);
		PlayerPrefs.SetInt(key + "GodBookSpace_StudentId", Player.GodBookSpace_StudentId);
		PlayerPrefs.SetString(key + "RechargeReward01", Player.RechargeReward01);
		PlayerPrefs.SetString(key + "RechargeReward02", Player.RechargeReward02);
		PlayerPrefs.SetInt(key + "Feisheng_Time", Player.Feisheng_Time);
		PlayerPrefs.SetInt(key + "Max_Power", Player.Max_Power);
		// No slot prefix here, so this list is shared by all slots.
		PlayerPrefsX.SetStringArray("PayedOrderRecord", Player.PayedOrderRecord.ToArray());

		PlayerPrefs.SetString(key + "Head_Name", Head.Name);
		PlayerPrefs.SetInt(key + "Head_Energy", Head.Energy);

		PlayerPrefsX.SetStringArray(key + "Npc_Name", Npc.Name.ToArray());
		PlayerPrefsX.SetStringArray(key + "Npc_Info", Npc.Info.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Sex", Npc.Sex.ToArray());
		// IconId is stored under "Npc_prefabId" while PrefabId uses "Npc_PrefabId"; Load reads the
		// same two keys back, so the pairing must be kept if either is renamed.
		PlayerPrefsX.SetIntArray(key + "Npc_prefabId", Npc.IconId.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_State", Npc.State.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Level", Npc.Level.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Exp", Npc.Exp.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_School", Npc.School.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Department", Npc.Department.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Position", Npc.Position.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Fabao01", Npc.Fabao01.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Fabao02", Npc.Fabao02.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Fabao03", Npc.Fabao03.ToArray());
		PlayerPrefsX.SetFloatArray(key + "Npc_Talent", Npc.Talent.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_CurLife", Npc.CurLife.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_CurMana", Npc.CurMana.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_MaxLife", Npc.MaxLife.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_MaxMana", Npc.MaxMana.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Attack", Npc.Attack.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Defence", Npc.Defence.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Speed", Npc.Speed.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Critical", Npc.Critical.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Lifespan", Npc.Lifespan.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Age", Npc.Age.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Allegiance", Npc.Allegiance.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill01", Npc.Skill01.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill02", Npc.Skill02.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill03", Npc.Skill03.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill04", Npc.Skill04.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill05", Npc.Skill05.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill06", Npc.Skill06.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill01Level", Npc.Skill01Level.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill02Level", Npc.Skill02Level.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill03Level", Npc.Skill03Level.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill04Level", Npc.Skill04Level.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill05Level", Npc.Skill05Level.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill06Level", Npc.Skill06Level.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill01Progress", Npc.Skill01Progress.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill02Progress", Npc.Skill02Progress.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill03Progress", Npc.Skill03Progress.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill04Progress", Npc.Skill04Progress.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill05Progress", Npc.Skill05Progress.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Skill06Progress", Npc.Skill06Progress.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Death", Npc.Death.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Character01", Npc.Character01.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Character02", Npc.Character02.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Character03", Npc.Character03.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_SceneId", Npc.SceneId.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_TargetSceneId", Npc.TargetSceneId.ToArray());
		PlayerPrefsX.SetFloatArray(key + "Npc_TeachedTime", Npc.TeachedTime.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_OutsideState", Npc.OutsideState.ToArray());
		PlayerPrefsX.SetFloatArray(key + "Npc_OutsideTime", Npc.OutsideTime.ToArray());
		PlayerPrefsX.SetFloatArray(key + "Npc_OutsideLeftTime", Npc.OutsideLeftTime.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Buff01", Npc.Buff01.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Buff02", Npc.Buff02.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Buff03", Npc.Buff03.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Buff04", Npc.Buff04.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Buff05", Npc.Buff05.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Buff06", Npc.Buff06.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_PrefabId", Npc.PrefabId.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_Vip", Npc.Vip.ToArray());
		PlayerPrefsX.SetFloatArray(key + "Npc_Pos_X", Npc.Pos_X.ToArray());
		PlayerPrefsX.SetFloatArray(key + "Npc_Pos_Y", Npc.Pos_Y.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_MapShow", Npc.MapShow.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_NewStudent", Npc.NewStudent.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_HeadIcon01", Npc.HeadIcon01.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_HeadIcon02", Npc.HeadIcon02.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_HeadIcon03", Npc.HeadIcon03.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_HeadIcon04", Npc.HeadIcon04.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_HeadIcon05", Npc.HeadIcon05.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_HeadIcon06", Npc.HeadIcon06.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_HeadIcon07", Npc.HeadIcon07.ToArray());
		PlayerPrefsX.SetIntArray(key + "Npc_FightExp", Npc.FightExp.ToArray());

		// World.Time and the seat arrays are written straight from their arrays, so their current
		// lengths are what Load will get back.
		PlayerPrefsX.SetIntArray(key + "WorldTime", World.Time);
		PlayerPrefsX.SetIntArray(key + "GodBook_School", World.GodBook_School);

		PlayerPrefsX.SetStringArray(key + "News_Info", News.Info.ToArray());
		PlayerPrefsX.SetIntArray(key + "News_State", News.State.ToArray());
		PlayerPrefsX.SetIntArray(key + "News_EffectType", News.EffectType.ToArray());
		PlayerPrefsX.SetIntArray(key + "News_Effect", News.Effect.ToArray());
		PlayerPrefsX.SetStringArray(key + "News_CreateTime", News.CreateTime.ToArray());
		PlayerPrefsX.SetFloatArray(key + "News_EffectiveTime", News.EffectiveTime.ToArray());

		PlayerPrefsX.SetFloatArray(key + "Buff_LeftTime", Buff.LeftTime.ToArray());
		PlayerPrefsX.SetIntArray(key + "Buff_BuffCount", Buff.BuffCount.ToArray());
		PlayerPrefsX.SetIntArray(key + "Buff_PrefabId", Buff.PrefabId.ToArray());
		PlayerPrefsX.SetIntArray(key + "Buff_NpcId", Buff.NpcId.ToArray());
		PlayerPrefsX.SetIntArray(key + "Buff_Discard", Buff.Discard.ToArray());

		PlayerPrefs.SetInt(key + "Management_HeadId", Management.HeadId);
		PlayerPrefsX.SetIntArray(key + "Management_ElderId", Management.ElderId);
		PlayerPrefs.SetInt(key + "Management_StudyPolicyId", Management.StudyPolicyId);
		PlayerPrefs.SetFloat(key + "Management_StudyPolicyLeftTime", Management.StudyPolicyLeftTime);
		PlayerPrefsX.SetIntArray(key + "Management_StudyFinishState", Management.StudyFinishState.ToArray());
		PlayerPrefsX.SetStringArray(key + "Management_Record", Management.Record.ToArray());

		PlayerPrefs.SetInt(key + "Skill_HeadId", Skill.HeadId);
		PlayerPrefsX.SetIntArray(key + "Skill_ElderId", Skill.ElderId);
		PlayerPrefs.SetInt(key + "Skill_StudyAffairsId", Skill.StudyAffairsId);
		PlayerPrefs.SetFloat(key + "Skill_StudyAffairsLeftTime", Skill.StudyAffairsLeftTime);
		PlayerPrefsX.SetIntArray(key + "Skill_StudyLevel", Skill.StudyLevel.ToArray());
		PlayerPrefsX.SetStringArray(key + "Skill_SkillName", Skill.SkillName.ToArray());
		PlayerPrefs.SetInt(key + "Skill_ReplaceId", Skill.ReplaceId);
		PlayerPrefs.SetInt(key + "Skill_ReplaceToId", Skill.ReplaceToId);
		PlayerPrefs.SetFloat(key + "Skill_ReplaceLeftTime", Skill.ReplaceLeftTime);
		PlayerPrefs.SetInt(key + "Skill_LessonState", Skill.LessonState);
		PlayerPrefs.SetFloat(key + "Skill_LessonLeftTime", Skill.LessonLeftTime);
		PlayerPrefs.SetFloat(key + "Skill_LessonCoolDown", Skill.LessonCoolDown);
		PlayerPrefsX.SetStringArray(key + "Skill_Record", Skill.Record.ToArray());

		PlayerPrefs.SetInt(key + "WeaponMaker_HeadId", WeaponMaker.HeadId);
		PlayerPrefsX.SetIntArray(key + "WeaponMaker_ElderId", WeaponMaker.ElderId);
		PlayerPrefs.SetInt(key + "WeaponMaker_MakeId", WeaponMaker.MakeId);
		PlayerPrefs.SetInt(key + "WeaponMaker_LuckyItemCount", WeaponMaker.LuckyItemCount);
		PlayerPrefs.SetFloat(key + "WeaponMaker_MakeLeftTime", WeaponMaker.MakeLeftTime);
		PlayerPrefs.SetFloat(key + "WeaponMaker_MakeCoolDown", WeaponMaker.MakeCoolDown);
		PlayerPrefs.SetFloat(key + "WeaponMaker_Lucky", WeaponMaker.Lucky);
		PlayerPrefsX.SetIntArray(key + "WeaponMaker_RecipeState", WeaponMaker.RecipeState.ToArray());
		PlayerPrefs.SetFloat(key + "WeaponMaker_MakeExp", WeaponMaker.MakeExp);
		PlayerPrefsX.SetStringArray(key + "WeaponMaker_Record", WeaponMaker.Record.ToArray());

		PlayerPrefsX.SetStringArray(key + "Belief_Info", Belief.Info.ToArray());
		PlayerPrefsX.SetIntArray(key + "Belief_State", Belief.State.ToArray());
		PlayerPrefsX.SetIntArray(key + "Belief_Type", Belief.Type.ToArray());
		PlayerPrefsX.SetIntArray(key + "Belief_Level", Belief.Level.ToArray());
		PlayerPrefsX.SetIntArray(key + "Belief_MonsterId", Belief.MonsterId.ToArray());
		PlayerPrefsX.SetFloatArray(key + "Belief_LeftTime", Belief.LeftTime.ToArray());
		PlayerPrefsX.SetIntArray(key + "Belief_NpcId", Belief.NpcId.ToArray());
		PlayerPrefsX.SetFloatArray(key + "Belief_ValidTime", Belief.ValidTime.ToArray());

		PlayerPrefs.SetInt(key + "Herb_HeadId", Herb.HeadId);
		PlayerPrefsX.SetIntArray(key + "Herb_ElderId", Herb.ElderId);
		PlayerPrefs.SetFloat(key + "Herb_HerbLeftTime", Herb.HerbLeftTime);
		PlayerPrefs.SetInt(key + "Herb_MaterialLevel", Herb.MaterialLevel);
		PlayerPrefs.SetInt(key + "Herb_MaterialCount", Herb.MaterialCount);
		PlayerPrefs.SetFloat(key + "Herb_HerbProduceLefeTime", Herb.HerbProduceLefeTime);
		PlayerPrefs.SetInt(key + "Herb_HerbLevel", Herb.HerbLevel);
		PlayerPrefs.SetInt(key + "Herb_HerbUpgradeState", Herb.HerbUpgradeState);
		PlayerPrefs.SetFloat(key + "Herb_HerbUpgradeLefeTime", Herb.HerbUpgradeLefeTime);
		PlayerPrefsX.SetStringArray(key + "Herb_Record", Herb.Record.ToArray());

		PlayerPrefsX.SetIntArray(key + "Schools_NameId", Schools.NameId.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_HeadId", Schools.HeadId.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_Death", Schools.Death.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_State", Schools.State.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_ForbidGoout", Schools.ForbidGoout.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_Power", Schools.Power.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_ZhenLevel", Schools.ZhenLevel.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_ZhenLife", Schools.ZhenLife.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_ZhenState", Schools.ZhenState.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_SceneId", Schools.SceneId.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_Goodness", Schools.Goodness.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_PolicyType", Schools.PolicyType.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_Relation01", Schools.Relation01.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_Relation02", Schools.Relation02.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_Relation03", Schools.Relation03.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_Relation04", Schools.Relation04.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_Relation05", Schools.Relation05.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_Relation06", Schools.Relation06.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_Help01", Schools.Help01.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_Help02", Schools.Help02.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_Help03", Schools.Help03.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_Help04", Schools.Help04.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_Help05", Schools.Help05.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_Help06", Schools.Help06.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_GodBook01", Schools.GodBook01.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_GodBook02", Schools.GodBook02.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_GodBook03", Schools.GodBook03.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_GodBook04", Schools.GodBook04.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_GodBook05", Schools.GodBook05.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_GodBook06", Schools.GodBook06.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_GodBook07", Schools.GodBook07.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_GodBook08", Schools.GodBook08.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_GodBook09", Schools.GodBook09.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_EnemySchoolId", Schools.EnemySchoolId.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_BattleCoolDown", Schools.BattleCoolDown.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_CreateYear", Schools.CreateYear.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_WorldEvent_ArmyPower", Schools.WorldEvent_ArmyPower.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_WorldEvent_ArmyState", Schools.WorldEvent_ArmyState.ToArray());
		PlayerPrefsX.SetIntArray(key + "Schools_WorldEvent_Gain", Schools.WorldEvent_Gain.ToArray());
		PlayerPrefsX.SetFloatArray(key + "Schools_WorldEvent_ArmyArriveLeftTime", Schools.WorldEvent_ArmyArriveLeftTime.ToArray());

		PlayerPrefs.SetInt(key + "Event_SchoolDreamland_State", Event.SchoolDreamland_State);
		PlayerPrefs.SetFloat(key + "Event_SchoolDreamland_LeftTime", Event.SchoolDreamland_LeftTime);
		PlayerPrefs.SetInt(key + "Event_WorldEventType", Event.WorldEventType);
		PlayerPrefs.SetInt(key + "Event_WorldEventSceneId", Event.WorldEventSceneId);
		PlayerPrefs.SetInt(key + "Event_WorldEventParam01", Event.WorldEventParam01);
		PlayerPrefs.SetInt(key + "Event_WorldEventParam02", Event.WorldEventParam02);
		PlayerPrefs.SetFloat(key + "Event_WorldEventLeftTime", Event.WorldEventLeftTime);
		PlayerPrefs.SetInt(key + "Event_KnockoutState", Event.KnockoutState);
		PlayerPrefs.SetInt(key + "Event_KnockoutLeftTime", Event.KnockoutLeftTime);
		PlayerPrefsX.SetIntArray(key + "Event_KnockoutNpcList_Round1", Event.KnockoutNpcList_Round1.ToArray());
		PlayerPrefsX.SetIntArray(key + "Event_KnockoutNpcList_Round2", Event.KnockoutNpcList_Round2.ToArray());
		PlayerPrefsX.SetIntArray(key + "Event_KnockoutNpcList_Round3", Event.KnockoutNpcList_Round3.ToArray());
		PlayerPrefsX.SetIntArray(key + "Event_KnockoutNpcList_Final", Event.KnockoutNpcList_Final.ToArray());

		PlayerPrefsX.SetIntArray(key + "Scene_SchoolId", Scene.SchoolId.ToArray());
		PlayerPrefsX.SetIntArray(key + "Scene_WorldEvent", Scene.WorldEvent.ToArray());

		PlayerPrefs.SetInt(key + "RandomShop_State", RandomShop.State);
		PlayerPrefs.SetFloat(key + "RandomShop_LeftTime", RandomShop.LeftTime);
		PlayerPrefsX.SetIntArray(key + "RandomShop_ItemPrefabId", RandomShop.ItemPrefabId.ToArray());
		PlayerPrefsX.SetIntArray(key + "RandomShop_Discount", RandomShop.Discount.ToArray());
		PlayerPrefsX.SetIntArray(key + "RandomShop_Sold", RandomShop.Sold.ToArray());

		PlayerPrefsX.SetIntArray(key + "Exorcist_ExorcistId", Exorcist.ExorcistId);
		PlayerPrefs.SetFloat(key + "Exorcist_LeftTime", Exorcist.LeftTime);

		PlayerPrefsX.SetIntArray(key + "Business_Businessman", Business.Businessman);
		PlayerPrefs.SetInt(key + "Business_State", Business.State);
		PlayerPrefs.SetFloat(key + "Business_LeftTime", Business.LeftTime);
	}

	/// <summary>
	/// Instance entry point for a UI action: saves the slot, then shows system message 810 from
	/// LanguageBase.
	/// </summary>
	public void SaveGame()
	{
		Save();
		GameTip.SystemMsg(LanguageBase.GetString(810));
	}

	/// <summary>
	/// Pads a loaded list with zeros to the current config length, so indexing by config id stays
	/// in range after the config grows. Example: a save with 18 goals and a config with 20 InfoId
	/// entries gets two zeros appended; a longer saved list is left as it is. Only "Goal" and
	/// "Management" are handled; any other name does nothing.
	/// </summary>
	public static void VerifyData(string data)
	{
		if (data == "Goal")
		{
			for (int i = 0; i < GameConfig.Goal.InfoId.Length; i++)
			{
				if (Player.Goal.Count < i + 1)
				{
					Player.Goal.Add(0);
				}
			}
		}
		else if (data == "Management")
		{
			for (int i = 0; i < GameConfig.ManagementStudy.NameId.Length; i++)
			{
				if (Management.StudyFinishState.Count < i + 1)
				{
					Management.StudyFinishState.Add(0);
				}
			}
		}
	}

	/// <summary>
	/// Reads every persisted field of the current slot back into the statics, replacing each list
	/// with a new one built from the stored array. It must be followed by InitOther, because the
	/// grouped views still point at the lists that existed before this call.
	/// </summary>
	public static void Load()
	{
		string key = "save" + SaveIndex;

		Player.FirstEnter = PlayerPrefs.GetInt(key + "FirstEnter");
		Player.Name = PlayerPrefs.GetString(key + "Name");
		// long.Parse throws a FormatException if the stored string is empty or not a number, so
		// the slot must have been written by Save before Load is called.
		Player.Money = long.Parse(PlayerPrefs.GetString(key + "Money"));
		Player.AllMoney = long.Parse(PlayerPrefs.GetString(key + "AllMoney"));
		Player.EarnMoney = long.Parse(PlayerPrefs.GetString(key + "EarnMoney"));
		Player.MonthMoney = long.Parse(PlayerPrefs.GetString(key + "MonthMoney"));
		Player.LastYearMoney = long.Parse(PlayerPrefs.GetString(key + "LastYearMoney"));
		Player.YearMoney = long.Parse(PlayerPrefs.GetString(key + "YearMoney"));
		Player.Gem = PlayerPrefs.GetInt(key + "Gem");
		Player.AllGem = PlayerPrefs.GetInt(key + "AllGem");
		Player.AwardLeftTime = PlayerPrefs.GetInt(key + "AwardLeftTime");
		Player.ADAward_Time = PlayerPrefs.GetString(key + "ADAward_Time");
		Player.ADAward_TimeRecord = PlayerPrefs.GetString(key + "ADAward_TimeRecord");
		Player.ADAward_Count = PlayerPrefs.GetInt(key + "ADAward_Count");
		Player.ShareAwardLeft = PlayerPrefs.GetInt(key + "ShareAwardLeft");
		Player.Goal = new List<int>(PlayerPrefsX.GetIntArray(key + "Goal"));
		// Runs after the list is replaced on the line above; padding earlier would go into the
		// list that is about to be discarded.
		VerifyData("Goal");
		Player.ChouLeftTime = PlayerPrefs.GetInt(key + "ChouLeftTime");
		Player.GuideTipIndex = PlayerPrefs.GetInt(key + "GuideTipIndex");
		Player.EventRecord = new List<string>(PlayerPrefsX.GetStringArray(key + "EventRecord"));
		Player.EventRecordType = new List<int>(PlayerPrefsX.GetIntArray(key + "EventRecordType"));
		Player.AllDone = PlayerPrefs.GetInt(key + "AllDone");
		Player.LeaveGame_Time = PlayerPrefs.GetString(key + "LeaveGame_Time");
		Player.GetFocusAward = PlayerPrefs.GetInt(key + "GetFocusAward");
		Player.ViewADCount = PlayerPrefs.GetInt(key + "ViewADCount");
		Player.Power = PlayerPrefs.GetInt(key + "Power");
		Player.OurItemsCount = new List<int>(PlayerPrefsX.GetIntArray(key + "OurItemsCount"));
		// Same padding as VerifyData, done inline: with 50 configured items and 45 saved counts,
		// missing is 5 and five zeros are appended.
		if (Player.OurItemsCount.Count < GameConfig.Item.NameId.Length)
		{
			int missing = GameConfig.Item.NameId.Length - Player.OurItemsCount.Count;
			for (int i = 0; i < missing; i++)
			{
				Player.OurItemsCount.Add(0);
			}
		}
		Player.TrainParam = PlayerPrefs.GetFloat(key + "TrainParam");
		Player.MortalInfluence = PlayerPrefs.GetFloat(key + "MortalInfluence");
		Player.Belief = PlayerPrefs.GetInt(key + "Belief");
		Player.NormalStudent = PlayerPrefs.GetInt(key + "NormalStudent");
		Player.RecruitStudentTime = PlayerPrefs.GetFloat(key + "RecruitStudentTime");
		Player.SelectStudentTime = PlayerPrefs.GetFloat(key + "SelectStudentTime");
		Player.Journalists = new List<int>(PlayerPrefsX.GetIntArray(key + "Journalists"));
		Player.MaxStudentNum = PlayerPrefs.GetInt(key + "MaxStudentNum");
		Player.AddMaxStudentNum_State = PlayerPrefs.GetInt(key + "AddMaxStudentNum_State");
		Player.AddMaxStudentNum_LeftTime = PlayerPrefs.GetFloat(key + "AddMaxStudentNum_LeftTime");
		Player.ZhenUpgrade_LeftTime = PlayerPrefs.GetFloat(key + "ZhenUpgrade_LeftTime");
		Player.CloseStudy_CoolDownLeft = PlayerPrefs.GetInt(key + "CloseStudy_CoolDownLeft");
		Player.killKunState = new List<int>(PlayerPrefsX.GetIntArray(key + "killKunState"));
		Player.GodBookSpace_State = PlayerPrefs.GetInt(key + "GodBookSpace_State");
		Player.GodBookSpace_LeftTime = PlayerPrefs.GetInt(key + "GodBookSpace_LeftTime");
		Player.GodBookSpace_ClickCount = PlayerPrefs.GetInt(key + "GodBookSpace_ClickCount");
		Player.GodBookSpace_StudentId = PlayerPrefs.GetInt(key + "GodBookSpace_StudentId");
		Player.RechargeReward01 = PlayerPrefs.GetString(key + "RechargeReward01");
		Player.RechargeReward02 = PlayerPrefs.GetString(key + "RechargeReward02");
		Player.Feisheng_Time = PlayerPrefs.GetInt(key + "Feisheng_Time");
		Player.Max_Power = PlayerPrefs.GetInt(key + "Max_Power");
		// Read from the global key, matching Save.
		Player.PayedOrderRecord = new List<string>(PlayerPrefsX.GetStringArray("PayedOrderRecord"));

		Head.Name = PlayerPrefs.GetString(key + "Head_Name");
		Head.Energy = PlayerPrefs.GetInt(key + "Head_Energy");

		Npc.Name = new List<string>(PlayerPrefsX.GetStringArray(key + "Npc_Name"));
		Npc.Info = new List<string>(PlayerPrefsX.GetStringArray(key + "Npc_Info"));
		Npc.Sex = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Sex"));
		Npc.IconId = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_prefabId"));
		Npc.State = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_State"));
		// No fight is restored from a save, so an NPC saved in the fight state is put back into
		// the study state; otherwise IsNpcsInBattle would still report it as fighting.
		for (int i = 0; i < Npc.State.Count; i++)
		{
			if (Npc.State[i] == GameConfig.NpcState_Fight)
			{
				Npc.State[i] = GameConfig.NpcState_Study;
			}
		}
		Npc.Level = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Level"));
		Npc.Exp = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Exp"));
		Npc.School = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_School"));
		Npc.Department = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Department"));
		Npc.Position = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Position"));
		Npc.Fabao01 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Fabao01"));
		Npc.Fabao02 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Fabao02"));
		Npc.Fabao03 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Fabao03"));
		Npc.Talent = new List<float>(PlayerPrefsX.GetFloatArray(key + "Npc_Talent"));
		Npc.CurLife = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_CurLife"));
		Npc.CurMana = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_CurMana"));
		Npc.MaxLife = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_MaxLife"));
		Npc.MaxMana = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_MaxMana"));
		Npc.Attack = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Attack"));
		Npc.Defence = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Defence"));
		Npc.Speed = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Speed"));
		Npc.Critical = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Critical"));
		Npc.Lifespan = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Lifespan"));
		Npc.Age = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Age"));
		Npc.Allegiance = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Allegiance"));
		Npc.Skill01 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill01"));
		Npc.Skill02 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill02"));
		Npc.Skill03 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill03"));
		Npc.Skill04 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill04"));
		Npc.Skill05 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill05"));
		Npc.Skill06 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill06"));
		Npc.Skill01Level = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill01Level"));
		Npc.Skill02Level = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill02Level"));
		Npc.Skill03Level = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill03Level"));
		Npc.Skill04Level = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill04Level"));
		Npc.Skill05Level = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill05Level"));
		Npc.Skill06Level = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill06Level"));
		Npc.Skill01Progress = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill01Progress"));
		Npc.Skill02Progress = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill02Progress"));
		Npc.Skill03Progress = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill03Progress"));
		Npc.Skill04Progress = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill04Progress"));
		Npc.Skill05Progress = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill05Progress"));
		Npc.Skill06Progress = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Skill06Progress"));
		Npc.Death = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Death"));
		Npc.Character01 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Character01"));
		Npc.Character02 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Character02"));
		Npc.Character03 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Character03"));
		Npc.SceneId = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_SceneId"));
		Npc.TargetSceneId = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_TargetSceneId"));
		Npc.TeachedTime = new List<float>(PlayerPrefsX.GetFloatArray(key + "Npc_TeachedTime"));
		Npc.OutsideState = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_OutsideState"));
		Npc.OutsideTime = new List<float>(PlayerPrefsX.GetFloatArray(key + "Npc_OutsideTime"));
		Npc.OutsideLeftTime = new List<float>(PlayerPrefsX.GetFloatArray(key + "Npc_OutsideLeftTime"));
		Npc.Buff01 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Buff01"));
		Npc.Buff02 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Buff02"));
		Npc.Buff03 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Buff03"));
		Npc.Buff04 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Buff04"));
		Npc.Buff05 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Buff05"));
		Npc.Buff06 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Buff06"));
		Npc.PrefabId = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_PrefabId"));
		Npc.Vip = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_Vip"));
		Npc.Pos_X = new List<float>(PlayerPrefsX.GetFloatArray(key + "Npc_Pos_X"));
		Npc.Pos_Y = new List<float>(PlayerPrefsX.GetFloatArray(key + "Npc_Pos_Y"));
		Npc.MapShow = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_MapShow"));
		Npc.NewStudent = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_NewStudent"));
		Npc.HeadIcon01 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_HeadIcon01"));
		Npc.HeadIcon02 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_HeadIcon02"));
		Npc.HeadIcon03 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_HeadIcon03"));
		Npc.HeadIcon04 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_HeadIcon04"));
		Npc.HeadIcon05 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_HeadIcon05"));
		Npc.HeadIcon06 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_HeadIcon06"));
		Npc.HeadIcon07 = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_HeadIcon07"));
		Npc.FightExp = new List<int>(PlayerPrefsX.GetIntArray(key + "Npc_FightExp"));

		// The loaded arrays replace the defaults outright, so their length is whatever was saved.
		World.Time = PlayerPrefsX.GetIntArray(key + "WorldTime");
		World.GodBook_School = PlayerPrefsX.GetIntArray(key + "GodBook_School");

		News.Info = new List<string>(PlayerPrefsX.GetStringArray(key + "News_Info"));
		News.State = new List<int>(PlayerPrefsX.GetIntArray(key + "News_State"));
		News.EffectType = new List<int>(PlayerPrefsX.GetIntArray(key + "News_EffectType"));
		News.Effect = new List<int>(PlayerPrefsX.GetIntArray(key + "News_Effect"));
		News.CreateTime = new List<string>(PlayerPrefsX.GetStringArray(key + "News_CreateTime"));
		News.EffectiveTime = new List<float>(PlayerPrefsX.GetFloatArray(key + "News_EffectiveTime"));

		Buff.LeftTime = new List<float>(PlayerPrefsX.GetFloatArray(key + "Buff_LeftTime"));
		Buff.BuffCount = new List<int>(PlayerPrefsX.GetIntArray(key + "Buff_BuffCount"));
		Buff.PrefabId = new List<int>(PlayerPrefsX.GetIntArray(key + "Buff_PrefabId"));
		Buff.NpcId = new List<int>(PlayerPrefsX.GetIntArray(key + "Buff_NpcId"));
		Buff.Discard = new List<int>(PlayerPrefsX.GetIntArray(key + "Buff_Discard"));

		Management.HeadId = PlayerPrefs.GetInt(key + "Management_HeadId");
		Management.ElderId = PlayerPrefsX.GetIntArray(key + "Management_ElderId");
		Management.StudyPolicyId = PlayerPrefs.GetInt(key + "Management_StudyPolicyId");
		Management.StudyPolicyLeftTime = PlayerPrefs.GetFloat(key + "Management_StudyPolicyLeftTime");
		Management.StudyFinishState = new List<int>(PlayerPrefsX.GetIntArray(key + "Management_StudyFinishState"));
		// Runs right after StudyFinishState is replaced, for the same reason as the Goal padding.
		VerifyData("Management");
		Management.Record = new List<string>(PlayerPrefsX.GetStringArray(key + "Management_Record"));

		Skill.HeadId = PlayerPrefs.GetInt(key + "Skill_HeadId");
		Skill.ElderId = PlayerPrefsX.GetIntArray(key + "Skill_ElderId");
		Skill.StudyAffairsId = PlayerPrefs.GetInt(key + "Skill_StudyAffairsId");
		Skill.StudyAffairsLeftTime = PlayerPrefs.GetFloat(key + "Skill_StudyAffairsLeftTime");
		Skill.StudyLevel = new List<int>(PlayerPrefsX.GetIntArray(key + "Skill_StudyLevel"));
		Skill.SkillName = new List<string>(PlayerPrefsX.GetStringArray(key + "Skill_SkillName"));
		Skill.ReplaceId = PlayerPrefs.GetInt(key + "Skill_ReplaceId");
		Skill.ReplaceToId = PlayerPrefs.GetInt(key + "Skill_ReplaceToId");
		Skill.ReplaceLeftTime = PlayerPrefs.GetFloat(key + "Skill_ReplaceLeftTime");
		Skill.LessonState = PlayerPrefs.GetInt(key + "Skill_LessonState");
		Skill.LessonLeftTime = PlayerPrefs.GetFloat(key + "Skill_LessonLeftTime");
		Skill.LessonCoolDown = PlayerPrefs.GetFloat(key + "Skill_LessonCoolDown");
		Skill.Record = new List<string>(PlayerPrefsX.GetStringArray(key + "Skill_Record"));

		WeaponMaker.HeadId = PlayerPrefs.GetInt(key + "WeaponMaker_HeadId");
		WeaponMaker.ElderId = PlayerPrefsX.GetIntArray(key + "WeaponMaker_ElderId");
		WeaponMaker.MakeId = PlayerPrefs.GetInt(key + "WeaponMaker_MakeId");
		WeaponMaker.LuckyItemCount = PlayerPrefs.GetInt(key + "WeaponMaker_LuckyItemCount");
		WeaponMaker.MakeLeftTime = PlayerPrefs.GetFloat(key + "WeaponMaker_MakeLeftTime");
		WeaponMaker.MakeCoolDown = PlayerPrefs.GetFloat(key + "WeaponMaker_MakeCoolDown");
		WeaponMaker.Lucky = PlayerPrefs.GetFloat(key + "WeaponMaker_Lucky");
		WeaponMaker.RecipeState = new List<int>(PlayerPrefsX.GetIntArray(key + "WeaponMaker_RecipeState"));
		WeaponMaker.MakeExp = PlayerPrefs.GetFloat(key + "WeaponMaker_MakeExp");
		WeaponMaker.Record = new List<string>(PlayerPrefsX.GetStringArray(key + "WeaponMaker_Record"));

		Belief.Info = new List<string>(PlayerPrefsX.GetStringArray(key + "Belief_Info"));
		Belief.State = new List<int>(PlayerPrefsX.GetIntArray(key + "Belief_State"));
		Belief.Type = new List<int>(PlayerPrefsX.GetIntArray(key + "Belief_Type"));
		Belief.Level = new List<int>(PlayerPrefsX.GetIntArray(key + "Belief_Level"));
		Belief.MonsterId = new List<int>(PlayerPrefsX.GetIntArray(key + "Belief_MonsterId"));
		Belief.LeftTime = new List<float>(PlayerPrefsX.GetFloatArray(key + "Belief_LeftTime"));
		Belief.NpcId = new List<int>(PlayerPrefsX.GetIntArray(key + "Belief_NpcId"));
		Belief.ValidTime = new List<float>(PlayerPrefsX.GetFloatArray(key + "Belief_ValidTime"));

		Herb.HeadId = PlayerPrefs.GetInt(key + "Herb_HeadId");
		Herb.ElderId = PlayerPrefsX.GetIntArray(key + "Herb_ElderId");
		Herb.HerbLeftTime = PlayerPrefs.GetFloat(key + "Herb_HerbLeftTime");
		Herb.MaterialLevel = PlayerPrefs.GetInt(key + "Herb_MaterialLevel");
		Herb.MaterialCount = PlayerPrefs.GetInt(key + "Herb_MaterialCount");
		Herb.HerbProduceLefeTime = PlayerPrefs.GetFloat(key + "Herb_HerbProduceLefeTime");
		Herb.HerbLevel = PlayerPrefs.GetInt(key + "Herb_HerbLevel");
		Herb.HerbUpgradeState = PlayerPrefs.GetInt(key + "Herb_HerbUpgradeState");
		Herb.HerbUpgradeLefeTime = PlayerPrefs.GetFloat(key + "Herb_HerbUpgradeLefeTime");
		Herb.Record = new List<string>(PlayerPrefsX.GetStringArray(key + "Herb_Record"));

		Schools.NameId = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_NameId"));
		Schools.HeadId = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_HeadId"));
		Schools.Death = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_Death"));
		Schools.State = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_State"));
		Schools.ForbidGoout = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_ForbidGoout"));
		Schools.Power = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_Power"));
		Schools.ZhenLevel = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_ZhenLevel"));
		Schools.ZhenLife = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_ZhenLife"));
		Schools.ZhenState = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_ZhenState"));
		Schools.SceneId = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_SceneId"));
		Schools.Goodness = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_Goodness"));
		Schools.PolicyType = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_PolicyType"));
		Schools.Relation01 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_Relation01"));
		Schools.Relation02 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_Relation02"));
		Schools.Relation03 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_Relation03"));
		Schools.Relation04 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_Relation04"));
		Schools.Relation05 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_Relation05"));
		Schools.Relation06 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_Relation06"));
		Schools.Help01 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_Help01"));
		Schools.Help02 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_Help02"));
		Schools.Help03 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_Help03"));
		Schools.Help04 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_Help04"));
		Schools.Help05 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_Help05"));
		Schools.Help06 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_Help06"));
		Schools.GodBook01 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_GodBook01"));
		Schools.GodBook02 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_GodBook02"));
		Schools.GodBook03 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_GodBook03"));
		Schools.GodBook04 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_GodBook04"));
		Schools.GodBook05 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_GodBook05"));
		Schools.GodBook06 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_GodBook06"));
		Schools.GodBook07 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_GodBook07"));
		Schools.GodBook08 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_GodBook08"));
		Schools.GodBook09 = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_GodBook09"));
		Schools.EnemySchoolId = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_EnemySchoolId"));
		Schools.BattleCoolDown = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_BattleCoolDown"));
		Schools.CreateYear = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_CreateYear"));
		Schools.WorldEvent_ArmyPower = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_WorldEvent_ArmyPower"));
		Schools.WorldEvent_ArmyState = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_WorldEvent_ArmyState"));
		Schools.WorldEvent_Gain = new List<int>(PlayerPrefsX.GetIntArray(key + "Schools_WorldEvent_Gain"));
		Schools.WorldEvent_ArmyArriveLeftTime = new List<float>(PlayerPrefsX.GetFloatArray(key + "Schools_WorldEvent_ArmyArriveLeftTime"));

		Event.SchoolDreamland_State = PlayerPrefs.GetInt(key + "Event_SchoolDreamland_State");
		Event.SchoolDreamland_LeftTime = PlayerPrefs.GetFloat(key + "Event_SchoolDreamland_LeftTime");
		Event.WorldEventType = PlayerPrefs.GetInt(key + "Event_WorldEventType");
		Event.WorldEventSceneId = PlayerPrefs.GetInt(key + "Event_WorldEventSceneId");
		Event.WorldEventParam01 = PlayerPrefs.GetInt(key + "Event_WorldEventParam01");
		Event.WorldEventParam02 = PlayerPrefs.GetInt(key + "Event_WorldEventParam02");
		Event.WorldEventLeftTime = PlayerPrefs.GetFloat(key + "Event_WorldEventLeftTime");
		Event.KnockoutState = PlayerPrefs.GetInt(key + "Event_KnockoutState");
		Event.KnockoutLeftTime = PlayerPrefs.GetInt(key + "Event_KnockoutLeftTime");
		Event.KnockoutNpcList_Round1 = new List<int>(PlayerPrefsX.GetIntArray(key + "Event_KnockoutNpcList_Round1"));
		Event.KnockoutNpcList_Round2 = new List<int>(PlayerPrefsX.GetIntArray(key + "Event_KnockoutNpcList_Round2"));
		Event.KnockoutNpcList_Round3 = new List<int>(PlayerPrefsX.GetIntArray(key + "Event_KnockoutNpcList_Round3"));
		Event.KnockoutNpcList_Final = new List<int>(PlayerPrefsX.GetIntArray(key + "Event_KnockoutNpcList_Final"));

		Scene.SchoolId = new List<int>(PlayerPrefsX.GetIntArray(key + "Scene_SchoolId"));
		Scene.WorldEvent = new List<int>(PlayerPrefsX.GetIntArray(key + "Scene_WorldEvent"));

		RandomShop.State = PlayerPrefs.GetInt(key + "RandomShop_State");
		RandomShop.LeftTime = PlayerPrefs.GetFloat(key + "RandomShop_LeftTime");
		RandomShop.ItemPrefabId = new List<int>(PlayerPrefsX.GetIntArray(key + "RandomShop_ItemPrefabId"));
		RandomShop.Discount = new List<int>(PlayerPrefsX.GetIntArray(key + "RandomShop_Discount"));
		RandomShop.Sold = new List<int>(PlayerPrefsX.GetIntArray(key + "RandomShop_Sold"));

		Exorcist.ExorcistId = PlayerPrefsX.GetIntArray(key + "Exorcist_ExorcistId");
		Exorcist.LeftTime = PlayerPrefs.GetFloat(key + "Exorcist_LeftTime");

		Business.Businessman = PlayerPrefsX.GetIntArray(key + "Business_Businessman");
		Business.State = PlayerPrefs.GetInt(key + "Business_State");
		Business.LeftTime = PlayerPrefs.GetFloat(key + "Business_LeftTime");
	}
	#endregion

	#region 初始数据
	/// <summary>
	/// Builds the state of a brand-new slot in memory without saving it; NewSave follows it with
	/// InitOther(true) and Save. Lists are recreated, not cleared, so any grouped view built
	/// earlier points at the old lists until InitOther runs.
	/// </summary>
	public static void InitData()
	{
		Player.FirstEnter = 0;

		Player.Name = "凌霄阁";
		Player.Money = GameDefine.startMoney;
		Player.AllMoney = 0;
		Player.EarnMoney = 0;
		Player.MonthMoney = 0;
		Player.LastYearMoney = 0;
		Player.YearMoney = 0;
		Player.Gem = GameDefine.startGem;
		Player.AllGem = 0;
		// Adds the gems banked under the global "leftgem" key by SetAllGem, so that amount carries
		// into every new slot; SetGem2 only adjusts and caps the balance, without the UI refresh,
		// animation and follow-up check that SetGem triggers.
		SetGem2(PlayerPrefs.GetInt("leftgem"));
		Player.AwardLeftTime = GameDefine.awardTime;
		Player.ADAward_Time = string.Empty;
		Player.ADAward_TimeRecord = string.Empty;
		Player.ADAward_Count = 0;
		Player.ShareAwardLeft = GameDefine.shareAwardTimes;

		// new List<int>(array) copies the config array, so later changes to Player.Goal leave
		// GameConfig.Goal.InitGoal untouched; the other config-seeded lists below rely on the same
		// copy.
		Player.Goal = new List<int>(GameConfig.Goal.InitGoal);

		Player.ChouLeftTime = GameDefine.ChouTime;

		Player.GuideTipIndex = 0;

		Player.EventRecord = new List<string>();
		Player.EventRecordType = new List<int>();

		Player.AllDone = 0;

		Player.LeaveGame_Time = string.Empty;

		Player.GetFocusAward = 0;

		Player.ViewADCount = 0;

		Player.Power = 0;
		Player.OurItemsCount = new List<int>();
		// One zero per configured item, so OurItemsCount[itemId] is valid for every item;
		// InitOther(true) then sets starting counts at fixed indices.
		for (int i = 0; i < GameConfig.Item.NameId.Length; i++)
		{
			Player.OurItemsCount.Add(0);
		}

		Player.TrainParam = 1f;
		Player.MortalInfluence = 1f;
		Player.Belief = 0;
		Player.NormalStudent = 0;
		Player.RecruitStudentTime = 0;
		Player.SelectStudentTime = 0;

		Player.Journalists = new List<int>();

		Player.MaxStudentNum = GameDefine.InitMaxStudentNum;
		Player.AddMaxStudentNum_State = 0;
		Player.AddMaxStudentNum_LeftTime = 0;

		Player.ZhenUpgrade_LeftTime = 0;

		Player.CloseStudy_CoolDownLeft = 0;

		Player.killKunState = new List<int>();
		// One zero per entry of GameDefine.KunList.
		for (int i = 0; i < GameDefine.KunList.Length; i++)
		{
			Player.killKunState.Add(0);
		}

		// Starts in state 2 with the full GameDefine.GodBookSpace_CoolDown as time left and no
		// student picked.
		Player.GodBookSpace_State = 2;
		Player.GodBookSpace_LeftTime = GameDefine.GodBookSpace_CoolDown;
		Player.GodBookSpace_ClickCount = 0;
		Player.GodBookSpace_StudentId = -1;

		Player.RechargeReward01 = string.Empty;
		Player.RechargeReward02 = string.Empty;
		Player.Feisheng_Time = -1;

		Player.Max_Power = -1;

		Head.Name = "???";
		Head.Energy = GameDefine.Head_MaxEnergy;

		Npc.Name = new List<string>();
		Npc.Info = new List<string>();
		Npc.Sex = new List<int>();
		Npc.IconId = new List<int>();
		Npc.State = new List<int>();
		Npc.Level = new List<int>();
		Npc.Exp = new List<int>();
		Npc.School = new List<int>();
		Npc.Department = new List<int>();
		Npc.Position = new List<int>();
		Npc.Fabao01 = new List<int>();
		Npc.Fabao02 = new List<int>();
		Npc.Fabao03 = new List<int>();
		Npc.Talent = new List<float>();
		Npc.CurLife = new List<int>();
		Npc.CurMana = new List<int>();
		Npc.MaxLife = new List<int>();
		Npc.MaxMana = new List<int>();
		Npc.Attack = new List<int>();
		Npc.Defence = new List<int>();
		Npc.Speed = new List<int>();
		Npc.Critical = new List<int>();
		Npc.Lifespan = new List<int>();
		Npc.Age = new List<int>();
		Npc.Allegiance = new List<int>();
		Npc.Skill01 = new List<int>();
		Npc.Skill02 = new List<int>();
		Npc.Skill03 = new List<int>();
		Npc.Skill04 = new List<int>();
		Npc.Skill05 = new List<int>();
		Npc.Skill06 = new List<int>();
		Npc.Skill01Level = new List<int>();
		Npc.Skill02Level = new List<int>();
		Npc.Skill03Level = new List<int>();
		Npc.Skill04Level = new List<int>();
		Npc.Skill05Level = new List<int>();
		Npc.Skill06Level = new List<int>();
		Npc.Skill01Progress = new List<int>();
		Npc.Skill02Progress = new List<int>();
		Npc.Skill03Progress = new List<int>();
		Npc.Skill04Progress = new List<int>();
		Npc.Skill05Progress = new List<int>();
		Npc.Skill06Progress = new List<int>();
		Npc.Death = new List<int>();
		Npc.Character01 = new List<int>();
		Npc.Character02 = new List<int>();
		Npc.Character03 = new List<int>();
		Npc.SceneId = new List<int>();
		Npc.TargetSceneId = new List<int>();
		Npc.TeachedTime = new List<float>();
		Npc.OutsideState = new List<int>();
		Npc.OutsideTime = new List<float>();
		Npc.OutsideLeftTime = new List<float>();
		Npc.Buff01 = new List<int>();
		Npc.Buff02 = new List<int>();
		Npc.Buff03 = new List<int>();
		Npc.Buff04 = new List<int>();
		Npc.Buff05 = new List<int>();
		Npc.Buff06 = new List<int>();
		Npc.PrefabId = new List<int>();
		Npc.Vip = new List<int>();
		Npc.Pos_X = new List<float>();
		Npc.Pos_Y = new List<float>();
		Npc.MapShow = new List<int>();
		Npc.NewStudent = new List<int>();
		Npc.HeadIcon01 = new List<int>();
		Npc.HeadIcon02 = new List<int>();
		Npc.HeadIcon03 = new List<int>();
		Npc.HeadIcon04 = new List<int>();
		Npc.HeadIcon05 = new List<int>();
		Npc.HeadIcon06 = new List<int>();
		Npc.HeadIcon07 = new List<int>();
		Npc.FightExp = new List<int>();

		// Fresh arrays, so any array previously loaded into World is dropped rather than edited.
		World.Time = new []{1,1};
		World.GodBook_School = new[]{0,1,2,3,4,5,-1,-1,-1};

		News.Info = new List<string>();
		News.State = new List<int>();
		News.EffectType = new List<int>();
		News.Effect = new List<int>();
		News.CreateTime = new List<string>();
		News.EffectiveTime = new List<float>();

		Buff.LeftTime = new List<float>();
		Buff.BuffCount = new List<int>();
		Buff.PrefabId = new List<int>();
		Buff.NpcId = new List<int>();
		Buff.Discard = new List<int>();

		Management.HeadId = -1;
		Management.ElderId = new[]{ -1, -1 };
		Management.StudyPolicyId = -1;
		Management.StudyPolicyLeftTime = -1;
		// Seeded from the config unlock list, whose length is the starting length that VerifyData
		// later pads to.
		Management.StudyFinishState = new List<int>(GameConfig.ManagementStudy.InitUnlock);
		Management.Record = new List<string>();

		Skill.HeadId = -1;
		Skill.ElderId = new[]{ -1, -1, -1 };
		Skill.StudyAffairsId = -1;
		Skill.StudyAffairsLeftTime = -1;
		Skill.StudyLevel = new List<int>(GameConfig.Skill.InitUnlock);
		Skill.SkillName = new List<string>();
		// One localised name per configured skill, fetched once here and then kept in the save.
		for (int i = 0; i < GameConfig.Skill.NameId.Length; i++)
		{
			Skill.SkillName.Add(LanguageBase.GetString(GameConfig.Skill.NameId[i]));
		}
		Skill.ReplaceId = -1;
		Skill.ReplaceToId = -1;
		Skill.ReplaceLeftTime = -1;
		Skill.LessonState = -1;
		Skill.LessonLeftTime = 0;
		Skill.LessonCoolDown = 0;
		Skill.Record = new List<string>();

		WeaponMaker.HeadId = -1;
		WeaponMaker.ElderId = new[]{ -1, -1, -1 };
		WeaponMaker.MakeId = -1;
		WeaponMaker.LuckyItemCount = 0;
		WeaponMaker.MakeLeftTime = 0;
		WeaponMaker.MakeCoolDown = 0;
		WeaponMaker.Lucky = 0;
		WeaponMaker.RecipeState = new List<int>(GameConfig.WeaponMaker.InitUpgradedUnlock);
		WeaponMaker.MakeExp = 0;
		WeaponMaker.Record = new List<string>();

		Belief.Info = new List<string>();
		Belief.State = new List<int>();
		Belief.Type = new List<int>();
		Belief.Level = new List<int>();
		Belief.MonsterId = new List<int>();
		Belief.LeftTime = new List<float>();
		Belief.NpcId = new List<int>();
		Belief.ValidTime = new List<float>();

		Herb.HeadId = -1;
		Herb.ElderId = new[]{ -1, -1, -1 };
		Herb.HerbLeftTime = GameDefine.Herb_PlantNeedTime;
		Herb.MaterialLevel = -1;
		Herb.MaterialCount = 0;
		Herb.HerbProduceLefeTime = -1;
		Herb.HerbLevel = 0;
		Herb.HerbUpgradeState = 0;
		Herb.HerbUpgradeLefeTime = -1;
		Herb.Record = new List<string>();

		// Every school column is copied from a config template: most from GameConfig.School.Init,
		// HeadId, SceneId, EnemySchoolId and WorldEvent_ArmyState from InitOther, the arrival
		// timers from InitFloat, and each Relation column from its own row of InitRelation.
		Schools.NameId = new List<int>(GameConfig.School.Init);
		Schools.HeadId = new List<int>(GameConfig.School.InitOther);
		Schools.Death = new List<int>(GameConfig.School.Init);
		Schools.State = new List<int>(GameConfig.School.Init);
		Schools.ForbidGoout = new List<int>(GameConfig.School.Init);
		Schools.Power = new List<int>(GameConfig.School.Init);
		Schools.ZhenLevel = new List<int>(GameConfig.School.Init);
		Schools.ZhenLife = new List<int>(GameConfig.School.Init);
		Schools.ZhenState = new List<int>(GameConfig.School.Init);
		Schools.SceneId = new List<int>(GameConfig.School.InitOther);
		Schools.Goodness = new List<int>(GameConfig.School.Init);
		Schools.PolicyType = new List<int>(GameConfig.School.Init);
		Schools.Relation01 = new List<int>(GameConfig.School.InitRelation[0]);
		Schools.Relation02 = new List<int>(GameConfig.School.InitRelation[1]);
		Schools.Relation03 = new List<int>(GameConfig.School.InitRelation[2]);
		Schools.Relation04 = new List<int>(GameConfig.School.InitRelation[3]);
		Schools.Relation05 = new List<int>(GameConfig.School.InitRelation[4]);
		Schools.Relation06 = new List<int>(GameConfig.School.InitRelation[5]);
		Schools.Help01 = new List<int>(GameConfig.School.Init);
		Schools.Help02 = new List<int>(GameConfig.School.Init);
		Schools.Help03 = new List<int>(GameConfig.School.Init);
		Schools.Help04 = new List<int>(GameConfig.School.Init);
		Schools.Help05 = new List<int>(GameConfig.School.Init);
		Schools.Help06 = new List<int>(GameConfig.School.Init);
		Schools.GodBook01 = new List<int>(GameConfig.School.Init);
		Schools.GodBook02 = new List<int>(GameConfig.School.Init);
		Schools.GodBook03 = new List<int>(GameConfig.School.Init);
		Schools.GodBook04 = new List<int>(GameConfig.School.Init);
		Schools.GodBook05 = new List<int>(GameConfig.School.Init);
		Schools.GodBook06 = new List<int>(GameConfig.School.Init);
		Schools.GodBook07 = new List<int>(GameConfig.School.Init);
		Schools.GodBook08 = new List<int>(GameConfig.School.Init);
		Schools.GodBook09 = new List<int>(GameConfig.School.Init);
		Schools.EnemySchoolId = new List<int>(GameConfig.School.InitOther);
		Schools.BattleCoolDown = new List<int>(GameConfig.School.Init);
		Schools.CreateYear = new List<int>(GameConfig.School.Init);
		Schools.Power = new List<int>(GameConfig.School.Init);
		Schools.WorldEvent_ArmyPower = new List<int>(GameConfig.School.Init);
		Schools.WorldEvent_ArmyState = new List<int>(GameConfig.School.InitOther);
		Schools.WorldEvent_Gain = new List<int>(GameConfig.School.Init);
		Schools.WorldEvent_ArmyArriveLeftTime = new List<float>(GameConfig.School.InitFloat);

		Event.SchoolDreamland_State = 0;
		Event.SchoolDreamland_LeftTime = -1;
		Event.WorldEventType = -1;
		Event.WorldEventSceneId = 0;
		Event.WorldEventParam01 = 0;
		Event.WorldEventParam02 = 0;
		Event.WorldEventLeftTime = -1;
		Event.KnockoutState = -1;
		Event.KnockoutLeftTime = -1;
		Event.KnockoutNpcList_Round1 = new List<int>();
		Event.KnockoutNpcList_Round2 = new List<int>();
		Event.KnockoutNpcList_Round3 = new List<int>();
		Event.KnockoutNpcList_Final = new List<int>();

		Scene.SchoolId = new List<int>(GameConfig.Scene.InitSchool);
		Scene.WorldEvent = new List<int>(GameConfig.Scene.InitEvent);

		RandomShop.State = 0;
		RandomShop.LeftTime = 0;
		RandomShop.ItemPrefabId = new List<int>();
		RandomShop.Discount = new List<int>();
		RandomShop.Sold = new List<int>();

		Exorcist.ExorcistId = new[]{ -1, -1 };
		Exorcist.LeftTime = GameDefine.ExorcistNeedTime;

		Business.Businessman = new[]{ -1, -1 };
		Business.State = 0;
		Business.LeftTime = GameDefine.BusinessTime;
	}

	/// <summary>
	/// Rebuilds derived, unsaved state after InitData or Load: the grouped list-of-lists views, the
	/// per-scene NPC index, the school power ranking and school states. With first set it also
	/// gives a new slot its starting items. It then applies a one-time adjustment to the sect head
	/// NPC, guarded by the global "Player_AllDone" key.
	/// </summary>
	public static void InitOther(bool first)
	{
		//战力衡量指标
		Player.BattleIndex = new List<int>();

		//临时记录
		Npc.Fabao = new List<List<int>>();
		// Each grouped view is recreated empty before being filled, so calling InitOther again
		// does not duplicate entries.
		Npc.Skill = new List<List<int>>();
		Npc.SkillLevel = new List<List<int>>();
		Npc.SkillProgress = new List<List<int>>();
		Npc.Buff = new List<List<int>>();
		Npc.HeadIcon = new List<List<int>>();
		Npc.Character = new List<List<int>>();
		Schools.Relation = new List<List<int>>();
		Schools.Help = new List<List<int>>();
		Schools.GodBook = new List<List<int>>();
		// Adds references, not copies: afterwards Npc.Skill[2][PId] and Npc.Skill03[PId] are the
		// same element, so Save, which writes the numbered lists, sees changes made through either
		// name. The add order fixes each slot's index.
		Npc.Fabao.Add(Npc.Fabao01);
		Npc.Fabao.Add(Npc.Fabao02);
		Npc.Fabao.Add(Npc.Fabao03);
		Npc.Skill.Add(Npc.Skill01);
		Npc.Skill.Add(Npc.Skill02);
		Npc.Skill.Add(Npc.Skill03);
		Npc.Skill.Add(Npc.Skill04);
		Npc.Skill.Add(Npc.Skill05);
		Npc.Skill.Add(Npc.Skill06);
		Npc.SkillLevel.Add(Npc.Skill01Level);
		Npc.SkillLevel.Add(Npc.Skill02Level);
		Npc.SkillLevel.Add(Npc.Skill03Level);
		Npc.SkillLevel.Add(Npc.Skill04Level);
		Npc.SkillLevel.Add(Npc.Skill05Level);
		Npc.SkillLevel.Add(Npc.Skill06Level);
		Npc.SkillProgress.Add(Npc.Skill01Progress);
		Npc.SkillProgress.Add(Npc.Skill02Progress);
		Npc.SkillProgress.Add(Npc.Skill03Progress);
		Npc.SkillProgress.Add(Npc.Skill04Progress);
		Npc.SkillProgress.Add(Npc.Skill05Progress);
		Npc.SkillProgress.Add(Npc.Skill06Progress);
		Npc.Buff.Add(Npc.Buff01);
		Npc.Buff.Add(Npc.Buff02);
		Npc.Buff.Add(Npc.Buff03);
		Npc.Buff.Add(Npc.Buff04);
		Npc.Buff.Add(Npc.Buff05);
		Npc.Buff.Add(Npc.Buff06);
		Npc.HeadIcon.Add(Npc.HeadIcon01);
		Npc.HeadIcon.Add(Npc.HeadIcon02);
		Npc.HeadIcon.Add(Npc.HeadIcon03);
		Npc.HeadIcon.Add(Npc.HeadIcon04);
		Npc.HeadIcon.Add(Npc.HeadIcon05);
		Npc.HeadIcon.Add(Npc.HeadIcon06);
		Npc.HeadIcon.Add(Npc.HeadIcon07);
		Npc.Character.Add(Npc.Character01);
		Npc.Character.Add(Npc.Character02);
		Npc.Character.Add(Npc.Character03);
		Schools.Relation.Add(Schools.Relation01);
		Schools.Relation.Add(Schools.Relation02);
		Schools.Relation.Add(Schools.Relation03);
		Schools.Relation.Add(Schools.Relation04);
		Schools.Relation.Add(Schools.Relation05);
		Schools.Relation.Add(Schools.Relation06);
		Schools.Help.Add(Schools.Help01);
		Schools.Help.Add(Schools.Help02);
		Schools.Help.Add(Schools.Help03);
		Schools.Help.Add(Schools.Help04);
		Schools.Help.Add(Schools.Help05);
		Schools.Help.Add(Schools.Help06);
		Schools.GodBook.Add(Schools.GodBook01);
		Schools.GodBook.Add(Schools.GodBook02);
		Schools.GodBook.Add(Schools.GodBook03);
		Schools.GodBook.Add(Schools.GodBook04);
		Schools.GodBook.Add(Schools.GodBook05);
		Schools.GodBook.Add(Schools.GodBook06);
		Schools.GodBook.Add(Schools.GodBook07);
		Schools.GodBook.Add(Schools.GodBook08);
		Schools.GodBook.Add(Schools.GodBook09);

		// Only a new slot gets starting stock; Settings.InitShare is also called only on this
		// path.
		if (first)
		{
			Settings.InitShare();

			// Writes item counts at fixed item ids 41, 0, 3, 27, 42 and 48, so OurItemsCount must
			// have at least 49 entries, which InitData provides when the config lists at least
			// that many items.
			Player.OurItemsCount[41] = 8;
			Player.OurItemsCount[0] = 5;
			Player.OurItemsCount[3] = 1;
			Player.OurItemsCount[27] = 8;
			Player.OurItemsCount[42] = 6;
			Player.OurItemsCount[48] = 2;
		}

		//初始化Npc列表
		InitSceneNpcList();
		//初始化门派实力排名
		GameLogic.SchoolPowerRank = Base.GetSchoolPowerRank();
		//初始化门派状态
		for (int i = 0; i < Schools.NameId.Count; i++)
		{
			// Sets state 1 for every school that Base.GetSchoolBattleState reports as 2; schools
			// in any other battle state keep their loaded state.
			if (Base.GetSchoolBattleState(i) == 2)
			{
				Schools.State[i] = 1;
			}
		}

		// The global "Player_AllDone" key is not slot-prefixed, so once it holds "yes" this block
		// is skipped for every slot.
		if (PlayerPrefs.GetString("Player_AllDone") != "yes")
		{
			// Head NPC of the player's sect, or -1 when the seat is empty, in which case only the
			// flag check below runs.
			int PId = Schools.HeadId[0];
			if (PId > -1)
			{
				// Runs only for a slot whose Player.AllDone is 1: revives the head NPC, sets icon,
				// position, scene and study state, then rewrites its skill slots from the sect's
				// learned skills.
				if (Player.AllDone == 1)
				{
					//清除死亡状态
					if (Npc.Death[PId] == 1)
					{
						Npc.Death[PId] = 0;
					}

					//设置状态
					Npc.IconId[PId] = 20;
					Npc.Position[PId] = 3;
					Npc.SceneId[PId] = Schools.SceneId[0];
					Npc.State[PId] = GameConfig.NpcState_Study;

					int level = 5;
					// Chosen skill ids for slots 0 to 3, -1 meaning none; slot 0 starts at 0, so
					// the head gets skill 0 when no learned type-0 skill is found.
					int[] skillIds = new[]{ 0, -1, -1, -1 };
					// Scans learned skills (StudyLevel above 0) in id order. Type 0 and type 2
					// keep the last match, while type 1 fills slot 1 first and then overwrites
					// slot 2 on each later match. Example: learned type-1 skills 4, 7 and 9 give
					// slot 1 = 4 and slot 2 = 9.
					for (int i = 0; i < Skill.StudyLevel.Count; i++)
					{
						if (Skill.StudyLevel[i] > 0)
						{
							if (GameConfig.Skill.Type[i] == 0)
							{
								skillIds[0] = i;
							}
							else if (GameConfig.Skill.Type[i] == 1)
							{
								if (skillIds[1] == -1)
								{
									skillIds[1] = i;
								}
								else
								{
									skillIds[2] = i;
								}
							}
							else if (GameConfig.Skill.Type[i] == 2)
							{
								skillIds[3] = i;
							}
						}
					}
					// Only slots 0 to 3 of the six skill slots are written; slots 4 and 5 keep
					// their loaded values.
					Npc.Skill[0][PId] = skillIds[0];
					Npc.Skill[1][PId] = skillIds[1];
					// Levels of slots 1 to 3 are raised to at least 1, even when the slot ended up
					// as -1.
					if (Npc.SkillLevel[1][PId] < 1)
					{
						Npc.SkillLevel[1][PId] = 1;
					}
					Npc.Skill[2][PId] = skillIds[2];
					if (Npc.SkillLevel[2][PId] < 1)
					{
						Npc.SkillLevel[2][PId] = 1;
					}
					Npc.Skill[3][PId] = skillIds[3];
					if (Npc.SkillLevel[3][PId] < 1)
					{
						Npc.SkillLevel[3][PId] = 1;
					}

					//设置等级
					if (Npc.Level[PId] < level)
					{
						// The NPC is raised to level 5 only when below it, and its slot-0 skill
						// level becomes 5 in the same case; at level 5 or above both are left
						// alone.
						Npc.Level[PId] = level;
						Npc.SkillLevel[0][PId] = level;
					}

					// Called after every change to the head NPC above, so it works on the final
					// level and skills.
					Base.SetNpcRealAttribute(PId);
				}
			}

			// The global flag is set only once a slot with AllDone 1 has been processed; while
			// AllDone is 0 the block stays open for later starts.
			if (Player.AllDone == 1)
			{
				PlayerPrefs.SetString("Player_AllDone", "yes");
			}
		}
	}
	#endregion

	#region 流程代码
	/// <summary>
	/// Unity calls this once when the component starts. The global "DearPlayer" key marks that the
	/// game has run before on this device; on the first run a new slot is built and the key is then
	/// set. Otherwise a slot whose "SaveIndex-" marker is "no" is rebuilt, and any other marker
	/// value loads the slot.
	/// </summary>
	private void Start()
	{
		// The active slot comes from the global "SaveIndex" key and must be set before the checks
		// below, because the slot marker and every per-slot key are built from it.
		SaveIndex = PlayerPrefs.GetString("SaveIndex");

		if (PlayerPrefs.GetString("DearPlayer") == "yes")
		{
			// The marker "no" sends the slot to NewSave, which writes "yes" once the slot is
			// built.
			if (PlayerPrefs.GetString("SaveIndex-" + SaveIndex) == "no")
			{
				NewSave();
			}
			else
			{
				// Load must come before InitOther(false), which builds the grouped views over the
				// loaded lists.
				Load();
				InitOther(false);
				Repair();
			}
		}
		else
		{
			// NewSave runs before "DearPlayer" is written, so if it throws, the next start takes
			// the first-run path again.
			NewSave();
			PlayerPrefs.SetString("DearPlayer", "yes");
		}
	}

	/// <summary>
	/// Builds, finishes and persists a new slot: InitData fills defaults, InitOther(true) builds
	/// views and grants starting items, the slot is marked "yes" so Start loads it next time, and
	/// Save writes it.
	/// </summary>
	private void NewSave()
	{
		InitData();
		InitOther(true);
		PlayerPrefs.SetString("SaveIndex-" + SaveIndex, "yes");
		Save();
	}

	/// <summary>
	/// Unity calls this with true when the app is paused or sent to the background; the leave time
	/// and the whole slot are saved then, and nothing happens on resume.
	/// </summary>
	void OnApplicationPause(bool paused)
	{
		if(paused)
		{
			SetLeaveGameTime();
			Save();
		}
	}

	private void Repair()
	{
	}
	#endregion

	#region 时间管理
	/// <summary>
	/// Advances the clock one step. The step is allowed to pass 60 before rolling: from {3, 60} the
	/// step becomes 61, so the year becomes 4 and the step is reset. NPC lifespans are checked and
	/// an analytics event with the new year is sent only on a rollover.
	/// </summary>
	public static void WorldTimeGo()
	{
		World.Time[1]++;
		if (World.Time[1] > 60)
		{
			World.Time[0]++;
			// The step restarts at the configured start value GameDefine.worldStartTime[1], not at
			// a fixed 1.
			World.Time[1] = GameDefine.worldStartTime[1];
			//检查Npc寿命
			NpcManager.CheckNpcLifespan();

			Analytics.CustomEvent("Time", new Dictionary<string, object> { { "Year", World.Time[0] } });
		}
	}
	#endregion

	#region 资源管理
//贝壳
	public static void SetMoney(int add)
	{
		// Adds add (negative to spend) to the balance, capped at GameDefine.maxMoney with no lower
		// bound. AllMoney grows only when add is positive and the cap was not hit: with a cap of
		// 1000, a balance of 990 and add 20, Money becomes 1000 and AllMoney is unchanged. Then
		// refreshes the UI and plays money animation 1.
		Player.Money = Player.Money + add;
		if (Player.Money > GameDefine.maxMoney)
		{
			Player.Money = GameDefine.maxMoney;
		}
		else
		{
			if (add > 0)
			{
				Player.AllMoney = Player.AllMoney + add;
			}
		}

		GameLogic.RefreshInformation();
		GameTip.PlayUIAni(1, add, GameLogic.IsGetBigMoney);
	}

	/// <summary>
	/// Same balance and AllMoney rules as SetMoney; the only difference is the animation guard
	/// below.
	/// </summary>
	public static void SetMoney_ClickGetMoney(int add)
	{
		Player.Money = Player.Money + add;
		if (Player.Money > GameDefine.maxMoney)
		{
			Player.Money = GameDefine.maxMoney;
		}
		else
		{
			if (add > 0)
			{
				Player.AllMoney = Player.AllMoney + add;
			}
		}

		GameLogic.RefreshInformation();
		// The pickup animation is skipped while management study 21 is in state 1; the UI refresh
		// above still runs.
		if (GameData.Management.StudyFinishState[21] != 1)
		{
			GameTip.PlayUIAni(1, add, GameLogic.IsGetBigMoney);
		}
	}

	/// <summary>
	/// long version of SetMoney. Here AllMoney is raised before the cap is applied, so with a cap
	/// of 1000, a balance of 990 and add 20, Money becomes 1000 and AllMoney still grows by 20.
	/// </summary>
	public static void SetMoney_L(long add)
	{
		Player.Money = Player.Money + add;
		if (add > 0)
		{
			Player.AllMoney = Player.AllMoney + add;
		}
		if (Player.Money > GameDefine.maxMoney)
		{
			Player.Money = GameDefine.maxMoney;
		}

		GameLogic.RefreshInformation();
		GameTip.PlayUIAni_L(1, add, GameLogic.IsGetBigMoney);
	}

	/// <summary>
	/// Sends the current AllMoney total to Unity Analytics as an "AllMoney" event.
	/// </summary>
	private static void MoneyAnalitics()
	{
		Analytics.CustomEvent("AllMoney", new Dictionary<string, object> { { "num", Player.AllMoney } });
	}

	/// <summary>
	/// -1 is a reserved value that resets MonthMoney to 0 and leaves YearMoney and EarnMoney alone;
	/// a positive add goes into all three, and 0 or any other negative does nothing.
	/// </summary>
	public static void SetMonthMoney(int add)
	{
		if (add == -1)
		{
			Player.MonthMoney = 0;
		}
		else if (add > 0)
		{
			Player.MonthMoney += add;
			Player.YearMoney += add;
			Player.EarnMoney += add;
		}
	}

	/// <summary>
	/// long version of SetMonthMoney with the same -1 reset rule.
	/// </summary>
	public static void SetMonthMoney_L(long add)
	{
		if (add == -1)
		{
			Player.MonthMoney = 0;
		}
		else if (add > 0)
		{
			Player.MonthMoney += add;
			Player.YearMoney += add;
			Player.EarnMoney += add;
		}
	}

//灵石
	public static void SetGem(int add)
	{
		// Adds add to the gem balance, capped at GameDefine.maxGem with no lower bound, refreshes
		// the UI, plays gem animation 2, then lets GameLogic.CheckCanChou react to the new
		// balance.
		Player.Gem = Player.Gem + add;
		if (Player.Gem > GameDefine.maxGem)
		{
			Player.Gem = GameDefine.maxGem;
		}

		GameLogic.RefreshInformation();
		GameTip.PlayUIAni(2, add, GameLogic.IsGetBigMoney);

		GameLogic.CheckCanChou();
	}

	/// <summary>
	/// Balance change and cap only, with no UI or follow-up calls; InitData uses it while building
	/// a slot.
	/// </summary>
	public static void SetGem2(int add)
	{
		Player.Gem = Player.Gem + add;
		if (Player.Gem > GameDefine.maxGem)
		{
			Player.Gem = GameDefine.maxGem;
		}
	}

	//灵石分享总数
	public static void SetAllGem(int add)
	{
		// Banks positive amounts in the global "leftgem" key, which InitData adds to every new
		// slot. An add that would push the total past GameDefine.maxGem is dropped whole, not
		// clipped: with a cap of 1000 and 990 banked, add 20 leaves 990. Zero and negative adds
		// are ignored.
		if(add > 0)
		{
			int resultAllGem = PlayerPrefs.GetInt("leftgem");
			if(resultAllGem + add > GameDefine.maxGem)
				return;
			PlayerPrefs.SetInt("leftgem",resultAllGem + add);
		}
	}

	//信念值
	public static void SetBelief(int add)
	{
		// Capped at GameDefine.maxBelief with no lower bound.
		Player.Belief = Player.Belief + add;
		if (Player.Belief > GameDefine.maxBelief)
		{
			Player.Belief = GameDefine.maxBelief;
		}
	}

	//退出游戏时间
	public static void SetLeaveGameTime()
	{
		// Stores the current UTC time as text under the global key "LeaveGame_Time", not in
		// Player.LeaveGame_Time; OnApplicationPause calls it just before Save.
		PlayerPrefs.SetString("LeaveGame_Time", DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
	}
	#endregion

	#region 列表介绍
	/// <summary>
	/// Parses each string as a long, in order; any entry that is not a valid number makes
	/// long.Parse throw and no list is returned.
	/// </summary>
	public static List<long> ChangeStringListToLongList(List<string> s)
	{
		List<long> l = new List<long>();
		for (int i = 0; i < s.Count; i++)
		{
			l.Add(long.Parse(s[i]));
		}

		return l;
	}

	/// <summary>
	/// Inverse of ChangeStringListToLongList: one decimal string per value, same order.
	/// </summary>
	public static List<string> ChangeLongListToStringList(List<long>l)
	{
		List<string> s = new List<string>();
		for (int i = 0; i < l.Count; i++)
		{
			s.Add(l[i].ToString());
		}

		return s;
	}

	/// <summary>
	/// Widens each int to float in order; values beyond 2^24 in magnitude may lose precision in the
	/// conversion.
	/// </summary>
	public static List<float> ChangeIntArrayToFloatList(int[] ia)
	{
		List<float> f = new List<float>();
		for (int i = 0; i < ia.Length; i++)
		{
			f.Add(ia[i]);
		}

		return f;
	}

	/// <summary>
	/// Share of goals whose state is 1 or 2. Example: Goal = [0, 1, 2, 0] gives 2 / 4 = 0.5. With
	/// an empty Goal list both sums are 0 and the float division yields NaN.
	/// </summary>
	public static float GetAllGoalProgress()
	{
		float sum = 0;
		float sum2 = 0;
		for (int i = 0; i < Player.Goal.Count; i++)
		{
			if (Player.Goal[i] >= 1)
			{
				sum2 = sum2 + 1;
			}
			sum = sum + 1;
		}

		return sum2 / sum;
	}

	/// <summary>
	/// 0生命
	/// 1法力
	/// 2攻击
	/// 3防御
	/// 4速度
	/// 5运气
	/// </summary>
	/// <param name="PId"></param>
	/// <returns></returns>
	public static int[] GetNpcAttribute(int PId)
	{
		//匹配技能属性同类项
		int[] attByskill = GetNpcAttributeBySkill(PId);
		//匹配等级属性同类项
		int[] attByLevel = GameConfig.Level.Attribute[0];
		// Boss and KunBoss prefabs always use row 0 of GameConfig.Level.Attribute; all other NPCs
		// use the row for their level, so Level must be a valid row index.
		int npcType = GameConfig.NpcPrefab.Type[Npc.PrefabId[PId]];
		if(npcType != GameConfig.NpcPrefabType_Boss && npcType != GameConfig.NpcPrefabType_KunBoss)
		{
			attByLevel = GameConfig.Level.Attribute[Npc.Level[PId]];
		}

		//最终属性
		int attHp = Npc.MaxLife[PId] + attByskill[0] + attByLevel[0];
		int attMp = Npc.MaxMana[PId] + attByskill[1] + attByLevel[1];
		int attAtk = Npc.Attack[PId] + attByskill[2] + attByLevel[2];
		int attDef = Npc.Defence[PId] + attByskill[3] + attByLevel[3];
		int attSpd = Npc.Speed[PId] + attByskill[4] + attByLevel[4];
		int attLuk = Npc.Critical[PId] + attByskill[5] + attByLevel[5];

		// Each buff slot holding an instance id looks up its config row; type-0 buffs multiply
		// attack one after another, truncating each time. Example: attack 100 with two buffs of
		// effect 1.1 gives 110 and then 121.
		for (int i = 0; i < Npc.Buff.Count; i++)
		{
			int id = Npc.Buff[i][PId];
			if (id > -1)
			{
				int pId = GameData.Buff.PrefabId[id];
				if (GameConfig.Buff.EffectType[pId] == 0)
				{
					attAtk = (int)(attAtk * GameConfig.Buff.Effect[pId]);
				}
			}
		}

		//性格加成防御
		float easy = 1;
		// Trait 3 raises defence by its configured fraction: an effect of 0.1 turns 230 into 253.
		easy = easy + GetNpcCharacterEffect(PId, 3);
		attDef = (int)(attDef * easy);

		int[] att = new[]{ attHp, attMp, attAtk, attDef, attSpd, attLuk };
		return att;
	}

	/// <summary>
	/// Returns a six-slot bonus array in which only attack (2), defence (3) and luck (5) are set;
	/// life, mana and speed stay 0.
	/// </summary>
	public static int[] GetNpcAttributeBySkill(int PId){
		int[] att = new int[6];

		// Sums the critical value of each filled skill slot from GameConfig.SkillAttribute, using
		// the attribute id for that skill at the slot's level; an attribute id of -1 adds nothing.
		for (int i = 0; i < Npc.Skill.Count; i++)
		{
			int skillId = Npc.Skill[i][PId];
			if (skillId > -1)
			{
				int skillIndex = Npc.SkillLevel[i][PId];
				int attId = GameConfig.Skill.AttributeId[skillId][skillIndex];
				if (attId > -1)
				{
					att[5] = att[5] + GameConfig.SkillAttribute.Critical[attId];
				}
			}
		}

		float[] attPer = new float[]{ 1f, 1f };
		// Critical roll: a random float between 0 and GameDefine.CriticalBase is compared with the
		// summed critical. On success the attack bonus becomes Attack * CriticalScale truncated,
		// otherwise it stays 0; since this runs on every call, repeated calls for the same NPC can
		// return different attack values.
		if(UnityEngine.Random.Range(0f, GameDefine.CriticalBase) < att[5])
		{
			att[2] = (int)(Npc.Attack[PId] * GameDefine.CriticalScale);
		}

		// Type-0 skills add their per-level effect to a defence multiplier that starts at 1; other
		// effect types do not change the result here.
		for (int i = 0; i < Npc.Skill.Count; i++)
		{
			int skillId = Npc.Skill[i][PId];
			if (skillId > -1)
			{
				int skillIndex = Npc.SkillLevel[i][PId];
				int effectorType = GameConfig.Skill.EffectType[skillId];
				float effectValue = GameConfig.Skill.Effect[skillId][skillIndex];
				if (effectorType == 0)
				{
					attPer[0] += effectValue;
				}
			}
		}

		// The defence bonus is the whole base defence times the multiplier, not only the increase:
		// with no type-0 skills it equals Defence itself.
		att[3] = (int)(Npc.Defence[PId] * attPer[0]);

		return att;
	}

	/// <summary>
	/// Sums each equipped item's attribute array slot by slot into six totals, skipping empty
	/// slots; config attribute rows must have at most six values to fit the result.
	/// </summary>
	public static int[] GetNpcAttributeByItem(int PId){
		int[] att = new int[6];

		for (int i = 0; i < Npc.Fabao.Count; i++)
		{
			int itemId = Npc.Fabao[i][PId];
			if (itemId > -1)
			{
				for (int j = 0; j < GameConfig.Item.Attribute[itemId].Length; j++)
				{
					att[j] = att[j] + GameConfig.Item.Attribute[itemId][j];
				}
			}
		}

		return att;
	}

	public static string GetNpcPositionName(int PId)
	{
		int admPostionType = Npc.Department[PId];
		// Department values below 102 show only the position name. From 102 up, 101 is subtracted
		// and the result picks a department name prefix: Department 103 gives DepartmentsNameId[2]
		// followed by the position name.
		if (admPostionType < 101)
		{
			return LanguageBase.GetString(GameDefine.SchoolPositionNameId[Npc.Position[PId]]);
		}
		else
		{
			admPostionType = admPostionType - 101;
			if (admPostionType == 0)
			{
				return LanguageBase.GetString(GameDefine.SchoolPositionNameId[Npc.Position[PId]]);
			}
			else
			{
				return LanguageBase.GetString(GameDefine.DepartmentsNameId[admPostionType]) + LanguageBase.GetString(GameDefine.SchoolPositionNameId[Npc.Position[PId]]);
			}
		}
	}

	public static string GetNpcLevelName(int PId)
	{
		return LanguageBase.GetString(GameConfig.Level.NameId[Npc.Level[PId]]);
	}

	/// <summary>
	/// Maps Npc.State 0 to 11 to fixed LanguageBase entries; any other state returns an empty
	/// string.
	/// </summary>
	public static string GetNpcStateName(int PId)
	{
		int state = Npc.State[PId];
		if (state == 0)
		{
			// In state 0 the text depends on OutsideState: 0 has its own text, and otherwise the
			// NPC's scene is compared with the sect's scene, Schools.SceneId[0], to pick a text
			// naming the other scene or a fixed text when it is at the sect.
			if(Npc.OutsideState[PId] == 0)
			{
				return LanguageBase.GetString(1093);
			}
			else
			{
				if (Npc.SceneId[PId] != GameData.Schools.SceneId[0])
				{
					return string.Format(LanguageBase.GetString(1094), LanguageBase.GetString(GameConfig.Scene.NameId[Npc.SceneId[PId]]));
				}
				else
				{
					return LanguageBase.GetString(1095);
				}
			}
		}
		else if (state == 1)
		{
			return LanguageBase.GetString(1096);
		}
		else if (state == 2)
		{
			return LanguageBase.GetString(1097);
		}
		else if (state == 3)
		{
			return LanguageBase.GetString(1098);
		}
		else if (state == 4)
		{
			// State 4 names the NPC's target scene, not its current one.
			return string.Format(LanguageBase.GetString(1099), LanguageBase.GetString(GameConfig.Scene.NameId[Npc.TargetSceneId[PId]]));
		}
		else if (state == 5)
		{
			return LanguageBase.GetString(1100);
		}
		else if (state == 6)
		{
			return LanguageBase.GetString(1101);
		}
		else if (state == 7)
		{
			return LanguageBase.GetString(1102);
		}
		else if (state == 8)
		{
			return LanguageBase.GetString(1103);
		}
		else if (state == 9)
		{
			return LanguageBase.GetString(1104);
		}
		else if (state == 10)
		{
			return LanguageBase.GetString(1105);
		}
		else if (state == 11)
		{
			return LanguageBase.GetString(1106);
		}

		return string.Empty;
	}
	#endregion

	#region 战斗模式数值
	/// <summary>
	/// 获取真实攻击
	/// </summary>
	/// <returns>The real damage.</returns>
	/// <param name="PId">P identifier.</param>
	public static int GetRealAttack(int PId)
	{
		// Takes attack from GetNpcAttribute, so buffs and the random critical roll are already in
		// it, scales it by GameDefine.RealAttackParam_Attack and by 1 plus the trait-2 bonus, then
		// truncates. Because of the roll, two calls for the same NPC may differ.
		int[] att = GetNpcAttribute(PId);
		float realAtk = att[2];
		float atkProEff = realAtk * GameDefine.RealAttackParam_Attack;
		float per01 = 1;
		//添加性格加成
		per01 = per01 + GetNpcCharacterEffect(PId, 2);
		atkProEff = atkProEff * per01;

		return (int)atkProEff;
	}

	/// <summary>
	/// Returns 1 for any input, so the scale leaves GetHitDamage unchanged.
	/// </summary>
	public static float GetRealDefenceScale(int[] atts)
	{
		float result = 1;

		return result;
	}

	/// <summary>
	/// Returns two damage values computed from two stat arrays in the layout of GetNpcAttribute,
	/// one value per direction.
	/// </summary>
	public static int[] GetHitDamage(int[] f_atts, int[] e_atts)
	{
		// Each value is the larger of 1 and half of (one array's index 3 minus the other array's
		// index 2 times GameDefine.CalculateDamageParam_Defence), truncated, plus a quarter of
		// that index 3, truncated. Example with the parameter at 1: e_atts[3] = 100 and f_atts[2]
		// = 40 give max(1, 30) + 25 = 55. The lowest possible result is 1 plus a quarter of index
		// 3.
		int atkOne = Mathf.Max(1, (int)((e_atts[3] - GetRealDefenceScale(f_atts) * f_atts[2] * GameDefine.CalculateDamageParam_Defence) * 0.5f)) + (int)(e_atts[3] * 0.25f);
		int atkTwo = Mathf.Max(1, (int)((f_atts[3] - GetRealDefenceScale(e_atts) * e_atts[2] * GameDefine.CalculateDamageParam_Defence) * 0.5f)) + (int)(f_atts[3] * 0.25f);

		return new[]{ atkOne, atkTwo };
	}

	/// <summary>
	/// Divides critical by GameDefine.CriticalBase and multiplies by 100, using the same base that
	/// bounds the roll in GetNpcAttributeBySkill.
	/// </summary>
	public static float GetCriticalPercent(int critical)
	{
		float result = critical / GameDefine.CriticalBase * 100f;
		return result;
	}
	#endregion

	#region Npc管理
	/// <summary>
	/// Own-sect NPCs (School 0) other than the sect head, with Position 0 and Vip 0, in id order.
	/// Npc.Department.Count is the loop bound, so the other lists read here must be at least that
	/// long.
	/// </summary>
	public static List<int> GetEliteStudent()
	{
		List<int> list = new List<int>();
		for (int i = 0; i < Npc.Department.Count; i++)
		{
			if (Npc.School[i] == 0)
			{
				if (i != Schools.HeadId[0])
				{
					if (Npc.Position[i] == 0)
					{
						if (Npc.Vip[i] == 0)
						{
							list.Add(i);
						}
					}
				}
			}
		}

		return list;
	}

	/// <summary>
	/// All own-sect NPCs with Vip 1, in id order.
	/// </summary>
	public static List<int> GetVipStudent()
	{
		List<int> list = new List<int>();
		for (int i = 0; i < Npc.Department.Count; i++)
		{
			if (Npc.School[i] == 0)
			{
				if (Npc.Vip[i] == 1)
				{
					list.Add(i);
				}
			}
		}

		return list;
	}

	/// <summary>
	/// Returns the configured effect of trait character if any of the NPC's trait slots holds it,
	/// else 0. The bonus is taken once even if two slots hold the same trait, and a negative trait
	/// id returns 0 without looking.
	/// </summary>
	public static float GetNpcCharacterEffect(int PId, int character)
	{
		float result = 0;
		if (character < 0)
		{
			return result;
		}

		for (int i = 0; i < Npc.Character.Count; i++)
		{
			int c = Npc.Character[i][PId];
			if (c == character)
			{
				result = GameConfig.NpcCharacter.Effect[character];
				break;
			}
		}

		return result;
	}

	/// <summary>
	/// npcType 0 returns GameDefine.ManagementNpcEffect_Head if the head seat is filled; npcType 1
	/// adds ManagementNpcEffect_Elder once per filled elder seat, so two filled seats give twice
	/// the value. Any other npcType returns 0.
	/// </summary>
	public static float GetNpcManagementSpeedUp(int npcType)
	{
		float result = 0;
		if (npcType == 0)
		{
			int PId = Management.HeadId;
			if (PId > -1)
			{
				result = result + GameDefine.ManagementNpcEffect_Head;
			}
		}
		else if(npcType == 1)
		{
			for (int i = 0; i < Management.ElderId.Length; i++)
			{
				int PId = Management.ElderId[i];
				if (PId > -1)
				{
					result = result + GameDefine.ManagementNpcEffect_Elder;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Same seat rule as GetNpcManagementSpeedUp, using the skill hall seats and the SkillNpcEffect
	/// constants; with three elder seats the elder total can reach three times
	/// SkillNpcEffect_Elder.
	/// </summary>
	public static float GetNpcSkillSpeedUp(int npcType)
	{
		float result = 0;
		if (npcType == 0)
		{
			int PId = Skill.HeadId;
			if (PId > -1)
			{
				result = result + GameDefine.SkillNpcEffect_Head;
			}
		}
		else if(npcType == 1)
		{
			for (int i = 0; i < Skill.ElderId.Length; i++)
			{
				int PId = Skill.ElderId[i];
				if (PId > -1)
				{
					result = result + GameDefine.SkillNpcEffect_Elder;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Forge version of the seat rule, where each filled seat also adds its NPC's trait-7 bonus.
	/// Example: two filled elder seats, one of them holding trait 7, give 2 *
	/// WeaponMakerNpcEffect_Elder plus one trait-7 effect.
	/// </summary>
	public static float GetNpcMakeFabaoLuckyUp(int npcType)
	{
		float result = 0;
		if (npcType == 0)
		{
			int PId = WeaponMaker.HeadId;
			if (PId > -1)
			{
				result = result + GameDefine.WeaponMakerNpcEffect_Head;
				result = result + GetNpcCharacterEffect(PId, 7);
			}
		}
		else if(npcType == 1)
		{
			for (int i = 0; i < WeaponMaker.ElderId.Length; i++)
			{
				int PId = WeaponMaker.ElderId[i];
				if (PId > -1)
				{
					result = result + GameDefine.WeaponMakerNpcEffect_Elder;
					result = result + GetNpcCharacterEffect(PId, 7);
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Herb garden version of the seat rule, adding the trait-8 bonus of each seated NPC.
	/// </summary>
	public static float GetNpcHerbSpeedUp(int npcType)
	{
		float result = 0;
		if (npcType == 0)
		{
			int PId = Herb.HeadId;
			if (PId > -1)
			{
				result = result + GameDefine.HerbNpcEffect_Head;
				result = result + GetNpcCharacterEffect(PId, 8);
			}
		}
		else if(npcType == 1)
		{
			for (int i = 0; i < Herb.ElderId.Length; i++)
			{
				int PId = Herb.ElderId[i];
				if (PId > -1)
				{
					result = result + GameDefine.HerbNpcEffect_Elder;
					result = result + GetNpcCharacterEffect(PId, 8);
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Counts skills the sect has (StudyLevel above -1, so level 0 counts) whose configured type
	/// equals type.
	/// </summary>
	public static int GetSchoolStudySkillCount(int type)
	{
		int count = 0;
		for (int i = 0; i < Skill.StudyLevel.Count; i++)
		{
			if (Skill.StudyLevel[i] > -1)
			{
				if (GameConfig.Skill.Type[i] == type)
				{
					count = count + 1;
				}
			}
		}

		return count;
	}

	/// <summary>
	/// Text for lesson states 0 and 1; every other state, including the -1 that InitData sets,
	/// gives an empty string.
	/// </summary>
	public static string GetSkillLessonStateName()
	{
		int state = Skill.LessonState;
		if (state == 0)
		{
			return LanguageBase.GetString(1107);
		}
		else if (state == 1)
		{
			return LanguageBase.GetString(1108);
		}

		return string.Empty;
	}

	/// <summary>
	/// Skill ids the sect has, by the same above -1 rule, in ascending order.
	/// </summary>
	public static List<int> GetSchoolSkillList()
	{
		List<int> list = new List<int>();
		for (int i = 0; i < Skill.StudyLevel.Count; i++)
		{
			if (Skill.StudyLevel[i] > -1)
			{
				list.Add(i);
			}
		}

		return list;
	}

	/// <summary>
	/// Only 102, 103 and 104 map to names; 101, values below it and values above 104 give an empty
	/// string.
	/// </summary>
	public static string GetDepartmentName(int index)
	{
		string result = string.Empty;
		if (index < 101)
		{
			result = string.Empty;
		}
		else if(index == 101)
		{
			result = string.Empty;
		}
		else if(index == 102)
		{
			result = LanguageBase.GetString(55);
		}
		else if(index == 103)
		{
			result = LanguageBase.GetString(56);
		}
		else if(index == 104)
		{
			result = LanguageBase.GetString(57);
		}

		return result;
	}

	/// <summary>
	/// Returns LanguageBase entry 52 whatever index is passed.
	/// </summary>
	public static string GetDepartmentHeadName(int index)
	{
		string result = LanguageBase.GetString (52);

		return result;
	}

	/// <summary>
	/// Adds add to the NPC's talent, capped at GameDefine.MaxTalent, and returns the amount
	/// actually added. Example with a cap of 10: talent 9.5 and add 1 leave talent at 10 and return
	/// 0.5. Negative add has no lower bound.
	/// </summary>
	public static float SetNpcTalent(int PId, float add)
	{
		float result = add;
		if (Npc.Talent[PId] + add > GameDefine.MaxTalent)
		{
			result = GameDefine.MaxTalent - Npc.Talent[PId];
			Npc.Talent[PId] = GameDefine.MaxTalent;
		}
		else
		{
			Npc.Talent[PId] = Npc.Talent[PId] + add;
		}
		return result;
	}

	/// <summary>
	/// Formats talent with two decimals, so 3.456 shows as 3.46.
	/// </summary>
	public static string ShowNpcTalent(int PId)
	{
		return Npc.Talent[PId].ToString("f2");
	}

	/// <summary>
	/// Rebuilds Scene.NpcList as twelve new buckets and puts each living NPC that is not in the
	/// move state into the bucket of its SceneId, in id order. A listed NPC with a SceneId outside
	/// 0 to 11 makes the indexer throw.
	/// </summary>
	public static void InitSceneNpcList()
	{
		Scene.NpcList = new List<List<int>>();
		List<int> scene01 = new List<int>();
		List<int> scene02 = new List<int>();
		List<int> scene03 = new List<int>();
		List<int> scene04 = new List<int>();
		List<int> scene05 = new List<int>();
		List<int> scene06 = new List<int>();
		List<int> scene07 = new List<int>();
		List<int> scene08 = new List<int>();
		List<int> scene09 = new List<int>();
		List<int> scene10 = new List<int>();
		List<int> scene11 = new List<int>();
		List<int> scene12 = new List<int>();
		Scene.NpcList.Add(scene01);
		Scene.NpcList.Add(scene02);
		Scene.NpcList.Add(scene03);
		Scene.NpcList.Add(scene04);
		Scene.NpcList.Add(scene05);
		Scene.NpcList.Add(scene06);
		Scene.NpcList.Add(scene07);
		Scene.NpcList.Add(scene08);
		Scene.NpcList.Add(scene09);
		Scene.NpcList.Add(scene10);
		Scene.NpcList.Add(scene11);
		Scene.NpcList.Add(scene12);
		for (int i = 0; i < Npc.SceneId.Count; i++)
		{
			if (Npc.Death[i] == 0 && Npc.State[i] != GameConfig.NpcState_Move)
			{
				Scene.NpcList[Npc.SceneId[i]].Add(i);
			}
		}
	}

	/// <summary>
	/// Splits the NPCs of one scene bucket by school: the result has one list per entry of
	/// Schools.NameId, and NPC PId goes into the list at Npc.School[PId]. Move-state NPCs are
	/// skipped, and NPCs whose School is outside that range land in no list.
	/// </summary>
	public static List<List<int>> GetSchoolNpcListByScene(int sceneId)
	{
		List<List<int>> list02 = new List<List<int>>();
		for (int k = 0; k < Schools.NameId.Count; k++)
		{
			// One new list is appended per school index, so list02[k] exists before the inner loop
			// adds to it.
			if(list02.Count == k)
			{
				list02.Add(new List<int>());
			}

			for (int i = 0; i < Scene.NpcList[sceneId].Count; i++)
			{
				int PId = Scene.NpcList[sceneId][i];
				if (Npc.School[PId] == k && Npc.State[PId] != GameConfig.NpcState_Move)
				{
					list02[k].Add(PId);
				}
			}
		}

		return list02;
	}

	/// <summary>
	/// 当前地图弟子数
	/// </summary>
	/// <returns>The NPC count.</returns>
	/// <param name="sceneId">Scene identifier.</param>
	public static int GetStudentCountInScene(int sceneId)
	{
		// -1 means no scene and returns 0 at once.
		int result = 0;
		if (sceneId == -1)
		{
			return result;
		}
		for (int i = 0; i < Scene.NpcList[sceneId].Count; i++)
		{
			int PId = Scene.NpcList[sceneId][i];
			int PIdState = Npc.State[PId];
			// Counts only own-sect NPCs and leaves out those in the move, journalist, exorcist and
			// business states.
			if (Npc.School[PId] == 0 && PIdState != GameConfig.NpcState_Move && PIdState != GameConfig.NpcState_Journalist && PIdState != GameConfig.NpcState_Exorcist && PIdState != GameConfig.NpcState_Business)
			{
				result = result + 1;
			}
		}
		return result;
	}

	/// <summary>
	/// Base speed 90, multiplied by the configured effect of the delay buff when BuffManager
	/// reports that buff on the NPC. GameConfig.BuffType_Delay serves both as the buff type and as
	/// the row of GameConfig.Buff.Effect.
	/// </summary>
	public static float GetNpcMoveSpeed(int PId){
		float ms = 90f;
		int bd = GameConfig.BuffType_Delay;
		if (BuffManager.IsNpcHaveBuff(PId, bd))
		{
			ms = ms * GameConfig.Buff.Effect[bd];
		}

		return ms;
	}

	/// <summary>
	/// 弟子恢复用语
	/// </summary>
	/// <param name="PId">P identifier.</param>
	/// <param name="add">Add.</param>
	public static int SetNpcCurLife(int PId, int add)
	{
		// Adds add to current life, capped at MaxLife, and returns the amount applied. Example: 80
		// of 100 life with add 30 ends at 100 and returns 20. Negative add lowers life with no
		// floor.
		int result = add;
		if (Npc.CurLife[PId] + add > Npc.MaxLife[PId])
		{
			result = Npc.MaxLife[PId] - Npc.CurLife[PId];
			Npc.CurLife[PId] = Npc.MaxLife[PId];
		}
		else
		{
			Npc.CurLife[PId] = Npc.CurLife[PId] + add;
		}

		return result;
	}

	/// <summary>
	/// Each journalist adds GameDefine.JournalistEffect plus its trait-9 bonus; the sum is treated
	/// as a percentage and capped at 100 for the roll in CanGetWorldNews.
	/// </summary>
	public static float GetAllJournalistEffect()
	{
		float result = 0;
		for (int i = 0; i < Player.Journalists.Count; i++)
		{
			result = result + GameDefine.JournalistEffect;
			result = result + GetNpcCharacterEffect(Player.Journalists[i], 9);
		}

		if (result > 100f)
		{
			result = 100f;
		}

		return result;
	}

	/// <summary>
	/// Percent roll against GetAllJournalistEffect: an effect of 30 succeeds when the random value
	/// from 0 to 100 is under 30, about three times in ten. With no journalists the effect is 0 and
	/// it never succeeds.
	/// </summary>
	public static bool CanGetWorldNews()
	{
		bool result = false;

		float per = GetAllJournalistEffect();
		if (UnityEngine.Random.Range(0f, 100f) < per)
		{
			result = true;
		}

		return result;
	}

	/// <summary>
	/// Sums configured level power for each listed NPC that is not injured, plus the value of the
	/// item in its first equipment slot when that slot is filled; the other equipment slots do not
	/// count.
	/// </summary>
	public static int GetNpcsPower(List<int> list)
	{
		int sum = 0;
		for (int i = 0; i < list.Count; i++)
		{
			int PId = list[i];
			if (Npc.State[PId] != GameConfig.NpcState_Injury)
			{
				sum = sum + GameConfig.Level.Power[Npc.Level[PId]];

				if (Npc.Fabao[0][PId] > -1)
				{
					sum = sum + GameConfig.Item.Value[Npc.Fabao[0][PId]];
				}
			}
		}

		return sum;
	}
	#endregion

	#region 门派管理
	/// <summary>
	/// 0 is the player's sect and returns Player.Name; positive ids are localised from
	/// Schools.NameId; negative ids give an empty string.
	/// </summary>
	public static string GetSchoolName(int school)
	{
		string result = string.Empty;
		if (school == 0)
		{
			result = GameData.Player.Name;
		}
		else if (school > 0)
		{
			result = LanguageBase.GetString(GameData.Schools.NameId[school]);
		}

		return result;
	}

	/// <summary>
	/// Counts living NPCs of school 0, takes one off that count and adds Player.NormalStudent.
	/// Example: 6 living sect NPCs and 10 normal students give 15.
	/// </summary>
	public static int GetStudentNum()
	{
		//包含首席弟子
		int result = 0;
		for (int i = 0; i < GameData.Npc.Name.Count; i++)
		{
			if (GameData.Npc.School[i] == 0)
			{
				if (GameData.Npc.Death[i] == 0)
				{
					result++;
				}
			}
		}

		return result - 1 + GameData.Player.NormalStudent;
	}

	/// <summary>
	/// Same count as GetStudentNum without Player.NormalStudent: 6 living sect NPCs give 5.
	/// </summary>
	public static int GetStudentNum_ExceptNormal()
	{
		//包含首席弟子
		int result = 0;
		for (int i = 0; i < GameData.Npc.Name.Count; i++)
		{
			if (GameData.Npc.School[i] == 0)
			{
				if (GameData.Npc.Death[i] == 0)
				{
					result++;
				}
			}
		}

		return result - 1;
	}

	/// <summary>
	/// True when GameLogic.GetRealTimeLong for starttime is at least timeneed; the comparison is
	/// inclusive.
	/// </summary>
	public static bool IsTimeReady(string starttime, float timeneed)
	{
		if (GameLogic.GetRealTimeLong(starttime) >= timeneed)
		{
			return true;
		}

		return false;
	}
	#endregion

	#region 计算复用
	/// <summary>
	/// 0金钱，1灵石
	/// </summary>
	/// <param name="awardType"></param>
	/// <param name="num"></param>
	public static void GetAward(int awardType, int num)
	{
		// 0 routes to SetMoney; every other value, not only 1, routes to SetGem.
		if (awardType == 0)
		{
			SetMoney(num);
		}
		else
		{
			SetGem(num);
		}
	}

	/// <summary>
	/// 随年份上涨
	/// </summary>
	/// <returns></returns>
	public static float GetMoneyScale()
	{
		// Index is years since GameDefine.worldStartTime[0], clamped to the last entry of
		// GameDefine.MoneyScale: with a start year of 1 and a three-entry table, year 2 uses entry
		// 1 and year 9 uses entry 2.
		int index = GameData.World.Time[0] - GameDefine.worldStartTime[0];
		if (index > GameDefine.MoneyScale.Length - 1)
		{
			index = GameDefine.MoneyScale.Length - 1;
		}
		return GameDefine.MoneyScale[index];
	}

	/// <summary>
	/// True from the year GameDefine.reviewTime[0] onward.
	/// </summary>
	public static bool IsTipTime()
	{
		bool result = false;
		if (GameData.World.Time[0] >= GameDefine.reviewTime[0])
		{
			result = true;
		}

		return result;
	}

	/// <summary>
	/// True as soon as any listed NPC is in the fight state; an empty list gives false.
	/// </summary>
	public static bool IsNpcsInBattle(List<int> PIds)
	{
		bool result = false;
		foreach (int PId in PIds)
		{
			if (GameData.Npc.State[PId] == GameConfig.NpcState_Fight)
			{
				result = true;
				break;
			}
		}

		return result;
	}
	#endregion
}
