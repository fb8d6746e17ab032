/*
 * When its checkbox turns on, plays BtnTap and stores the left-hand control style; turning it off
 * does nothing.
 */
using UnityEngine;

public class LeftHandChecker : MonoBehaviour
{
	void OnActivate(bool check){
		if(check){
			AudioController.Play("BtnTap");
			DataManager.SetControlHand(ControlStyle.LeftHand);
		}
	}
}
