// The scenes, built as the editor would have laid them out: "Main" with the game's scripts, its
// menus, the ball and the camera, and "Level_N" with a course.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Host.Launch hands this to Engine.Scenes, so each scene load calls Build with the scene's name.
/// </summary>
public static class Scenes
{
	public static void Build(string scene)
	{
		// Any name but Main builds the same course, so Level_1 and Level_60 get the same objects.
		if (scene == "Main")
		{
			MainScene();
		}
		else
		{
			LevelScene();
		}
	}

	static GameObject Make(string name, GameObject parent, params Type[] components)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent == null ? null : parent.transform;
		foreach (Type t in components)
		{
			g.AddComponent(t);
		}
		return g;
	}

	/// <summary>A menu panel, hidden until shown, whose elements are buttons named after their scripts.</summary>
	static PanelControl Panel(GameObject ui, MenuState state, params Type[] buttons)
	{
		// The panel is named after its state, for example MainMenu, and stays inactive until
		// MenuManager shows it.
		GameObject p = Make(state.ToString(), ui, typeof(PanelControl));
		p.SetActive(false);
		PanelControl panel = p.GetComponent<PanelControl>();
		// Each button gets a Collider, its script and a UIElementControl, and is named after the
		// script, for example BtnStart, which is the name Host's click takes. elements keeps the
		// order given.
		panel.elements = buttons.Select(t => Make(t.Name, p, typeof(Collider), t, typeof(UIElementControl)).GetComponent<UIElementControl>()).ToArray();
		return panel;
	}

	static T Element<T>(PanelControl panel) where T : Component
	{
		// Returns the first element carrying a T. First throws InvalidOperationException if none
		// does.
		return panel.elements.Select(e => e.GetComponent<T>()).First(c => c != null);
	}

	static void MainScene()
	{
		// Amazon and QuataNex get their own Initialize component, and Google or any other value
		// gets Initialize.
		Type initialize = AD.adVersion == Version.Amazon ? typeof(InitializeAmazon) : AD.adVersion == Version.QuataNex ? typeof(InitializeQuataNex) : typeof(Initialize);
		GameObject scripts = Make("Scripts", null, typeof(DoNotDestroy), initialize, typeof(AD), typeof(Notification), typeof(AskForRate),
			typeof(ExitGame), typeof(StoreKit), typeof(GameManager), typeof(MenuManager), typeof(UIManager), typeof(TouchManager),
			typeof(NotStartState), typeof(PlayingState), typeof(PauseState), typeof(WinState), typeof(OverState));

		GameObject ui = Make("UI Root (2D)", null, typeof(DoNotDestroy));
		// There is one slot per MenuState, indexed by its value. All eight are filled below, since
		// MenuManager.EnterMenuState hides every other slot and shows panels[(int)state].
		PanelControl[] panels = new PanelControl[8];
		panels[(int)MenuState.EULAMenu] = Panel(ui, MenuState.EULAMenu, typeof(BtnStartEULA), typeof(BtnBackEULA));
		panels[(int)MenuState.MainMenu] = Panel(ui, MenuState.MainMenu, typeof(BtnStart), typeof(BtnSettings), typeof(BtnFacebook),
			typeof(BtnMoreGames), typeof(BtnRateUs), typeof(Btn_NewGame), typeof(BtnRemoveAD), typeof(BtnRestore));
		Element<BtnRemoveAD>(panels[(int)MenuState.MainMenu]).indexProduct = 2;

		PanelControl levels = panels[(int)MenuState.LevelSelectionMenu] = Panel(ui, MenuState.LevelSelectionMenu, typeof(BtnBackMenu));
		GameObject list = Make("Levels", levels.gameObject, typeof(UIPanel), typeof(DragableControl), typeof(UIElementControl));
		// The scrolling list joins elements after BtnBackMenu, as a second UIElementControl of the
		// panel.
		levels.elements = levels.elements.Append(list.GetComponent<UIElementControl>()).ToArray();
		// Builds Level1 to Level60 under the list, each with three star objects, a lock and a
		// number label.
		for (int n = 1; n <= LevelManager.MaxLevel; n++)
		{
			BtnLevel b = (BtnLevel)Make("Level" + n, list, typeof(Collider)).AddComponent(typeof(BtnLevel));
			b.levelNumber = n;
			b.star01 = Make("Star1", b.gameObject);
			b.star02 = Make("Star2", b.gameObject);
			b.star03 = Make("Star3", b.gameObject);
			// Stars start hidden, and Look prints one asterisk per active star.
			foreach (GameObject star in new[] { b.star01, b.star02, b.star03 })
			{
				star.SetActive(false);
			}
			b.lockSprite = Make("Lock", b.gameObject);
			b.levelNumberSprite = Make("Number", b.gameObject, typeof(UILabel)).GetComponent<UILabel>();
		}

		PanelControl settings = panels[(int)MenuState.SettingsMenu] = Panel(ui, MenuState.SettingsMenu, typeof(LeftHandChecker), typeof(RightHandChecker), typeof(CameraSlider), typeof(BtnBackMenu));
		// The slider sits on the CameraSlider button's own object, so Describe shows its value
		// after the name.
		Element<CameraSlider>(settings).gameObject.AddComponent<UISlider>();

		PanelControl playing = panels[(int)MenuState.GamePlayingMenu] = Panel(ui, MenuState.GamePlayingMenu, typeof(BtnHitBall), typeof(BtnBack), typeof(BtnPause));
		UIManager manager = scripts.GetComponent<UIManager>();
		manager.hitBtn = Element<BtnHitBall>(playing);
		manager.hitBtn.btnHit = manager.hitBtn.gameObject.AddComponent<UISprite>();
		// Only the distance 300 survives. UIManager.PlaceOnSide keeps the absolute value of x and
		// takes the sign from the control hand, so the right hand puts hit at 300 and undo at
		// -300.
		manager.hitBtn.transform.localPosition = new Vector3(300, -200, 0);
		manager.backBtn = Element<BtnBack>(playing);
		manager.backBtn.btnBack = manager.backBtn.gameObject.AddComponent<UISprite>();
		manager.backBtn.price = Make("Price", manager.backBtn.gameObject, typeof(UILabel));
		manager.backBtn.backPrice = manager.backBtn.price.GetComponent<UILabel>();
		manager.backBtn.transform.localPosition = new Vector3(-300, -200, 0);
		// A debug button, left inactive: the undo function is had only by purchase.
		Make("BtnAddBack", playing.gameObject, typeof(Collider), typeof(BtnAddBack)).SetActive(false);

		panels[(int)MenuState.PauseMenu] = Panel(ui, MenuState.PauseMenu, typeof(BtnResume), typeof(BtnRestart), typeof(BtnMainMenu), typeof(BtnSettings));
		panels[(int)MenuState.GameWinMenu] = Panel(ui, MenuState.GameWinMenu, typeof(BtnNextLevel), typeof(BtnRestart), typeof(BtnMainMenu));
		PanelControl over = panels[(int)MenuState.GameOverMenu] = Panel(ui, MenuState.GameOverMenu, typeof(BtnRestart), typeof(BtnMainMenu), typeof(BtnAddMaxLife), typeof(BtnIAP));
		Element<BtnAddMaxLife>(over).indexProduct = 1;
		Element<BtnIAP>(over).indexProduct = 3;
		// Assigned only once all eight panels exist.
		scripts.GetComponent<MenuManager>().panels = panels;

		GameObject ball = Make("Ball", null, typeof(DoNotDestroy), typeof(Rigidbody), typeof(Collider), typeof(Ball));
		// Host and GameManager.StartGame find the ball by this tag.
		ball.tag = "Ball";
		ball.rigidbody.drag = 1;
		Make("Mesh", ball, typeof(MeshRenderer));
		ball.GetComponent<Ball>().startEffect = Make("StartEffect", ball);
		ball.GetComponent<Ball>().endEffect = Make("EndEffect", ball);

		// DoNotDestroy is on the parent Camera_GRP, not on the camera itself.
		GameObject camera = Make("MainCamera", Make("Camera_GRP", null, typeof(DoNotDestroy)), typeof(CameraManager));
		camera.tag = "MainCamera";
	}

	static void LevelScene()
	{
		GameObject start = Make("StartPoint", null, typeof(StartPointControl));
		GameObject outside = Make("OutBoundary", null, typeof(Collider));
		outside.tag = "Ground";
		// The out-of-bounds collider also carries the Ground tag and is handed to the start point.
		start.GetComponent<StartPointControl>().outBoundary = outside;

		// Host's trigger and collide commands reach these colliders by name, so "collide Hole"
		// makes the ball meet Hole.
		Make("Hole", null, typeof(Collider)).tag = "Hole";
		Make("Ground", null, typeof(Collider)).tag = "Ground";
		Make("Wall", null, typeof(Collider)).tag = "Wall";
		// Cloth sits under Flag, and the Flag parent has no components.
		Make("Cloth", Make("Flag", null), typeof(InteractiveCloth), typeof(Flag));
		Make("Shadow", null, typeof(Shadow));
	}
}
