/*
 * Destroys its own object in Start, so the button never stays in the scene.
 */
using UnityEngine;

public class BtnRestore : MonoBehaviour {

	void Start () {
		Destroy(gameObject);
	}
}
