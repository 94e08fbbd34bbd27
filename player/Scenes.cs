// The scenes, built as the scenes of the game would hold them: each public field that a script
// reads points at an object, named after the field unless the code looks it up by another name;
// art is blank placeholders.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The host calls this through Host.sceneBuilder for each scene it loads; an unknown name only
	/// logs, and no objects are made.
	/// </summary>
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
			case "Eliminate":
				Eliminate();
				break;
			default:
				Debug.Log("The scene " + level + " isn't there");
				break;
		}
	}

	/// <summary>
	/// The parent is set before SetActive. A child made active under an inactive parent is
	/// therefore not active in the hierarchy, and Touch reports it as "not shown" until the parent
	/// is switched on.
	/// </summary>
	private static GameObject Make(string name, GameObject parent, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// Gives the added component, not the object; callers reach the object through .gameObject.
	/// </summary>
	private static T Make<T>(string name, GameObject parent, bool active = true) where T : Component
	{
		return Make(name, parent, active).AddComponent<T>();
	}

	private static void Game()
	{
		Game game = Make<Game>("Game", null);
		game.gameObject.AddComponent<ShowFPS>();
		// FakeSplash is a child of the Game object, so its path is "Game/FakeSplash".
		game.FakeSplash = Make("FakeSplash", game.gameObject);
	}

	private static void MainMenu()
	{
		MainMenu menu = Make<MainMenu>("MainMenu", null);
		// The main view is shown at start, while gameMenuView is made inactive, so its three
		// buttons stay hidden until that view is switched on.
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
		// The UIRoot on the root object is handed to the page display below; BookView sits under
		// it as "Root/BookView".
		GameObject root = Make("Root", null);
		UIRoot uiRoot = root.AddComponent<UIRoot>();
		BookView view = Make<BookView>("BookView", root);
		view.books = view.gameObject.AddComponent<BookList>();
		// The array lengths fix the page counts at five and three; every entry starts null.
		view.books.books = new[]
		{
			new Book { path = "Books/1/", pages = new string[5] },
			new Book { path = "Books/2/", pages = new string[3] },
		};
		view.bookList = Make("BookList", view.gameObject);
		// The buttons are ordered like the books: BooksButton1 goes with books[0] and BooksButton2
		// with books[1].
		view.booksButtons = new[] { Make("BooksButton1", view.bookList), Make("BooksButton2", view.bookList) };
		view.quitButton = Make("QuitButton", view.bookList);
		view.pageView = Make("PageView", view.gameObject);
		// The Image child carries both the UITexture and the UIStretch, so "show" prints its
		// texture and size on one line.
		TextureDisplay display = Make<TextureDisplay>("PageTexture", view.pageView);
		view.pageTexture = display;
		display.root = uiRoot;
		display.image = Make<UITexture>("Image", display.gameObject);
		display.stretch = display.image.gameObject.AddComponent<UIStretch>();
		view.prePageButton = Make("PrePageButton", view.pageView);
		view.nextPageButton = Make("NextPageButton", view.pageView);
		view.backButton = Make("BackButton", view.pageView);
		// The same zoom objects are assigned to both the view's fields and the display's fields.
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
		// Both arrays hold three entries, listed in matching order.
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
		// PuzzleView lives on the same object as PuzzleGame and is given a reference back to it.
		game.puzzleView = game.gameObject.AddComponent<PuzzleView>();
		game.puzzleView.puzzleGame = game;

		game.levelSelectingGameObject = Make("LevelSelectingGameObject", game.gameObject);
		// Each level button has a UIImageButton, so Touch refuses it when isEnabled is false and
		// "show" marks it disabled.
		game.levelButtons = new GameObject[20];
		for (int i = 0; i < game.levelButtons.Length; i++)
			game.levelButtons[i] = Make<UIImageButton>("LevelButton" + (i + 1), game.levelSelectingGameObject).gameObject;
		game.quitButton = Make("QuitGame", game.levelSelectingGameObject);

		// The playing, pausing and resulting panels all start inactive, so only the level
		// selection shows at first.
		game.playingGameObject = Make("PlayingGameObject", game.gameObject, false);
		game.puzzleView.questionString = Make<UILabel>("QuestionString", game.playingGameObject);
		game.puzzleView.answerButtons = new UIButton[4];
		game.puzzleView.answerLabels = new UILabel[4];
		for (int i = 0; i < 4; i++)
		{
			game.puzzleView.answerButtons[i] = Make<UIButton>("AnswerButton" + (i + 1), game.playingGameObject);
			// Each answer label is a child of its button, giving paths such as
			// "PuzzleGame/PlayingGameObject/AnswerButton1/AnswerLabel1".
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
		// No field holds these two labels; they exist in the scene only under these names.
		Make<UILabel>("FailTestHint1", game.failedTest);
		Make<UILabel>("FailTestHint2", game.failedTest);
		// The two buttons share a name under different panels. Since both panels start hidden,
		// "click BackToLevelSelectingButton" reports "not shown" at first, and it reports a clash
		// only when both panels are shown together; a longer tail such as
		// "PausingGameObject/BackToLevelSelectingButton" picks one.
		game.backToLevelSelectingButtons = new[]
		{
			Make("BackToLevelSelectingButton", game.pausingGameObject),
			Make("BackToLevelSelectingButton", game.resultingGameObject),
		};
	}

	private static Texture2D Art(string name)
	{
		// A blank 64x64 texture whose name is what "show" prints for it.
		return new Texture2D(64, 64) { name = name };
	}

	private static MeshRenderer Renderer(string name, GameObject parent, Texture texture)
	{
		// The stub renderer comes with its own Material, whose texture is set here.
		MeshRenderer renderer = Make<MeshRenderer>(name, parent);
		renderer.material.mainTexture = texture;
		return renderer;
	}

	/// <summary>
	/// Three trains, fifteen stages in five groups (the last with no time limit), the board with
	/// five tile prefabs, and blank art.
	/// </summary>
	private static void Eliminate()
	{
		EliminateGame game = Make<EliminateGame>("EliminateGame", null);
		game.eliminateLevels = game.gameObject.AddComponent<EliminateDatabase>();
		// Each train costs more than the one before it and is faster and accelerates harder;
		// Train1 costs nothing.
		game.eliminateLevels.trainConfigs = new[]
		{
			new EliminateDatabase.TrainConfig { sprite = "Train1", price = 0, updateMaxSpeedPrice = 50000, updateAccelerationPrice = 50000, normalMaxSpeed = 3, updateMaxSpeed = 4, normalAcceleration = 0.6f, updateAcceleration = 0.8f },
			new EliminateDatabase.TrainConfig { sprite = "Train2", price = 200000, updateMaxSpeedPrice = 80000, updateAccelerationPrice = 80000, normalMaxSpeed = 4, updateMaxSpeed = 5, normalAcceleration = 0.8f, updateAcceleration = 1.0f },
			new EliminateDatabase.TrainConfig { sprite = "Train3", price = 500000, updateMaxSpeedPrice = 120000, updateAccelerationPrice = 120000, normalMaxSpeed = 5, updateMaxSpeed = 6.5f, normalAcceleration = 1.0f, updateAcceleration = 1.3f },
		};
		game.eliminateLevels.eliminateLevels = new EliminateLevel[15];
		for (int i = 0; i < 15; i++)
			game.eliminateLevels.eliminateLevels[i] = new EliminateLevel { passLevelDistance = 2 + 2 * i, timeout = i == 14 ? 0 : 60 + 10 * i };
		game.gameObject.AddComponent<AudioSource>();
		// Six clips are named Music1 to Music6 and carry names only; the AudioSource added above
		// is the object's one source.
		game.music = new AudioClip[6];
		for (int i = 0; i < 6; i++)
			game.music[i] = new AudioClip { name = "Music" + (i + 1) };
		game.bg1 = new Texture2D[5];
		game.bg2 = new Texture2D[5];
		game.bg3 = new Texture2D[5];
		game.bg4 = new Texture2D[5];
		// Four background layers for each of the five groups, with the group and layer in each
		// name, e.g. "Group3Background2".
		for (int i = 0; i < 5; i++)
		{
			game.bg1[i] = Art("Group" + (i + 1) + "Background1");
			game.bg2[i] = Art("Group" + (i + 1) + "Background2");
			game.bg3[i] = Art("Group" + (i + 1) + "Background3");
			game.bg4[i] = Art("Group" + (i + 1) + "Background4");
		}
		game.trainInGame = new[] { Art("Train1InGame"), Art("Train2InGame"), Art("Train3InGame") };

		// The assignment also yields the object, so select serves as the parent for the whole
		// selection screen.
		GameObject select = game.levelSelectingGameObject = Make("LevelSelectingGameObject", game.gameObject);
		game.trainSprite = Make<UISprite>("TrainSprite", select);
		game.moneyLabel = Make<UILabel>("MoneyLabel", select);
		game.buyTrainButton = Make<UIImageButton>("BuyTrainButton", select).gameObject;
		// This Coin child is stored in no field.
		Make("Coin", game.buyTrainButton);
		game.buyTrainPriceLabel = Make<UILabel>("BuyTrainPriceLabel", game.buyTrainButton);
		game.updateMaxSpeedButton = Make<UIImageButton>("UpdateMaxSpeedButton", select).gameObject;
		// UpgradeParts adds Coin, the price label, Tool and Upgraded under the button, and gives
		// back only the label.
		game.updateMaxSpeedPriceLabel = UpgradeParts(game.updateMaxSpeedButton, "UpdateMaxSpeedPrice");
		game.updateAccelerationButton = Make<UIImageButton>("UpdateAccelerationButton", select).gameObject;
		game.updateAccelerationPriceLabel = UpgradeParts(game.updateAccelerationButton, "UpdateAccelerationPrice");
		game.alreadyOwned = Make("AlreadyOwned", select);
		game.preTrainButton = Make("PreTrainButton", select);
		game.nextTrainButton = Make("NextTrainButton", select);
		game.levelGroupsGameObject = Make("LevelGroupsGameObject", select);
		game.levelGroups = new GameObject[5];
		game.levelButtons = new GameObject[15];
		for (int i = 0; i < 15; i++)
		{
			// Every third index starts a new group, so buttons 1 to 3 go under LevelGroup1 and 13
			// to 15 under LevelGroup5. The group is made before its first button, which reads
			// levelGroups[i / 3].
			if (i % 3 == 0)
				game.levelGroups[i / 3] = Make("LevelGroup" + (i / 3 + 1), game.levelGroupsGameObject);
			game.levelButtons[i] = Make<UIImageButton>("LevelButton" + (i + 1), game.levelGroups[i / 3]).gameObject;
			// The label shows the button's number counted from 1.
			Make<UILabel>("Label", game.levelButtons[i]).text = (i + 1).ToString();
		}
		game.preLevelGroupButton = Make("PreLevelGroupButton", game.levelGroupsGameObject);
		game.nextLevelGroupButton = Make("NextLevelGroupButton", game.levelGroupsGameObject);
		game.helpButton = Make("HelpButton", select);
		game.quitButton = Make("QuitButton", select);

		// The confirm, playing, pausing, resulting and help panels below all start inactive.
		game.confirmLevelGameObject = Make("ConfirmLevelGameObject", game.gameObject, false);
		game.confirmDistanceLabel = Make<UILabel>("ConfirmDistanceLabel", game.confirmLevelGameObject);
		game.confirmTimeLabel = Make<UILabel>("ConfirmTimeLabel", game.confirmLevelGameObject);
		game.confirmOK = Make("ConfirmOK", game.confirmLevelGameObject);

		game.playingGameObject = Make("PlayingGameObject", game.gameObject, false);
		game.distanceLabel = Make<UILabel>("DistanceLabel", game.playingGameObject);
		game.speedLabel = Make<UILabel>("SpeedLabel", game.playingGameObject);
		game.playingTimeLabel = Make<UILabel>("PlayingTimeLabel", game.playingGameObject);

		game.pausingGameObject = Make("PausingGameObject", game.gameObject, false);
		game.continueButton = Make("ContinueButton", game.pausingGameObject);

		game.resultingGameObject = Make("ResultingGameObject", game.gameObject, false);
		// The object name PassGroup differs from the field name passTest; the two share buttons
		// are its children.
		game.passTest = Make("PassGroup", game.resultingGameObject);
		game.tencentButton = Make("ButtonTencent", game.passTest);
		game.weiboButton = Make("ButtonWeibo", game.passTest);
		game.failedTest = Make("FailedTest", game.resultingGameObject);
		game.resultTimeUsed = Make<UILabel>("ResultTimeUsed", game.resultingGameObject);
		game.resultMoneyReward = Make<UILabel>("ResultMoneyReward", game.resultingGameObject);
		game.resultDistanceCovered = Make<UILabel>("ResultDistanceCovered", game.resultingGameObject);
		game.resultPass = Make<UILabel>("ResultPass", game.resultingGameObject);

		game.helpGameObject = Make("HelpGameObject", game.gameObject, false);
		// Four buttons share one name, one in each panel. All four panels start hidden, so a click
		// by that name hits whichever single panel is shown, and it reports a clash if two are
		// shown at once.
		game.backToLevelSelectingButtons = new[]
		{
			Make("BackToLevelSelectingButton", game.confirmLevelGameObject),
			Make("BackToLevelSelectingButton", game.pausingGameObject),
			Make("BackToLevelSelectingButton", game.resultingGameObject),
			Make("BackToLevelSelectingButton", game.helpGameObject),
		};

		// EliminateView is a root object apart from EliminateGame; each holds a reference to the
		// other.
		EliminateView view = game.eliminateView = Make<EliminateView>("EliminateView", null);
		game.goEliminateView = view.gameObject;
		view.eliminateGame = game;
		view.gameObject.AddComponent<AudioSource>();
		view.eliminateSound = new AudioClip { name = "Eliminate" };
		Train train = view.train = Make<Train>("Train", view.gameObject);
		// The Train's own MeshRenderer makes "show" print its texture and screen point.
		train.gameObject.AddComponent<MeshRenderer>();
		// The four backgrounds start with no texture, which "show" prints as "texture none".
		train.background1 = Renderer("Background1", view.gameObject, null);
		train.background2 = Renderer("Background2", view.gameObject, null);
		train.background3 = Renderer("Background3", view.gameObject, null);
		train.background4 = Renderer("Background4", view.gameObject, null);
		// The tile count comes from EliminateView.ICO_TYPE_COUNT, so this loop makes one tile per
		// type.
		view.icos = new EliminateIco[EliminateView.ICO_TYPE_COUNT];
		for (int i = 0; i < view.icos.Length; i++)
		{
			// Each tile is made with no parent and with its own art, then handed to
			// Host.MakePrefab.
			MeshRenderer tile = Renderer("Ico" + (i + 1), null, Art("Ico" + (i + 1)));
			view.icos[i] = tile.gameObject.AddComponent<EliminateIco>();
			Host.MakePrefab(tile.gameObject);
		}
	}

	/// <summary>
	/// An upgrade button's parts; gives its price label.
	/// </summary>
	private static UILabel UpgradeParts(GameObject button, string priceName)
	{
		// Coin, Tool and Upgraded are made as children but stored in no field.
		Make("Coin", button);
		UILabel price = Make<UILabel>(priceName, button);
		Make("Tool", button);
		Make("Upgraded", button);
		return price;
	}
}
