/*
 * Opens this game's details page on Google Play.
 */
using UnityEngine;

public class BtnRateUs : MonoBehaviour
{	
	void OnClick () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.obberen.supergolf");
	}

}
