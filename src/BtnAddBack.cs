/*
 * Clicking the button calls DataManager.SetBackButtonEnable and does nothing else.
 */
using UnityEngine;

public class BtnAddBack : MonoBehaviour {
		
	void OnClick(){

		DataManager.SetBackButtonEnable();
	}
}
