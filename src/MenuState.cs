/// <summary>
/// The menus in order, each value indexing its panel in MenuManager.panels.
/// </summary>
public enum MenuState { EULAMenu, MainMenu, LevelSelectionMenu, SettingsMenu, GamePlayingMenu, PauseMenu, GameWinMenu, GameOverMenu }
