/*
 * When a level is won, unlocks the next level, computes the star rating and saves the gross count,
 * reports it to analytics, then shows the banner and, for the Google and QuataNex builds, a
 * full-screen ad.
 */
using UnityEngine;

public class WinState : MonoBehaviour 
{
	void OnEnable() 
	{
        GameManager.OnEnterState += OnEnterState;
	}
	
	void OnDisable() 
	{
        GameManager.OnEnterState -= OnEnterState;
	}
	
	void OnEnterState(GameState state)
	{
        if (state == GameState.Win)
		{
            LevelManager.UnlockNextLevel();
            DataManager.CaculateStarRate();
            DataManager.SaveCurrentLevelGross();

            // The event name carries the level number, for example Gross:Level7, with the gross
            // count as its value.
            GA.API.Design.NewEvent("Gross:Level"+LevelManager.CurrentLevelNumber.ToString(), DataManager.Gross);
            
            AD.ShowADBanner();

			if(AD.adVersion == Version.Google && LevelManager.CurrentLevelNumber%1 == 0)
            {
                 AD.ShowFullScreenAD();
            }


            if (AD.adVersion == Version.QuataNex)
            {
                AD.ShowFullScreenAD();
            }
        } 
	}
}
