/*
 * A level selection tile. On enable it reads Level{n}Unlock and Level{n}StarRate from PlayerPrefs,
 * treating level 1 as always unlocked, and shows up to three stars and either the level number or
 * the lock. A click on an unlocked tile stores the level number and loads the scene Level_{n}.
 */
using UnityEngine;

public class BtnLevel : MonoBehaviour
{
	public int levelNumber;
	public GameObject star01;
	public GameObject star02;
	public GameObject star03;
	public GameObject lockSprite;
	public UILabel levelNumberSprite;
	
	void OnEnable(){
		if(PlayerPrefs.GetInt("Level" + levelNumber + "Unlock", 0) != 0 || levelNumber == 1){
			// For example, levelNumber 4 with Level4StarRate 2 shows star01 and star02. A rating
			// of 0, or any value outside 1 to 3, matches no case and shows no stars.
			switch(PlayerPrefs.GetInt("Level" + levelNumber + "StarRate", 0)){
			case 1:
				star01.SetActive(true);
				break;
			case 2:
				star01.SetActive(true);
				star02.SetActive(true);
				break;
			case 3:
				star01.SetActive(true);
				star02.SetActive(true);
				star03.SetActive(true);
				break;
			}
		}
		if(PlayerPrefs.GetInt("Level" + levelNumber + "Unlock", 0) != 0 || levelNumber == 1){
			lockSprite.SetActive(false);
			levelNumberSprite.text = levelNumber.ToString();
		}else{
			levelNumberSprite.gameObject.SetActive(false);
		}
	}
	
	void OnDisable(){
	}
	
	void OnClick () {
		// OnEnable hid the lock sprite only for unlocked levels, so its state serves as the unlock
		// test here.
		if(lockSprite.activeSelf == false){
			LevelManager.CurrentLevelNumber = levelNumber;

			GA.API.Design.NewEvent ("Level:LevelsProcessing"+LevelManager.CurrentLevelNumber);

			Application.LoadLevel ("Level_" + levelNumber);
		}
	}
}
