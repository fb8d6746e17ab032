/*
 * Checks the smaller rules the jobs rest on: mouse input turned into touch phases and swipes, the
 * power swing, star ratings, the last level, going back from settings and declining the agreement.
 * Each test launches a fresh game, and Mouse sets the host's mouse and runs one frame, so touch
 * state updates once per call.
 */
using UnityEngine;
using Xunit;
using Phase = TouchManager.MyTouchPhase;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class Rules
{
	static void Mouse(bool held, float x, float y)
	{
		Input.mouseHeld = held;
		Input.mousePosition = new Vector3(x, y, 0);
		Game.Run("frames 1");
	}

	[Fact]
	public void TouchPhasesClickZoneAndSwipeOnTheDesktop()
	{
		Game.Launch();
		Mouse(true, 100, 100);
		Assert.Equal(Phase.BEGAN, TouchManager.myTouch.touchPhase);
		// A move of 10 right and 20 up sets an upward swipe while the phase still reads
		// stationary, and MOVED shows only a frame later.
		Mouse(true, 110, 120);
		Assert.Equal(Phase.STATIONARY, TouchManager.myTouch.touchPhase);
		Assert.Equal(TouchManager.SwipeDirection.UP, TouchManager.myTouch.currentSwipeDirection);
		Mouse(true, 110, 120);
		Assert.Equal(Phase.MOVED, TouchManager.myTouch.touchPhase);
		Assert.Equal(TouchManager.SwipeDirection.UP, TouchManager.myTouch.lastSwipeDirection);
		Mouse(false, 110, 120);
		Assert.Equal(Phase.ENDED, TouchManager.myTouch.touchPhase);
		Assert.True(TouchManager.myTouch.clicked);

		Mouse(true, 100, 100);
		// A drag of 40 left and 5 down swipes left and ends without a click. One more frame with
		// the button up leaves no touch.
		Mouse(true, 60, 95);
		Assert.Equal(TouchManager.SwipeDirection.LEFT, TouchManager.myTouch.currentSwipeDirection);
		Mouse(false, 60, 95);
		Assert.False(TouchManager.myTouch.clicked);
		Mouse(false, 60, 95);
		Assert.Equal(0, TouchManager.touchCount);
	}

	[Fact]
	public void PowerSwingsUpToTheFullForceAndBack()
	{
		Game.Launch();
		Game.Play(1);
		// 49 frames held bring the ratio to full force, and 25 more swing it back to half.
		Game.Run("press BtnHitBall", "frames 49");
		Assert.Equal(1, Ball.hitForceRatio, 2);
		Game.Run("frames 25");
		Assert.Equal(0.5, Ball.hitForceRatio, 2);
	}

	[Fact]
	public void StarRateFallsWithStrokes()
	{
		Game.Launch();
		LevelManager.CurrentLevelNumber = 7;
		// On level 7, a gross of 2 gives three stars, 3 or 4 give two, and 5 gives one.
		foreach ((int gross, int stars) in new[] { (2, 3), (3, 2), (4, 2), (5, 1) })
		{
			DataManager.Gross = gross;
			DataManager.CaculateStarRate();
			Assert.Equal(stars, PlayerPrefs.GetInt("Level7StarRate"));
		}
	}

	[Fact]
	public void TheLastLevelHasNoNextLevelButton()
	{
		Game.Launch();
		Game.Play(60);
		Game.Run("trigger Hole");
		Assert.Equal(MenuState.GameWinMenu, MenuManager.currentState);
		Assert.Null(GameObject.Find("BtnNextLevel"));
	}

	[Fact]
	public void BackFromSettingsReturnsToTheMenuItCameFrom()
	{
		Game.Launch();
		Game.Play(1);
		Game.Run("click BtnPause", "click BtnSettings", "click BtnBackMenu");
		Assert.Equal(MenuState.PauseMenu, MenuManager.currentState);
	}

	[Fact]
	public void DecliningTheAgreementQuitsWhenTheAdAnswers()
	{
		Game.Launch();
		Game.Run("click BtnBackEULA");
		Assert.Contains("Heyzap show interstitial default", Game.Said);
		Assert.True(Engine.quit);
	}
}
