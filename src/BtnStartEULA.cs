/*
 * Saves EULAAgree as 1 in PlayerPrefs and opens the main menu.
 */
using UnityEngine;

public class BtnStartEULA : MonoBehaviour {

	void OnClick () {
		PlayerPrefs.SetInt("EULAAgree", 1);
		MenuManager.EnterMenuState (MenuState.MainMenu);
	}
}
