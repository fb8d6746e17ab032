using UnityEngine;

/// <summary>
/// Keeps the game state. Entering a state keeps the one it leaves in lastState and tells every
/// OnEnterState listener.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameState currentState;
	public static GameState lastState;

	public static event System.Action<GameState> OnEnterState;

	void Start()
	{
		// Runs once per load of Main. The agreement shows until it has been accepted.
		EnterGameState(GameState.NotStart);

		if (PlayerPrefs.GetInt("EULAAgree", 0) == 1)
		{
			MenuManager.EnterMenuState(MenuState.MainMenu);
		}
		else
		{
			MenuManager.EnterMenuState(MenuState.EULAMenu);
		}
	}

	public static void EnterGameState(GameState state)
	{
		lastState = currentState;
		currentState = state;

		if (OnEnterState != null)
		{
			OnEnterState(state);
		}
	}

	public static void StartGame()
	{
		DataManager.Gross = 0;
		DataManager.Life = DataManager.MaxLife;

		GameObject.FindGameObjectWithTag("Ball").GetComponent<Ball>().GotoStartPoint();
	}

	public static void Reset()
	{
		GameObject.FindGameObjectWithTag("Ball").GetComponent<Ball>().Reset();
		StartGame();
	}
}
