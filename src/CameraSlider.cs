/*
 * Sets the slider to the saved CameraSensitive value, or 0.25 when none is saved.
 */
using UnityEngine;

public class CameraSlider : MonoBehaviour
{
	void OnEnable () {
		GetComponent<UISlider>().sliderValue = PlayerPrefs.GetFloat("CameraSensitive", 0.25f);
	}
}
