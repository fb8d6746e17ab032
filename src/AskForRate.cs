/*
 * On start, hands the review prompt to the Etcetera plugin and passes whether this is the Amazon
 * build.
 */
using UnityEngine;

public class AskForRate : MonoBehaviour
{
	public int playTimesForReview = 3;

	void Start()
	{
		EtceteraAndroid.askForReview( playTimesForReview, 12, 12, "Rate the game!", "Do you like this game? Please rate it and let others know:)", AD.adVersion == Version.Amazon );
	}
}
