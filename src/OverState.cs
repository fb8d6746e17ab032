/*
 * When the game enters Over, shows the banner and a full-screen ad and plays the losing sound.
 */
using UnityEngine;

public class OverState : MonoBehaviour 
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
		if (state == GameState.Over)
		{
            AD.ShowADBanner();
            AD.ShowFullScreenAD();

            AudioController.Play("Lose");
        } 
	}
}
