// The scenes, built as the scenes of the game would hold them: each public field that a script
// reads points at an object, named after the field unless the code looks it up by another name;
// art is blank placeholders.
using UnityEngine;

public static class Scenes
{
	public static void Build(string level)
	{
		switch (level)
		{
			case "Game":
				Game();
				break;
			case "MainMenu":
				MainMenu();
				break;
			default:
				Debug.Log("The scene " + level + " isn't there");
				break;
		}
	}

	private static GameObject Make(string name, GameObject parent, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	private static T Make<T>(string name, GameObject parent, bool active = true) where T : Component
	{
		return Make(name, parent, active).AddComponent<T>();
	}

	private static void Game()
	{
		Game game = Make<Game>("Game", null);
		game.gameObject.AddComponent<ShowFPS>();
		game.FakeSplash = Make("FakeSplash", game.gameObject);
	}

	private static void MainMenu()
	{
		MainMenu menu = Make<MainMenu>("MainMenu", null);
		menu.mainMenuView = Make("MainMenuView", menu.gameObject);
		menu.bookButton = Make("BookButton", menu.mainMenuView);
		menu.movieButton = Make("MovieButton", menu.mainMenuView);
		menu.gameButton = Make("GameButton", menu.mainMenuView);
		menu.gameMenuView = Make("GameMenuView", menu.gameObject, false);
		menu.puzzleGameButton = Make("PuzzleGameButton", menu.gameMenuView);
		menu.eliminateGameButton = Make("EliminateGameButton", menu.gameMenuView);
		menu.gameMenuBackButton = Make("GameMenuBackButton", menu.gameMenuView);
	}
}
