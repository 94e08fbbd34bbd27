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
			case "BookView":
				BookView();
				break;
			case "MovieView":
				MovieView();
				break;
			case "Puzzle":
				Puzzle();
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

	/// <summary>
	/// Two books, of five and three pages; the page art is in Data/Resources/Books.
	/// </summary>
	private static void BookView()
	{
		GameObject root = Make("Root", null);
		UIRoot uiRoot = root.AddComponent<UIRoot>();
		BookView view = Make<BookView>("BookView", root);
		view.books = view.gameObject.AddComponent<BookList>();
		view.books.books = new[]
		{
			new Book { path = "Books/1/", pages = new string[5] },
			new Book { path = "Books/2/", pages = new string[3] },
		};
		view.bookList = Make("BookList", view.gameObject);
		view.booksButtons = new[] { Make("BooksButton1", view.bookList), Make("BooksButton2", view.bookList) };
		view.quitButton = Make("QuitButton", view.bookList);
		view.pageView = Make("PageView", view.gameObject);
		TextureDisplay display = Make<TextureDisplay>("PageTexture", view.pageView);
		view.pageTexture = display;
		display.root = uiRoot;
		display.image = Make<UITexture>("Image", display.gameObject);
		display.stretch = display.image.gameObject.AddComponent<UIStretch>();
		view.prePageButton = Make("PrePageButton", view.pageView);
		view.nextPageButton = Make("NextPageButton", view.pageView);
		view.backButton = Make("BackButton", view.pageView);
		view.zoomIn = display.zoomInButton = Make("ZoomIn", view.pageView);
		view.zoomOut = display.zoomOutButton = Make("ZoomOut", view.pageView);
		view.weiboButton = Make("WeiboButton", view.pageView);
		view.tencentButton = Make("TencentButton", view.pageView);
		view.pageNumber = Make<UILabel>("PageNumber", view.pageView);
		view.pageNumberBar = Make<UISlider>("PageNumberBar", view.pageView);
	}

	private static void MovieView()
	{
		MovieView view = Make<MovieView>("MovieView", null);
		view.movies = view.gameObject.AddComponent<MovieList>();
		view.movies.movies = new[] { "TrainHistory.mp4", "HighSpeedRail.mp4", "StationTour.mp4" };
		view.movieButtons = new[] { Make("MovieButton1", view.gameObject), Make("MovieButton2", view.gameObject), Make("MovieButton3", view.gameObject) };
		view.quitButton = Make("QuitButton", view.gameObject);
	}

	/// <summary>
	/// Twenty level buttons; the questions come from PuzzleDatabase.
	/// </summary>
	private static void Puzzle()
	{
		PuzzleGame game = Make<PuzzleGame>("PuzzleGame", null);
		game.puzzleLevels = game.gameObject.AddComponent<PuzzleDatabase>();
		game.puzzleView = game.gameObject.AddComponent<PuzzleView>();
		game.puzzleView.puzzleGame = game;

		game.levelSelectingGameObject = Make("LevelSelectingGameObject", game.gameObject);
		game.levelButtons = new GameObject[20];
		for (int i = 0; i < game.levelButtons.Length; i++)
			game.levelButtons[i] = Make<UIImageButton>("LevelButton" + (i + 1), game.levelSelectingGameObject).gameObject;
		game.quitButton = Make("QuitGame", game.levelSelectingGameObject);

		game.playingGameObject = Make("PlayingGameObject", game.gameObject, false);
		game.puzzleView.questionString = Make<UILabel>("QuestionString", game.playingGameObject);
		game.puzzleView.answerButtons = new UIButton[4];
		game.puzzleView.answerLabels = new UILabel[4];
		for (int i = 0; i < 4; i++)
		{
			game.puzzleView.answerButtons[i] = Make<UIButton>("AnswerButton" + (i + 1), game.playingGameObject);
			game.puzzleView.answerLabels[i] = Make<UILabel>("AnswerLabel" + (i + 1), game.puzzleView.answerButtons[i].gameObject);
		}
		game.playingTimeLabel = Make<UILabel>("PlayingTimeLabel", game.playingGameObject);
		game.playingTimeBar = Make<UISlider>("PlayingTimeBar", game.playingGameObject);
		game.puzzleNumber = Make<UILabel>("PuzzleNumber", game.playingGameObject);

		game.pausingGameObject = Make("PausingGameObject", game.gameObject, false);
		game.continueButton = Make("ContinueButton", game.pausingGameObject);

		game.resultingGameObject = Make("ResultingGameObject", game.gameObject, false);
		game.passTest = Make("PassTest", game.resultingGameObject);
		game.passLabel = Make<UILabel>("PassLabel", game.passTest);
		game.failedTest = Make("FailedTest", game.resultingGameObject);
		Make<UILabel>("FailTestHint1", game.failedTest);
		Make<UILabel>("FailTestHint2", game.failedTest);
		game.backToLevelSelectingButtons = new[]
		{
			Make("BackToLevelSelectingButton", game.pausingGameObject),
			Make("BackToLevelSelectingButton", game.resultingGameObject),
		};
	}
}
