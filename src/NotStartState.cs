/*
 * Reacts to the game entering NotStart: restores normal time, shows the banner, shows a
 * full-screen ad once per first run, and starts the menu music in the Main scene.
 */
using UnityEngine;

public class NotStartState : MonoBehaviour 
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
        if (state == GameState.NotStart)
		{
            // Restores normal speed, since the pause state leaves the time scale near zero.
            Time.timeScale = 1;
            AD.ShowADBanner();
            
            // The flag is cleared right after, so the ad appears only on the first menu entry
            // after a start-up script sets it.
            if (PlayerPrefs.GetInt("FirstRun", 0) == 1)
            {
                AD.ShowFullScreenAD();
                PlayerPrefs.SetInt("FirstRun", 0);
            }

            if (!AudioController.IsPlaying("MenuMusic") && Application.loadedLevelName == "Main")
            {
                AudioController.StopMusic();
                AudioController.PlayMusic("MenuMusic");                
            }
        } 
    }
    
    void ShowFullScreenAD()
    {
        AD.ShowFullScreenAD();
    }
}
