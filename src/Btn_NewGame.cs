/*
 * Opens the Google Play page of another game when clicked.
 */
using UnityEngine;

public class Btn_NewGame : MonoBehaviour
{
	void OnClick () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.selnetixgames.worldcup2014");
	}
}
