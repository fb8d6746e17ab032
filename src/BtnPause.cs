/*
 * Puts the game into the Pause state and opens the pause menu.
 */
using UnityEngine;

public class BtnPause : MonoBehaviour {

	void OnClick () {
		GameManager.EnterGameState (GameState.Pause);
		MenuManager.EnterMenuState (MenuState.PauseMenu);
	}
}
