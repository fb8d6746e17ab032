/*
 * Destroys four objects found by name, then loads the Main scene.
 */
using UnityEngine;

public class BtnMainMenu : MonoBehaviour
{
	void OnClick () {
		Destroy(GameObject.Find("Ball"));
		Destroy(GameObject.Find("Camera_GRP"));
		Destroy(GameObject.Find("Scripts"));
		Destroy(GameObject.Find("UI Root (2D)"));
		
		Application.LoadLevel("Main");
	}
}
