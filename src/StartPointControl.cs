/*
 * When a level scene starts, spawns the out-of-bounds object, switches the game and menu into
 * playing, then starts the game.
 */
using UnityEngine;

public class StartPointControl : MonoBehaviour 
{
	public GameObject ball;
	public GameObject cameraGRP;
    public GameObject outBoundary;

	void Start () 
	{
        Instantiate(outBoundary);
        
        GameManager.EnterGameState(GameState.Playing);
        MenuManager.EnterMenuState(MenuState.GamePlayingMenu);
		
		GameManager.StartGame();
	}

}
