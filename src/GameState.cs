/*
 * Top-level application screens, plus the two main menu sub-screens.
 */
using UnityEngine;

public enum GameState
{
	GS_MainMenu,
	GS_BookView,
	GS_MovieView,
	GS_PuzzleGame,
	GS_EliminateGame,
}

public enum MainMenuState
{
	MainMenu,
	GameMenu,
}
