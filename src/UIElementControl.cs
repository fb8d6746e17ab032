/*
 * Shows and hides a UI element in one of two ways chosen by moveStyle. OnOff toggles the object's
 * active state. FlyInOut tweens the position between the spot recorded in Awake and an offset
 * hidden spot. The Showed flag changes as soon as Show or Hide is called, not when a tween ends.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core.Easing;
using Holoville.HOTween.Core;

public class UIElementControl : MonoBehaviour
{
	public UIMoveStyle moveStyle;
	public float showTime;
	public float showDelayTime;
	public float hideDelayTime;
	public UIMoveDirection direction;

	Vector3 originalPos;
	Vector3 targetPos;

	Transform myTrans;
	bool showed;
	
	public bool Showed
	{
		get{return showed;}
	}
	
	void Awake ()
	{
		myTrans = transform;
		originalPos = myTrans.position;
		
		if(moveStyle == UIMoveStyle.FlyInOut){
			switch (direction) {
				case UIMoveDirection.Up:
					// The compound assignment moves the element to the hidden spot and also stores
					// that spot, so FlyInOut elements start hidden. For example, an origin of (0,
					// 0, 0) with Left gives (-2, 0, 0).
					targetPos = myTrans.position += Vector3.up * 1.8f;	
					break;
				case UIMoveDirection.Down:
					targetPos = myTrans.position += Vector3.down * 1.8f;	
					break;
				case UIMoveDirection.Left:
					targetPos = myTrans.position += Vector3.left * 2f;	
					break;
				case UIMoveDirection.Right:
					targetPos = myTrans.position += Vector3.right * 2f;	
					break;
			}
		}
	}

	public void Show ()
	{
		switch(moveStyle){
		case UIMoveStyle.OnOff:
			gameObject.SetActive(true);
			break;
		case UIMoveStyle.FlyInOut:
			// These tweens use time-scale-independent updates, so they keep playing even when
			// Time.timeScale is lowered or set to zero.
			HOTween.To(myTrans, showTime, new TweenParms()
				.Prop("position", originalPos)
					.Delay(showDelayTime)
						.Ease(EaseType.EaseOutQuart)
							.UpdateType(UpdateType.TimeScaleIndependentUpdate)
								.TimeScale(1f));
			break;
		}
		showed = true;
	}

	public void Hide()
	{
		switch(moveStyle){
		case UIMoveStyle.OnOff:		
			gameObject.SetActive(false);
			break;
		case UIMoveStyle.FlyInOut:
			HOTween.To(myTrans, showTime, new TweenParms()
				.Prop("position", targetPos)
					.Delay(hideDelayTime)
					.Ease(EaseType.EaseInQuad)
					.UpdateType(UpdateType.TimeScaleIndependentUpdate)
					.TimeScale(1f));
			break;
		}
		showed = false;
	}

	void Deactive()
	{
		gameObject.SetActive(false);
	}
}
