/*
 * When the game pauses, nearly stops time and shows the banner and a full-screen ad.
 */
using UnityEngine;

public class PauseState : MonoBehaviour 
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
        if (state == GameState.Pause)
		{
            // The time scale is kept just above zero rather than at zero.
            Time.timeScale = 0.000000001f;
            AD.ShowADBanner();
            AD.ShowFullScreenAD();
        }  
	}
}
