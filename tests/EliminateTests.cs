/*
 * Plays the tile-matching train game through the Run harness and reads the board back from "show"
 * output. Board maps each tile's screen point to a 6x5 grid. HasLine finds three equal tiles in a
 * row, and Swipe tries neighbour swaps on a copy of the grid until one gives the wanted result.
 * PlayToTheEnd keeps making lines until the game leaves the Playing state. Other tests work
 * directly on EliminateView and EliminateGame, reaching the private dataMap by reflection, to set
 * boards, speeds and saved prefs. The constructor leaves each test on level selection.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class EliminateTests : Run
{
	public EliminateTests()
	{
		// Waits for startup, then opens the game's level selection.
		Do("wait 5", "click GameButton", "click EliminateGameButton");
	}

	/// <summary>
	/// The board as `show` prints it: each tile's type by column and row, from its screen point.
	/// </summary>
	private string[,] Board()
	{
		// The grid is 6 columns by 5 rows, and any cell with no tile printed stays null.
		string[,] board = new string[6, 5];
		foreach (Match tile in Regex.Matches(Do("show"), "EliminateView/(Ico\\d)\\(Clone\\).* at \\(([0-9.]+), ([0-9.]+)\\)"))
		{
			// Tile centres are 115.2 pixels apart, starting at (72, 64). For example, a tile at
			// (302.4, 179.2) gives i = round(230.4 / 115.2) = 2 and j = round(115.2 / 115.2) = 1.
			int i = (int)Math.Round((float.Parse(tile.Groups[2].Value, CultureInfo.InvariantCulture) - 72) / 115.2);
			int j = (int)Math.Round((float.Parse(tile.Groups[3].Value, CultureInfo.InvariantCulture) - 64) / 115.2);
			board[i, j] = tile.Groups[1].Value;
		}
		return board;
	}

	/// <summary>
	/// Looks for a run of three starting at each cell, going along i or along j. The limits i &lt;
	/// 4 and j &lt; 3 keep the indexes i + 2 and j + 2 on the board.
	/// </summary>
	private static bool HasLine(string[,] b)
	{
		for (int i = 0; i < 6; i++)
			for (int j = 0; j < 5; j++)
				if ((i < 4 && b[i, j] == b[i + 1, j] && b[i, j] == b[i + 2, j]) || (j < 3 && b[i, j] == b[i, j + 1] && b[i, j] == b[i, j + 2]))
					return true;
		return false;
	}

	/// <summary>
	/// The swipe that swaps two neighbours into a line (or, with makesLine false, into none).
	/// </summary>
	private static string Swipe(string[,] b, bool makesLine)
	{
		// Scans the cells in order and tries swapping each with its i+1 and j+1 neighbours. It
		// returns the first swap whose HasLine result equals makesLine, written as a swipe between
		// the two tile centres: cell (0,0) with (1,0) gives "swipe 72 64 187.2 64". It returns
		// null when no swap fits.
		for (int i = 0; i < 6; i++)
			for (int j = 0; j < 5; j++)
				foreach ((int di, int dj) in new[] { (1, 0), (0, 1) })
				{
					if (i + di > 5 || j + dj > 4)
						continue;
					// Cloning keeps b intact for the swaps tried next.
					string[,] swapped = (string[,])b.Clone();
					(swapped[i, j], swapped[i + di, j + dj]) = (b[i + di, j + dj], b[i, j]);
					if (HasLine(swapped) == makesLine)
						return string.Format(CultureInfo.InvariantCulture, "swipe {0} {1} {2} {3}", 72 + i * 115.2, 64 + j * 115.2, 72 + (i + di) * 115.2, 64 + (j + dj) * 115.2);
				}
		return null;
	}

	/// <summary>
	/// Makes lines until the result shows, and returns the result screen.
	/// </summary>
	private string PlayToTheEnd()
	{
		// The 100-turn cap keeps the loop finite. Each swipe is followed by a 1.5-second wait so
		// clearing and falling can finish before the board is read again.
		for (int turn = 0; turn < 100 && Find<EliminateGame>().gameState == EliminateGameState.Playing; turn++)
			Do(Swipe(Board(), true), "wait 1.5");
		return Do("show");
	}

	[Fact]
	public void AStageRunsFromConfirmationToAPassThatPaysAndUnlocks()
	{
		string select = Do("show");
		Assert.Contains("LevelButton3/Label: \"3\"", select);
		Assert.Contains("plays Music6", select);
		// In the next level group, LevelButton4 is disabled and has no label.
		Assert.Contains("LevelButton4: disabled", Do("click NextLevelGroupButton", "show"));
		Assert.DoesNotContain("LevelButton4/Label", Do("show"));

		Do("click PreLevelGroupButton");
		string confirm = Do("click LevelButton1", "show");
		Assert.Contains("ConfirmDistanceLabel: \"运行目标:2千米\"", confirm);
		Assert.Contains("ConfirmTimeLabel: \"关卡时限:60秒\"", confirm);

		string playing = Do("click ConfirmOK", "wait 1", "show");
		Assert.Contains("Background4: texture Group1Background4", playing);
		Assert.Contains("Train: texture Train1InGame", playing);
		Assert.Contains("plays Music1", playing);
		string[,] board = Board();
		// Thirty tiles fill the 6x5 board, and a newly started board holds no line.
		Assert.Equal(30, Regex.Matches(playing, "Ico\\d\\(Clone\\)").Count);
		Assert.False(HasLine(board));

		// A swap that makes no line leaves the board as it was and the speed at zero. A swap that
		// does make a line changes the board and starts the train moving.
		Do(Swipe(board, false), "wait 1");
		Assert.Equal(board, Board());
		Assert.Contains("SpeedLabel: \"000.00 km/h\"", Do("show"));
		Do(Swipe(board, true), "wait 0.5");
		Assert.NotEqual(board, Board());
		Assert.DoesNotContain("SpeedLabel: \"000.00 km/h\"", Do("show"));

		// Taking focus away pauses the game.
		Assert.Contains("PausingGameObject/ContinueButton", Do("focus", "show"));
		float paused = Find<EliminateGame>().playingTime;
		Do("wait 5", "click ContinueButton");
		// Five seconds of pause add only one frame to playingTime, checked to three decimal
		// places.
		Assert.Equal(paused + Host.FrameTime, Find<EliminateGame>().playingTime, 3);

		string result = PlayToTheEnd();
		EliminateGame game = Find<EliminateGame>();
		// The reward is the seconds left of the 60 times 1000, rounded up. For example, finishing
		// at 42.5 seconds pays 17500 coins.
		int reward = Mathf.CeilToInt((60 - game.playingTime) * 1000);
		Assert.Contains("PassGroup/ButtonWeibo", result);
		Assert.Contains("ResultPass: \"通过现代都市线(第1关)\"", result);
		Assert.Contains("ResultMoneyReward: \"获得" + reward + "枚金币\"", result);
		Assert.Contains("ResultDistanceCovered: \"行驶", result);
		Assert.Equal(reward, PlayerPrefs.GetInt("Money"));
		// Passing level 1 saves EliminateLevelLock1 as 0.
		Assert.Equal(0, PlayerPrefs.GetInt("EliminateLevelLock1"));

		Assert.Contains("MoneyLabel: \"" + reward + "\"", Do("click BackToLevelSelectingButton", "show"));
		Assert.Contains("HelpGameObject/BackToLevelSelectingButton", Do("click HelpButton", "show"));
		Assert.Contains("LevelSelectingGameObject/QuitButton", Do("back", "click BackToLevelSelectingButton", "show"));
		Assert.Contains("MainMenuView", Do("back", "show"));
		Do("click GameButton", "click EliminateGameButton");
		Assert.Contains("MainMenuView", Do("click QuitButton", "show"));
	}

	[Fact]
	public void TimeRunningOutFailsAndTheUnlimitedStageCountsUp()
	{
		// Level 2 fails once 71 seconds have passed, pays -1 coins and leaves EliminateLevelLock2
		// unset or at 1.
		string result = Do("click LevelButton2", "click ConfirmOK", "wait 71", "show");
		Assert.Contains("ResultingGameObject/FailedTest", result);
		Assert.DoesNotContain("PassGroup", result);
		Assert.Contains("ResultMoneyReward: \"获得-1枚金币\"", result);
		Assert.Equal(1, PlayerPrefs.GetInt("EliminateLevelLock2", 1));

		EliminateGame game = Find<EliminateGame>();
		// Level 14, selected and started directly, counts upward: after 75 seconds its clock shows
		// 01:15.
		game.SelectLevel(14);
		game.Play();
		Assert.Contains("PlayingTimeLabel: \"01:15\"", Do("wait 75", "show"));
	}

	[Fact]
	public void TheBoardRulesClearFallSpeedUpAndRebuild()
	{
		// For 500 seeds, GenerateMap followed by ReplaceMap leaves no line ready to clear.
		for (int seed = 0; seed < 500; seed++)
		{
			EliminateView board = Find<EliminateView>();
			board.ResetMap();
			UnityEngine.Random.seed = seed;
			board.GenerateMap();
			board.ReplaceMap();
			Assert.False(board.CanEliminate());
		}

		Do("click LevelButton1", "click ConfirmOK", "wait 1");
		EliminateView view = Find<EliminateView>();
		// The array is the view's own board, so writes into data change what the view checks.
		int[][] data = (int[][])typeof(EliminateView).GetField("dataMap", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
		// No swap makes a line here.
		for (int i = 0; i < 6; i++)
			for (int j = 0; j < 5; j++)
				data[i][j] = (i + 2 * j) % 5;
		Assert.False(view.CanUserEliminate());
		Assert.False(view.CanEliminate());

		// Five in the bottom row clear; the tiles above fall one row and the train speeds up by
		// the acceleration times 1.5.
		for (int i = 0; i < 5; i++)
			data[i][0] = 0;
		// Setting cell 5 to a different tile keeps the run at exactly five.
		data[5][0] = 1;
		view.train.V = 0;
		Assert.Equal(5, view.EliminateMap());
		Assert.Equal(0.6f * 1.5f, view.train.V, 3);
		int above = data[2][1];
		// The cleared row is refilled from above, the top row becomes -1, and column 5, which was
		// not cleared, keeps its tile.
		view.ClearEmptyIcos();
		Assert.Equal(above, data[2][0]);
		Assert.Equal(-1, data[2][4]);
		Assert.Equal(1, data[5][0]);
		// Speeding up by 10 from 0.9 stops at 3.
		view.train.SpeedUp(10);
		Assert.Equal(3, view.train.V);
		view.train.V = 0;

		// A board with no move left is cleared and rebuilt.
		view.GenerateMap();
		view.GenerateIcoMap();
		for (int i = 0; i < 6; i++)
			for (int j = 0; j < 5; j++)
				data[i][j] = (i + 2 * j) % 5;
		view.canSelect = false;
		view.needCheckCanUserEliminate = true;
		Do("wait 2");
		Assert.True(view.canSelect);
		Assert.True(view.CanUserEliminate());
		Assert.Equal(30, Regex.Matches(Do("show"), "Ico\\d\\(Clone\\)").Count);

		// The train slows by F a second and stops at zero, having gone V*V/2F.
		view.train.V = 0.3f;
		view.train.D = 0;
		Do("wait 3");
		Assert.Equal(0, view.train.V);
		Assert.Equal(0.3f, view.train.D, 3);
	}

	[Fact]
	public void TheTrainShopSellsOnlyWhatIsAffordableAndSavesIt()
	{
		// With no money, the 200000-coin train can't be bought and no level groups are shown.
		string poor = Do("click NextTrainButton", "show");
		Assert.Contains("TrainSprite: sprite Train2", poor);
		Assert.Contains("BuyTrainButton: disabled", poor);
		Assert.Contains("BuyTrainPriceLabel: \"200000\"", poor);
		Assert.DoesNotContain("LevelGroupsGameObject", poor);
		Assert.Contains("BuyTrainButton is disabled", Do("click BuyTrainButton"));

		PlayerPrefs.SetInt("Money", 300000);
		// Reopening the game makes it read the new balance of 300000.
		Do("click QuitButton", "click GameButton", "click EliminateGameButton", "click NextTrainButton");
		EliminateGame game = Find<EliminateGame>();
		string bought = Do("click BuyTrainButton", "show");
		Assert.Contains("MoneyLabel: \"100000\"", bought);
		Assert.Contains("LevelSelectingGameObject/AlreadyOwned", bought);
		Assert.Contains("LevelGroupsGameObject/LevelGroup1", bought);
		Assert.DoesNotContain("BuyTrainButton", bought);
		// Upgrading the maximum speed leaves 20000 coins, which is too little for the acceleration
		// upgrade.
		Assert.Contains("UpdateMaxSpeedButton/Upgraded", Do("click UpdateMaxSpeedButton", "show"));
		Assert.Contains("UpdateAccelerationButton is disabled", Do("click UpdateAccelerationButton"));
		Assert.Equal(20000, game.eliminateLevels.money);

		// The first train is owned but not upgraded: it can't pay 50000 with 20000 left.
		Assert.Contains("UpdateMaxSpeedButton is disabled", Do("click PreTrainButton", "click UpdateMaxSpeedButton"));
		Do("quit");

		// After a restart, the bought train and its upgrade are still there: MaxSpeed 5 and
		// Acceleration 0.8.
		Restart();
		Do("wait 5", "click GameButton", "click EliminateGameButton", "click NextTrainButton", "click LevelButton1", "click ConfirmOK");
		game = Find<EliminateGame>();
		Assert.Equal(5, game.eliminateView.train.MaxSpeed);
		Assert.Equal(0.8f, game.eliminateView.train.Acceleration);
		Assert.Contains("Train: texture Train2InGame", Do("show"));

		// Delete followed by Load returns to the defaults: only the first train owned, no money
		// and the second level locked.
		game.eliminateLevels.Delete();
		game.eliminateLevels.Load();
		Assert.False(game.eliminateLevels.trainConfigs[1].hasBuy);
		Assert.True(game.eliminateLevels.trainConfigs[0].hasBuy);
		Assert.Equal(0, game.eliminateLevels.money);
		Assert.True(game.eliminateLevels.eliminateLevels[1].isLocked);
	}

	[Fact]
	public void SharingAResultCapturesTheScreenOncePerVisit()
	{
		Do("click LevelButton1", "click ConfirmOK", "wait 1");
		PlayToTheEnd();
		string picture = Path.Combine(persistent, "sharepicbuf.png");
		string shared = Do("click ButtonWeibo", "click ButtonTencent");
		Assert.Contains("SinaWeibo shares \"铁路同行小伙伴，分享游戏", shared);
		Assert.Contains("\" with " + picture, shared);
		Assert.Contains("TencentWeibo replies OperateSuccess", shared);
		Assert.True(File.Exists(picture));

		// An unauthorized share is answered AuthFail: the game authorizes, then shares.
		TencentWeibo.instance.authorized = false;
		TencentWeibo.instance.ShareWithImage("text", picture, 0, 0, string.Empty);
		string retried = Do("wait 0.1");
		Assert.Contains("TencentWeibo replies AuthFail", retried);
		Assert.Contains("TencentWeibo authorized", retried);
		Assert.Contains("TencentWeibo replies OperateSuccess", retried);

		Do("click BackToLevelSelectingButton", "click QuitButton", "click GameButton", "click EliminateGameButton", "click LevelButton1", "click ConfirmOK", "wait 1");
		PlayToTheEnd();
		Assert.Single(Regex.Matches(Do("click ButtonWeibo"), "SinaWeibo shares"));
	}
}
