/*
 * Opens the level selection menu state through MenuManager when clicked.
 */
using UnityEngine;

public class BtnStart : MonoBehaviour
{	
	void OnClick () {
		MenuManager.EnterMenuState (MenuState.LevelSelectionMenu);
	}
}
