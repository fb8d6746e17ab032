/*
 * Returns the menu and the game to the states stored in their lastState values.
 */
using UnityEngine;

public class BtnBackMenu : MonoBehaviour
{
	void OnClick () {
		MenuManager.EnterMenuState(MenuManager.lastState);
		GameManager.EnterGameState(GameManager.lastState);
	}
}
