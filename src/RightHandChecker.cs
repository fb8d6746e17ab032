/*
 * When its checkbox turns on, plays BtnTap and stores the right-hand control style; turning it off
 * does nothing.
 */
using UnityEngine;

public class RightHandChecker : MonoBehaviour
{
	void OnActivate(bool check){
		if(check){
			AudioController.Play("BtnTap");
			DataManager.SetControlHand(ControlStyle.RightHand);
		}
	}
}
