/*
 * Zeroes the "leftgem" PlayerPrefs value; no Save follows here.
 */
using UnityEngine;

public class Settings
{
	//新存档已领取分享灵石，清零
	public static void InitShare()
	{
		PlayerPrefs.SetInt("leftgem", 0);
	}
}
