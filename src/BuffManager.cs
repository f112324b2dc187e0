/// <summary>
/// Scans NPC PId's buff slots, skipping -1 empties, for a buff of prefab buffId.
/// </summary>
public class BuffManager
{
	public static bool IsNpcHaveBuff(int PId, int buffId)
	{
		for (int i = 0; i < GameData.Npc.Buff.Count; i++)
		{
			int id = GameData.Npc.Buff[i][PId];
			if (id > -1 && GameData.Buff.PrefabId[id] == buffId)
			{
				return true;
			}
		}

		return false;
	}
}
