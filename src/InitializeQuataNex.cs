/*
 * Marks a first run and initialises HOTween on wake, with no ad SDK start-up.
 */
using UnityEngine;
using Holoville.HOTween;

public class InitializeQuataNex : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
	
	}
	void Awake()
	{
		PlayerPrefs.SetInt("FirstRun", 1);
		HOTween.Init (true);
	}
}
