using UnityEngine;

/// <summary>
/// Shows one menu at a time. panels holds a PanelControl for each MenuState, in its order.
/// </summary>
public class MenuManager : MonoBehaviour
{
	public static MenuState currentState;
	public static MenuState lastState;

	public PanelControl[] panels;

	static MenuManager instance;

	void Awake()
	{
		instance = this;
	}

	public static void EnterMenuState(MenuState state)
	{
		lastState = currentState;
		currentState = state;

		for (int i = 0; i < instance.panels.Length; i++)
		{
			if (i != (int)state)
			{
				instance.panels[i].Hide();
			}
		}
		instance.panels[(int)state].Show();
	}
}
