/*
 * A hold-and-release hit button. Pressing sets the static Ball.addForcingNow flag, and releasing
 * clears it and calls HitTheBall on the Ball-tagged object. Show and Hide fade the sprite and
 * toggle its collider.
 */
using UnityEngine;
using Holoville.HOTween;

public class BtnHitBall : MonoBehaviour
{
	public UISprite btnHit;
	Ball myBall;

	void OnPress(bool pressed){
		myBall = GameObject.FindWithTag("Ball").GetComponent<Ball>();

		if(pressed){
			Ball.addForcingNow = true;
		}else{
			Ball.addForcingNow = false;
			myBall.HitTheBall();
		}
	}

	public void Show () {
		FadeIn();
	}
	
	public void Hide () {
		FadeOut();
	}
	
	void FadeIn () {
		HOTween.Kill(btnHit);
		HOTween.To (btnHit, 0.5f, new TweenParms().Prop("alpha", 1f).OnComplete(EnableBtn));
		
	}
	
	void FadeOut () {
		HOTween.Kill(btnHit);
		HOTween.To (btnHit, 0.3f, new TweenParms().Prop("alpha", 0f).OnStart(DisableBtn));
		
	}
	
	void EnableBtn () {
		collider.enabled = true;
	}
	
	void DisableBtn () {
		collider.enabled = false;
	}
}
