/// <summary>
/// Ages living NPCs a year, marking death once age exceeds lifespan, then rebuilds scene lists.
/// </summary>
public class NpcManager
{
	public static void CheckNpcLifespan()
	{
		for (int i = 0; i < GameData.Npc.Death.Count; i++)
		{
			if (GameData.Npc.Death[i] == 0)
			{
				GameData.Npc.Age[i]++;
				if (GameData.Npc.Age[i] > GameData.Npc.Lifespan[i])
				{
					GameData.Npc.Death[i] = 1;
				}
			}
		}

		GameData.InitSceneNpcList();
	}
}
