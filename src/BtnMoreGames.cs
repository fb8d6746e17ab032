/*
 * Opens a store listing chosen by AD.adVersion. Google, Amazon and QuataNex builds each open their
 * own page, and any other value opens nothing.
 */
using UnityEngine;

public class BtnMoreGames : MonoBehaviour
{	
	void OnClick () {
		if(AD.adVersion == Version.Google) {
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Selnetix+Games");
		}
		
		if(AD.adVersion == Version.Amazon) {
			Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=com.selnetixgames.pocketsave&showAll=1");
		}

		if(AD.adVersion == Version.QuataNex) {
			Application.OpenURL("http://list.partnerstore.example/android?language=en&tag=partnerstore");
		}
	}
}
