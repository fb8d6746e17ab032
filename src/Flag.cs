/*
 * Stops the cloth simulation while the game is paused and restarts it when play resumes, following
 * GameManager's state events.
 */
using UnityEngine;

public class Flag : MonoBehaviour 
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
			GetComponent<InteractiveCloth>().enabled = false;
		}
		
		if (state == GameState.Playing)
		{
			GetComponent<InteractiveCloth>().enabled = true;		
		}
	}
}
