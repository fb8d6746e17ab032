/*
 * Holds the level in play, and unlocking writes Level{N+1}Unlock as 1 to PlayerPrefs.
 */
using UnityEngine;

public static class LevelManager
{
	public const int MaxLevel = 60;

	public static int CurrentLevelNumber;

	public static void UnlockNextLevel()
	{
		PlayerPrefs.SetInt("Level" + (CurrentLevelNumber + 1) + "Unlock", 1);
	}
}
