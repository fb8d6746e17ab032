/*
 * When play starts or resumes, restores normal time, shows the banner and picks background music
 * and ambience by level band.
 */
using UnityEngine;

public class PlayingState : MonoBehaviour 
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
        if (state == GameState.Playing)
		{
            Time.timeScale = 1;
            AD.ShowADBanner();

		    int cLevel = LevelManager.CurrentLevelNumber;

            // Levels up to 20 use set 01, levels 21 to 40 set 02, and levels 41 to MaxLevel set
            // 03. Example: level 25 plays BGMusic02 and Amb_02. The IsPlaying check keeps the
            // track running instead of restarting it when play resumes after a pause.
            if (cLevel <= 20 && !AudioController.IsPlaying("BGMusic01"))
            {
                AudioController.StopMusic();
                AudioController.PlayMusic("BGMusic01");
                AudioController.Play("Amb_01");
            }
            if (cLevel > 20 && cLevel <= 40 && !AudioController.IsPlaying("BGMusic02"))
            {
                AudioController.StopMusic();
                AudioController.PlayMusic("BGMusic02");
                AudioController.Play("Amb_02");
            }
            if (cLevel > 40 && cLevel <= LevelManager.MaxLevel && !AudioController.IsPlaying("BGMusic03"))
            {
                AudioController.StopMusic();
                AudioController.PlayMusic("BGMusic03");
                AudioController.Play("Amb_03");
            }
        }
	}
}
