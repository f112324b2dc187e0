/*
 * Turns resource changes and system notices into log lines; type 1 reads as 贝壳, any other as 灵石,
 * and big appends 大量.
 */
using UnityEngine;

public class GameTip
{
	public static void PlayUIAni(int type, int add, bool big)
	{
		PlayUIAni_L(type, add, big);
	}

	public static void PlayUIAni_L(int type, long add, bool big)
	{
		string resource = type == 1 ? "贝壳" : "灵石";
		Debug.Log((add >= 0 ? "+" : "") + add + " " + resource + (big ? " 大量" : ""));
	}

	public static void SystemMsg(string msg)
	{
		Debug.Log(msg);
	}
}
