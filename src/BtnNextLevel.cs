/*
 * Advances LevelManager.CurrentLevelNumber and loads that level's scene. The button hides itself
 * once the current level is MaxLevel or higher.
 */
using UnityEngine;

public class BtnNextLevel : MonoBehaviour
{
	void OnClick () {
		// For example, with MaxLevel 20, level 19 moves to 20 and loads Level_20, while at level
		// 20 a click does nothing.
		if(LevelManager.CurrentLevelNumber + 1 <= LevelManager.MaxLevel){
			LevelManager.CurrentLevelNumber ++;

			GA.API.Design.NewEvent ("Level:LevelsProcessing"+LevelManager.CurrentLevelNumber);

			Application.LoadLevel ("Level_" + LevelManager.CurrentLevelNumber);
		}
	}

	void OnEnable(){
		// The button is hidden from the last level on.
		if(LevelManager.CurrentLevelNumber >= LevelManager.MaxLevel){
			gameObject.SetActive (false);
		}else{
			gameObject.SetActive (true);
		}
	}

}
