using System.Collections.Generic;

public class Base
{
	/// <summary>
	/// School indexes by Schools.Power, highest first; equal power keeps the lower index first.
	/// </summary>
	public static List<int> GetSchoolPowerRank()
	{
		List<int> rank = new List<int>();
		for (int i = 0; i < GameData.Schools.Power.Count; i++)
		{
			int j = 0;
			while (j < rank.Count && GameData.Schools.Power[rank[j]] >= GameData.Schools.Power[i])
			{
				j++;
			}
			rank.Insert(j, i);
		}

		return rank;
	}

	/// <summary>
	/// 2 at war, 1 cooling down after a battle, 0 at peace.
	/// </summary>
	public static int GetSchoolBattleState(int school)
	{
		if (GameData.Schools.EnemySchoolId[school] > -1)
		{
			return 2;
		}
		if (GameData.Schools.BattleCoolDown[school] > 0)
		{
			return 1;
		}

		return 0;
	}

	public static void SetNpcRealAttribute(int PId)
	{
		int[] att = GameData.GetNpcAttribute(PId);
		GameData.Npc.CurLife[PId] = att[0];
		GameData.Npc.CurMana[PId] = att[1];
	}
}
