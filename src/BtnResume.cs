/*
 * Switches back to the Playing state and the gameplay menu.
 */
using UnityEngine;

public class BtnResume : MonoBehaviour
{
	void OnClick () {
		GameManager.EnterGameState (GameState.Playing);
		MenuManager.EnterMenuState (MenuState.GamePlayingMenu);
	}
}
