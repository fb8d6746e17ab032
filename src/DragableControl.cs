/*
 * Keeps the levels panel's scroll position between openings. Enabling restores its local y and its
 * clip range y from PlayerPrefs, with defaults of -150 and -286.4, and disabling saves both. The
 * two are handled together so that the panel's position and its clipping window stay matched.
 */
using UnityEngine;

public class DragableControl : MonoBehaviour
{	
	void OnEnable(){
		transform.localPosition = new Vector3(0,PlayerPrefs.GetFloat("LevelsPanelPosition1", -150), 0);
		
		Vector4 clipRange = GetComponent<UIPanel> ().clipRange;
		GetComponent<UIPanel> ().clipRange = new Vector4 (clipRange.x, PlayerPrefs.GetFloat("LevelsPanelPosition2", -286.4f), clipRange.z, clipRange.w);
	}


	void OnDisable () {
		PlayerPrefs.SetFloat("LevelsPanelPosition1", transform.localPosition.y);
		
		PlayerPrefs.SetFloat("LevelsPanelPosition2", GetComponent<UIPanel> ().clipRange.y);
	}
}
