/*
 * Only in the Amazon build, marks a first run and initialises HOTween, without starting any ad
 * SDK.
 */
using UnityEngine;
using Holoville.HOTween;

public class InitializeAmazon : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
	
	}
	void Awake()
	{
        if (AD.adVersion == Version.Amazon)
        {
            PlayerPrefs.SetInt("FirstRun", 1);
            HOTween.Init(true);
        }
	}
}
