/*
 * Each fact starts the game through Game.Launch, drives it with host commands such as clicks,
 * presses, drags, triggers and frame counts, then checks static game state, saved PlayerPrefs,
 * Host.Look or the console text in Game.Said. Launch resets every static field and, unless
 * newPlayer is false, clears PlayerPrefs, so a second Launch within one test acts as the same
 * player starting again. Frames stand for time at 0.02 s each, and a click that changes scene is
 * followed by at least one frame so the load queued for the end of a frame has run.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>One test a job, played through the host as a player would.</summary>
public class Jobs
{
	[Fact]
	public void LaunchShowsTheAgreementUntilAgreedAndRemembersIt()
	{
		Game.Launch();
		Assert.Equal(MenuState.EULAMenu, MenuManager.currentState);
		Assert.Contains("Heyzap start", Game.Said);
		Assert.Contains("Etcetera notification in 86400 s", Game.Said);
		Game.Run("click BtnStartEULA");
		Assert.Equal(MenuState.MainMenu, MenuManager.currentState);

		// PlayerPrefs survive this launch, so opening straight on the main menu shows that
		// agreeing was saved.
		Game.Launch(newPlayer: false);
		Assert.Equal(MenuState.MainMenu, MenuManager.currentState);
	}

	[Fact]
	public void MenusOpenAndGoBackAndTheLevelListKeepsItsPlace()
	{
		Game.Launch();
		Game.Run("click BtnStartEULA", "click BtnStart");
		Assert.Equal(MenuState.LevelSelectionMenu, MenuManager.currentState);
		// The list is scrolled by hand to y 420, and the second launch checks that this offset was
		// stored and restored rather than reset.
		GameObject.Find("Levels").transform.localPosition = new Vector3(0, 420, 0);
		Game.Run("click BtnBackMenu");
		Assert.Equal(MenuState.MainMenu, MenuManager.currentState);
		Game.Run("click BtnSettings");
		Assert.Equal(MenuState.SettingsMenu, MenuManager.currentState);

		Game.Launch(newPlayer: false);
		Game.Run("click BtnStart");
		Assert.Equal(420, GameObject.Find("Levels").transform.localPosition.y);
	}

	[Fact]
	public void LevelSelectionShowsLocksAndStarsAndLoadsOnlyUnlockedLevels()
	{
		Game.Launch();
		PlayerPrefs.SetInt("Level2Unlock", 1);
		PlayerPrefs.SetInt("Level1StarRate", 2);
		Game.Run("click BtnStartEULA", "click BtnStart");
		// In Look's level list, a star is shown for each saved star and L marks a locked level.
		// Level 1 has two stars, level 2 is unlocked by the pref above, and level 3 is still
		// locked.
		Assert.Contains("levels: 1** 2 3L", Host.Look());

		// The locked level 3 must leave Main loaded even after a frame, while the unlocked level 2
		// loads and starts play.
		Game.Run("click Level3", "frames 1");
		Assert.Equal("Main", Application.loadedLevelName);
		Game.Run("click Level2", "frames 1");
		Assert.Equal("Level_2", Application.loadedLevelName);
		Assert.Equal(GameState.Playing, GameManager.currentState);
	}

	[Fact]
	public void SettingsPutTheButtonsOnTheChosenHandAndShowTheSensitivity()
	{
		Game.Launch();
		Game.Run("click BtnStartEULA", "click BtnSettings");
		// A fresh player sees the camera slider at 0.25.
		Assert.Contains("CameraSlider 0.25", Host.Look());
		Game.Run("check LeftHandChecker", "uncheck RightHandChecker", "click BtnBackMenu");
		Game.Play(1);
		// After choosing the left hand, the hit button sits at negative x and the undo button at
		// positive x.
		Assert.True(GameObject.Find("BtnHitBall").transform.localPosition.x < 0);
		Assert.True(GameObject.Find("BtnBack").transform.localPosition.x > 0);
	}

	[Fact]
	public void AShotDrivesTheBallAlongTheAimAndCountsAStroke()
	{
		Game.Launch();
		Game.Play(1);
		Game.Run("drag 100");
		CameraManager cam = Game.Find<CameraManager>("MainCamera");
		// A 100 drag turns the camera yaw past 10 degrees.
		Assert.True(cam.EulerAngles.y > 10);

		// Holding for 25 frames, 0.5 s, charges the swing. Five frames after release the stroke is
		// counted and the hit button's collider is off. The ball has moved more than one unit from
		// the origin, within 0.01 of the aim direction.
		Game.Run("press BtnHitBall", "frames 25", "release BtnHitBall", "frames 5");
		Assert.Equal(1, DataManager.Gross);
		Assert.False(Game.Find<Collider>("BtnHitBall").enabled);
		Vector3 ball = GameObject.Find("Ball").transform.position;
		Assert.True(ball.magnitude > 1 && Vector3.Distance(ball.normalized, cam.AimDirection) < 0.01f);

		// After 400 more frames the ball has stopped and the hit button is usable again.
		Game.Run("frames 400");
		Assert.True(Game.Find<Collider>("BtnHitBall").enabled);

		// A shot as the button fades in, just after the ball first settles, still hides it.
		Game.Launch();
		// 150 frames are 3 s, 50 fewer than Play waits, and press and release fall in the same
		// frame.
		Game.Run("click BtnStartEULA", "click BtnStart", "click Level1", "frames 150", "press BtnHitBall", "release BtnHitBall", "frames 30");
		Assert.False(Game.Find<Collider>("BtnHitBall").enabled);
	}

	[Fact]
	public void TheHoleWinsSavesTheLevelAndOpensTheNext()
	{
		Game.Launch();
		Game.Play(1);
		Game.Shot();
		// The host reports the ball entering the hole trigger. One stroke on level 1 wins with
		// three stars, saves a gross of 1 and unlocks level 2.
		Game.Run("trigger Hole");
		Assert.Equal(MenuState.GameWinMenu, MenuManager.currentState);
		Assert.Equal(1, PlayerPrefs.GetInt("Level2Unlock"));
		Assert.Equal(3, PlayerPrefs.GetInt("Level1StarRate"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level1Gross"));

		Game.Run("click BtnNextLevel", "frames 1");
		Assert.Equal("Level_2", Application.loadedLevelName);
	}

	[Fact]
	public void OutOfBoundsCostsALifeAndReturnsTheBallUntilNoneAreLeft()
	{
		Game.Launch();
		Game.Play(1);
		Game.Shot();
		// Landing on the ground leaves two lives, and within 100 frames the ball is back at the
		// origin.
		Game.Run("trigger Ground", "frames 100");
		Assert.Equal(2, DataManager.Life);
		Assert.Equal(Vector3.zero, GameObject.Find("Ball").transform.position);

		// Two more falls use up the remaining lives and end the game with its menu.
		Game.Run("trigger Ground", "trigger Ground");
		Assert.Equal(GameState.Over, GameManager.currentState);
		Assert.Equal(MenuState.GameOverMenu, MenuManager.currentState);
	}

	[Fact]
	public void UndoIsSoldUntilOwnedThenTakesTheShotBack()
	{
		Game.Launch();
		Game.Play(1);
		Game.Shot();
		// Without the pref, undo asks to buy the back feature and the stroke stays counted.
		Game.Run("click BtnBack");
		Assert.Contains("Unibill purchase asked com.garrarix.supergolf.backfunction", Game.Said);
		Assert.Equal(1, DataManager.Gross);

		// Once the pref is set, undo removes the stroke and returns the ball to the origin within
		// 10 frames.
		PlayerPrefs.SetInt("EnableBackFunction", 1);
		Game.Run("click BtnBack", "frames 10");
		Assert.Equal(0, DataManager.Gross);
		Assert.Equal(Vector3.zero, GameObject.Find("Ball").transform.position);
	}

	[Fact]
	public void PauseResumeRestartAndMainMenu()
	{
		Game.Launch();
		Game.Play(1);
		Assert.Contains("Music BGMusic01", Game.Said);
		// Pausing disables the cloth, and resuming enables it again with the time scale back at 1.
		InteractiveCloth cloth = Game.Find<InteractiveCloth>("Cloth");
		Game.Run("click BtnPause");
		Assert.Equal(MenuState.PauseMenu, MenuManager.currentState);
		Assert.False(cloth.enabled);
		Game.Run("click BtnResume");
		Assert.True(cloth.enabled);
		Assert.Equal(1, Time.timeScale);

		Game.Shot();
		// Restarting from pause clears the stroke count and returns to Playing.
		Game.Run("click BtnPause", "click BtnRestart");
		Assert.Equal(0, DataManager.Gross);
		Assert.Equal(GameState.Playing, GameManager.currentState);

		// Going to the main menu loads Main on the next frame and switches to the menu music.
		Game.Run("click BtnPause", "click BtnMainMenu", "frames 1");
		Assert.Equal("Main", Application.loadedLevelName);
		Assert.Equal(MenuState.MainMenu, MenuManager.currentState);
		Assert.True(AudioController.IsPlaying("MenuMusic"));
	}

	[Fact]
	public void PurchasesAreAskedAndOnlyACompletedOneGivesItsItem()
	{
		Game.Launch();
		Game.Run("click BtnStartEULA", "click BtnRemoveAD");
		Assert.Contains("Unibill purchase asked com.garrarix.supergolf.removead", Game.Said);
		Assert.Equal(0, PlayerPrefs.GetInt("RemoveAD"));

		// Purchase results are passed straight to the billing callbacks. Only a completed purchase
		// sets its pref or raises MaxLife to 4, and merely asking for remove-ads leaves RemoveAD
		// at 0.
		GoogleIABManager.purchaseSucceeded(new GooglePurchase { productId = "com.garrarix.supergolf.backfunction" });
		Assert.Equal(1, PlayerPrefs.GetInt("EnableBackFunction"));
		Assert.Contains("You can use Back button now!", Game.Said);
		GoogleIABManager.purchaseSucceeded(new GooglePurchase { productId = "com.garrarix.supergolf.addonemaxlife" });
		Assert.Equal(4, DataManager.MaxLife);
		GoogleIABManager.purchaseFailed("declined");
		Assert.Contains("Purchasing Failed!", Game.Said);
	}

	[Fact]
	public void AdsShowUntilRemoved()
	{
		Game.Launch();
		Assert.True(AD.bannerShowed);
		Game.Play(1);
		GoogleIABManager.purchaseSucceeded(new GooglePurchase { productId = "com.garrarix.supergolf.removead" });
		Assert.Contains("AdMob banner hidden", Game.Said);
		// Counts full-screen ad requests before pausing, so that after remove-ads a pause must add
		// none.
		int asked = Regex.Matches(Game.Said, "AD:FullScreen").Count;
		Game.Run("click BtnPause");
		Assert.Equal(asked, Regex.Matches(Game.Said, "AD:FullScreen").Count);

		// The saved remove-ads pref keeps the next launch from creating a banner.
		Game.Launch(newPlayer: false);
		Assert.DoesNotContain("AdMob banner created", Game.Said);
	}

	[Fact]
	public void EscapeAsksAndOnlyYesQuits()
	{
		Game.Launch();
		// Escape opens a quit dialog, where No keeps the game running and only Yes sets
		// Engine.quit.
		Game.Run("key Escape");
		Assert.Contains("Do you want to quit Game?", Game.Said);
		Game.Run("alert No");
		Assert.False(Engine.quit);
		Game.Run("alert Yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LinksOpenTheirPages()
	{
		Game.Launch();
		Game.Run("click BtnStartEULA", "click BtnFacebook", "click BtnMoreGames", "click BtnRateUs", "click Btn_NewGame");
		Assert.Contains("OpenURL http://www.facebook.com/SelnetixGames", Game.Said);
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Selnetix+Games", Game.Said);
		// Each of the four link buttons opens exactly one page.
		Assert.Equal(4, Regex.Matches(Game.Said, "OpenURL").Count);
	}

	[Fact]
	public void StoreBuildsRemoveTheirButtonsAndOpenTheirOwnLinks()
	{
		// This store build has the remove-ads button gone after one frame and opens its own page
		// for more games. The second build asks for no purchase at all.
		Game.Launch(Version.QuataNex);
		Game.Run("click BtnStartEULA", "frames 1", "click BtnMoreGames");
		Assert.Null(GameObject.Find("BtnRemoveAD"));
		Assert.Contains("OpenURL http://list.partnerstore.example", Game.Said);

		Game.Launch(Version.Amazon);
		Game.Run("click BtnStartEULA", "click BtnRemoveAD", "click BtnMoreGames");
		Assert.DoesNotContain("Unibill purchase asked", Game.Said);
		Assert.Contains("OpenURL http://www.amazon.com/", Game.Said);
	}
}
