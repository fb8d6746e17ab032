/*
 * Returns to the Playing state and the gameplay menu, then calls GameManager.Reset.
 */
using UnityEngine;

public class BtnRestart : MonoBehaviour {

	void OnClick () {
		GameManager.EnterGameState (GameState.Playing);
		MenuManager.EnterMenuState (MenuState.GamePlayingMenu);
		
		GameManager.Reset();
	}
}
