/// <summary>
/// Holds the game's tuning numbers as plain public static fields that other code reads when it
/// runs: starting stock and caps for money, gems and belief, timer lengths, the draw cost, battle
/// factors and the bonuses that hall heads and elders give.
/// </summary>
public class GameDefine
{
	public static long startMoney = 1000;
	/// <summary>
	/// A new game adds the shared leftgem count on top of this.
	/// </summary>
	public static int startGem = 50;
	/// <summary>
	/// Exceeds int range, which is why Player.Money is a long.
	/// </summary>
	public static long maxMoney = 9999999999;
	public static int maxGem = 99999999;
	public static int maxBelief = 99999;

	public static int awardTime = 180;
	public static int shareAwardTimes = 3;
	public static int ChouTime = 300;
	//抽取一次所需灵石
	public static int ChouGem = 100;

	public static int InitMaxStudentNum = 10;
	//鲲的预制体
	public static int[] KunList = new[]{ 13, 14, 15 };
	public static int GodBookSpace_CoolDown = 600;
	public static int Head_MaxEnergy = 100;
	public static int Herb_PlantNeedTime = 600;
	public static int ExorcistNeedTime = 300;
	public static int BusinessTime = 300;

	public static int[] worldStartTime = new[]{ 1, 1 };
	public static int[] reviewTime = new[]{ 3, 1 };
	/// <summary>
	/// Indexed by the world year: year 2 gets 1.2 and year 30 gets 3, the last entry.
	/// </summary>
	public static float[] MoneyScale = new[]{ 1f, 1.2f, 1.5f, 2f, 3f };

	public static float CriticalBase = 1000f;
	public static float CriticalScale = 0.5f;
	public static float RealAttackParam_Attack = 1f;
	public static float CalculateDamageParam_Defence = 1f;
	public static float MaxTalent = 10f;
	public static float JournalistEffect = 10f;

	/// <summary>
	/// A head seat gives 0.2 and an elder seat 0.1; management head, first and third seats read
	/// 0.2, 0.1 and 0.
	/// </summary>
	public static float ManagementNpcEffect_Head = 0.2f;
	public static float ManagementNpcEffect_Elder = 0.1f;
	public static float SkillNpcEffect_Head = 0.2f;
	public static float SkillNpcEffect_Elder = 0.1f;
	public static float WeaponMakerNpcEffect_Head = 0.2f;
	public static float WeaponMakerNpcEffect_Elder = 0.1f;
	public static float HerbNpcEffect_Head = 0.2f;
	public static float HerbNpcEffect_Elder = 0.1f;

	//职位名称，3为掌门
	public static int[] SchoolPositionNameId = new[]{ 60, 61, 62, 63 };
	//堂口名称，对应101到104，101只显示职位
	public static int[] DepartmentsNameId = new[]{ -1, 55, 56, 57 };
}
