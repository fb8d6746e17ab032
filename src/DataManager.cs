using UnityEngine;

/// <summary>
/// The strokes and lives of the level in play, and what PlayerPrefs keeps for the player.
/// </summary>
public static class DataManager
{
	public static bool isDebugging = false;

	public static int Gross;
	public static int Life;

	public static int MaxLife
	{
		get { return PlayerPrefs.GetInt("MaxLife", 3); }
	}

	public static ControlStyle ControlHand
	{
		get { return (ControlStyle)PlayerPrefs.GetInt("ControlHand", (int)ControlStyle.RightHand); }
	}

	public static void AddGross()
	{
		Gross++;
	}

	public static void ReduceGross()
	{
		Gross--;
	}

	public static void ReduceLife()
	{
		Life--;
	}

	public static void IncreaseMaxLife()
	{
		PlayerPrefs.SetInt("MaxLife", MaxLife + 1);
	}

	public static void SetBackButtonEnable()
	{
		PlayerPrefs.SetInt("EnableBackFunction", 1);
	}

	public static void SetControlHand(ControlStyle style)
	{
		PlayerPrefs.SetInt("ControlHand", (int)style);
	}

	/// <summary>
	/// 3 stars for 2 strokes or fewer, 2 for 4 or fewer, else 1, kept as "Level{N}StarRate".
	/// </summary>
	public static void CaculateStarRate()
	{
		int stars = 1;
		if (Gross <= 4)
		{
			stars = 2;
		}
		if (Gross <= 2)
		{
			stars = 3;
		}
		PlayerPrefs.SetInt("Level" + LevelManager.CurrentLevelNumber + "StarRate", stars);
	}

	public static void SaveCurrentLevelGross()
	{
		PlayerPrefs.SetInt("Level" + LevelManager.CurrentLevelNumber + "Gross", Gross);
	}
}
