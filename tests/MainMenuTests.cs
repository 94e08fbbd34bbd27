/*
 * Drives the player through the start-up splash, the main menu and its game submenu, the back key
 * and each menu button, checking the printed scene listing, the game state and the screen
 * orientation. The last test checks the ExtendedGameObject helpers directly on a hierarchy built
 * by hand.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : Run
{
	[Fact]
	public void StartShowsTheSplashForFourSecondsThenTheMainMenu()
	{
		// The splash must still be listed at 3.9 s and gone by 4.1 s, so it lasts about four
		// seconds.
		Assert.Contains("Game/FakeSplash", Do("wait 3.9", "show"));
		string menu = Do("wait 0.2", "show");
		Assert.DoesNotContain("FakeSplash", menu);
		Assert.Contains("Screen 720x1280 Portrait", menu);
		Assert.Contains("MainMenu/MainMenuView/BookButton", menu);
		// A line holding only "Game" means the Game root object is still there after the switch to
		// the menu.
		Assert.Contains("\nGame\n", menu);
		Assert.Equal(GameState.GS_MainMenu, Game.gameState);
	}

	[Fact]
	public void MenuButtonsSubmenuAndBackKey()
	{
		Do("wait 5");
		string games = Do("click GameButton", "show");
		Assert.Contains("MainMenu/GameMenuView/PuzzleGameButton", games);
		Assert.DoesNotContain("MainMenuView", games);
		Assert.Contains("MainMenuView/BookButton", Do("click GameMenuBackButton", "show"));
		Assert.Contains("MainMenuView/BookButton", Do("click GameButton", "back", "show"));
		Assert.False(Host.quit);
		// Back from the game submenu returns to the main menu, while back from the main menu
		// itself quits.
		Do("back");
		Assert.True(Host.quit);

		(string clicks, GameState state, ScreenOrientation orientation)[] scenes =
		{
			("click BookButton", GameState.GS_BookView, ScreenOrientation.LandscapeLeft),
			("click MovieButton", GameState.GS_MovieView, ScreenOrientation.LandscapeLeft),
			("click GameButton;click PuzzleGameButton", GameState.GS_PuzzleGame, ScreenOrientation.Portrait),
			("click GameButton;click EliminateGameButton", GameState.GS_EliminateGame, ScreenOrientation.Portrait),
		};
		foreach (var scene in scenes)
		{
			// The run above has quit, so each scene starts from a fresh run on the same saved
			// data.
			Restart();
			Do("wait 5");
			Do(scene.clicks.Split(';'));
			Assert.Equal(scene.state, Game.gameState);
			Assert.Equal(scene.orientation, Screen.orientation);
			Assert.Null(Find<MainMenu>());
		}
	}

	[Fact]
	public void ExtendedGameObjectHelpers()
	{
		GameObject root = new GameObject("Root");
		GameObject panel = new GameObject("Panel");
		GameObject button = new GameObject("Button");
		panel.transform.parent = root.transform;
		button.transform.parent = panel.transform;

		UILabel label = root.AddUniqueComponent<UILabel>();
		// A second call gives back the existing label instead of adding another.
		Assert.Same(label, root.AddUniqueComponent<UILabel>());

		Assert.Same(button, root.GetChild("Panel/Button"));
		Assert.Null(root.GetChild("Panel/Missing"));
		Assert.Equal("Root/Panel/Button", button.GetPath());
		Assert.Equal(string.Empty, ExtendedGameObject.GetPath(null));

		button.SetActive(false);
		// Turning off changes only the root's own flag (the panel stays activeSelf), while turning
		// on also reaches the button that was switched off by hand.
		root.SetEnableRecursively(false);
		Assert.False(root.activeSelf);
		Assert.True(panel.activeSelf);
		root.SetEnableRecursively(true);
		Assert.True(button.activeInHierarchy);
	}
}
