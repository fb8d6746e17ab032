/*
 * Opens the settings menu state through MenuManager when clicked.
 */
using UnityEngine;

public class BtnSettings : MonoBehaviour
{
	void OnClick () {
		MenuManager.EnterMenuState (MenuState.SettingsMenu);
	}
}
