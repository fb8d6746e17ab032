/// <summary>
/// The game phases that GameManager.EnterGameState moves between, keeping the previous one.
/// </summary>
public enum GameState { NotStart, Playing, Pause, Win, Over }
