/*
 * Sends a Social:Facebook design event, then opens a Facebook page in the browser.
 */
using UnityEngine;

public class BtnFacebook : MonoBehaviour
{
	void OnClick () {
		GA.API.Design.NewEvent ("Social:Facebook");
		Application.OpenURL ("http://www.facebook.com/SelnetixGames");
	}
}
